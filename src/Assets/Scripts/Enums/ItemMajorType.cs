// 아이템 대분류 (AItem.MajorKind). 1 장비 (GameFontManager: MajorKind == 1 이면 강화단계 표시), 2 소비
public enum ItemMajorType
{
	ItemMajorType_None = 0,
	ItemMajorType_Equip = 1,	// 장비
	ItemMajorType_Use = 2,
	ItemMajorType_Charm = 3,	// 부적
	ItemMajorType_IllustratedBookPage = 4,
	ItemMajorType_Collection = 5,
	ItemMajorType_EnhanceMaterial = 6,
	ItemMajorType_Yams = 7,
	ItemMajorType_CookMaterial = 8,
	ItemMajorType_AlchemyMaterial = 9,
	ItemMajorType_Fishing = 10,
	ItemMajorType_Trash = 11,
	ItemMajorType_Items = ItemMajorType_Equip
}
