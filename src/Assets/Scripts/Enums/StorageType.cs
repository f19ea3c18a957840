// 아이템 보관 위치 (서버의 storageType)
public enum StorageType
{
	/// <summary>
	/// Inventory is 1, the value ClientItemType.Type_Inventory and ProficsItemUse.ITEM_USE_STORAGE
	/// also use.
	/// </summary>
	StorageType_None = 0,
	StorageType_Inventory = 1,
	StorageType_Equipment = 2,
	StorageType_Possible = 3,
	StorageType_Stash = 4,
	StorageType_Stable = 5,
	StorageType_Zoo = 6,
	StorageType_User = 7,
	StorageType_PopupTheUserEquipment = 8
}
