// 상점 탭 (버튼 번호 + 1)
public enum StoreType
{
	/// <summary>
	/// StoreType_None is 0; the six store tabs occupy 1 to 6.
	/// </summary>
	StoreType_None = 0,
	StoreType_Weapon = 1,
	StoreType_Armor = 2,
	StoreType_Accesory = 3,
	StoreType_AlchemyMaterial = 4,
	StoreType_EnchantMaterial = 5,
	StoreType_CookMaterial = 6
}
