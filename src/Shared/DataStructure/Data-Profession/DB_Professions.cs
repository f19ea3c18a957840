//전문기술 단계별 숙련도 (PROFESSIONS)
public class DB_Professions
{
	public int m_Index;
	public int m_Apprentice;	// 수습
	public int m_Journeyman;	// 숙련공
	public int m_Expert;		// 전문가
	public int m_Artisan;		// 장인
	public int m_Master;		// 마스터
	public string m_Name;
}
