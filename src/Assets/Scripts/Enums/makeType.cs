// 제작 탭 (탭 번호)
public enum makeType
{
	Type_Cooking = 0,
	Type_Alchemy = 3,
	Type_Blacksmithing = 2
}
