// ItemRelease 의 보관 위치 (StorageType_Inventory 와 같은 값)
public enum ClientItemType
{
	Type_Inventory = 1
}
