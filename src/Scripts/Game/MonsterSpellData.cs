
// 몬스터가 쓰는 스펠 하나의 표시 데이터 (GameUIMonsterSpell.m_MySpellData)
public class MonsterSpellData
{
	public bool m_IsUpdate = false;
	public float m_Cooldown;				// 전체 쿨타임(초)
	public float m_EventStartTime;			// 시작한 Time.time
	public float m_RemainderTime;			// 남은 시간
	public UIManager m_UiManager;			// 아틀라스 조회
	public DB_SpellOption m_SpellOptionData;
}
