/*
 * Drives NPC quest interaction and the on-screen quest tracker for the local player. It reads
 * static quest tables from NetworkManager.m_GameData and server-sent progress, which it keeps in
 * the completion flag set and two in-progress maps. When the player selects an NPC,
 * SetNpcTalkMiniBox checks range and locks the camera, SetNowTalkType sorts each linked parchment
 * entry into an NpcTalkStatus bucket, and SetListTalkBox or SetSoloTalkBox lays out the talk
 * window; button handlers then send start, end or cancel requests. Server packets come back
 * through SetMyCompleteQuest, SetMyDoingQuest and SetMyQuestEnd, which update the maps, the pooled
 * main-screen slots, map markers and NPC name tags. SetNpcQuestCheck ranks the same statuses to
 * put one quest mark over an NPC, and the kill and world-map hooks start quests automatically.
 * Start fetches every sibling manager from the same GameObject, and isQuestComplete needs
 * SetMyCompleteQuest to have run first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using SyncClient;

public class GameNpcTalktManager : MonoBehaviour
{
	#region 엔피씨 킵뉴에 연결 변수
	
	public GameObject m_MainAnchor;										// 엔피씨 위치 잡아둘 앵커
	/// <summary>
	/// Compared in world units against Vector3.Distance between the NPC and the own client; beyond
	/// this SetNpcTalkMiniBox refuses to start a talk.
	/// </summary>
	public float m_NpcTalkDistance;										// 타겟간 거리체크

	public GameObject m_NpcTalkMiniBox;									// 엔피씨 마크
	public GameObject m_NpcTalkButton;									// 대화하기 버튼
	public GameObject m_NpcTradeButton;									// 상점 버튼

	public GameObject m_QuestIconPanel;									// 퀘스트 아이콘 담아줄 패널
	public GameObject m_QuestIconList; 									// 퀘스트 아이콘 프리팹
	/// <summary>
	/// Keyed by the server's DoingIdx, not the quest index, so lookups by quest go through the
	/// linear scan in GetNormalDoingQuest; holds every in-progress quest whose QuestType is not
	/// Area.
	/// </summary>
	public Dictionary<int, AQuestDoing> m_NormalDoingQuestDir = new Dictionary<int, AQuestDoing>();			// 질드 소트되는거 아니지만 검색
	/// <summary>
	/// Same shape as the normal map but holds only QuestType_Area quests; SetMyDoingQuest and
	/// SetMyQuestEnd choose the map from the quest's kind.
	/// </summary>
	public Dictionary<int, AQuestDoing> m_AreaDoingQuestDir = new Dictionary<int, AQuestDoing>();			// 질드 소트되는거 아니지만 검색

	/// <summary>
	/// Null until SetMyCompleteQuest runs and set back to null by SetQuestDataInit, so
	/// isQuestComplete must not be called in between.
	/// </summary>
	public AQuestComplete m_CompleteQuestList;							// 현재 나의 컴플리 퀘스트 검색
	/// <summary>
	/// Screen-space offset added to the NPC's projected position when the mini box is placed.
	/// </summary>
	public Vector2 m_NpcTalkBoxPos = Vector2.zero;

	public Camera m_MainCamera;											// 카메라 받아둘 변수
	public GameObject m_TalkMainUI;										// 화살표 담을 게임 오브젝트

	public UILabel m_TalkNpcNameLabel;									// 엔피씨 이름
	public UIScrollView m_ScrollView;									// 스크롤 뷰
	public UIGrid m_Grid;												// 그리드
	public GameObject m_QusetViewobject;								// 내용 넣어줄 오브젝트

	public UILabel m_QuestName;											// 제목 UI
	public UILabel m_QuestInfo;											// 설명 UI
	public UILabel m_QuestTask;											// 미션 UI
	public UILabel m_QuestReWardMent;									// 보상 제목 
	public UILabel m_QuestReWardInfo;									// 보상 정보

	public GameObject m_QuestButton;									// 퀘스트 버튼
	public UILabel m_QuestButtonLabel;									// 퀘스트 버튼 내용
	public UILabel m_DownGapLabel;										// 아래쪽 간격 확보용 

	public GameObject m_QusetListItem;									// 퀘스트 간략하게 리스트로 보여줄 UI

	private NetworkManager m_NetWorkManager;							// 네트워크 연결 변수
	private CharacterManager m_CharManager;
	private UIManager m_Uimanager;										// UI 매니저 연결
	private GameMapManager m_MapManager;								//	맵 매니저 연결
	private GamePopupManager m_PopupManager;							//	팝업창 매니저 
	private GameFontManager m_FontManager;								// 폰트 매니저
	
	private AClient m_TalkNpcInfo;										// 현재 엔피시 정보
	
	/// <summary>
	/// Scratch map used only inside SetNpcQuestCheck: it keeps the first linked parchment seen for
	/// each status and is cleared at the end of every call.
	/// </summary>
	private Dictionary<NpcTalkStatus, QuestParchMent> m_MyQuestList = new Dictionary<NpcTalkStatus, QuestParchMent>();
																		// 내가할수있는 퀘스트 저장용
	private Dictionary<NpcTalkStatus, List<QuestParchMent>> m_NpcTalkDictionary
				= new Dictionary<NpcTalkStatus, List<QuestParchMent>>();// 엔피시 대화 저장
																		// 완료, 시작, 진행중, 미수락,  일부 연결
	private List<GameObject> m_QuestListSave = new List<GameObject>();	// 대화창 리스트 저장
	/// <summary>
	/// Set by SetSoloTalkBox and read by NpcMainButton to decide whether the main button starts,
	/// ends or gives up the quest; SetNpcTalkLabelInit resets it to QuestNone.
	/// </summary>
	private NpcTalkStatus m_ClickQuestType;								// 맨위에 버튼 퀘스트 상태
	/// <summary>
	/// Quest index (the parchment's m_TaskIdx) that goes with m_ClickQuestType; 0 makes
	/// NpcMainButton do nothing.
	/// </summary>
	private int m_ClickQuestIndex;										// 맨위에 버튼 퀘스트 인덱스

	/// <summary>
	/// True only between SetTalkToCamera and NpcTalkCamera, so the saved distance and zoom are
	/// restored at most once per talk.
	/// </summary>
	private bool m_TalkingToCamera;										// 대화시 카메라 고정 
	private float m_SaveDistance;										// 카메라 거리 
	private float m_SaveZoomValue;										// 카메라 줌값

	public List<GameObject> m_RewardItems = new List<GameObject>();
	private Vector3 m_ReWardItemsBasePos = Vector3.zero;

	public GameObject m_ParchMentBackButton;							// 이전 퀘스트 버튼
	/// <summary>
	/// Navigation stack of the parchments opened in this conversation; ListBackButton returns to
	/// the second-to-last entry, and the back button shows only while the stack holds more than
	/// one.
	/// </summary>
	public List<QuestParchMent> m_DialogClickList = new List<QuestParchMent>();
	/// <summary>
	/// Quest index most recently started by MonsterDieQuestStart; the kill scan stops when it
	/// reaches this index again. SetQuestDataInit resets it to 0.
	/// </summary>
	public int m_LastMonsterCheckIdx;

	#endregion
	
	#region 메인 퀘스트 리스트 변수

	public GameObject m_LockedObject;									// 좌측 퀘스트 슬롯
	/// <summary>
	/// Fixed pool of main-screen slot scripts created in Start; a slot is free while its
	/// m_UseUIData is null.
	/// </summary>
	public List<GameMainUIQuest> m_LockedObjectList;
	/// <summary>
	/// True shows the talk and trade buttons first through SetButtonType; false opens the talk list
	/// straight away.
	/// </summary>
	public bool m_IsButton = true;										// 퀘스트 수락 방식 체크
	/// <summary>
	/// Display data for each quest shown in a slot, one entry per quest index; QuestLockedListSort
	/// reorders it and refills the slots from it.
	/// </summary>
	public List<MainUIData> m_MainUILockedList = new List<MainUIData>();
	/// <summary>
	/// Size of the slot pool built once in Start; no more quests than this can appear on the main
	/// screen.
	/// </summary>
	public int m_LockedUIMaxCount;										// 최대 리스트 개수

	public UILabel m_LockedLevelTypeCount;								// 주
	public UILabel m_LockedSubTypeCount;								// 일
	public UILabel m_LockedHuntTypeCount;								// 현상금
	public UITable m_LockedUITable;										// UITable
	public UIScrollView m_LockedScrollView;								// 스크롤 뷰
	public UIPanel m_LockedScrollPanel;									// 스크롤 뷰 패널
	public List<GameObject> m_MainUIButtonLabelList;					// 버튼 라벨 리스트
	/// <summary>
	/// Only slots whose quest maps to this tab stay active.
	/// </summary>
	public MainUIType m_MainUICurrentType = MainUIType.UIType_Sub;		// 현재 타입
	/// <summary>
	/// Parchment index picked on the world map; 0 makes SetWorldMapQuest do nothing.
	/// </summary>
	public int m_WorldMapQuestIndex;									// 월드맵 찍은 퀘스트 인덱스

	/// <summary>
	/// Maps a monster NPC index to the quests whose missions name that monster; MonsterQuestCheck
	/// fills it once and every kill reads it.
	/// </summary>
	public Dictionary<int, List<int>> m_MonsterQuestList = new Dictionary<int, List<int>>();				// 몬스터 퀘스트 리스트
	#endregion
	
	#region 스테이터스 퀘스트 관련 변수
	/// <summary>
	/// Blocks a second talk: SetNpcTalkMiniBox returns while it is true, and SetNpcTalkCancel does
	/// nothing while it is false.
	/// </summary>
	public bool m_Talking;												// 대화 체크
	public float m_TalkToFieldOfView;									// 카메라 전용
	public float m_TalkToAngle;											// 카메라 전용
	public float m_Distance;											// 카메라 전용
	public float m_height;												// 카메라 전용

	public float m_ScreenX;												// 마우스 위치
	public float m_ScreenY;												// 마우스 위치

	public GameObject m_SlotItem;										// 보상 나타낼 프리팹
	#endregion
	
	public int m_QuestTotalCount;										// 메인UI 퀘스트 총 개체 수
	
	#region NGUI 초기화
	
	/// <summary>
	/// All manager lookups use GetComponent on this GameObject, so those components must sit on the
	/// same object as this one; the slot pool is built here once.
	/// </summary>
	void Start()														// 시작시
	{
		m_NetWorkManager = GetComponent<NetworkManager>();				// 객체 찾아두기
		m_Uimanager = GetComponent<UIManager>();
		m_MapManager = GetComponent<GameMapManager>();
		m_PopupManager = GetComponent<GamePopupManager>();
		m_CharManager = GetComponent<CharacterManager>();
		m_FontManager = GetComponent<GameFontManager>();
		
		SetMainUISlotCreate( m_LockedUIMaxCount );
	}

	#endregion
	
	#region 값 뽑아오는 함수들

	// 퀘스트 얻기
	public QuestParchMent GetQuestParchment( int _keyID )								
	{
		QuestParchMent data = null;
		// TryGetValue leaves data null when the key is absent, so an unknown index returns null
		// instead of throwing.
		m_NetWorkManager.m_GameData.m_ParchMentData.TryGetValue( _keyID, out data );
		return data;
	}

	/// <summary>
	/// Reverse lookup from a quest index to the parchment entry that starts it: a linear scan that
	/// skips every entry whose task kind is not Task_Quest and returns the first match, or null.
	/// </summary>
	public QuestParchMent GetQusetIndexToParchMent( int _index )
	{
		foreach( KeyValuePair<int, QuestParchMent> data in m_NetWorkManager.m_GameData.m_ParchMentData )
		{
			// Task Kind != Quest
			if( data.Value.m_TaskKind != (byte)QuestTask.Task_Quest ) 
				continue;

			if( data.Value.m_TaskIdx == _index )
				return data.Value;
		}
		return null;
	}

	// 퀘스트 얻기							
	public QuestInfo GetQuestInfo( int _keyId )											
	{
		QuestInfo data = null;
		m_NetWorkManager.m_GameData.m_QuestData.TryGetValue( _keyId, out data );
		return data;
	}

	public DB_QuestLocation GetQuestLocation( int _index )
	{
		DB_QuestLocation data = null;
		m_NetWorkManager.m_GameData.m_LocationData.TryGetValue(_index, out data );
		return data;
	}

	// 퀘스트 완료 여부 체크
	public bool isQuestComplete( int _questIdx )										
	{
		// Quest indices are shifted down by one for the flag lookup, so quest 1 reads flag 0;
		// SetMyQuestEnd writes flags with the same shift.
		return m_CompleteQuestList.GetFlag( _questIdx-1 );
	}
	
	// 퀘스트 시작 조건
	public bool isCanQuestStart( QuestInfo _targetQuest, AClient _checkClient )				
	{
		// Checks camp, race, class, level and prerequisite in that order and fails at the first
		// mismatch; a null client never qualifies. A required camp of 0 or 3 accepts any camp, and
		// a zero race, class or prerequisite is not checked.
		if( _checkClient == null )
			return false;
		
		// 진영 체크
		if( _targetQuest.m_RequireCamp != 0 		
			&& _targetQuest.m_RequireCamp != 3
		    && _targetQuest.m_RequireCamp != _checkClient.m_UserCon.CAMPKIND )
		{
			return false;
		}
		
		// 종족 체크
		if( _targetQuest.m_RequireRace != 0						
		   && _targetQuest.m_RequireRace != _checkClient.m_UserCon.RACE )
		{
			return false;
		}
	   	
		// 직업 체크
		if( _targetQuest.m_RequireClass != 0						
		   && _targetQuest.m_RequireClass != _checkClient.m_UserCon.ACLASS )
		{
			return false;
		}
		
		// 레벨 체크
		int iLevel = 0;															
		// For the three listed quest indices the player's level must reach the requirement; any
		// other quest may be taken up to 7 levels early. Example: required 15 with player level 8
		// gives 7 and passes, while player level 7 gives 8 and fails.
		if( _targetQuest.m_Idx == 8 || _targetQuest.m_Idx == 141 || _targetQuest.m_Idx == 99)
		{
			if( _targetQuest.m_RequireLevel > (int)_checkClient.m_UserCon.LEVEL.GetLeftValue() )
				return false;
		}
		else
		{
			iLevel = _targetQuest.m_RequireLevel - (int)_checkClient.m_UserCon.LEVEL.GetLeftValue();
			if( iLevel > 7 )
				return false;
		}

		// 선행 임무 체크
		if( _targetQuest.m_RequireQuest != 0 					
		    && !m_CompleteQuestList.GetFlag( _targetQuest.m_RequireQuest - 1 ) )
		{
			return false;
		}	   	
	   	
		return true;
	}
	
	// 퀘스트 미션 연출 체크
	public QuestMarkType GetQuestMarkType( int _requireLevel, int _myLevel )
	{
		// The colour follows required level minus player level: above 7 gives none, 6 to 7 red, 4
		// to 5 orange, -3 to 3 yellow, -7 to -4 green, and -8 or lower gray. Example: required 20
		// with player level 15 gives 5, so orange.
		int iLevel = _requireLevel - _myLevel;
		QuestMarkType iReturn = QuestMarkType.Type_None;
		
		if( iLevel > 7 ) return iReturn;
		else if( iLevel > 5 ) iReturn = QuestMarkType.Type_Red;
		else if( iLevel > 3 ) iReturn = QuestMarkType.Type_Orange;
		else if( iLevel < 4 && iLevel > -4 )
			iReturn = QuestMarkType.Type_yellow;
		else if( iLevel < -3 && iLevel > -8 ) iReturn = QuestMarkType.Type_Green;
		else iReturn = QuestMarkType.Type_gray;
			
		return iReturn;
	}
	#endregion
	
	#region 퀘스트 체크 함수들
	
	// 최상위 닿는지 안닿는지 보고 뿌림
	public bool isIconRanking( AClient _client, NpcTalkStatus _rank )						
	{
		// Shows the mark for this status only if SetNpcQuestCheck recorded a parchment for it;
		// returning true lets the caller's && chain stop at the first status found.
		QuestParchMent _ment = new QuestParchMent();
		if( m_MyQuestList.TryGetValue( _rank, out _ment) )
		{
			// 아이콘 표시해줌 -_-
			SetNpcQuestMarkCheck( true, _rank, _client, _ment );
			return true;
		}
		
		return false;
	}
	
	// 진행중인 연계 퀘스트 가능여부 체크 (완료되지 않고 , 수행중인게 아님...)
	public bool isInOutQuest( QuestParchMent _parchment, int _questIdx )
	{
		// Returns false as soon as a linked entry is missing or is the end task for _questIdx, so
		// true means this NPC's list holds no entry that finishes the quest.
		for( int i = 0; i < _parchment.m_HyPerParchMent.Length; i++ )
		{
			QuestParchMent _ment = GetQuestParchment( _parchment.m_HyPerParchMent[i] );
			if( _ment == null )
				return false;
			
			if( _ment.m_TaskKind == (byte)QuestTask.Task_QuestEnd && _ment.m_TaskIdx == _questIdx )
				return false;
		}
		return true;
	}
	
	// 유저 못찾으면 나의 유저 넘겨줌
	public AClient GetNpcUuid( int _index )	
	{
		// With no talk open, scans the visible tangibles for one whose UUID Data1 equals _index
		// and falls back to the own client; during a talk it returns the talk NPC whatever _index
		// is.
		if( m_TalkNpcInfo == null )
		{
			foreach ( KeyValuePair<int, AClient> _npcTemp in m_NetWorkManager.m_Tangibles)
			{
				if ( (int)_npcTemp.Value.m_UserCon.UUID.Data1 == _index  )
				{
					return _npcTemp.Value;
				}
			}
			return m_NetWorkManager.m_MyClient;
		}
		
		return m_TalkNpcInfo;
	}
	
	// 엔피시에 퀘스트 마크 표시해주는 최상위 함수
	public void SetNpcQuestCheck( AClient _client )											
	{
		// The NPC's UUID Data1 also serves as its parchment key; a value of 0 or less, or an NPC
		// without a parchment, gets no mark update.
		if(  (int)_client.m_UserCon.UUID.Data1 <= 0 )
			return;
		
		QuestParchMent _ment = GetQuestParchment((int)_client.m_UserCon.UUID.Data1);		//  얘가 해보려는 거임
		AQuestDoing _doingQuest = null;
		
		if( _ment == null )
			return;
		
		// Each nonzero linked entry is sorted into one status, and m_MyQuestList keeps only the
		// first entry found for each status.
		for( int i = 0; i < _ment.m_HyPerParchMent.Length; i++ )
		{
			if( _ment.m_HyPerParchMent[i] == 0 )
				continue;

			QuestParchMent tempMent = GetQuestParchment( _ment.m_HyPerParchMent[i] );
			// 내가 시작해줄 퀘스트 체크

			
			bool bCheck = false;
			// If the completion lookup throws, the error is logged with the NPC name and parchment
			// indices, bCheck stays false, and sorting goes on.
			try
			{
				bCheck = isQuestComplete(tempMent.m_TaskIdx);
			}
			catch 
			{
				Debug.LogError("isQuestComplete 에러");
				Debug.LogError("_client.m_UserCon.NAME : " + _client.m_UserCon.NAME);
				Debug.LogError("workParchment.m_Idx : " + _ment.m_Idx);
				Debug.LogError("HyperParch.m_Idx : " + tempMent.m_Idx);
				Debug.LogError("HyperParch.m_TaskIdx : " + tempMent.m_TaskIdx);
			}
			NpcTalkStatus npcStatus = NpcTalkStatus.QuestNone;

			switch( (QuestTask)tempMent.m_TaskKind )
			{
				case QuestTask.Task_Dialog:										// 대화형
					npcStatus = DialogQuestCheck( tempMent );
				break;
				case QuestTask.Task_Quest:										// 퀘스트 시작
					// A completed quest offers nothing and is skipped without a status.
					if( bCheck )
					{
						continue;
					}

					QuestInfo _targetQuest = GetQuestInfo( tempMent.m_TaskIdx );
					
					if( _targetQuest == null )
						continue;


					// Failing the requirements still gives QuestNotAccept, so the NPC can show an
					// unavailable mark; a quest already in progress counts as Doing only if this
					// NPC does not also end it, otherwise the entry gets no status.
					if( !isCanQuestStart( _targetQuest, m_NetWorkManager.m_MyClient ) )
					{
						npcStatus = NpcTalkStatus.QuestNotAccept;
					}
					else if( GetNormalDoingQuest( tempMent.m_TaskIdx ) != null ) 
					{
						if( isInOutQuest( _ment, tempMent.m_TaskIdx) )
						{
							npcStatus = NpcTalkStatus.QuestDoing;
						}
					}
					else
					{
						npcStatus = NpcTalkStatus.QuestAccept;
					}
					break;
				case QuestTask.Task_QuestEnd:									// 퀘스트 완료
					if( bCheck )
					{
						continue;
					}

					// End tasks count only while the quest is in the normal in-progress map;
					// finished missions give QuestComplete and unfinished ones QuestDoing.
					_doingQuest = GetNormalDoingQuest( tempMent.m_TaskIdx );
					if( _doingQuest == null )
					{
						continue;
					}
					
					if( _doingQuest.isMissionComplete() ) 
					{
						npcStatus = NpcTalkStatus.QuestComplete;
					}
					else 
					{
						npcStatus = NpcTalkStatus.QuestDoing;
					}
					break;
				case QuestTask.Task_WeaponTrade:								// 무기상
				case QuestTask.Task_ArmorTrade:									// 방어구상
				case QuestTask.Task_JewelryTrade:								// 장신구상
				case QuestTask.Task_AlchemyTrade:								// 연금술
				case QuestTask.Task_EnchantTrade:								// 마법상
				case QuestTask.Task_CookingMerchant:                            // 요리상인
				break;
				case QuestTask.Task_WayPoint:									// 이동해주는 사람
				break;
				case QuestTask.Task_ClassTrainer:								// 클래스 교육자
				break;
				default:
				break;	
			}
			
			// 가능한 퀘스트를 담아둠 할수 없어도 알려줌
			if( (byte)npcStatus != 0 && !m_MyQuestList.ContainsKey( npcStatus ) )
			{
				// A status whose byte value is 0 is never stored, and a later entry with a status
				// already stored is ignored.
				m_MyQuestList.Add( npcStatus, tempMent );
			}
		}

		// Priority is Complete, then Accept, then Doing, then NotAccept: the && chain stops at the
		// first status that has a recorded entry, and only when none has one is the current mark
		// removed.
		if( !isIconRanking( _client, NpcTalkStatus.QuestComplete )
		    && !isIconRanking( _client, NpcTalkStatus.QuestAccept )
		    && !isIconRanking( _client, NpcTalkStatus.QuestDoing )
		    && !isIconRanking( _client, NpcTalkStatus.QuestNotAccept ) )
		{
			SetNpcQuestMarkCheck( false, NpcTalkStatus.QuestNone, _client, _ment );
		}

		// The map is shared scratch state, so it is cleared here; any entry left behind would
		// carry into the next NPC's check.
		m_MyQuestList.Clear();
	}

	/// <summary>
	/// Walks the nested dialog entries under a Task_Dialog parchment to find the most important
	/// quest status reachable through them, so an NPC whose quests sit behind dialog still gets a
	/// mark.
	/// </summary>
	NpcTalkStatus DialogQuestCheck( QuestParchMent _parchMent )
	{
		NpcTalkStatus loopIcon = NpcTalkStatus.QuestNone;
		List<int> resultIcon = new List<int>();
		Dictionary<int, QuestParchMent> dialogList = new Dictionary<int, QuestParchMent>();

		dialogList = GetDialogList( _parchMent );

		if( dialogList.Count == 0 )
			return NpcTalkStatus.QuestNone;

		AQuestDoing doingQuest = null;

		bool isLoop = true;

		Dictionary<int, QuestParchMent> nextDialog = new Dictionary<int, QuestParchMent>();

		while( isLoop )
		{
			// Each entry of the current level is sorted as in SetNpcQuestCheck; loopIcon carries
			// over from one entry to the next, and its value after each entry is added to
			// resultIcon whenever it is one of the four quest statuses.
			foreach( KeyValuePair<int, QuestParchMent> ment in dialogList )
			{
				QuestParchMent __mnet = GetQuestParchment( ment.Key );

				if(__mnet == null )
					continue;

				switch( (QuestTask)__mnet.m_TaskKind )
				{
					case QuestTask.Task_Dialog:
						break;
					case QuestTask.Task_Quest:
						QuestInfo __info  = GetQuestInfo( ment.Value.m_TaskIdx );
						
						if( __info == null )
							continue;
						
						if( !isCanQuestStart( __info, m_NetWorkManager.m_MyClient ) )
						{
							loopIcon = NpcTalkStatus.QuestNotAccept;
						}
						else if( GetNormalDoingQuest( ment.Value.m_TaskIdx ) != null ) 
						{
							if( isInOutQuest( ment.Value , ment.Value.m_TaskIdx) )
							{
								loopIcon = NpcTalkStatus.QuestDoing;
							}
						}
						else
						{
							loopIcon = NpcTalkStatus.QuestAccept;
						}
						break;
						
					case QuestTask.Task_QuestEnd:									// 퀘스트 완료
						
						doingQuest = GetNormalDoingQuest( ment.Value.m_TaskIdx );
						
						if( doingQuest == null )
							continue;
						
						if( doingQuest.isMissionComplete() ) 
						{
							loopIcon = NpcTalkStatus.QuestComplete;
						}
						else 
						{
							loopIcon = NpcTalkStatus.QuestDoing;
						}
						break;
					default:
						break;
				}
				
				switch( loopIcon )
				{
					case NpcTalkStatus.QuestComplete :
					case NpcTalkStatus.QuestAccept :
					case NpcTalkStatus.QuestDoing :
					case NpcTalkStatus.QuestNotAccept :
						resultIcon.Add( (int)loopIcon );
					break;
				}
			}

			// Stops when this level is empty and nothing is queued.
			if( nextDialog.Count == 0 && dialogList.Count == 0 )
			{
				break;
			}
			else if( nextDialog.Count == 0 )
			{
				// Dialog children of the current level are queued only when the queue is empty, so
				// queued siblings are opened one at a time before deeper levels are added.
				foreach( KeyValuePair<int, QuestParchMent> temp in dialogList )
				{
					QuestParchMent __mnet = GetQuestParchment( temp.Key );
					
					if( __mnet == null )
						continue;
					
					if( (QuestTask)__mnet.m_TaskKind == QuestTask.Task_Dialog )
					{
						nextDialog.Add( temp.Key, temp.Value );
					}
				}
			}

			if( nextDialog.Count != 0 )
			{
				// Takes one queued dialog, makes its children the next level and removes it; the
				// break right after Remove ends the enumeration, which must not go on after the
				// dictionary changes.
				foreach( KeyValuePair<int, QuestParchMent> temp in nextDialog )
				{
					if( temp.Value == null )
						continue;

					dialogList = GetDialogList( temp.Value );
					nextDialog.Remove( temp.Key );
					break;
				}
			}
			else
			{
				isLoop = false;
			}
		}

		// An ascending sort returns the lowest numeric NpcTalkStatus collected; if no quest status
		// was found the dialog gives QuestNone.
		if( resultIcon.Count != 0 )
		{
			resultIcon.Sort();
			return (NpcTalkStatus)(byte)resultIcon[0];
		}

		return NpcTalkStatus.QuestNone;
	}

	// 완료 => 받기 => 진행중 => 미수락 <= 대화
	public Dictionary<int, QuestParchMent> GetDialogList( QuestParchMent _parchMent )
	{
		// Keeps the linked entries of kind Dialog, Quest or QuestEnd whose task is not yet
		// completed, keyed by parchment index; Dictionary.Add throws if two linked entries share
		// an m_Idx.
		Dictionary<int, QuestParchMent> returnData = new Dictionary<int, QuestParchMent>();
		for( int i = 0; i < _parchMent.m_HyPerParchMent.Length; i++ )
		{
			if( _parchMent.m_HyPerParchMent[i] == 0 )
				continue;

			QuestParchMent workParchment = GetQuestParchment( _parchMent.m_HyPerParchMent[i] );

			if( workParchment == null )
				continue;

			if( isQuestComplete( workParchment.m_TaskIdx ) )
				continue;

			switch( (QuestTask)workParchment.m_TaskKind )
			{
				case QuestTask.Task_Dialog:			// 대화
				case QuestTask.Task_Quest:			// 받기
				case QuestTask.Task_QuestEnd:		// 진행중
					returnData.Add( workParchment.m_Idx, workParchment );
					break;
				default :
					break;
			}
			
		}
		return returnData;
	}

		
	// 아이콘 위치
	private void SetNpcQuestMarkCheck( bool isIcon, NpcTalkStatus _type, AClient _client, QuestParchMent _ment )
	{
		// Removes the current mark first, so a call with isIcon false only clears it; Unity's
		// Destroy takes effect at the end of the frame.
		if( m_NetWorkManager.m_MyClient == null )
			return;
		
		GameObject _markobj = null;
		
		// 지울 아이콘 객체 삭제
		if ( _client.m_QuestInfo != null)
		{
			Destroy( _client.m_QuestInfo.gameObject );
		}

		// 그릴 아이콘 찍기

		if( isIcon )
		{
			int questKind = 0;
			QuestMarkType _icontype = QuestMarkType.Type_None;
			// Without quest info the icon still appears, with quest kind 0 and the None colour.
			QuestInfo _info = GetQuestInfo( _ment.m_TaskIdx );
			if( _info != null )
			{
				questKind = _info.m_QuestKind;
				_icontype = GetQuestMarkType( _info.m_RequireLevel, (int)m_NetWorkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue() );
			}

			// The new icon becomes a child of the NPC's UI panel and is stored on both the panel
			// and the client, so the next call can destroy it.
			_markobj = NGUITools.AddChild(_client.m_MyUIPanel.m_ThisObject,m_QuestIconList);
			_client.m_MyUIPanel.m_QusetIcon = _markobj;
			_client.m_QuestInfo = _markobj.GetComponent<GameQuestIconInfo>();

			_client.m_QuestInfo.SetIcon(_type, questKind, _icontype );
			
			if ( _client.m_MyUIPanel.m_QusetIcon != null )
			{
				// NPCs whose normal title is null or empty get the icon placed at local y -20;
				// titled NPCs keep the prefab's position.
				if ( _client.m_UserCon.NORMALTITLE == string.Empty || _client.m_UserCon.NORMALTITLE == null )
				{
					_client.m_MyUIPanel.m_QusetIcon.transform.localPosition = new Vector3( 0f, -20f, 0f );
				}
			}
		}
	}
	
	// 진행 중인 퀘스트 받아둠 
	public AQuestDoing GetNormalDoingQuest( int _index )				
	{
		// Linear scan because the map is keyed by DoingIdx; returns the first entry whose QuestIdx
		// matches, or null.
		if( m_NormalDoingQuestDir.Count == 0 )
			return null;
		
		foreach ( KeyValuePair<int, AQuestDoing> _doing in m_NormalDoingQuestDir ) 
		{
			if( _doing.Value.QuestIdx == _index )
			{
				return _doing.Value;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Same scan as GetNormalDoingQuest, over the area map.
	/// </summary>
	public AQuestDoing GetAreaDoingQuest( int _index )			
	{
		if( m_AreaDoingQuestDir.Count == 0 )
			return null;
		
		foreach ( KeyValuePair<int, AQuestDoing> _doing in m_AreaDoingQuestDir) 
		{
			if( _doing.Value.QuestIdx == _index )
			{
				return _doing.Value;
			}
		}
		
		return null;
	}
	
	public void DoingQuestDelete( int _questIndex )
	{
		// Looks in the normal map first and the area map second, so a quest held in both is
		// removed only from the normal map.
		Dictionary<int, AQuestDoing> _targetDir = null;
		AQuestDoing _data = GetNormalDoingQuest( _questIndex );
		if( _data != null )
		{
			_targetDir = m_NormalDoingQuestDir;
		}
		else
		{
			_data = GetAreaDoingQuest( _questIndex );
			if( _data != null )
				_targetDir = m_AreaDoingQuestDir;
		}
		
		if( _targetDir == null || _targetDir.Count == 0 )
			return;
		
		// Removes by DoingIdx key and breaks at once, because a Dictionary changed during foreach
		// makes the next iteration throw.
		foreach ( KeyValuePair<int, AQuestDoing> _doing in _targetDir)
		{
			_data = _doing.Value;
			
			if( _data == null )
				continue;
			
			if( _doing.Value.QuestIdx == _questIndex )
			{
				_targetDir.Remove(_doing.Key);
				break;
			}
		}
	}

#endregion
	// 접속하면 초기화 다해줌
	public void SetQuestDataInit()
	{
		// Resets all per-character quest state; the completion set stays null until
		// SetMyCompleteQuest supplies a new one.
		m_QuestTotalCount = 0;
		m_LastMonsterCheckIdx = 0;
		m_CompleteQuestList = null;
		m_NormalDoingQuestDir.Clear();
		m_AreaDoingQuestDir.Clear();
		m_MyQuestList.Clear();
		m_MyQuestList.Clear();
		m_DialogClickList.Clear();
		m_MainUILockedList.Clear();
		// Slots are emptied before the tab is reset; SetWorldMapQuestIndex(0) then finds an empty
		// area map and a zero index, so it sends no request.
		SetMainUISlotDelete();
		MainUITypeInit();
		SetWorldMapQuestIndex( 0 );
	}

	#region 서버로부터 값 받을때 함수들
	// 완료된 퀘스트 리스트,  패킷 받을때 // 내 정보에서 들어옴
	public void SetMyCompleteQuest( AQuestComplete _completeQuest )					
	{
		// Stored by reference; SetMyQuestEnd later sets flags directly on this object.
		m_CompleteQuestList = _completeQuest;
	}

	// 수행 중인 퀘스트,  패킷 받을때
	public void SetMyDoingQuest ( List<AQuestDoing> _doingList )					
	{
		// Applies a server batch of in-progress quests: each entry replaces any earlier entry with
		// the same DoingIdx, then is either ended automatically or stored and mirrored to the
		// main-screen slots and NPC name tags.
		QuestInfo _qinfo = null;

		bool isMainUiCheck = false;
		for( int i = 0; i < _doingList.Count; i++ )
		{
			AQuestDoing _oldDoingData = null;

			_qinfo = GetQuestInfo( _doingList[i].QuestIdx );
			
			// Entries for quests missing from the static table are ignored entirely.
			if( _qinfo == null )
			{
				continue;
			}
			
			#region 완료된 퀘스트가 받으면 취소한다.
			// A quest already flagged complete triggers a cancel request, and the return drops the
			// rest of the batch, including the final reposition.
			bool bComplete = isQuestComplete(_doingList[i].QuestIdx);
			if ( bComplete )
			{
				m_NetWorkManager.QuestCancel( _doingList[i].QuestIdx, m_NetWorkManager.m_MyClient.m_UserCon.UUID );
				return;
			}	
			#endregion		
			
			#region 퀘스트 붙은 거 제거해줌
			// The old entry is removed first so the Add calls below never meet a duplicate
			// DoingIdx key.
			switch( (QuestType) _qinfo.m_QuestKind )
			{
				case QuestType.QuestType_Area :
					if( m_AreaDoingQuestDir.TryGetValue( _doingList[i].DoingIdx, out _oldDoingData ) )
					{
						m_AreaDoingQuestDir.Remove( _doingList[i].DoingIdx );
					}
					break;
				default :
					if( m_NormalDoingQuestDir.TryGetValue( _doingList[i].DoingIdx, out _oldDoingData ) )
					{
						m_NormalDoingQuestDir.Remove( _doingList[i].DoingIdx );
					}
					break;
			}			
			#endregion
			
			if( _doingList[i].QuestIdx == 0 )
				continue;

			// 이름표 정상적으로 붙는지 체크할 임시 변수
			isMainUiCheck = true;

			bool isMainButton = true;

			GamePopupQuest gameQuest = m_PopupManager.m_GamePopupQuestFunc;
			bool isMissionComplete = _doingList[i].isMissionComplete();
			// 자동완료
			if ( _qinfo.m_QuestEndNpc == 0 && isMissionComplete )
			{
				// A quest without an end NPC finishes by itself once its missions are done: an end
				// request goes out and the entry is not stored again in either map.
				AClient _client = GetNpcUuid( _doingList[i].QuestIdx );
				m_NetWorkManager.QuestEnd( _doingList[i].QuestIdx, _client.m_UserCon.UUID );
			}
			else 
			{
				#region 메인 화면에 안붙는거 제거
				// isLocked 1 puts the quest on the main screen: a progress message is posted when
				// a mission count changed, then the slot is added or refreshed; any other value
				// removes its slot.
				if( _doingList[i].isLocked == 1)
				{
					string _uiDataChange = SetMainUIQuestCompare( _doingList[i] );
					
					if( _uiDataChange != null )
						m_Uimanager.SetQuestDoingMent( _uiDataChange );
					
					SetMainUIAddAndUpdate( _doingList[i] );							
				}
				else
				{
					isMainButton = false;
					SetMainUISlotDelete( _doingList[i].QuestIdx );
				}

				// If the quest popup is open on this quest, its main-screen toggle follows the
				// lock state.
				if( gameQuest.gameObject.activeSelf )
				{
					if( gameQuest.m_ClickQuestIndex == _doingList[i].QuestIdx )
					{
						gameQuest.m_QuestMainScreenCheck.SetActive( isMainButton );
					}
				}

				#endregion
				switch( (QuestType) _qinfo.m_QuestKind )
				{
					case QuestType.QuestType_Area :
						m_AreaDoingQuestDir.Add( _doingList[i].DoingIdx, _doingList[i] );
						// 소트해서 리포지션 필요없음
						break;
					default :
						m_NormalDoingQuestDir.Add( _doingList[i].DoingIdx, _doingList[i] );
						break;
				}

				// Name tags mark quest targets only while missions remain and turn off once they
				// are done.
				QuestObjectNameOnoff( !isMissionComplete, _doingList[i].QuestIdx );
			}
		}

		// Repositioning runs once per batch, and only when some entry got as far as the
		// main-screen step.
		if( isMainUiCheck )
		{
			LockedUIRePosition();
		}
	}
	
	// 수행중 퀘스트 취소,  패킷 받을때
	public void SetmyQuestCancel()										
	{

	}
	
	// 완료된 퀘스트,  패킷 받을때
	public void SetMyQuestEnd( int _index )										
	{
		// Handles a quest-completion packet: drops the in-progress entry, sets the completion
		// flag, clears the main-screen slot and runs the world-map start again; during a talk it
		// then looks for a follow-up quest to show.
		QuestInfo _info = GetQuestInfo(_index);
		if( _info != null )
		{
			#region 퀘스트 붙은 거 제거해줌
			switch( (QuestType) _info.m_QuestKind )
			{
				case QuestType.QuestType_Area :
					// Removes the first entry with this quest index and breaks at once, so the
					// foreach does not go on over a changed dictionary.
					foreach ( KeyValuePair<int, AQuestDoing> _doing in m_AreaDoingQuestDir) 
					{
						if( _doing.Value.QuestIdx == _info.m_Idx )
						{
							m_AreaDoingQuestDir.Remove(_doing.Key);
							break;
						}
					}
					break;
				default :
					foreach ( KeyValuePair<int, AQuestDoing> _doing in m_NormalDoingQuestDir) 
					{
						if( _doing.Value.QuestIdx == _info.m_Idx )
						{
							m_NormalDoingQuestDir.Remove(_doing.Key);
							break;	
						}
					}
					break;
			}			
			#endregion
			
			// The flag index is _index-1, matching isQuestComplete; for an unknown quest no flag
			// is set, but the slot removal below still runs.
			m_CompleteQuestList.SetFlag(_index-1, true);
		}
		SetMainUISlotDelete( _index );
		SetWorldMapQuest();

		// With the talk window hidden or no NPC, the conversation closes and the follow-up search
		// is skipped.
		if( !m_TalkMainUI.activeSelf || m_TalkNpcInfo == null )
		{
			SetNpcTalkCancel();
			return;
		}
		
		QuestParchMent _completeNpc = GetQuestParchment( (int)m_TalkNpcInfo.m_UserCon.UUID.Data1 );
		if( _completeNpc == null )
			return;

		// Scans the NPC's linked entries for a start task that can begin now, is not already
		// running and has exactly the finished quest as its prerequisite; the first such task
		// opens an accept box at once.
		for( int i = 0; i < _completeNpc.m_HyPerParchMent.Length; i++ )
		{
			// 수락한 퀘스트 넘어감
			if( _completeNpc.m_HyPerParchMent[i] == _index )
				continue;

			if( _completeNpc.m_HyPerParchMent[i] == 0 )
				continue;
			
			QuestParchMent _ment = GetQuestParchment(_completeNpc.m_HyPerParchMent[i]);
			
			// 바로 시작 가능한 거면
			if( _ment.m_TaskKind == (int)QuestTask.Task_Quest )
			{
				QuestInfo _info2 = GetQuestInfo(_ment.m_TaskIdx);

				if( _info2 == null )
					continue;
			
				if( !isCanQuestStart( _info2, m_NetWorkManager.m_MyClient ) )
					continue;
				
				// 지역 퀘스트면
				switch( (QuestType) _info2.m_QuestKind)
				{
					case QuestType.QuestType_Area :
						if( GetAreaDoingQuest( _ment.m_TaskIdx ) != null )
							continue;
					break;
					default :
						if( GetNormalDoingQuest( _ment.m_TaskIdx ) != null )
							continue;
					break;
				}
				
				// 연계퀘스트가 없거나
				if( _info2.m_RequireQuest != _index )
					continue;
				
				// 시작
				SetNpcTalkLabelInit();
				// The follow-up is pushed onto the click history before the box is drawn, so the
				// back button can still reach earlier entries.
				SetLastClickPartchMent( _ment );
				SetSoloTalkBox( NpcTalkStatus.QuestAccept, _ment );
				return;
			}
			else if( _ment.m_TaskKind == (int)QuestTask.Task_QuestEnd && _ment.m_TaskIdx == _index )
			{
				// The end entry for the finished quest is dropped from the click history, so going
				// back cannot reopen it.
				DeleteListBack( _ment );
			}
		}

		// No follow-up was found, so the talk closes.
		SetNpcTalkCancel();
	}
	#endregion

	#region NPC와 대화 연결
	
	/// <summary>
	/// Called when the player selects an NPC. It refuses while a talk is open, beyond
	/// m_NpcTalkDistance, for an NPC without a parchment, or during CharacterManager's post-move
	/// state; the last three show a system message.
	/// </summary>
	public void SetNpcTalkMiniBox( AClient _npc )
	{
		if ( m_NetWorkManager.m_MyClient == null )
			return;

		if ( m_Talking )
			return;
		
		float fDistance = Vector3.Distance( _npc.m_Position, m_NetWorkManager.m_MyClient.m_Position );
		
		if ( fDistance > m_NpcTalkDistance )
		{
			m_Uimanager.SystemMentClient( ClientLogType.Type_NeedToGetCloser );
			return;
		}

		QuestParchMent _me = GetQuestParchment((int)_npc.m_UserCon.UUID.Data1);
		if( _me == null )
		{
			m_Uimanager.SystemMentClient( ClientLogType.Type_NotValidTarget );
			return;
		}

		if ( m_CharManager.m_PostMoveState )
		{
			m_Uimanager.SystemMentClient( ClientLogType.Type_NotTalk );
			return;
		}

		// m_TalkNpcInfo must be set before SetTalkToCamera, which turns both characters toward it.
		m_TalkNpcInfo = _npc;
		
		SetTalkToCamera();
		
		// Button mode only turns on the talk or trade buttons that match the linked tasks; list
		// mode pushes the NPC's own parchment onto the click history and opens the list.
		if( m_IsButton )
		{
			if( m_NpcTalkMiniBox == null )
				return;

			SetButtonType( _me );
		}
		else
		{
			SetLastClickPartchMent( _me );
			SetNowTalkType( _me );	
		}
		
		m_Talking = true;
		
		m_CharManager.SendEmotion( EmotionType.EmotionType_Talking );

		// Talking to an NPC with camp 3 and pilot 4 reports a retention event through the Adbrix
		// plugin, labelled with the NPC's name string.
		if ( _npc.m_UserCon.CAMPKIND == 3 && _npc.m_UserCon.PILOT == 4 )
		{
			string strNpcName	= ExtensionTools.GetLanguageString( _npc.m_UserCon.NAME, 2 );
			IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention( "Talk Statue", strNpcName );
		}
	}
	
	/// <summary>
	/// _cameraFix true keeps the talk camera, as QuestListClick does before opening a shop;
	/// otherwise the saved distance and zoom come back.
	/// </summary>
	public void SetNpcTalkCancel( bool _cameraFix = false )
	{
		if( !m_Talking )
			return;

		NpcUIButtonOff();
		NpcTalkBoxOff();
		if( !_cameraFix ) NpcTalkCamera();
		
		m_TalkNpcInfo = null;
		m_Talking = false;
		m_DialogClickList.Clear();
		m_Uimanager.UpdateFuncCheck();

		// Invoke looks the method up by name after 0.1 seconds, so renaming LockedListRePosition
		// breaks this call without a compile error.
		Invoke( "LockedListRePosition", 0.1f );
	}
	
	private void LockedListRePosition()
	{
		if( m_LockedObjectList.Count != 0 )
		{
			m_LockedUITable.Reposition();
			m_LockedScrollView.ResetPosition();
		}
	}
	
	// 만나서 뜨는 버튼들 끔
	private void NpcUIButtonOff()							
	{
		m_NpcTalkButton.SetActive( false );
		m_NpcTradeButton.SetActive( false );
		m_NpcTalkMiniBox.SetActive( false );
	}
	
	// 대화 박스를 끔(리스트)
	private void NpcTalkBoxOff()								
	{	
		if( m_TalkMainUI.activeSelf )
		{
			m_TalkMainUI.SetActive( false );
		}

		// The item info popup opened from a reward slot closes together with the talk window.
		if( m_PopupManager.m_ItemInfoPopup.activeSelf )
		{
			m_PopupManager.m_ItemInfoPopup.SetActive( false );
		}
	}
	// 다이얼로그 카메라 효과
	public void NpcTalkCamera()
	{
		// Does nothing unless SetTalkToCamera stored values, so repeated calls cannot restore old
		// distances.
		if( !m_TalkingToCamera )
			return;

		CmeraController smooth_script = m_MainCamera.GetComponent<CmeraController>();
		
		smooth_script.m_Distance = m_SaveDistance;
		smooth_script.m_ZoomValue = m_SaveZoomValue;
		
		m_TalkingToCamera = false;
	}
	
	// 내가 말하는 타겟이 유효한지 체크
	public bool GetTalkNpc( int _uuid )							
	{
		// Compares the UUID's Data1, cast to int, with the current talk NPC; false when no talk is
		// open.
		if ( m_TalkNpcInfo == null )
			return false;
		
		if ( _uuid == (int)m_TalkNpcInfo.m_UserCon.UUID.Data1 )
			return true;
		
		return false;
	}
	
	// 버튼 타입
	private void SetButtonType( QuestParchMent workParchment )
	{
		// Start and end tasks turn on the talk button and shop tasks the trade button; other kinds
		// add nothing, and a button already on stays on.
		for( int i = 0; i < workParchment.m_HyPerParchMent.Length; i ++ )
		{
			if( workParchment.m_HyPerParchMent[i] == 0 )
				continue;

			QuestParchMent tempParch = GetQuestParchment( workParchment.m_HyPerParchMent[i] );
			
			switch( (QuestTask)tempParch.m_TaskKind )
			{
				case QuestTask.Task_Quest:
				case QuestTask.Task_QuestEnd:
					if( !m_NpcTalkButton.activeSelf )
						m_NpcTalkButton.SetActive( true );
					break;
				case QuestTask.Task_WeaponTrade:
				case QuestTask.Task_ArmorTrade:
				case QuestTask.Task_JewelryTrade:
				case QuestTask.Task_AlchemyTrade:
				case QuestTask.Task_EnchantTrade:
				case QuestTask.Task_CookingMerchant:
					if( !m_NpcTradeButton.activeSelf )
						m_NpcTradeButton.SetActive( true );
					break;
				default :
					break;
			}
		}
	}

	// 대화 외 UI 위치 
	private void SetNpcTalkBoxPosControl()						
	{
		// Hides the mini box when neither button is on; otherwise projects the NPC position to
		// screen pixels and rescales it to a 1280 by 720 layout before adding m_NpcTalkBoxPos.
		// Example: on a 1920-wide screen, x 960 becomes 640.
		if( !m_Talking )
			return;
		
		if( !m_NpcTalkMiniBox.activeSelf )
			m_NpcTalkMiniBox.SetActive( true );
		
		if( !m_NpcTalkButton.activeSelf && !m_NpcTradeButton.activeSelf )
		{
			m_NpcTalkMiniBox.SetActive( false );
			return;
		}
		
		Vector2 miniPos = m_MainCamera.WorldToScreenPoint( m_TalkNpcInfo.m_Position );
		
		miniPos.x *= 1280f / Screen.width;
		miniPos.y *= 720f / Screen.height;
		
		m_NpcTalkMiniBox.transform.localPosition = new Vector2( miniPos.x + m_NpcTalkBoxPos.x, miniPos.y + m_NpcTalkBoxPos.y );
	}
	
	// 대화칸 초기화
	private void SetNpcTalkLabelInit()
	{
		// Must run before each layout, because the layout methods move labels with -= from their
		// current local position; positions go back to zero here, and the reward and list items of
		// the last layout are destroyed.
		m_ClickQuestType = NpcTalkStatus.QuestNone;
		m_ClickQuestIndex = 0;
		m_QuestName.text = string.Empty;
		m_QuestInfo.text = string.Empty;
		m_QuestTask.text = string.Empty;
		m_QuestReWardMent.text = string.Empty;
		m_QuestReWardInfo.text = string.Empty;
		m_QuestButtonLabel.text = string.Empty;
		
		m_QuestName.transform.localPosition = Vector3.zero;
		m_QuestInfo.transform.localPosition = Vector3.zero;
		m_QuestTask.transform.localPosition = Vector3.zero;
		m_QuestReWardMent.transform.localPosition = Vector3.zero;
		m_QuestReWardInfo.transform.localPosition = Vector3.zero;
		m_QuestButtonLabel.transform.localPosition = Vector3.zero;
		m_DownGapLabel.transform.localPosition = Vector3.zero;

		if( m_RewardItems.Count != 0 )
		{
			for( int i = 0; i < m_RewardItems.Count; i++ )
			{
				Destroy( m_RewardItems[i] );
			}
			m_RewardItems.Clear(); 
		}
		
		m_QuestButton.SetActive( false );
		
		if( m_NpcTalkDictionary.Count != 0 )
			m_NpcTalkDictionary.Clear();
		
		if( m_QuestListSave.Count != 0 )
		{
			for( int i = 0; i < m_QuestListSave.Count; i++ )
			{
				Destroy( m_QuestListSave[i] );
			}
			
			m_QuestListSave.Clear();
		}
	}
	
	// 다이얼로그 종류에 따른 팝업 넘김
	private void SetNowTalkType( QuestParchMent _parchMent )	
	{
		// Rebuilds the talk buckets for one parchment: the parchment itself goes under MainTalk
		// and each linked entry not yet completed goes under its status, then the window is drawn
		// if any bucket exists.
		SetNpcTalkLabelInit();
		
		SetTalkDictionary( NpcTalkStatus.MainTalk, _parchMent );
		AQuestDoing _doingQuest = null;

		for( int i = 0; i < _parchMent.m_HyPerParchMent.Length; i++ )
		{
			if( _parchMent.m_HyPerParchMent[i] == 0 )
				continue;

			NpcTalkStatus _status = NpcTalkStatus.QuestNone;
			QuestParchMent _parchTemp = GetQuestParchment( _parchMent.m_HyPerParchMent[i] );

			if( _parchTemp == null )
				continue;
		
			// 퀘스트 체크
			// 완료된 퀘스트가 받으면 다음
			if( isQuestComplete( _parchTemp.m_TaskIdx ) )
				continue;
			
			// Sorting matches SetNpcQuestCheck, with shop kinds mapped to NpcTrade plus waypoint
			// and trainer entries; a quest entry already in progress that this NPC also ends gets
			// no status.
			switch( (QuestTask)_parchTemp.m_TaskKind )
			{
				case QuestTask.Task_Dialog:			// 대화
					_status = NpcTalkStatus.QuestDialog;
					break;
				case QuestTask.Task_Quest:			// 받기
					QuestInfo _info = GetQuestInfo( _parchTemp.m_TaskIdx );
					
					if( _info == null )
						continue;
					
					if( !isCanQuestStart( _info, m_NetWorkManager.m_MyClient ) )
					{
						_status = NpcTalkStatus.QuestNotAccept;
					}
					else if( GetNormalDoingQuest( _parchTemp.m_TaskIdx ) != null ) 
					{
						if( isInOutQuest( _parchMent , _parchTemp.m_TaskIdx) )
						{
							_status = NpcTalkStatus.QuestDoing;
						}
					}
					else
					{
						_status = NpcTalkStatus.QuestAccept;
					}
					break;
				case QuestTask.Task_QuestEnd:		// 진행중
					_doingQuest = GetNormalDoingQuest( _parchTemp.m_TaskIdx );
					
					if( _doingQuest == null )
						continue;
					
					if( _doingQuest.isMissionComplete() ) 
					{
						_status = NpcTalkStatus.QuestComplete;
					}
					else 
					{
						_status = NpcTalkStatus.QuestDoing;
					}
					break;
				// 무기상
				case QuestTask.Task_WeaponTrade:
					_status = NpcTalkStatus.NpcTrade;
					break;
					// 방어구상
				case QuestTask.Task_ArmorTrade:	
					_status = NpcTalkStatus.NpcTrade;
					break;
					// 장신구상
				case QuestTask.Task_JewelryTrade:
					_status = NpcTalkStatus.NpcTrade;
					break;
					// 연금술
				case QuestTask.Task_AlchemyTrade:
					_status = NpcTalkStatus.NpcTrade;
					break;
					// 마법상
				case QuestTask.Task_EnchantTrade:
					_status = NpcTalkStatus.NpcTrade;
					break;
                case QuestTask.Task_CookingMerchant:
                    _status = NpcTalkStatus.NpcTrade;
                    break;
					// 이동해주는 사람
				case QuestTask.Task_WayPoint:
					_status = NpcTalkStatus.WayPoint;
					break;
					// 클래스 교육자
				case QuestTask.Task_ClassTrainer:
					_status = NpcTalkStatus.ClassTrainer;
					break;
			}
			
			// Entries whose status byte is 0, including task kinds not listed above, are left out
			// of the buckets.
			if( (byte)_status != 0 )
			{
				SetTalkDictionary( _status, _parchTemp );
			}
		}
		
		// Main HUD buttons are hidden before the ordered list and the NPC name are drawn.
		if( m_NpcTalkDictionary.Count != 0 )
		{
			m_Uimanager.ButtonsAutoEnd();
			m_Uimanager.TurnOffMain();
			SetListOrder();
			SetNpcName();
			SetListTalkBox();
		}
	}
	
	// 완료 => 받기 => 진행중 => 미수락 <= 대화
	private void SetTalkDictionary( NpcTalkStatus _status, QuestParchMent _parchment )
	{
		// Appends to the bucket for _status and creates it on first use; status 0 or parchment
		// index 0 is ignored, so a parchment with index 0 gets no MainTalk bucket and no window.
		if( (byte)_status == 0 || _parchment.m_Idx == 0 )
			return;
		
		List<QuestParchMent> _listClick = new List<QuestParchMent>();
		
		if( m_NpcTalkDictionary.ContainsKey( _status ) && m_NpcTalkDictionary.TryGetValue( _status, out _listClick ) )
		{
			_listClick.Add( _parchment );
			return;
		}
		
		_listClick.Add( _parchment );
		m_NpcTalkDictionary.Add( _status, _listClick );
	}
	
	// 완료 => 받기 => 진행중 => 미수락 <= 대화
	private void SetListOrder()
	{
		// Pulls each bucket out and adds them back in a fixed sequence: main talk, waypoint,
		// dialog, complete, accept, doing, not accepted, trade, trainer. SetListTalkBox enumerates
		// this dictionary, and a Dictionary filled only by Add after Clear enumerates in insertion
		// order, so this sequence becomes the order on screen.
		List<QuestParchMent> _completeTemp = null;
		List<QuestParchMent> _acceptTemp = null;
		List<QuestParchMent> _DoingTemp = null;
		List<QuestParchMent> _NotAcceptTemp = null;
		List<QuestParchMent> _DialogTemp = null;
		List<QuestParchMent> _NpcTradeTemp = null;
		List<QuestParchMent> _WayPointTemp = null;
		List<QuestParchMent> _ClassTrainerTemp = null;
		List<QuestParchMent> _MainTalkTemp = null;
		
		foreach ( KeyValuePair<NpcTalkStatus, List<QuestParchMent>> _temp in m_NpcTalkDictionary ) 
		{
			
			switch( _temp.Key )
			{
				case NpcTalkStatus.MainTalk :
					_MainTalkTemp = _temp.Value;
					break;
				case NpcTalkStatus.QuestComplete :
					_completeTemp = _temp.Value;
					break;
				case NpcTalkStatus.QuestAccept :
					_acceptTemp = _temp.Value;
					break;
				case NpcTalkStatus.QuestDoing :
					_DoingTemp = _temp.Value;
					break;
				case NpcTalkStatus.QuestNotAccept :
					_NotAcceptTemp = _temp.Value;
					break;
				case NpcTalkStatus.QuestDialog :
					_DialogTemp = _temp.Value;
					break;
				case NpcTalkStatus.NpcTrade :
					_NpcTradeTemp = _temp.Value;
					break;
				case NpcTalkStatus.WayPoint :
					_WayPointTemp = _temp.Value;
					break;
				case NpcTalkStatus.ClassTrainer :
					_ClassTrainerTemp = _temp.Value;
					break;
			}
		}
		
		m_NpcTalkDictionary.Clear();
		
		// 1버튼
		if( _MainTalkTemp != null ) m_NpcTalkDictionary.Add( NpcTalkStatus.MainTalk, _MainTalkTemp ); 				// 대화
		if( _WayPointTemp != null ) m_NpcTalkDictionary.Add( NpcTalkStatus.WayPoint, _WayPointTemp ); 				// 이동
		if( _DialogTemp != null ) m_NpcTalkDictionary.Add( NpcTalkStatus.QuestDialog, _DialogTemp );  				// 진행
		if( _completeTemp != null ) m_NpcTalkDictionary.Add( NpcTalkStatus.QuestComplete, _completeTemp );			// 완료
		if( _acceptTemp != null ) m_NpcTalkDictionary.Add( NpcTalkStatus.QuestAccept, _acceptTemp );				// 받기
		if( _DoingTemp != null ) m_NpcTalkDictionary.Add( NpcTalkStatus.QuestDoing, _DoingTemp );					// 진행중
		if( _NotAcceptTemp != null ) m_NpcTalkDictionary.Add( NpcTalkStatus.QuestNotAccept, _NotAcceptTemp );		// 미수
		if( _NpcTradeTemp != null ) m_NpcTalkDictionary.Add( NpcTalkStatus.NpcTrade, _NpcTradeTemp );  				// 트레인
		if( _ClassTrainerTemp != null ) m_NpcTalkDictionary.Add( NpcTalkStatus.ClassTrainer, _ClassTrainerTemp ); 	// 클래스 트레이너
	}
	
	// 밑에 배치					
	private void SetSoloTalkBox( NpcTalkStatus _type, QuestParchMent _talk )
	{
		// Lays out one quest as a vertical stack: questUIHeight adds up each label's height, and
		// every label moves down by the running total plus a fixed gap of 30, 20 or 40.
		float questUIHeight = 0f;

		if( _talk.m_Name != null )
		{
			m_QuestName.text = ExtensionTools.MyLanguageString( _talk.m_Name );
			questUIHeight += m_QuestName.height;
		}

		string _description = null;
		QuestInfo _info = GetQuestInfo( _talk.m_TaskIdx );
		// Without quest info the call ends after the name is set, leaving the window and the
		// clicked type unchanged.
		if( _info == null )
			return;

		// Completion shows the quest's reward text; every other status shows the parchment's
		// description.
		if( _type == NpcTalkStatus.QuestComplete )
		{
			_description = GetQuestDescriptionParsing( _info.m_RewardDescription );
		}
		else
		{
			_description = GetQuestDescriptionParsing( _talk.m_Description );
		}

		m_QuestInfo.text = _description;
		m_QuestInfo.transform.localPosition -= new Vector3( 0, questUIHeight+30, 0 );
		questUIHeight += m_QuestInfo.height;

		// Dialog entries get no reward section and no action button.
		if( _type != NpcTalkStatus.QuestDialog )	// 일반 대사가 아닐 때
		{	
			m_QuestReWardMent.text = ExtensionTools.MyLanguageString( "&1퀘스트 보상&&2Quest Rewards&" );
			m_QuestReWardMent.transform.localPosition -= new Vector3( 0f, questUIHeight+20, 0 );
			questUIHeight += m_QuestReWardMent.height;
			
			// Gold and experience are divided by 10000 and shown with group separators; for
			// example 25,000,000 becomes 2,500.
			m_QuestReWardInfo.text = ExtensionTools.MyLanguageString("&1골드: &&2Gold: &")  + string.Format( "{0:n0}", _info.m_RewardGold / 10000 ) + 
				ExtensionTools.MyLanguageString("&1, 경험치: &&2, Exp: &") + string.Format( "{0:n0}", _info.m_RewardEXP / 10000 ) + "xp";
			
			m_QuestReWardInfo.transform.localPosition -= new Vector3( 0, questUIHeight+40, 0 );
			questUIHeight += m_QuestReWardInfo.height;
			
			// 보상 출력
			int _slotCount = 0;
			// Each nonzero reward value creates a slot; slots without GameItemInfo are destroyed,
			// and only placed slots advance _slotCount.
			for( int i = 0; i < _info.m_RewardValue.Length ; i++ )
			{
				if( _info.m_RewardValue[i] != 0 )
				{
					GameObject itemPopup = NGUITools.AddChild( m_QusetViewobject, m_SlotItem );
					
					if( itemPopup == null )
						continue;
					
					GameItemInfo getItemInfo = itemPopup.GetComponent<GameItemInfo>();
					
					if( getItemInfo == null )
					{
						if( itemPopup != null )
						{
							Destroy( itemPopup );
						}
					}
					else
					{
						AItem _item = GetAItem( _info.m_RewardValue[i], _info.m_RewardCont[i] );
						if( _item == null )
							continue;
						
						getItemInfo.SetData( _item, m_PopupManager.GetImageIdx( _item ) );
						
						// Slots sit in one row, 98 units apart from x 46 and 110 below the text,
						// so the third slot (count 2) lands at x 242.
						Vector3 pos = new Vector3( 46+(_slotCount*98) , questUIHeight+110, 0 );
						
						itemPopup.transform.localPosition = new Vector3( pos.x, -pos.y, pos.z );
						
						SetRewardItemButton( itemPopup );
						
						m_RewardItems.Add( itemPopup );
						
						_slotCount++;
					}				
				}
			}
			
			// The row adds 100 to the height once, however many slots it holds.
			if( _slotCount != 0 ) questUIHeight += 100;
			
			// Only Complete, Accept and Doing get a button label; any other status hides the
			// button.
			string _buttonLanguage =  SetQuestButton( _type );
			
			if( _buttonLanguage == null )
			{
				m_QuestButton.SetActive( false );
			}
			else
			{
				m_QuestButtonLabel.text = _buttonLanguage;
				
				m_QuestButton.SetActive( true );
			}
			
			m_DownGapLabel.transform.localPosition -= new Vector3( 0f, questUIHeight+110, 0 );
		}
		
		if( !m_TalkMainUI.activeSelf )
		{
			m_TalkMainUI.SetActive( true );
		}
		
		// Saved for NpcMainButton, which acts on this type and quest index.
		m_ClickQuestType = _type;
		m_ClickQuestIndex = _talk.m_TaskIdx;

		// The collider is refitted to the new content before the grid and the scroll view are
		// reset.
		NGUITools.AddWidgetCollider( m_QusetViewobject );
		m_Grid.Reposition();
		m_ScrollView.ResetPosition( );
	}

	/// <summary>
	/// Binds the slot's UIButton onClick to GamePopupManager.QuestRewardItemClick by method name,
	/// with the slot object as the only parameter; the object must carry a UIButton.
	/// </summary>
	public void SetRewardItemButton( GameObject _ob )
	{
		if( _ob == null )
			return;

		EventDelegate loop = new EventDelegate( m_PopupManager, "QuestRewardItemClick" );
		EventDelegate.Parameter itemOb = new EventDelegate.Parameter();
		itemOb.obj = _ob;
		itemOb.expectedType = typeof(GameObject);
		loop.parameters[0] = itemOb;

		EventDelegate.Add( _ob.GetComponent<UIButton>().onClick, loop );
	}

	/// <summary>
	/// Clears the click state on every reward slot that has a GameItemInfo.
	/// </summary>
	public void RewardItemClickInit()
	{
		if( m_RewardItems.Count == 0 )
			return;
		
		for( int i = 0; i < m_RewardItems.Count; i++ )
		{
			GameItemInfo _backItem = m_RewardItems[i].GetComponent<GameItemInfo>();
			if( _backItem == null )
				continue;

			_backItem.SetItemClickOnOff( false );
		}
	}

	/// <summary>
	/// Builds an identified item from the property table for the reward slots; returns null for
	/// value 0 or for an index missing from the table.
	/// </summary>
	public AItem GetAItem( int _value, int _count )
	{
		if( _value == 0 )
			return null;
		
		AItem _newItem = null;
		
		DB_GamePropertyItemData _property;
		if( m_NetWorkManager.m_GameData.m_PropertyItamData.TryGetValue( _value, out _property) )
		{
			_newItem = AItem.NEW();
			_newItem.Index = _value;
			_newItem.Identified = 1;
			_newItem.Count = _count;
			_newItem.Quality = _property.Quality;
			_newItem.TierLevel = _property.TierLevel;
			_newItem.ItemKind = _property.ItemKind;
			_newItem.MajorKind = _property.MajorKind;
			_newItem.MinorKind = _property.MinorKind;
			_newItem.BasisPrice = new JInt( _property.BasisPrice, true );
		}
		return _newItem;
	}
	// 2개 이상
	private void SetListTalkBox()
	{
		// Draws the list window only when a MainTalk bucket exists: the first MainTalk parchment's
		// description on top, then one list item per entry of every other bucket except
		// QuestNotAccept, in dictionary order.
		float questUIHeight = 0f;

		int _slotCount = 0;
		if( m_NpcTalkDictionary.ContainsKey( NpcTalkStatus.MainTalk ) )
		{
			List<QuestParchMent> _parchs = new List<QuestParchMent>();
			if( m_NpcTalkDictionary.TryGetValue( NpcTalkStatus.MainTalk, out _parchs ) )
			{
				QuestParchMent _parch = _parchs[0];
				m_QuestInfo.text = GetQuestDescriptionParsing( _parch.m_Description );
				m_QuestInfo.transform.localPosition -= new Vector3( 0f, questUIHeight, 0 );
				questUIHeight += m_QuestInfo.height;
				
				foreach ( KeyValuePair<NpcTalkStatus, List<QuestParchMent>> _temp in m_NpcTalkDictionary ) 
				{
					if( _temp.Key == NpcTalkStatus.MainTalk )
						continue;
					
					if( _temp.Key == NpcTalkStatus.QuestNotAccept )
						continue;
					
					for( int i = 0; i < _temp.Value.Count; i++ )
					{
						GameObject _slotPrefab = NGUITools.AddChild( m_QusetViewobject, m_QusetListItem );
						GameQuestListItem _script = _slotPrefab.GetComponent<GameQuestListItem>();
						//	맞아야하는 레벨
						QuestInfo _info = GetQuestInfo( _temp.Value[i].m_TaskIdx );
						QuestMarkType _questMarkType = QuestMarkType.Type_None;
						if( _info != null )
						{
							_questMarkType = GetQuestMarkType( _info.m_RequireLevel, (int)m_NetWorkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue() );
						}

						_script.SetQusetUI( _temp.Value[i],  _temp.Key, _info, _questMarkType );
						// Clicks go to QuestListClick on this component, bound by method name.
						SetQusetListButton( ButtonCreate.Type_TaklManager, _slotPrefab, "QuestListClick" );
						// Each item moves down by the running height plus 15 per earlier item, and
						// by 2 on z; for example, the third item with 40 height so far moves down
						// 70.
						_slotPrefab.transform.localPosition -= new Vector3( 0, questUIHeight+( _slotCount*15 ), 2 );
						questUIHeight += _script.m_QuestLavel.height; 
						
						m_QuestListSave.Add( _slotPrefab );	
						_slotCount++;
						
					}
				}
				// The spacer label marks the bottom of the content, 60 below the last item, so the
				// scroll area reaches it.
				m_DownGapLabel.transform.localPosition -= new Vector3( 0f, questUIHeight+60, 0 );
			}

			if( !m_TalkMainUI.activeSelf )
			{
				m_TalkMainUI.SetActive( true );
			}
			
			NGUITools.AddWidgetCollider( m_QusetViewobject );
			m_Grid.Reposition();
			m_ScrollView.ResetPosition();
		}
	}

	/// <summary>
	/// Binds onClick by method name to this manager or to GamePopupManager, with the clicked object
	/// as the first parameter; the named method must take one GameObject.
	/// </summary>
	private void SetQusetListButton( ButtonCreate _target, GameObject _ob, string _funcName )
	{
		if( _ob == null )
			return;

		EventDelegate loop = null;
		switch( _target )
		{
			case ButtonCreate.Type_TaklManager :
				loop = new EventDelegate( GetComponent<GameNpcTalktManager>(), _funcName );
				break;
			case ButtonCreate.Type_PopupManager :
				loop = new EventDelegate( m_PopupManager.GetComponent<GamePopupManager>(), _funcName );
				break;
		}

		EventDelegate.Parameter itemOb = new EventDelegate.Parameter();
		itemOb.obj = _ob;
		itemOb.expectedType = typeof(GameObject);
		loop.parameters[0] = itemOb;
		EventDelegate.Add( _ob.GetComponent<UIButton>().onClick, loop );
	}
	
	// 대화시 다이얼로그 카메라 효과
	private void SetTalkToCamera()
	{
		// Turns NPC and player toward each other, saves the camera's distance and zoom, and sets a
		// fixed distance of 4; NpcTalkCamera later restores the saved pair.
		if( m_NetWorkManager.m_MyClient == null )
			return;
		
		if( m_MainCamera == null )
			return;
		
		CmeraController smooth_script = m_MainCamera.GetComponent<CmeraController>();
		
		m_TalkNpcInfo.LookAt( m_NetWorkManager.m_MyClient );
		m_NetWorkManager.m_MyClient.LookAt( m_TalkNpcInfo );
		
		m_SaveDistance = smooth_script.m_Distance;
		m_SaveZoomValue = smooth_script.m_ZoomValue;
		
		//카메라 값 설정
		smooth_script.m_Distance = 4f;
		smooth_script.m_ZoomValue = smooth_script.GetTargetZoomValue( 4f );
		
		m_TalkingToCamera = true;
	}
	#endregion

	#region 몬스터 죽이기 관련 함수들
	/// <summary>
	/// Builds m_MonsterQuestList once: for each quest of kind 5, every mission slot of kind 1 links
	/// its mission value, a monster index, to the quest. Once the map holds entries, later calls do
	/// nothing.
	/// </summary>
	public void MonsterQuestCheck()
	{
		if( m_NetWorkManager.m_GameData.m_QuestData == null )
			return;

		if( m_NetWorkManager.m_GameData.m_QuestData.Count == 0 )
			return;

		if( m_MonsterQuestList.Count != 0 )
			return;

		foreach( KeyValuePair<int, QuestInfo> temp in m_NetWorkManager.m_GameData.m_QuestData )
		{
			QuestInfo _info = temp.Value;

			if( _info == null )
				continue;

			if( _info.m_QuestKind != 5 )
				continue;

			for( int i = 0; i < _info.m_MissionKind.Length; i++ )
			{
				if( _info.m_MissionKind[i] != 1 )
					continue;

				MonsterQuestInsert( _info.m_MisstionValue[i], _info.m_Idx );
			}
		}
	}

	/// <summary>
	/// Appends the quest to the monster's list and creates the list the first time; removing and
	/// re-adding the key keeps one list per monster. Monster index 0 is ignored.
	/// </summary>
	private void MonsterQuestInsert( int _monsterIdx, int _questIdx )
	{
		if( _monsterIdx == 0 )
			return;

		List<int> _loopTemp = null;

		if( m_MonsterQuestList.TryGetValue( _monsterIdx, out _loopTemp ) )
		{
			m_MonsterQuestList.Remove( _monsterIdx );
		}

		if( _loopTemp == null )
		{
			_loopTemp = new List<int>();
		}

		_loopTemp.Add( _questIdx );
		m_MonsterQuestList.Add( _monsterIdx, _loopTemp );
	}


	/// <summary>
	/// When a monster dies, requests a start for each linked quest that is not completed, not
	/// already running in its map, can be started, and is within 6 levels of the monster.
	/// </summary>
	public void MonsterDieQuestStart( AClient _monster )
	{
		if( m_NetWorkManager.m_MyClient == null )
			return;

		if( _monster == null )
			return;

		if( _monster.m_NPCIdx == 0 )
			return;

		if( m_MonsterQuestList.Count == 0 )
			return;

		int _level = 0;	
		List<int> _moterQuestIdx = null;
		QuestInfo _questInfo = null;
		AQuestDoing _doingQuest = null;

		if( m_MonsterQuestList.TryGetValue( _monster.m_NPCIdx, out _moterQuestIdx ) )
		{
			if( _moterQuestIdx.Count == 0 )
				return;

			for( int y = 0; y < _moterQuestIdx.Count; y++ )
			{

				// Reaching the quest started last time ends the whole scan, including the entries
				// after it.
				if( m_LastMonsterCheckIdx == _moterQuestIdx[y] )
					return;

				_questInfo = GetQuestInfo(_moterQuestIdx[y]);
				if( _questInfo == null )
					continue;

				if( isQuestComplete( _moterQuestIdx[y] ) )
					continue;

				switch( (QuestType) _questInfo.m_QuestKind )
				{
					case QuestType.QuestType_Area :
						_doingQuest = GetAreaDoingQuest( _moterQuestIdx[y] );
						break;
					default :
						_doingQuest = GetNormalDoingQuest( _moterQuestIdx[y] );
						break;
				}

				if( _doingQuest != null )
					continue;

				if( !isCanQuestStart( _questInfo, m_NetWorkManager.m_MyClient ) )
					continue;

				if( _questInfo.m_RequireQuest != 0 && !isQuestComplete(_questInfo.m_RequireQuest) )
					continue;

				// Player level minus monster level must stay within -6 to 6: level 20 against a
				// level 25 monster gives -5 and starts, against level 27 gives -7 and is skipped.
				_level = (int)m_NetWorkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue() - (int)_monster.m_UserCon.LEVEL.GetLeftValue();

				if( _level > 6 || _level < -6 )
					continue;

				m_NetWorkManager.QuestStart( _moterQuestIdx[y], m_NetWorkManager.m_MyClient.m_UserCon.UUID );
				// Several quests can be requested in one call; only the last one is remembered.
				m_LastMonsterCheckIdx = _moterQuestIdx[y];
			}
		}
	}

	/// <summary>
	/// Sorts a target by PILOT first: PILOT 3 objects pass only with RACE 36, PILOT 2 only when
	/// targeted as monsters, and any other PILOT is not a quest NPC. A target that passes is a
	/// quest object when an unfinished normal quest has a mission value equal to its NPC index.
	/// </summary>
	public QuestObjectType IsQuestObject( AClient _client )			
	{
		if ( _client.m_UserCon.PILOT == 3 )
		{
			if( _client.m_UserCon.RACE != 36 )
			{
				return QuestObjectType.Type_NotQuestObject;
			}
		}
		else if ( _client.m_UserCon.PILOT == 2 )
		{
			if( _client.m_TargerType != UserTargerType.Targer_Monster )
			{
				return QuestObjectType.Type_NotQuestNpc;
			}
		}
		else
		{
			return QuestObjectType.Type_NoneQuestNpc;
		}
		
		if( m_NormalDoingQuestDir == null )
			return QuestObjectType.Type_NotQuest;
		
		if( m_NormalDoingQuestDir.Count == 0 )
			return QuestObjectType.Type_NotQuest;

		

		foreach ( KeyValuePair<int, AQuestDoing> _doing in m_NormalDoingQuestDir) 
		{
			if( _doing.Value == null )			
				continue;

			AQuestDoing _cheatDoing = GetNormalDoingQuest( _doing.Value.QuestIdx );
			if( _cheatDoing.isMissionComplete() )
				continue;

			for( int i = 0; i < _doing.Value.MissionList.Length; i++ )
			{
				if( _doing.Value.MissionList[i].MissionKind == 0 ) 
					continue;
				
				if( _doing.Value.MissionList[i].MissionValue == 0 )
					continue;
				
				if( _doing.Value.MissionList[i].MissionValue == _client.m_NPCIdx )
				{
					return QuestObjectType.Type_QuestObject;
				}
			}
		}

		// A PILOT 2 monster that matches no mission gives NotQuestNpc; a PILOT 3 object gives
		// NoneQuestObject.
		if ( _client.m_UserCon.PILOT == 2 )
		{
			return QuestObjectType.Type_NotQuestNpc;
		}
		
		return QuestObjectType.Type_NoneQuestObject;
	}
	
	/// <summary>
	/// Turns the quest-target marker on or off for each loaded tangible whose NPC index is a
	/// mission value of this quest. It skips objects that are out, lack UI, are Etc targets with a
	/// RACE other than 36, or are PILOT 2 non-monsters.
	/// </summary>
	public void QuestObjectNameOnoff( bool _on, int _doingQuest )
	{
		if( m_NetWorkManager.m_Tangibles.Count == 0 )
			return;
		
		QuestInfo _questInfo = GetQuestInfo( _doingQuest );
		
		if( _questInfo == null )
		{
			return;
		}
		
		foreach ( KeyValuePair<int, AClient> _npcTemp in m_NetWorkManager.m_Tangibles)
		{
			if( _npcTemp.Value == null )
			{
				continue;
			}
			
			if( _npcTemp.Value.m_MyUIPanel == null )
				continue;
			
			if( _npcTemp.Value.m_StatusUI == null )
				continue;

			if( _npcTemp.Value.m_Out )
			{
				continue;
			}
			
			if ( _npcTemp.Value.m_TargerType == UserTargerType.Targer_Etc )
			{
				if( _npcTemp.Value.m_UserCon.RACE != 36 )
				{
					continue;
				}
			}
			else if ( _npcTemp.Value.m_UserCon.PILOT == 2 && _npcTemp.Value.m_TargerType != UserTargerType.Targer_Monster )
			{
				continue;
			}
			
			for( int i = 0; i < _questInfo.m_MissionKind.Length; i++ )
			{
				if( _questInfo.m_MissionKind[i] == 0 ) 
					continue;
				
				if( _questInfo.m_MisstionValue[i] == 0 )
					continue;
				
				if( _questInfo.m_MisstionValue[i] == _npcTemp.Value.m_NPCIdx )
				{
					if( _on )
					{
						_npcTemp.Value.m_StatusUI.IsQuestObecjt( (Pilot)_npcTemp.Value.m_UserCon.PILOT, true );
					}
					else
					{
						_npcTemp.Value.m_StatusUI.IsQuestObecjt( (Pilot)_npcTemp.Value.m_UserCon.PILOT, false );
					}
				}
			}
		}
	}
	#endregion

	#region 월드맵 UI 관련 함수
	/// <summary>
	/// Area quests on the main screen are unlocked before the new choice is checked, then
	/// SetWorldMapQuest may lock or start one.
	/// </summary>
	public void SetWorldMapQuestIndex( int _parchmentIdx )
	{
		m_WorldMapQuestIndex = _parchmentIdx;
		DoingQuestAreaCheck();
		SetWorldMapQuest();
	}

	/// <summary>
	/// Coroutine that runs SetWorldMapQuest again every second while an index is set; the loop has
	/// no exit, so it runs until the coroutine is stopped.
	/// </summary>
	IEnumerator CheckWorldMapQuest()
	{
		bool isBool = true; 
		while( isBool )
		{
			yield return new WaitForSeconds( 1f );
			if( m_WorldMapQuestIndex == 0 )
				continue;

			SetWorldMapQuest();
		}
		
		yield return null;
	}
	
	/// <summary>
	/// Walks the uncompleted start tasks under the chosen parchment in order. The first one already
	/// running as an area quest gets a lock request if no slot shows it. Otherwise the first one
	/// that can start and whose m_QuestStartNpc is not 1 gets a start request. Either way at most
	/// one request goes out per call.
	/// </summary>
	public void SetWorldMapQuest()
	{
		if( m_NetWorkManager.m_MyClient == null )
			return;

		if( m_WorldMapQuestIndex == 0 )
			return;

		QuestParchMent _questInfo = GetQuestParchment( m_WorldMapQuestIndex );
		
		if( _questInfo == null )
			return;

		for( int i = 0; i < _questInfo.m_HyPerParchMent.Length; i++ )
		{
			if( _questInfo.m_HyPerParchMent[i] == 0 )
				continue;


			QuestParchMent _loopTemp = GetQuestParchment( _questInfo.m_HyPerParchMent[i] );
		
			if( _loopTemp == null )
				continue;

			if( _loopTemp.m_TaskKind != (int)QuestTask.Task_Quest )
				continue;

			if( isQuestComplete( _loopTemp.m_TaskIdx ) )
				continue;
	
			AQuestDoing _doingQuest = GetAreaDoingQuest( _loopTemp.m_TaskIdx );
		
			if( _doingQuest != null )
			{
				GameMainUIQuest mainUi = GetMainUISlotData( _loopTemp.m_TaskIdx );
				if( mainUi == null )
				{
					m_NetWorkManager.QuestLock( _loopTemp.m_TaskIdx, 1 );
				}
				break;
			}
			
			QuestInfo _info = GetQuestInfo( _loopTemp.m_TaskIdx );
		
			if( _info == null )
				continue;
		
			if( !isCanQuestStart( _info, m_NetWorkManager.m_MyClient ) )
				continue;
			
			if ( _info.m_QuestStartNpc == 1 )
				continue;
			
			m_NetWorkManager.QuestStart( _loopTemp.m_TaskIdx, m_NetWorkManager.m_MyClient.m_UserCon.UUID );
			break;
		}
	}
	
	/// <summary>
	/// For each in-progress area quest of kind 5 that holds a main-screen slot, sends QuestLock
	/// with 0.
	/// </summary>
	public void DoingQuestAreaCheck()
	{
		if( m_AreaDoingQuestDir.Count == 0 )
			return;

		foreach( KeyValuePair<int, AQuestDoing> _doingTemp in m_AreaDoingQuestDir )
		{
			if( _doingTemp.Value == null )			
				continue;

			QuestInfo _info = GetQuestInfo( _doingTemp.Value.QuestIdx );
			
			if( _info == null )	
				continue;

			if( _info.m_QuestKind != 5 )
				continue;
			GameMainUIQuest _uiTemp = GetMainUISlotData( _info.m_Idx );
			
			if( _uiTemp == null )
				continue;

			m_NetWorkManager.QuestLock( _doingTemp.Value.QuestIdx, 0 );
		}
	}

	private void SetNpcName()
	{
		if( m_TalkNpcInfo != null )
		{
			m_TalkNpcNameLabel.text = "- " + ExtensionTools.MyLanguageString( m_TalkNpcInfo.m_UserCon.NAME ) + " -";
		}
	}
	#endregion

	/// <summary>
	/// Disables the collider when one grid cell is taller than the collider and enables it
	/// otherwise; equal heights leave it enabled.
	/// </summary>
	public void NpcMentColliderCheck( UIGrid _grid, BoxCollider _collider )
	{
		if( _grid.cellHeight > _collider.size.y )
		{
			_collider.enabled = false;
			return;
		}

		_collider.enabled = true;
	}

	
	/// <summary>
	/// Joins the localized lines, each followed by a newline, then replaces the #nick#, #race#,
	/// #class# and #camp# tokens with the own character's values; without an own client it returns
	/// an empty string.
	/// </summary>
	public string GetQuestDescriptionParsing( string[] _questDes )
	{
		string descriptionTemp = string.Empty;

		if( m_NetWorkManager.m_MyClient == null)
			return descriptionTemp;

		for( int i =0; i < _questDes.Length; i++ )
		{
			descriptionTemp = descriptionTemp + ExtensionTools.MyLanguageString( _questDes[i] ) + "\n";
		}

		if( descriptionTemp.Contains( "#nick#" ) )
		{
			descriptionTemp = m_FontManager.TextProtocolByStringParse( descriptionTemp, "#nick#", m_NetWorkManager.m_MyClient.m_UserCon.NAME );
		}
		
		if( descriptionTemp.Contains( "#race#" ) )
		{
			descriptionTemp = m_FontManager.TextProtocolByStringParse( descriptionTemp, "#race#", ExtensionTools.RaceString(  m_NetWorkManager.m_MyClient.m_UserCon.RACE ) );
		}
		
		if( descriptionTemp.Contains( "#class#" ) )
		{
			descriptionTemp = m_FontManager.TextProtocolByStringParse( descriptionTemp, "#class#", ExtensionTools.ClassString( m_NetWorkManager.m_MyClient.m_UserCon.ACLASS ) );
		}
		
		if( descriptionTemp.Contains( "#camp#" ) )
		{
			descriptionTemp = m_FontManager.TextProtocolByStringParse( descriptionTemp, "#camp#", ExtensionTools.CampString( m_NetWorkManager.m_MyClient.m_UserCon.CAMPKIND ) );
		}
		
		return descriptionTemp;
	}

	public string SetQuestButton( NpcTalkStatus _type )
	{
		// Maps Complete, Accept and Doing to localized button labels; every other status returns
		// null, which SetSoloTalkBox treats as no button.
		if( (byte)_type == 0 )
			return null;
		
		if( _type == NpcTalkStatus.QuestComplete )
		{
			return ExtensionTools.MyLanguageString( "&1완료하기&&2Done&" );
		}
		else if( _type == NpcTalkStatus.QuestAccept )
		{
			return ExtensionTools.MyLanguageString( "&1시작하기&&2Start&" );
		}
		else if( _type == NpcTalkStatus.QuestDoing )
		{
			return ExtensionTools.MyLanguageString( "&1포기하기&&2Give up&" );
		}
		
		return null;
	}

	#region 메인 퀘스트 리스트 함수들

	// 비어있는 슬롯에 퀘스트 추가하기
	public void SetMainUISlotCreate( int _count )
	{
		// Creates _count slot objects under the table and binds each to
		// GamePopupManager.QuestMainUiClick; the pool never grows after this, so
		// GetMainUIEmptySlot returns null once every slot holds data.
		for( int i = 0; i < _count; i++ )
		{
			GameObject _tempObject = NGUITools.AddChild( m_LockedUITable.gameObject, m_LockedObject );
			SetQusetListButton( ButtonCreate.Type_PopupManager, _tempObject, "QuestMainUiClick" );
			GameMainUIQuest _script = _tempObject.GetComponent<GameMainUIQuest>();
			m_LockedObjectList.Add( _script );
		}
	}

	// 메인 UI 구동 슬롯 초기화
	public void SetMainUISlotDelete()
	{
		// Empties every slot and zeroes the counters but keeps m_MainUILockedList;
		// QuestLockedListSort relies on this to refill the slots from the list.
		for( int i = 0; i < m_LockedObjectList.Count; i++ )
		{
			m_LockedObjectList[i].QuestDataDelete();
		}

		MainUIQuestCountUpdate( 0, 0, 0 );
		m_Uimanager.MainQuestPartyInfoCountUpdate( MainQuestPartyType.Type_Quest, 0 );
	}

	// 메인 UI 슬롯 언어 갱신
	public void MainUILanguageUpdate()
	{
		// Applies each slot's own data again so its text is rebuilt in the current language.
		for( int i = 0; i < m_LockedObjectList.Count; i++ )
		{
			if( m_LockedObjectList[i].m_UseUIData == null )
				continue;

			m_LockedObjectList[i].SetQuestData( m_LockedObjectList[i].m_UseUIData );
		}
	}

	// 비어 있는 메인 UI 퀘스트 가져오기
	public GameMainUIQuest GetMainUIEmptySlot()
	{
		// Returns the first slot without data, or null when all are in use.
		for( int i = 0; i < m_LockedObjectList.Count; i++ )
		{
			if( m_LockedObjectList[i].m_UseUIData != null )
				continue;
			
			return m_LockedObjectList[i];
		}
		
		return null;
        
    }
        
        // 메인 UI 퀘스트 가져오기
        public GameMainUIQuest GetMainUISlotData( int _questIndex )
        {
            // Finds the slot showing a quest by QuestIdx, skipping free slots.
            for( int i = 0; i < m_LockedObjectList.Count; i++ )
            {
                if( m_LockedObjectList[i].m_UseUIData == null )
                    continue;

                if( m_LockedObjectList[i].m_UseUIData.m_DoingQuestData.QuestIdx == _questIndex )
                {
                    return m_LockedObjectList[i];
                }
            }

            return null;
	}

	// 메인 UI 퀘스트 삭제
	public void SetMainUISlotDelete( int _questIndex )
	{
		// Clears the slot, the list entry and the quest's markers on the map and the waypoint
		// popup; the reposition runs even when no slot showed the quest.
		if( _questIndex == 0 )
			return;

		GameMainUIQuest _ui = GetMainUISlotData( _questIndex );
		
		if( _ui != null )
		{
			_ui.QuestDataDelete();
			SetMainUIDataDelte( _questIndex );

			m_MapManager.SetQusetPerformDelete( _questIndex );
			m_PopupManager.m_GamePopupWayPoint.SetQuestPerformDelete( _questIndex );
		}

		LockedUIRePosition();
	}

	// 데이터 갱신해줌
	public void SetMainUIDataUpdate( MainUIData _data )
	{
		// Replaces the entry with the same QuestIdx or appends a new one, so the list holds at
		// most one entry per quest.
		bool _isSame = false;
		for( int i = 0; i < m_MainUILockedList.Count; i++ )
		{
			if( m_MainUILockedList[i].m_DoingQuestData.QuestIdx == _data.m_DoingQuestData.QuestIdx )
			{
				_isSame = true;
				m_MainUILockedList[i] = _data;
				break;
			}
		}

		// 없을경우 추가
		if( !_isSame )
		{
			m_MainUILockedList.Add( _data );
		}
	}

	// 데이터 삭제해줌 
	public void SetMainUIDataDelte( int _questIndex )
	{
		// Removes the first entry with this quest index; the break after Remove stops reading the
		// shifted list.
		for( int i = 0; i < m_MainUILockedList.Count; i++ )
		{
			if( m_MainUILockedList[i].m_DoingQuestData.QuestIdx == _questIndex )
			{
				m_MainUILockedList.Remove( m_MainUILockedList[i] );
				break;
			}
		}
	}

	// 메인 UI 리스트 타입 주 초기화
	public void MainUITypeInit()
	{
		// Switches to the Level tab only when it is not already current.
		if( m_MainUICurrentType != MainUIType.UIType_Level )
		{
			MainUITypeSetting( MainUIType.UIType_Level );
		}
	}

	// 퀘스트 리스트 타입 종류 뽑아보자
	public MainUIType GetQuestKindType( int _questIndex )
	{
		// Main maps to the Level tab, Day to Sub and Sub to Hunt; any other kind or an unknown
		// index gives UIType_None.
		MainUIType _type = MainUIType.UIType_None;
		QuestInfo _info = null;
		
		if( !m_NetWorkManager.m_GameData.m_QuestData.TryGetValue( _questIndex, out _info ) )
			return _type;

		switch( (QuestType)_info.m_QuestKind )
		{
			case QuestType.QuestType_Main : 
				_type = MainUIType.UIType_Level;
				break;
			case QuestType.QuestType_Day :
				_type = MainUIType.UIType_Sub;
				break;
			case QuestType.QuestType_Sub :
				_type = MainUIType.UIType_Hunt;
				break;
		}

		return _type;
	}

	// 메인 UI 퀘스트 타입 변경
	public void MainUITypeSetting( MainUIType _type )
	{
		// Shows the slots whose quest maps to the new tab and hides the rest, skipping quests with
		// no tab; then lights only the label at position type value minus one, so type value 1
		// lights label 0.
		MainUIType _loopType = MainUIType.UIType_None;

		m_MainUICurrentType = _type;
		if( m_MainUILockedList.Count != 0 )
		{
			for( int i = 0; i < m_MainUILockedList.Count; i++ )
			{
				_loopType = GetQuestKindType( m_MainUILockedList[i].m_QuestInfo.m_Idx );
				if( _loopType == MainUIType.UIType_None )
				{
					continue;
				}

				GameMainUIQuest _ui = GetMainUISlotData( m_MainUILockedList[i].m_DoingQuestData.QuestIdx );

				if( _ui == null )
					continue;

				MainUIActiveOnoff( _loopType, _ui.gameObject );				
			}
		}
		
		for( int i = 0; i < m_MainUIButtonLabelList.Count; i++ )
		{
			m_MainUIButtonLabelList[i].SetActive( false );

			if( i == (int)_type-1 )
			{
				m_MainUIButtonLabelList[i].SetActive( true );
			}
		}

		m_LockedUITable.Reposition();
		m_LockedScrollView.ResetPosition();
	}

	// 메인 UI 퀘스트 Active On/Off
	public void MainUIActiveOnoff( MainUIType _type, GameObject _object )
	{
		// The collider is refitted each time the slot is on the current tab.
		if( m_MainUICurrentType == _type )
		{
			if( !_object.activeSelf )
				_object.SetActive( true );

			NGUITools.AddWidgetCollider( _object );
		}
		else
		{
			if( _object.activeSelf )
				_object.SetActive( false );
		}
	}

	// 주 버튼
	public void MainUILevelTypeButton()
	{
		MainUITypeSetting( MainUIType.UIType_Level );
	}

	// 일 버튼	
	public void MainUISubTypeButton()
	{
		MainUITypeSetting( MainUIType.UIType_Sub );
	}

	// 현상금 버튼
	public void MainUIHuntTypeButton()
	{
		MainUITypeSetting( MainUIType.UIType_Hunt );
	}


	/// <summary>
	/// Compares the slot's stored mission counts with the new data before the slot is refreshed. It
	/// returns a progress message for the first mission whose done count changed, or null when
	/// nothing changed or no slot shows the quest.
	/// </summary>
	public string SetMainUIQuestCompare( AQuestDoing _doingQuest )
	{
		GameMainUIQuest _ui = GetMainUISlotData( _doingQuest.QuestIdx );

		if( _ui == null )
			return null;

		string uiMent = string.Empty;
		
		for( int i = 0; i < _ui.m_UseUIData.m_DoingQuestData.MissionList.Length; i++ )
		{
			if( _doingQuest.MissionList[i].MissionKind == 0 )
				continue;
			
			// A stored count above the new one is first lowered to it, so a drop in progress
			// produces no message.
			if( _ui.m_UseUIData.m_DoingQuestData.MissionList[i].MissionDoneCount > _doingQuest.MissionList[i].MissionDoneCount )
			{
				_ui.m_UseUIData.m_DoingQuestData.MissionList[i].MissionDoneCount = _doingQuest.MissionList[i].MissionDoneCount;	
			}

			if( _ui.m_UseUIData.m_DoingQuestData.MissionList[i].MissionDoneCount != _doingQuest.MissionList[i].MissionDoneCount )
			{
				QuestInfo _info = GetQuestInfo( _doingQuest.QuestIdx );
				// The mission text is a format string given the done and required counts; for 3
				// done of 5 it receives 3 and 5. Dashes are removed from the result.
				uiMent = string.Format( ExtensionTools.MyLanguageString( _info.m_MisstionMent[i][0] ), _doingQuest.MissionList[i].MissionDoneCount, _doingQuest.MissionList[i].MissionCount );

				return uiMent.Replace( "-", string.Empty );
			}
			
		}

		return null;
	}

	// 메인 UI 노출 추가 or 갱신
	public void SetMainUIAddAndUpdate( AQuestDoing _doingQuest )
	{
		if( _doingQuest == null )
			return;

		QuestParchMent _parch = GetQusetIndexToParchMent( _doingQuest.QuestIdx );
		QuestInfo _info = GetQuestInfo( _doingQuest.QuestIdx );
		if( _parch == null )
			return;
		if( _info == null )
			return;

		NpcTalkStatus _questStatus = NpcTalkStatus.QuestNone;

		// The status is Complete when the quest is flagged done or all missions are finished,
		// otherwise Doing.
		bool isQuestIndexCheck = isQuestComplete( _doingQuest.QuestIdx );
		if( isQuestIndexCheck  )
		{
			_questStatus = NpcTalkStatus.QuestComplete;
		}
		else if( _doingQuest.isMissionComplete() )
		{
			_questStatus = NpcTalkStatus.QuestComplete;
		}
		else
		{
			_questStatus = NpcTalkStatus.QuestDoing;
		}

		// 퀘스트 찾기
		GameMainUIQuest _ui = GetMainUISlotData( _doingQuest.QuestIdx );
		MainUIData _data = null;
		// A quest without a slot takes the first free slot with new data stamped with the current
		// time, which later orders the list; if no slot is free the quest is not shown.
		if( _ui == null )
		{
			// 빈 슬롯 찾기
			_ui = GetMainUIEmptySlot();

			_data = new MainUIData();
			_data.m_QuestStartTime = JTimer.GetNowTime();
			_data.m_MainUiScript = _ui;
		}
		else
		{
			_data = _ui.m_UseUIData;
		}
		
		if( _ui == null )
			return;
		
		_data.m_DoingQuestData = _doingQuest;
		_data.m_QuestInfo = _info;
		_data.m_QuestParchMent = _parch;
		_data.m_QuestStatus = _questStatus;
        // List numbers are assigned again by QuestLockedListSort, so the 0 set here is replaced
        // for Doing entries.
        _data.m_QuestListNumber = 0;

		_ui.SetQuestData( _data );
		
		// dictionary 데이터에 삽입
		SetMainUIDataUpdate( _data );
	}

	// 슬롯에 추가 되는 것/ 안되는 것 분류
	public bool MainQuestUISlotCheck( int _index )
	{
		// True when the quest is in the in-progress map that matches its kind; an unknown quest or
		// an empty map gives false.
		QuestInfo _info = GetQuestInfo( _index );
		if( _info == null )
			return false;

		Dictionary<int, AQuestDoing> _questTemp = null;
		switch( (QuestType)_info.m_QuestKind )
		{
			case QuestType.QuestType_Area :
				_questTemp = m_AreaDoingQuestDir;
				break;
			default :
				_questTemp = m_NormalDoingQuestDir;
				break;
		}

		if( _questTemp.Count == 0 )
			return false;

		foreach ( KeyValuePair<int, AQuestDoing> _doing in _questTemp) 
		{
			if( _doing.Value == null )
				continue;
			
			if( _doing.Value.QuestIdx == _index )
			{
				return true;
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Orders the entries by start time, oldest first, with pairwise swaps.
	/// </summary>
	private void QuestLockedListSort()
	{
		if( m_MainUILockedList.Count == 0 )
			return;

		MainUIData _temp = new MainUIData();

		for( int i = 0; i < m_MainUILockedList.Count; i++ )
		{
			if( m_MainUILockedList[i] == null )
				continue;

			for( int j = i+1; j < m_MainUILockedList.Count; j++ )
			{
				if( m_MainUILockedList[i].m_QuestStartTime > m_MainUILockedList[j].m_QuestStartTime )
				{
					_temp = m_MainUILockedList[i];
					m_MainUILockedList[i] = m_MainUILockedList[j];
					m_MainUILockedList[j] = _temp;
				}
			}
		}

		// Then each Complete entry swaps with the first later Doing entry, moving completed quests
		// below running ones. Example: [C, D1, D2] becomes [D1, C, D2] and then [D1, D2, C].
		for( int i = 0; i < m_MainUILockedList.Count; i++ )
		{
			if( m_MainUILockedList[i] == null )
				continue;

			if( m_MainUILockedList[i].m_QuestStatus == NpcTalkStatus.QuestComplete )
			{
				for( int j = i+1; j < m_MainUILockedList.Count; j++ )
				{
					if( m_MainUILockedList[j].m_QuestStatus == NpcTalkStatus.QuestDoing )
					{
						_temp = m_MainUILockedList[i];
						m_MainUILockedList[i] = m_MainUILockedList[j];
						m_MainUILockedList[j] = _temp;
						break;
					}
				}
			}
		}


		// All slots are emptied and refilled in list order; within this class entries are added
		// only after a slot was found, so enough empty slots exist.
		SetMainUISlotDelete();
        int i3 = 1;

		for( int i = 0; i < m_MainUILockedList.Count; i++ )
		{
			GameMainUIQuest _slot = GetMainUIEmptySlot();

            // Doing entries are numbered 1, 2, 3 in list order while Complete entries keep their
            // earlier number; the number is passed to the map and waypoint markers.
            if (m_MainUILockedList[i].m_QuestStatus == NpcTalkStatus.QuestDoing)
            {
                m_MainUILockedList[i].m_QuestListNumber = i3;
                i3++;
            }

			_slot.SetQuestData( m_MainUILockedList[i] );
		}
	}

	// 메인 UI 리스트 재정렬
	public void LockedUIRePosition()
	{
		// With no entries only the counters are zeroed; otherwise the list is sorted and the slots
		// refilled first.
		if( m_MainUILockedList.Count == 0 )
		{
			MainUIQuestCountUpdate( 0, 0, 0 );
			return;
		}

		if( m_MainUILockedList.Count != 0 )
		{
			QuestLockedListSort();
		}


		MainUIType _loopType = MainUIType.UIType_None;
		int level = 0, sub = 0, hunt = 0;
		// Empty slots are hidden. Each filled slot gets a collider, sends its marker to the map
		// and the waypoint popup, follows the current tab and counts toward its tab.
		if( m_LockedObjectList != null )
		{
			for( int i = 0; i < m_LockedObjectList.Count; i++ )
			{
				if( m_LockedObjectList[i].m_UseUIData == null )
				{
					if( m_LockedObjectList[i].gameObject.activeSelf )
					{
						m_LockedObjectList[i].gameObject.SetActive( false );
					}
					continue;
				}

				NGUITools.AddWidgetCollider(m_LockedObjectList[i].gameObject);
				m_MapManager.SetQuestPerform( m_LockedObjectList[i].m_UseUIData.m_QuestListNumber, GetQuestInfo( m_LockedObjectList[i].m_UseUIData.m_DoingQuestData.QuestIdx), m_LockedObjectList[i].m_UseUIData.m_QuestStatus );
				m_PopupManager.m_GamePopupWayPoint.SetQuestPerform( m_LockedObjectList[i].m_UseUIData.m_QuestListNumber, GetQuestInfo( m_LockedObjectList[i].m_UseUIData.m_DoingQuestData.QuestIdx), m_LockedObjectList[i].m_UseUIData.m_QuestStatus );
				MainUIActiveOnoff( GetQuestKindType( m_LockedObjectList[i].m_UseUIData.m_QuestInfo.m_Idx ), m_LockedObjectList[i].gameObject );

				_loopType = GetQuestKindType( m_LockedObjectList[i].m_UseUIData.m_QuestInfo.m_Idx );
				
				switch( _loopType )
				{
					case MainUIType.UIType_Level :
						level++;
						break;
					case MainUIType.UIType_Sub :
						sub++;
						break;
					case MainUIType.UIType_Hunt :
						hunt++;
						break;
				}
			}
			
		}

		MainUIQuestCountUpdate( level, sub, hunt );
		
		m_LockedUITable.Reposition();
		m_LockedScrollView.ResetPosition();
	}

	// 메인 UI 퀘스트 개체 수 갱신
	public void MainUIQuestCountUpdate( int _level, int _sub, int _hunt )
	{
		if( m_LockedLevelTypeCount != null )
			m_LockedLevelTypeCount.text = _level.ToString();

		if( m_LockedSubTypeCount != null )	
			m_LockedSubTypeCount.text = _sub.ToString();
		
		if( m_LockedHuntTypeCount != null )
			m_LockedHuntTypeCount.text = _hunt.ToString();

		// The total of the three tab counts is also passed to the party info display.
		m_QuestTotalCount = _level + _sub + _hunt;
		m_Uimanager.MainQuestPartyInfoCountUpdate( MainQuestPartyType.Type_Quest, m_QuestTotalCount );
	}
	#endregion
	
	#region 확인용 Call 함수(Debug)
	/// <summary>
	/// Talk button handler: opens the list for the current NPC's parchment and hides the mini box
	/// buttons, without pushing onto the click history.
	/// </summary>
	public void NpcTalk()		// 확인
	{
		if( m_TalkNpcInfo == null )
			return;

		QuestParchMent _ment = GetQuestParchment((int)m_TalkNpcInfo.m_UserCon.UUID.Data1);

		SetNowTalkType(_ment);

		NpcUIButtonOff();
	}

	/// <summary>
	/// Trade button handler; with a talk open it only hides the buttons.
	/// </summary>
	public void NpcTrade()		// 확인
	{
		if( m_TalkNpcInfo == null )
			return;

		NpcUIButtonOff();
	}
	#endregion

	#region 리스트 버튼 관련 함수들
	public void QuestListClick( GameObject _object )
	{
		if( _object == null )
			return;

		GameQuestListItem _script = _object.GetComponent<GameQuestListItem>();

		if( _script == null )
			return;

		SetNpcTalkLabelInit();

		// 상태가 없을경우 닫아줌
		if( (byte)_script.m_TalkStatus == 0 )
		{
			// An item with status 0 closes the conversation.
			SetNpcTalkCancel();
			return;
		}

		// 연계 퀘스트가 파악되는 값이 넘어 온다
		// 그리고 할 수 있는 퀘스트만 넘어온다.

		if( _script.m_ParchMent.m_HyPerParchMent.Length == 0 )
			return;

		// An entry with no linked parchments stops above, after the labels were cleared. A dialog
		// entry pushes its own parchment onto the history and opens a nested list for it.
		if( _script.m_TalkStatus == NpcTalkStatus.QuestDialog )
		{
			if( m_TalkNpcInfo == null )
				return;

			QuestParchMent _me = GetQuestParchment(_script.m_ParchMent.m_Idx);

			if( _me == null )
				return;

			SetLastClickPartchMent( _me );
			SetNowTalkType( _me);	
		}
		else
		{
			switch( _script.m_TalkStatus )
			{
				case NpcTalkStatus.NpcTrade :
					// The talk closes with the camera left in place, then the shop for the task
					// kind opens; a kind not listed returns without opening one.
					SetNpcTalkCancel( true );
					switch( (QuestTask)_script.m_ParchMent.m_TaskKind )
					{
						case QuestTask.Task_WeaponTrade :
							m_PopupManager.ShopPopupOpen( StoreType.StoreType_Weapon ); 
							break;
						case QuestTask.Task_ArmorTrade :
							m_PopupManager.ShopPopupOpen( StoreType.StoreType_Armor ); 
							break;
						case QuestTask.Task_JewelryTrade :
							m_PopupManager.ShopPopupOpen( StoreType.StoreType_Accesory ); 
							break;
						case QuestTask.Task_AlchemyTrade :
							m_PopupManager.ShopPopupOpen( StoreType.StoreType_AlchemyMaterial ); 
							break;
						case QuestTask.Task_CookingMerchant :
							m_PopupManager.ShopPopupOpen( StoreType.StoreType_CookMaterial ); 
							break;
						case QuestTask.Task_EnchantTrade :	
							m_PopupManager.ShopPopupOpen( StoreType.StoreType_EnchantMaterial ); 
							break;
						default :
							return;
					}
					break;
				case NpcTalkStatus.WayPoint :
					SetNpcTalkCancel();
					m_PopupManager.OpenPopup( m_PopupManager.m_GamePopupWayPoint.gameObject );
					break;
				case NpcTalkStatus.ClassTrainer :
					SetNpcTalkCancel();
					break;
				case NpcTalkStatus.QuestComplete:
				case NpcTalkStatus.QuestAccept:
				case NpcTalkStatus.QuestDoing:
				case NpcTalkStatus.QuestNotAccept:
					// Quest entries are pushed onto the history and shown in detail;
					// QuestNotAccept gets no button because SetQuestButton returns null for it.
					SetLastClickPartchMent( _script.m_ParchMent );
					SetSoloTalkBox( _script.m_TalkStatus, _script.m_ParchMent );
				break;
			}
		}
	}

	// 클릭시 마지막 것 저장 해준다.
	public void SetLastClickPartchMent( QuestParchMent _ment )
	{
		// Pushes onto the history; the back button shows only when it holds two or more entries.
		m_DialogClickList.Add( _ment );

		if( m_DialogClickList.Count > 1 )
		{
			if( !m_ParchMentBackButton.activeSelf )
				m_ParchMentBackButton.SetActive( true );
		}
		else
		{
			if( m_ParchMentBackButton.activeSelf )
				m_ParchMentBackButton.SetActive( false );
		}
	}

	// 특정 리스트 삭제해줌
	public void DeleteListBack( QuestParchMent _ment )
	{
		// Removes the first history entry with the same parchment index, matching by m_Idx rather
		// than by reference.
		if(  m_DialogClickList.Count == 0 )
			return;

		for( int i = 0; i < m_DialogClickList.Count; i++ )
		{
			if( m_DialogClickList[i].m_Idx == _ment.m_Idx )
			{
				m_DialogClickList.Remove( m_DialogClickList[i] );
				break;
			}
		}
	}

	// 되돌아가기 버튼 누르면 FILO 방식으로 리스트 갯수 줄인다.
	public void ListBackButton()
	{
		// Keeps the entries up to the second-to-last, shows that one again and drops the rest;
		// Count-2 is worked out again on every pass, so removing during the loop stays in step.
		// Example with 3 entries: i=1 redraws entry 1, then i=2 removes entry 2, leaving 2.
		if( m_DialogClickList.Count < 2 )
			return;
		
		SetNpcTalkLabelInit();

		for( int i = 0; i < m_DialogClickList.Count; i++ )
		{
			
			int _count = m_DialogClickList.Count-2;
			if( i > _count )
			{
				m_DialogClickList.Remove( m_DialogClickList[i] );
			}
			else if( i == _count )
			{
				SetNowTalkType( m_DialogClickList[_count] );
			}
		}

		if( m_DialogClickList.Count > 1 )
		{
			if( !m_ParchMentBackButton.activeSelf )
				m_ParchMentBackButton.SetActive( true );
		}
		else
		{
			if( m_ParchMentBackButton.activeSelf )
				m_ParchMentBackButton.SetActive( false );
		}
	}
	#endregion

	#region 화살표 타입별 넘김 함수들
	public void NpcMainButton()
	{
		if( m_TalkNpcInfo == null )
		{
			m_Uimanager.SystemMentClient( ClientLogType.Type_NotNpc );
			SetNpcTalkCancel();
			return;
		}

		if( ( byte ) m_ClickQuestType == 0 )
			return;

		if( m_ClickQuestIndex == 0 )
			return;

		// m_TalkNpcInfo was checked above, so GetNpcUuid returns the talk NPC here.
		AClient _Npc = GetNpcUuid( m_ClickQuestIndex );

		switch( m_ClickQuestType )
		{
			case NpcTalkStatus.QuestAccept :
				m_NetWorkManager.QuestStart( m_ClickQuestIndex, _Npc.m_UserCon.UUID );
				SetNpcTalkCancel();
				break;
			case NpcTalkStatus.QuestComplete :
				// The window stays open after an end request; SetMyQuestEnd, run when the
				// completion packet arrives, either shows a follow-up quest or closes the talk.
				m_NetWorkManager.QuestEnd( m_ClickQuestIndex, _Npc.m_UserCon.UUID );
				break;
			case NpcTalkStatus.QuestDoing :
				m_NetWorkManager.QuestCancel( m_ClickQuestIndex, _Npc.m_UserCon.UUID );
				SetNpcTalkCancel();
				break;
		}
	}
	#endregion
}
