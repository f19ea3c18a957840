// 진영 (AUserConstructor.CAMPKIND)
public enum CampType
{
	/// <summary>
	/// Same numbering as TitleBackground: 1 Birr, 2 Phemina, 0 none.
	/// </summary>
	CampType_None = 0,
	CampType_Birr = 1,
	CampType_Phemina = 2
}
