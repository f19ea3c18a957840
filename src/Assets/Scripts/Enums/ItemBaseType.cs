// AItem.ItemKind 1 일반 장비
public enum ItemBaseType
{
	ItemBaseType_Equip = 1
}
