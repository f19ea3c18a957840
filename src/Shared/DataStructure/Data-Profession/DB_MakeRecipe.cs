//제작 레시피 (MAKE_RECIPE)
public class DB_MakeRecipe
{
	public int m_Index;
	public int m_ProfessionsKind;	// 전문기술 종류
	public long m_ProfessionsExp;	// 제작시 얻는 숙련도
	public int m_EquipSlotKind;
	public int m_CanMakeKind;
	public int m_CanMakeLevel;		// 제작 가능 숙련 단계
	public int m_ProductIdx;		// 결과 아이템
	public int m_ProductCountMin;
	public int m_ProductCountMax;
	public int m_CastingTime;
	public int[] m_Items;			// 재료 아이템 (4)
	public int[] m_ItemsCount;		// 재료 갯수 (4)
	public long m_Gold;
	public int m_QualityType;
	public string m_Info;
	public string m_Option;
}
