// ItemUse 의 보관 위치 (StorageType_Inventory 와 같은 값)
public enum ProficsItemUse
{
	ITEM_USE_STORAGE = 1
}
