// AItem.MajorKind 1 장비
public enum ItemMasterType
{
	ItemMasterType_Equip = 1
}
