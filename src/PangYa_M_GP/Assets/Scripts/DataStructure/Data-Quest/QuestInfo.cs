using UnityEngine;

/// <summary>
/// Static quest definition. Requirement fields start at 0, positions at Vector3.zero, and every
/// array stays null until assigned.
/// </summary>
public class QuestInfo
{
	public int m_Idx;       //퀘스트 인덱스
	public int m_Updated;     //업데이트 지시 번호
	
	public int m_RequireCamp = 0;       // 퀘스트 진행가능 진영
	public int m_RequireRace = 0;       // 퀘스트 진행가능 종족
	public int m_RequireClass = 0;      // 퀘스트 진행가능 직업
	public int m_RequireLevel = 0;      // 퀘스트 진행가능 레벨
	public int m_RequireQuest = 0;      // 퀘스트 사전 생성 여부 ( 선행 퀘스트 )
	public int m_QuestKind = 0;       // 퀘스트 구분 ( 이벤트 && 튜토리얼 && 메인퀘스트 --> 임시로 1로 통일 )
	public Vector3 m_QuestStartPos = Vector3.zero;      // 퀘스트 게임셋팅 위치 (3d)
	public Vector3 m_QuestDoingPos = Vector3.zero;      // 퀘스트 진행중 위치 (3d)
	public Vector3 m_QuestEndPos = Vector3.zero;      // 퀘스트 종료 위치 (3d)
	public int m_QuestStartNpc = 0;       // 퀘스트 게임셋팅 Npc ( 미니맵에서 사용 )
	public int m_QuestEndNpc = 0;       // 퀘스트 종료 Npc ( 미니맵에서 사용 )
	public int m_RoomMinorKind = 0;
	public string[] m_RewardDescription;        // 보상 설명 
	public long m_RewardEXP = 0;        // 보상 경험치
	public long m_RewardGold = 0;       // 보상 겜
	public int[] m_MissionKind;       // 퀘스트 미션 타입( 사냥, 회수, 아이템 획득 )
	public int[] m_MisstionValue;     // 몬스터( MONSTER_KIND <-> MONSTER_IDX ) && 아이템( ITEM_MAJOR <-> ITEM_MINOR ) 
	public long[] m_MisstionPercent;     // 떨어질 확률
	public int[] m_MisstionCont;      // 필요한 갯수
	/// <summary>
	/// Jagged array: each entry holds its own array of goal strings.
	/// </summary>
	public string[][] m_MisstionMent;       //퀘스트 목적 
	public int[] m_RewardClass;       // 보상 ( 아이템 && 경험치 )
	public int[] m_RewardValue;       // 보상 아이템( ITEM_MAJOR <-> ITEM_MINOR )
	public int[] m_RewardCont;        // 보상 개수

	public DB_QuestLocation[] m_Locations;    // 퀘스트 로케이션

	public string m_QuestInfo;				// 퀘스트 정보

	
}
