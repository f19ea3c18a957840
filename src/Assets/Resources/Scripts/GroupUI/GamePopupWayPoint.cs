/*
 * Drives a pannable map popup that shows waypoints, the player's own position and heading, party
 * members, quest markers and area overlays on a single map sprite. SetDBDate fills two object
 * pools once: waypoint buttons and quest markers. WaypointPopupOpen then picks the map sprite and
 * scale for the current connection, sets the panel size and pan limits, and places every marker.
 * Each marker turns world X/Z into map pixels: it adds m_TypeToMapGap and multiplies by
 * m_MapRatioFloat. After that, a coroutine started by SetPopupOpenToCoroutine keeps re-centring on
 * the player and moving party markers until EndPartyUserPoint stops it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GamePopupWayPoint : MonoBehaviour {
	public GameObject m_WorldMapObject;
	public GameObject m_AntarkMapObject;
	public UIPanel m_PopupPanel;
	public BoxCollider m_AntarkMapBoxCollider;
	
	public GameObject m_Points;
	public GameObject m_PointObject;
	public GameObject m_MapObejct;
	public UITexture m_DisableMap;

	public CSVGameData m_GameData;
	private GameTextData m_TextData;
	private GamePopupManager m_PopupManager;
	public NetworkManager m_NetworkManager;
	public GameMapManager m_MapManager;
	public GamePartyManager m_PartyManager;
	public GameNpcTalktManager m_QuestManager;
	public OptionManager m_OptionManager;

	/// <summary>
	/// Pool of waypoint buttons. SetDBDate fills it with 300 inactive entries, and
	/// GetWayPointObject extends it one at a time when none is free.
	/// </summary>
	private List<GameWaypoint> m_MyWayPointInfo = new List<GameWaypoint>();

	public GameObject m_MovePopup;
	public BoxCollider m_MoveCollider;
	public float m_FullModeMoveColliderSizeX;
	public float m_FullModeMoveColliderSizeY;
	public float m_MiddleModeMoveColliderSizeX;
	public float m_MiddleModeMoveColliderSizeY;
	public int m_FullMapPanelSizeX;
	public int m_FullMapPanelSizeY;
	public int m_MiddleMapPanelSizeX;
	public int m_MiddleMapPanelSizeY;
	public float m_FullMapLimitMinSizeX;
	public float m_FullMapLimitMaxSizeX;
	public float m_FullMapLimitMinSizeY;
	public float m_FullMapLimitMaxSizeY;
	public float m_MiddleMapLimitMinSizeX;
	public float m_MiddleMapLimitMaxSizeX;
	public float m_MiddleMapLimitMinSizeY;
	public float m_MiddleMapLimitMaxSizeY;
	public float m_PixPositonMinX; 
	public float m_PixPositonMinY;
	public float m_PixPositonMaxX;
	public float m_PixPositonMaxY;

	public GameObject m_FullModeObjects;
	public GameObject m_MiddleModeObjects;
	public GameObject m_MiddleModeButtonObjects;

	/// <summary>
	/// Last avatar world position drawn on the map. MyPositionMoveToPopup skips all work while the
	/// avatar still matches it. SetMyPosition resets it to zero to force one redraw.
	/// </summary>
	private Vector3 m_MyChracterPosition = new Vector3();
	public bool m_IsMyCharacterOpen = true;

	private CampType m_CurrentCampType;

	public UILabel m_FullWayPointUseGold;
	public UILabel m_MiddleWayPointUseGold;
	public GameObject m_MyCharacterPosObject;
	public GameObject m_WayPointObjectAnchor;
	public GameObject m_PartyUserObject;
	public GameObject m_QuestPointObject;
	
	/// <summary>
	/// Holds the refresh coroutine that SetWayPointView creates, so that EndPartyUserPoint can stop
	/// the same instance later.
	/// </summary>
	private IEnumerator m_CoroutineIEnumerator;
	public float m_CoroutineDelay;
	public UIPanel m_WayPointViewPanel;
	/// <summary>
	/// World-to-map offset for the current instance type. It is added to world X/Z before scaling
	/// by m_MapRatioFloat.
	/// </summary>
	public Vector3 m_TypeToMapGap = Vector3.zero;

	public int m_StartWayPoint;
	public WayPointPopupOpenType m_OpenType;

	/// <summary>
	/// Pixels per world unit for the map sprite. WaypointPopupOpen sets it to 0.5 for the 2048
	/// world sprite and to 2 for the 512 instance sprites.
	/// </summary>
	public float m_MapRatioFloat;
	/// <summary>
	/// True while the player is dragging the map, and for 5 seconds after release. While it is
	/// true, the automatic re-centring on the avatar is paused.
	/// </summary>
	private bool m_MoveWayPointPopup;
	/// <summary>
	/// Party member markers, keyed by the member's UUID hash.
	/// </summary>
	private Dictionary<int, GameWayPointPartyUser> m_PartyUserList = new Dictionary<int, GameWayPointPartyUser>();

	// 헤루가 지도에서 그리던 위치에서 퀘스트까지 가는 주황색 라인, 거리는 라인에 적혀ㅇㅣㅆㄷㅏ.
	public float m_MyPosToQuestPosLineDistance;

	public UILabel m_GuideLineOnOffLabel;
	public GameObject m_UICompassObject;
	
	public UIAtlas m_MainAtlas;
	public UIAtlas m_IconAtlas;
	public SyncClient.AClient m_PopupOpenClient;

	public GameObject m_ConcealmentMap;
	public List<GameConcealmentMap> m_ConcealmentMapList;
	public GameObject m_ConcealmentMapobject;
	public GameObject m_QuestLocationObject;
	public GameObject m_TargetLocationObejct;
	/// <summary>
	/// Quest markers currently on show, keyed by quest. Entries are taken from
	/// m_WayPointQuestMarkList and returned to it through QuestDataInit.
	/// </summary>
	public Dictionary<QuestInfo, GameMapQusetMark> m_WayPointQusetPerformList = new Dictionary<QuestInfo, GameMapQusetMark>();
	public List<GameMapQusetMark> m_WayPointQuestMarkList = new List<GameMapQusetMark>();

	public MiniMapOpenType m_MiniMapOpentype;

	#region 지도팝업 초기화

	/// <summary>
	/// Returns false and does nothing when _GameData is null. m_PopupManager must be assigned
	/// before the pools are built, because SetButtonCreate returns early without it and the
	/// waypoint buttons would get no click handler.
	/// </summary>
	public bool SetDBDate(CSVGameData _GameData, GameTextData _TextData, GameObject _manager)
	{
		if (_GameData == null)
			return false;

		m_GameData = _GameData;
		m_TextData = _TextData;
		m_PopupManager = _manager.GetComponent<GamePopupManager>();
		WayPointObjectCreate(300);
		WaypointQuestObjectCreate(300);
		return true;
	}

	/// <summary>
	/// Adds _count inactive waypoint buttons under m_Points, each wired to the popup manager's
	/// MoveWayPoint. Returns the last one added, or null if _count is not positive or the last
	/// child had no GameWaypoint.
	/// </summary>
	private GameWaypoint WayPointObjectCreate(int _count)
	{
		if (_count <= 0)
			return null;

		GameObject _gameObject;
		GameWaypoint _waypoint = null;
		for (int i = 0; i < _count; i++)
		{
			_gameObject = NGUITools.AddChild(m_Points, m_PointObject);
			if (_gameObject == null)
				continue;

			_waypoint = _gameObject.GetComponent<GameWaypoint>();
			if (_waypoint == null)
				continue;

			SetButtonCreate(_gameObject, "MoveWayPoint");
			_waypoint.gameObject.SetActive(false);
			m_MyWayPointInfo.Add(_waypoint);
		}

		return _waypoint;
	}

	/// <summary>
	/// Runs WayPointDataInit on each pooled waypoint that still holds data, so that SetPopupOpen
	/// can hand them out again.
	/// </summary>
	public void WayPointObjectInit()
	{
		if (m_MyWayPointInfo.Count == 0)
			return;

		for (int i = 0; i < m_MyWayPointInfo.Count; i++)
		{
			if (m_MyWayPointInfo[i] == null)
				continue;

			if (m_MyWayPointInfo[i].m_WaypointData != null)
				m_MyWayPointInfo[i].WayPointDataInit();
		}
	}

	/// <summary>
	/// Returns the first pooled waypoint that is both not flagged m_isUse and inactive. Otherwise
	/// it grows the pool by one and returns the new entry.
	/// </summary>
	public GameWaypoint GetWayPointObject()
	{
		for (int i = 0; i < m_MyWayPointInfo.Count; i++)
		{
			if (m_MyWayPointInfo[i].m_isUse)
				continue;

			if (m_MyWayPointInfo[i].gameObject.activeSelf)
				continue;

			return m_MyWayPointInfo[i];			
		}

		return WayPointObjectCreate(1);
	}

	/// <summary>
	/// Type_None is ignored. Both handled types reset m_StartWayPoint to 0 before the map is reset
	/// to the Antark view.
	/// </summary>
	public void SetPopupOpenPosType(WayPointPopupOpenType _type)
	{
		if (_type == WayPointPopupOpenType.Type_None)
			return;

		m_OpenType = _type;
		switch (_type)
		{
		case WayPointPopupOpenType.Type_Popup:
			m_StartWayPoint = 0;
			break;
		case WayPointPopupOpenType.Type_Map:// 맵을 선택했다면 무조건 처음위치로 돌아가게끔
			m_StartWayPoint = 0;
			break;
		}

		SetMapInit();
	}

	/// <summary>
	/// Hides the world map object, shows the Antark map object and enables its collider through
	/// SetCurrentAntark.
	/// </summary>
	public void SetMapInit()
	{
		if (m_WorldMapObject.activeSelf)
			m_WorldMapObject.SetActive(false);
		if (!m_AntarkMapObject.activeSelf)
			m_AntarkMapObject.SetActive(true);

		SetCurrentAntark();
	}

	public void GetPopupPotion(Vector3 _pos)
	{

	}
#endregion 지도팝업 초기화

	/// <summary>
	/// Does nothing without a local client. The sprite, m_MapRatioFloat and m_TypeToMapGap must be
	/// set before the later steps, because all of them convert positions with these values. Any
	/// other order type returns before the popup is touched.
	/// </summary>
	public void WaypointPopupOpen(MiniMapOpenType _openType, long _gold, bool _isTarget)
	{
		if (m_NetworkManager.m_MyClient == null)
			return;

		m_TypeToMapGap = m_MapManager.MapTypeToPosition(m_NetworkManager.m_InstanceType);
		#region 맵 스프라이트 세팅 및 타입 처리
		UISprite _mapSprite = m_MapObejct.GetComponent<UISprite>();
		_mapSprite.atlas = m_MapManager.GetSpriteAtlas(m_NetworkManager.m_InstanceType);
		switch (m_NetworkManager.m_OrderType)
		{
		case ClientOrderType.Order_GameServerConnect:
		case ClientOrderType.Order_Game:
			{
				_mapSprite.spriteName = "AllWorld";
				_mapSprite.width = 2048;
				_mapSprite.height = 2048;
				m_MapRatioFloat = 0.5f;
			}
			break;
		case ClientOrderType.Order_Instance_Connect:
		case ClientOrderType.Order_Instance:
			{
				_mapSprite.spriteName = m_MapManager.GetMapSpriteName(m_NetworkManager.m_InstanceType);
				_mapSprite.width = 512;
				_mapSprite.height = 512;
				m_MapRatioFloat = 2f;
			}
			break;
		default:
			{
				return;
			}
		}
		#endregion 맵 스프라이트 세팅 및 타입 처리

		// PopupSizeType must come before SetMyPosition, because the pan limits it sets are what
		// GetLocationValue clamps against when centring on the player.
		SetPopupOpenPosType(WayPointPopupOpenType.Type_Popup);
		PopupSizeType(_openType);
		SetWayPointView();
		SetPopupOpen();
		SetMyPosition(_gold);
		ConcealmentMapSetting();
	}

	#region 지도팝업 관련 함수
	/// <summary>
	/// Sets the clip size, which mode objects are shown, the move collider size, the map alpha and
	/// the pan limits for the chosen mode. m_PixPositonMin* is the largest allowed popup offset and
	/// m_PixPositonMax* the most negative one. In Middle mode, the Max values depend on whether the
	/// client is in the open world or in an instance.
	/// </summary>
	public void PopupSizeType(MiniMapOpenType _type)
	{
		switch (_type)
		{
		case MiniMapOpenType.Middle:
			{
				m_PopupPanel.baseClipRegion = new Vector4(0,0, (float)m_MiddleMapPanelSizeX, (float)m_MiddleMapPanelSizeY);
				if (m_FullModeObjects.activeSelf)
					m_FullModeObjects.SetActive(false);
				if (!m_MiddleModeObjects.activeSelf)
					m_MiddleModeObjects.SetActive(true);
				m_PixPositonMinX = 320f;
				m_PixPositonMinY = 180f;
				switch (m_NetworkManager.m_OrderType)
				{
				case ClientOrderType.Order_GameServerConnect:
				case ClientOrderType.Order_Game:
					{
						m_PixPositonMaxX = -3130f;
						m_PixPositonMaxY = -3550f;
						if (!m_MiddleModeButtonObjects.activeSelf)
							m_MiddleModeButtonObjects.SetActive(true);
					}
					break;
				case ClientOrderType.Order_Instance_Connect:
				case ClientOrderType.Order_Instance:
					{
						m_PixPositonMaxX = -60f;
						m_PixPositonMaxY = -480f;
						if (m_MiddleModeButtonObjects.activeSelf)
							m_MiddleModeButtonObjects.SetActive(false);		
					}
					break;
				}

				m_MoveCollider.size = new Vector3(m_MiddleModeMoveColliderSizeX, m_MiddleModeMoveColliderSizeY, 0);
				m_MapObejct.GetComponent<UISprite>().alpha = 0.7843f;
			}
			break;
		case MiniMapOpenType.Full:
			{
				m_PopupPanel.baseClipRegion = new Vector4(0,0, (float)m_FullMapPanelSizeX, (float)m_FullMapPanelSizeY);
				if (!m_FullModeObjects.activeSelf)
					m_FullModeObjects.SetActive(true);
				if (m_MiddleModeObjects.activeSelf)
					m_MiddleModeObjects.SetActive(false);
				m_PixPositonMinX = 0;
				m_PixPositonMinY = 0;
				m_PixPositonMaxX = -2810f;
				m_PixPositonMaxY = -3370f;

				m_MoveCollider.size = new Vector3(m_FullModeMoveColliderSizeX, m_FullModeMoveColliderSizeY, 0);
				m_MapObejct.GetComponent<UISprite>().alpha = (255f / 255f);
			}
			break;
		}
		m_MiniMapOpentype = _type;
	}

	/// <summary>
	/// Places waypoints from m_GameData.m_WayPoint. An entry must have a non-zero position and a
	/// camp of 0 or the player's own camp. The player must be in the Antark instance.
	/// WayPointObjectInit runs first so that the pool from the last opening is free again.
	/// </summary>
	public void SetPopupOpen()
	{
		if (m_NetworkManager.m_MyClient == null)
			return;
		WayPointObjectInit();

		GuideLineOnOff();

		SetMyChracterImage(m_NetworkManager.m_MyClient.m_UserCon);
		#region 원본
		GameObject _gameObject = null;
		GameWaypoint _waypoint = null;
		WayPointBranchType _type = WayPointBranchType.Type_Normal;
		// Waypoint positions are scaled by m_MapRatioFloat but get no m_TypeToMapGap offset,
		// unlike the avatar and quest markers.
		foreach (KeyValuePair<int, DB_WayPointPosition> _element in m_GameData.m_WayPoint)
		{
			if (_element.Value.Position == Vector3.zero)
				continue;

			if (m_NetworkManager.m_MyClient.m_UserCon.CAMPKIND == _element.Value.CampKind
				|| _element.Value.CampKind == 0)
			{
				if (m_NetworkManager.m_InstanceType != GameRoomMinorType.GameRoomMinorType_Antark)
					continue;

				_type = WayPointBranchType.Type_Normal;
				StatueWayPoint _stack = null; 
				// A waypoint tied to an NPC status becomes a statue waypoint. It is skipped when
				// the status is unknown or GetWayPointImage finds no eligible level or model.
				if (_element.Value.NpcStatusIdx != 0)
				{
					DB_NPC_STATUS _status;
					if (!m_NetworkManager.m_GameData.m_NpcStatus.TryGetValue(_element.Value.NpcStatusIdx, out _status))
						continue;
					_stack = GetWayPointImage(_status);
					if (_stack == null)
						continue;

					_type = WayPointBranchType.Type_Statue;
				}

				_waypoint = GetWayPointObject();

				if (_waypoint == null)
					continue;

				_waypoint.SetName(_type, _element.Value, _stack);
				_waypoint.gameObject.transform.localPosition = new Vector2(_element.Value.Position.x * m_MapRatioFloat, _element.Value.Position.z * m_MapRatioFloat);
			}
		}
		#endregion
	}

	/// <summary>
	/// Removes the previous overlays and then rebuilds them only in the Antark instance. In any
	/// other instance the overlay root is hidden.
	/// </summary>
	public void ConcealmentMapSetting()
	{
		ConcealmentMapDelete();
		//이부분에 아레나같은 지역은 안만들어줘도 됨.
		switch (m_NetworkManager.m_InstanceType)
		{
		case GameRoomMinorType.GameRoomMinorType_Antark:
			{
				ConcealmentMapCreate();
				if (!m_ConcealmentMap.activeSelf)
					m_ConcealmentMap.SetActive(true);
			}
			break;
		default:
			{
				if (m_ConcealmentMap.activeSelf)
					m_ConcealmentMap.SetActive(false);
			}
			break;
		}
	}

	/// <summary>
	/// Creates one overlay per world point whose RoomMinorKind matches the current instance. The
	/// update step runs only when the list is non-empty, and Update only calls back into Create
	/// when the list is empty, so the two do not loop.
	/// </summary>
	public void ConcealmentMapCreate()
	{
		if (m_NetworkManager.m_MyClient == null)
			return;

		foreach(KeyValuePair<Color, DB_WorldPoint> _element in m_NetworkManager.m_GameData.m_WorldPoint)
		{
			if (_element.Value.RoomMinorKind != (int)m_NetworkManager.m_InstanceType)
				continue;
			
			GameObject _gameObject = NGUITools.AddChild(m_ConcealmentMap, m_ConcealmentMapobject);
			if (_gameObject == null)
				continue;

			GameConcealmentMap _map = _gameObject.GetComponent<GameConcealmentMap>();

			_map.SetData(_element.Value);
			m_ConcealmentMapList.Add(_map);
		}

		if (m_ConcealmentMapList != null && m_ConcealmentMapList.Count != 0)
			ConcealmentMapUpdate();
	}

	/// <summary>
	/// Each overlay with an active sprite is set from the option manager's stored data for its
	/// MapIndex. An empty list triggers a rebuild instead.
	/// </summary>
	public void ConcealmentMapUpdate()
	{
		if (m_ConcealmentMapList == null)
			return;

		if (m_ConcealmentMapList.Count == 0)
		{
			ConcealmentMapCreate();
			return;
		}

		for (int i = 0; i < m_ConcealmentMapList.Count; i++)
		{
			if (m_ConcealmentMapList[i] == null)
				continue;

			if (!m_ConcealmentMapList[i].m_MyMapSprite.gameObject.activeSelf)
				continue;

			m_ConcealmentMapList[i].MapActive(m_OptionManager.GetMyConcealmentMapData(m_ConcealmentMapList[i].m_Mydata.MapIndex));
		}
	}

	/// <summary>
	/// Destroys every overlay object and empties the list so that Create can start fresh.
	/// </summary>
	public void ConcealmentMapDelete()
	{
		if (m_ConcealmentMapList.Count == 0)
			return;

		for (int i = 0; i < m_ConcealmentMapList.Count; i++)
		{
			if (m_ConcealmentMapList[i] == null)
				continue;

			Destroy(m_ConcealmentMapList[i].gameObject);
		}
		m_ConcealmentMapList.Clear();
	}

	/// <summary>
	/// Builds the statue icon description for an NPC status. It returns null when ModelIndex is 0
	/// or when GetWayPointLevel yields 0, and in both cases the waypoint is not shown.
	/// </summary>
	private StatueWayPoint GetWayPointImage(DB_NPC_STATUS _info)
	{
		StatueWayPoint _waypoint = new StatueWayPoint();

		if (_info.ModelIndex == 0)
			return null;
		
		_waypoint.m_StatueUseLevel = GetWayPointLevel(_info);
		if (_waypoint.m_StatueUseLevel == 0)
			return null;

		int _itemModelIndex = 0;
		DB_GamePropertyItemData _propertyData = null;
		DB_GameItemData _itemData = null;
		
		//프로퍼티 테이블에서 신상을 찾아낼 준비를 한다 그순서는 1.헤루 2.투루크 3.휴먼
		//하루는 100만에서 199만999, 투르크는 200만에서 299만999, 휴먼은 300만에서 399만999가 접두어로 붙어있다.
		for (int i = 1 ; i < 4 ; i++)
		{
			_itemModelIndex = 1000000 * i;
			if (!m_GameData.m_PropertyItamData.TryGetValue(_itemModelIndex + _info.ModelIndex, out _propertyData))
				continue;
			if (!m_GameData.m_ItamData.TryGetValue(_propertyData.InfoIdx, out _itemData))
				continue;

			break;
		}

		UIAtlas _waypointAtlas = null;
		string _imageIndex = string.Empty;

		if (_itemData != null)
		{
			_waypointAtlas = m_IconAtlas;
			int _iconIndex = _itemData.Index;
			// Example: a pet item with Index 51234 gives the sprite "icon_50234". Mount items keep
			// their index as it is.
			switch ((ItemMinorType)_propertyData.MinorKind)
			{
			case ItemMinorType.ItemMinorType_Mount:
				break;
			case ItemMinorType.ItemMinorType_Pet:
				_iconIndex -= 1000;
				break;
			case ItemMinorType.ItemMinorType_TransformBookPage:
				_iconIndex -= 2000;
				break;
			}
			_imageIndex = "icon_" + _iconIndex;
		}
		else
		{
			_waypointAtlas = m_MainAtlas;
			switch (_info.Idx)
			{
			//헤루 남
			case 7000133:
			case 7000147:
			case 7000038:
			case 7000159:
				_imageIndex = "ui_main_characterface0";
				break;
			//헤루 여
			case 7000128:
			case 7000095:
			case 7000105:
			case 7000172:
				_imageIndex = "ui_main_characterface1";
				break;
			//투루크 남
			case 7000137:
			case 7000171:
			case 7000059:
			case 7000117:
				_imageIndex = "ui_main_characterface4";
				break;
			//투루크 여
			case 7000131:
			case 7000084:
			case 7000112:
			case 7000166:
				_imageIndex = "ui_main_characterface5";
				break;
			//휴먼 남
			case 7000107:
			case 7000046:
			case 7000052:
			case 7000079:
			case 7000121:
				_imageIndex = "ui_main_characterface2";
				break;
			//휴먼 여
			case 7000092:
			case 7000140:
			case 7000148:
			case 7000014:
				_imageIndex = "ui_main_characterface3";
				break;
			}

			_waypoint.m_IsHumanMonster = true;
		}

		_waypoint.m_Atlas = _waypointAtlas;
		_waypoint.m_ImageIndex = _imageIndex;
		return _waypoint;
	}

	/// <summary>
	/// Looks through the parchments linked to the status. It keeps only hunt quests the player can
	/// start whose required level is at most player level + 3, and returns the lowest of those
	/// levels, or 0 if none qualify. Example: at level 20 with candidates 18, 23 and 24, 24 is
	/// dropped (24 &gt; 23) and 18 is returned.
	/// </summary>
	public int GetWayPointLevel(DB_NPC_STATUS _status)
	{
		if (m_NetworkManager.m_MyClient == null)
			return 0;

		if (_status == null)
			return 0;

		QuestParchMent _parchMent;

		if (!m_NetworkManager.m_GameData.m_ParchMentData.TryGetValue(_status.ParchmentIdx, out _parchMent))
			return 0;

		List<int> _userLevelList = new List<int>();

		for (int i = 0; i < _parchMent.m_HyPerParchMent.Length ; i++)
		{
			if (_parchMent.m_HyPerParchMent[i] == 0)
				continue;

			QuestParchMent _temp = m_NetworkManager.m_QuestManager.GetQuestParchment(_parchMent.m_HyPerParchMent[i]);
			if (_temp == null)
				continue;

			if (_temp.m_TaskKind != (int)QuestType.Quest_Hunt)
				continue;

			QuestInfo _info = m_NetworkManager.m_QuestManager.GetQuestInfo(_temp.m_TaskIdx);
			if (_info == null)
				continue;

			if (!m_NetworkManager.m_QuestManager.isCanQuestStart(_info, m_NetworkManager.m_MyClient))
				continue;

			if (_info.m_RequireLevel > m_NetworkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue() + 3)
				continue;

			_userLevelList.Add(_info.m_RequireLevel);
		}

		if (_userLevelList.Count == 0)
			return 0;

		_userLevelList.Sort();
		return _userLevelList[0];
	}

	/// <summary>
	/// Updates the on/off label from m_OptionManager.m_GuideLine, then refreshes the quest guide
	/// lines both here and in the map manager.
	/// </summary>
	public void GuideLineOnOff()
	{
		// ON/OFF 표시 변경
		if (m_OptionManager.m_GuideLine == OnOffType.On)
			m_GuideLineOnOffLabel.text = ExtensionTools.MyLanguageString("&1가이드 On&2Guide On&");
		else
			m_GuideLineOnOffLabel.text = ExtensionTools.MyLanguageString("&1가이드 Off&2Guide Off&");
		SetGuideLineOnOffCheck();
		m_MapManager.SetGuideLineOnOffCheck();
	}

	/// <summary>
	/// Binds the button's onClick to the popup manager method named _funcName, passing the button's
	/// own GameObject as the single parameter. Requires the object to carry a UIButton.
	/// </summary>
	private void SetButtonCreate(GameObject _object, string _funcName)
	{
		if (m_PopupManager == null)
			return;

		EventDelegate _event = new EventDelegate(m_PopupManager, _funcName);
		EventDelegate.Parameter _parameter = new EventDelegate.Parameter();

		_parameter.obj = _object;
		_parameter.expectedType = typeof(GameObject);
		_event.parameters[0] = _parameter;

		EventDelegate.Add(_object.GetComponent<UIButton>().onClick, _event);
	}
	#endregion 지도팝업 관련 함수

	#region 경계 표시용
	/// <summary>
	/// The Antark map collider is on only while the Antark view is shown. SetMapInit turns it back
	/// on through SetCurrentAntark.
	/// </summary>
	public void SetCurrentWorld()
	{
		if (m_AntarkMapBoxCollider.enabled)
			m_AntarkMapBoxCollider.enabled = false;
	}

	public void SetCurrentAntark()
	{
		if (!m_AntarkMapBoxCollider.enabled)
			m_AntarkMapBoxCollider.enabled = true;
	}
	#endregion 경계 표시용

	#region 나의 현재 위치 + 퀘스트 위치 빨간색 점

	/// <summary>
	/// The travel cost is 100 + level × 10. For example, level 25 gives 350. The number is shown in
	/// red when gold is below the cost and in off-white otherwise, with thousands separators. After
	/// that, quest markers are placed and the view is centred on the player.
	/// </summary>
	public void SetMyPosition(long _gold)
	{
		if (m_NetworkManager.m_MyClient == null)
			return;

		// Both values are reset so that MyPositionMoveToPopup redraws even if the avatar has not
		// moved since the popup was last open.
		m_MoveWayPointPopup = false;
		m_MyChracterPosition = Vector3.zero;

		int _gameTaxation = (int)(100L + (m_NetworkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue() * 10));

		if (_gameTaxation > _gold)
		{
			m_FullWayPointUseGold.text = "[F2B03B]" + ExtensionTools.MyLanguageString("&1비용 &&2cost &") + "[-]" + "[" + "FF0000" + "]" + string.Format("{0:n0}", _gameTaxation) + " / " + string.Format("{0:n0}", _gold) + "[-]";
			m_MiddleWayPointUseGold.text = "[F2B03B]" + ExtensionTools.MyLanguageString("&1비용 &&2cost &") + "[-]" + "[" + "FF0000" + "]" + string.Format("{0:n0}", _gameTaxation) + " / " + string.Format("{0:n0}", _gold) + "[-]";
		}
		else
		{
			m_FullWayPointUseGold.text = "[F2B03B]" + ExtensionTools.MyLanguageString("&1비용 &&2cost &") + "[-]" + "[" + "FFFDF9" + "]" + string.Format("{0:n0}", _gameTaxation) + " / " + string.Format("{0:n0}", _gold) + "[-]";
			m_MiddleWayPointUseGold.text = "[F2B03B]" + ExtensionTools.MyLanguageString("&1비용 &&2cost &") + "[-]" + "[" + "FFFDF9" + "]" + string.Format("{0:n0}", _gameTaxation) + " / " + string.Format("{0:n0}", _gold) + "[-]";
		}

		SetQuestPointPosition();
		MyPositionMoveToPopup();
	}

	/// <summary>
	/// Ignored while m_IsMyCharacterOpen is false. A release restarts a single 5-second timer, and
	/// repeated drags cancel the pending reset first, so auto-centring resumes only 5 seconds after
	/// the last release.
	/// </summary>
	public void OnPress(bool isDown)
	{
		if (!m_IsMyCharacterOpen)
			return;

		if (isDown)
		{
			m_MoveWayPointPopup = isDown;
		}
		else
		{
			if (IsInvoking("MoveWayPointPopupEnd"))
				CancelInvoke("MoveWayPointPopupEnd");

			Invoke("MoveWayPointPopupEnd", 5f);
		}
	}

	private void MoveWayPointPopupEnd()
	{
		m_MoveWayPointPopup = false;
	}

	/// <summary>
	/// Pans the map by the drag delta, clamped per axis between m_PixPositonMax and
	/// m_PixPositonMin. Example in Full mode (limits 0 and -2810): at x -100, a delta of +150 would
	/// give 50, so it is clamped to 0. At x -2800, a delta of -50 would give -2850, so it is
	/// clamped to -2810.
	/// </summary>
	public void OnDrag(Vector2 delta)
	{
		Vector2 _value = Vector2.zero;
		Vector3 _currentPos = m_MovePopup.transform.localPosition;

		if (delta.x > 0)
		{
			if (_currentPos.x + delta.x > m_PixPositonMinX)
				_value.x = m_PixPositonMinX;
			else
				_value.x = _currentPos.x + delta.x;
		}
		else
		{
			if (_currentPos.x - (delta.x * -1) < m_PixPositonMaxX)
				_value.x = m_PixPositonMaxX;
			else
				_value.x = _currentPos.x - (delta.x * -1);
		}

		if (delta.y > 0)
		{
			if (_currentPos.y + delta.y > m_PixPositonMinY)
				_value.y = m_PixPositonMinY;
			else
				_value.y = _currentPos.y + delta.y;
		}
		else
		{
			if (_currentPos.y - (delta.y * -1) < m_PixPositonMaxY)
				_value.y = m_PixPositonMaxY;
			else
				_value.y = _currentPos.y - (delta.y * -1);
		}

		m_MovePopup.transform.localPosition = _value;
	}

	/// <summary>
	/// Picks the face sprite by race and gender. Any other race leaves the sprite name unassigned.
	/// </summary>
	private void SetMyChracterImage(SyncClient.AUserConstructor _info)
	{
		string _imageName = string.Empty;
		switch ((Race)_info.RACE)
		{
		case Race.Race_Haroo:
			{
				if (_info.GENDER == (int)GenderType.GenderType_Male)
					_imageName = "ui_main_characterface0";
				else
					_imageName = "ui_main_characterface1";
			}
			break;
		case Race.Race_Human:
			{
				if (_info.GENDER == (int)GenderType.GenderType_Male)
					_imageName = "ui_main_characterface2";
				else
					_imageName = "ui_main_characterface3";
			}
			break;
		case Race.Race_Turk:
			{
				if (_info.GENDER == (int)GenderType.GenderType_Male)
					_imageName = "ui_main_characterface4";
				else
					_imageName = "ui_main_characterface5";
			}
			break;
		}

		if (m_MyCharacterPosObject != null)
		{
			UISprite _Sprite = m_MyCharacterPosObject.GetComponent<UISprite>();
			if (_Sprite != null)
				_Sprite.spriteName = _imageName;
		}
	}

	/// <summary>
	/// Only creates the coroutine. SetPopupOpenToCoroutine must be called afterwards to start it,
	/// and it does nothing if this method has not run. Party markers are also placed once right
	/// away.
	/// </summary>
	public void SetWayPointView()
	{
		m_CoroutineIEnumerator = CheckWayPointCoroutine();
		SetPartyUserPosition();
	}

	public void SetPopupOpenToCoroutine()
	{
		if (m_CoroutineIEnumerator == null)
			return;

		StartCoroutine(m_CoroutineIEnumerator);
	}

	/// <summary>
	/// Every m_CoroutineDelay seconds it re-centres on the player, drops markers of members who
	/// left, and moves the rest. The loop has no exit of its own, so it runs until StopCoroutine is
	/// called with this enumerator, which EndPartyUserPoint does once the popup object is found
	/// inactive.
	/// </summary>
	public IEnumerator CheckWayPointCoroutine()
	{
		bool isBool = true;	
		while (isBool)
		{
			yield return new WaitForSeconds(m_CoroutineDelay);
		
			if (!this.gameObject.activeSelf)
				EndPartyUserPoint();

			MyPositionMoveToPopup();
			SetOutPartyUserCheck(false);
			SetPartyUserPosition();
		}
		yield return null;
	}

	/// <summary>
	/// Stops the stored refresh coroutine and destroys all party markers.
	/// </summary>
	public void EndPartyUserPoint()
	{
		StopCoroutine(m_CoroutineIEnumerator);
		SetOutPartyUserCheck(true);
	}

	#region 나의 케릭터 위치 움직이게끔
	/// <summary>
	/// Skipped while the user is panning, and when the avatar has not moved since the last draw.
	/// Example with ratio 0.5 and zero gap: avatar at x 400, z 300 maps to (200, 150). The popup is
	/// shifted so that point is centred within the pan limits.
	/// </summary>
	public void MyPositionMoveToPopup()
	{
		if (m_MoveWayPointPopup)
			return;
		if (m_NetworkManager.m_MyClient == null)
			return;
		if (m_MyChracterPosition == m_NetworkManager.m_MyClient.m_Avatar.transform.position)
			return;

		Vector2 _value = Vector2.zero;
		_value = new Vector2(m_TypeToMapGap.x + m_NetworkManager.m_MyClient.m_Avatar.transform.position.x, m_TypeToMapGap.z + m_NetworkManager.m_MyClient.m_Avatar.transform.position.z);
		_value = new Vector2(_value.x * m_MapRatioFloat, _value.y * m_MapRatioFloat);
		m_MovePopup.transform.localPosition = GetLocationValue(_value);

		m_MyChracterPosition = m_NetworkManager.m_MyClient.m_Avatar.transform.position;
		m_MyCharacterPosObject.transform.localPosition = _value;

		// The heading is measured from map-down (0,-1) and signed by the X direction. For example,
		// forward (1,0) gives +90°, (-1,0) gives -90° and (0,1) gives 180°.
		Vector2 _myAvatarCompassPos = new Vector2(m_NetworkManager.m_MyClient.m_Avatar.transform.forward.x, m_NetworkManager.m_MyClient.m_Avatar.transform.forward.z).normalized;
		float _compassValue = Vector2.Angle(new Vector2(0,-1), _myAvatarCompassPos);
		if (_myAvatarCompassPos.x < 0)
			_compassValue *= -1;
		m_UICompassObject.transform.eulerAngles = new Vector3(0, 0, _compassValue);

		SetGuideLineOnOffCheck();

	}

	/// <summary>
	/// Returns the popup offset that centres a map point. The sum of the point and the map object
	/// offset is negated, and each axis is clamped: positive values to m_PixPositonMin, negative
	/// values to m_PixPositonMax. Example in Full mode with a zero map offset: point (1000, 600)
	/// gives (-1000, -600). Point (3000, 100) gives x -3000, which is clamped to -2810.
	/// </summary>
	public Vector2 GetLocationValue(Vector2 _pos)
	{
		Vector2 _value = Vector2.zero;
		Vector2 _currentPos = new Vector2((_pos.x + m_MapObejct.transform.localPosition.x) * -1, (_pos.y + m_MapObejct.transform.localPosition.y) * -1);
 		if (_currentPos.x > 0)
		{
			if (_currentPos.x > m_PixPositonMinX)
				_value.x = m_PixPositonMinX;
			else
				_value.x = _currentPos.x;
		}
		else
		{
			if (_currentPos.x < m_PixPositonMaxX)
				_value.x = m_PixPositonMaxX;
			else
				_value.x = _currentPos.x;
		}

		if (_currentPos.y > 0)
		{
			if (_currentPos.y > m_PixPositonMinY)
				_value.y = m_PixPositonMinY;
			else
				_value.y = _currentPos.y;
		}
		else
		{
			if (_currentPos.y < m_PixPositonMaxY)
				_value.y = m_PixPositonMaxY;
			else
				_value.y = _currentPos.y;
		}	
 		return _value;
	}
#endregion 나의 케릭터 위치 움직이게끔

	// 맵이동요청후 갈수 없을때 타겟을 향해서 표시
	public void TargetLocationPointMove(Vector3 _target)
	{
		// A zero target is ignored. The target is scaled without m_TypeToMapGap, the view is
		// centred on it and the target marker is shown there.
		if (_target == Vector3.zero)
			return;

		Vector2 _value = new Vector2(_target.x * m_MapRatioFloat, _target.z * m_MapRatioFloat);
		m_MovePopup.transform.localPosition = GetLocationValue(_value);
		m_TargetLocationObejct.transform.localPosition = _value;
		if (!m_TargetLocationObejct.activeSelf)
			m_TargetLocationObejct.SetActive(true);
	}

	#endregion 나의 현재 위치 + 퀘스트 위치 빨간색 점

#region 파티원 위치 표시
	/// <summary>
	/// Leaving the party destroys every marker. _isAll destroys them all regardless. Otherwise only
	/// members that GetMyPartyUIMember no longer reports are removed. Does nothing while the popup
	/// object is inactive.
	/// </summary>
	private void SetOutPartyUserCheck(bool _isAll)
	{
		if (!this.gameObject.activeSelf)
			return;

		if (m_PartyManager == null)
			return;

		if (m_PartyManager.m_MyInParty == null)
		{
			if (m_PartyUserList.Count != 0)
			{
				foreach (KeyValuePair<int, GameWayPointPartyUser> _element in m_PartyUserList)
				{
					if (_element.Value == null)
						continue;

					Destroy(_element.Value.gameObject);
				}
			}

			m_PartyUserList.Clear();
		}

		if (m_PartyUserList.Count == 0)
			return;

		if (_isAll)
		{
			// 모듈 소명 될 시 처리
			foreach (KeyValuePair<int, GameWayPointPartyUser> _element in m_PartyUserList)
			{
				Destroy(_element.Value.gameObject);
			}
			m_PartyUserList.Clear();
		}
		else
		{
			// Keys are collected first and removed after the loop, because removing from a
			// Dictionary while enumerating it throws.
			List<int> _destroyList = new List<int>();
			foreach (KeyValuePair<int, GameWayPointPartyUser> _element in m_PartyUserList)
			{
				if (_element.Value == null)
				{
					_destroyList.Add(_element.Key);
					continue;
				}

				bool _isCheck = m_PartyManager.GetMyPartyUIMember(_element.Value.m_MyClient);

				if (!_isCheck)
				{
					Destroy(_element.Value.gameObject);
					_destroyList.Add(_element.Key);
				}
			}

			if (_destroyList.Count != 0)
			{
				for (int i = 0; i < _destroyList.Count; i++)
				{
					GameWayPointPartyUser _user = GetPartyUserPoint(_destroyList[i]);
					if (_user != null)
					{
						Destroy(_user.gameObject);
						m_PartyUserList.Remove(_destroyList[i]);
					}
				}

				_destroyList.Clear();
			}
		}
	}

	private GameWayPointPartyUser GetPartyUserPoint(int _uuid)
	{
		if (m_PartyUserList == null)
			return null;
		
		GameWayPointPartyUser _user = null;
		if (m_PartyUserList.TryGetValue(_uuid, out _user))
		{
			return _user;
		}

		return null;
	}

	/// <summary>
	/// Creates a marker for each party member other than the local player (matched by UUID hash)
	/// and places it with the same gap and ratio as the avatar. Members without a client or avatar
	/// keep their marker but are not moved.
	/// </summary>
	private void SetPartyUserPosition()
	{
		if (m_PartyManager == null)
			return;

		if (m_PartyManager.m_MyPartyMemberData.Count == 0)
			return;

		if (m_NetworkManager.m_MyClient == null)
			return;

		for (int i = 0; i < m_PartyManager.m_MyPartyMemberData.Count; i++ )
		{
			GameWayPointPartyUser _user = null;

			int _uuid = m_PartyManager.m_MyPartyMemberData[i].m_Client.m_UserCon.UUID.GetJHash();
			//나 자신이라면 걸러.
			if (m_NetworkManager.m_MyClient.m_UserCon.UUID.GetJHash() == _uuid)
				continue;

			_user = GetPartyUserPoint(_uuid);
			if (_user == null)
			{
				GameObject _gameObject = NGUITools.AddChild(m_WayPointObjectAnchor, m_PartyUserObject);
				if (_gameObject == null)
					continue;
				_user = _gameObject.GetComponent<GameWayPointPartyUser>();
				_user.PartyUserData(m_PartyManager.m_MyPartyMemberData[i].m_Client);
				m_PartyUserList.Add(_uuid, _user);
			}

			if (m_PartyManager.m_MyPartyMemberData[i].m_Client == null)
				continue;

			if (m_PartyManager.m_MyPartyMemberData[i].m_Client.m_Avatar == null)
				continue;
			Vector2 _pos = Vector2.zero;
			_pos = new Vector2(m_TypeToMapGap.x + m_PartyManager.m_MyPartyMemberData[i].m_Client.m_Avatar.transform.position.x, m_TypeToMapGap.z + m_PartyManager.m_MyPartyMemberData[i].m_Client.m_Avatar.transform.position.z);
			_pos = new Vector2(_pos.x * m_MapRatioFloat, _pos.y * m_MapRatioFloat);

			bool _isOut = false;
			float[] _mapSizeXY = new float[2];
			float[] _mapSizeYZ = new float[2];
			// Only Full mode checks visibility. The visible window starts at the absolute popup
			// offset and spans the panel view size. Example: offset (-500, -400) with an 800×600
			// view gives x 500–1300 and y 400–1000, so a member at (1400, 700) is flagged as
			// outside. In Middle mode both ranges stay zero and _isOut stays false.
			if (m_MiniMapOpentype == MiniMapOpenType.Full)
			{
				Vector2 _currentPopupPos = m_MovePopup.transform.localPosition;
				if (_currentPopupPos.x < 0)
					_currentPopupPos.x *= -1;
				if (_currentPopupPos.y < 0)
					_currentPopupPos.y *= -1;
				Vector2 _scrollView = m_WayPointViewPanel.GetViewSize();
				_mapSizeXY[0] = _currentPopupPos.x;
				_mapSizeXY[1] = (_currentPopupPos.x + _scrollView.x);
				_mapSizeYZ[0] = _currentPopupPos.y;
				_mapSizeYZ[1] = (_currentPopupPos.y + _scrollView.y);

				if (_pos.x < _mapSizeXY[0] || _pos.x > _mapSizeXY[1])
					_isOut = true;
				if (_pos.y < _mapSizeYZ[0] || _pos.y > _mapSizeYZ[1])
					_isOut = true;
			}

			_user.SetPointType(_pos, _mapSizeXY, _mapSizeYZ, _isOut);
		}
	}
#endregion 파티원 위치 표시

	#region 퀘스트 리스트 퀘스트 위치 표시 용
	/// <summary>
	/// Clears all quest markers, then marks the quests shown in the locked quest list, then the
	/// startable quests. Startable quests go last so that SetPossibleQuestOverlapCheck can compare
	/// against markers already placed.
	/// </summary>
	private void SetQuestPointPosition()
	{
		if (m_NetworkManager.m_MyClient == null)
			return;

		if (m_NetworkManager.m_MyClient.m_Avatar == null)
			return;

		if (m_WayPointQusetPerformList.Count != 0)
			SetQuestPointDataAllDelete();
		if (m_QuestManager.m_LockedObjectList == null)
		{
			SetPossibleQuestPosition();
			return;
		}

		if (m_QuestManager.m_LockedObjectList.Count == 0)
		{
			SetPossibleQuestPosition();
			return;
		}

		for (int i = 0; i < m_QuestManager.m_LockedObjectList.Count; i++)
		{
			if (m_QuestManager.m_LockedObjectList[i].m_UseUIData == null)
				continue;

			SetQuestPerform(	m_QuestManager.m_LockedObjectList[i].m_UseUIData.m_QuestListNumber,
				m_QuestManager.GetQuestInfo(m_QuestManager.m_LockedObjectList[i].m_UseUIData.m_DoingQuestData.QuestIdx),
					m_QuestManager.m_LockedObjectList[i].m_UseUIData.m_QuestStatus);
		}

		// 가능퀘스트
		SetPossibleQuestPosition();
	}

	/// <summary>
	/// Adds a QuestAccept marker at the start position of each quest that passes every numbered
	/// check below, offset by m_TypeToMapGap and scaled by m_MapRatioFloat.
	/// </summary>
	public void SetPossibleQuestPosition()
	{
		if (m_NetworkManager.m_MyClient == null)
			return;

		if (m_GameData == null)
			return;

		foreach (KeyValuePair<int, QuestInfo> _element in m_GameData.m_QuestData)
		{
			// 1. 퀘스트 정보가 유효해야함
			if (_element.Value == null)
				continue;

			// 2. 퀘스트 시작조건을 충족하여야 함 ( 이미 완료한 퀘스트 제외)
			if (!m_QuestManager.isCanQuestStart(_element.Value, m_NetworkManager.m_MyClient))
				continue;

			// 3. 허용레벨 설정
			int _levelAllow = ((int)m_NetworkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue() - _element.Value.m_RequireLevel);
			// Example: at level 20, quests requiring 17 to 23 pass. A quest requiring 24 gives -4
			// and is skipped.
			if (_levelAllow > 3 || _levelAllow < -3)
				continue;

			// 4. 해당 퀘스트가 가능 목록에 들어 있지 않아야 함
			if (m_QuestManager.isQuestComplete(_element.Value.m_Idx))
				continue;

			// 5. 해당 퀘스트가 진행 목록에 있지 않아야 한다.
			if (m_QuestManager.GetNormalDoingQuest(_element.Value.m_Idx) != null)
				continue;

			// 7. 퀘스트 포지션의 값이 존재하여을 것
			if (_element.Value.m_QuestStartPos == Vector3.zero)
				continue;

			// 8. 현재 지역의 퀘스트 만! 워프시 다른 지역의 퀘스트는 삭제 진행중 다른 지역의 퀘스트를 가져올시 현재지역의 표시 될 퀘스트만 진행 조건을 걸어줘야함
			if (_element.Value.m_RoomMinorKind != (int)m_NetworkManager.m_InstanceType)
				continue;

			// 9. 해당 퀘스트의 시작부분으로 가기전에 퀘스트 진행 작업을 하고 있다면 프린트 x
			QuestParchMent _parchMent = m_QuestManager.GetQusetIndexToParchMent(_element.Value.m_Idx);
			if (_parchMent == null)
				continue;

			// 10. 해당 지역에서 이미 표시할것이 있다면 프린트 x
			if (SetPossibleQuestOverlapCheck(_element.Value))
				continue;

			GameMapQusetMark _mark = GetWaypointQuestObject();
			if (_mark == null)
				continue;

			// 퀘스트 출력 조건
			_mark.SetQusetData(0, NpcTalkStatus.QuestAccept, null);
			Vector2 _value = Vector2.zero;
			_value = new Vector2(m_TypeToMapGap.x + _element.Value.m_QuestStartPos.x, m_TypeToMapGap.z + _element.Value.m_QuestStartPos.z);
			_value = new Vector2(_value.x * m_MapRatioFloat, _value.y * m_MapRatioFloat);
			_mark.gameObject.transform.localPosition = _value;

			QuestMarkType _questLevelType = m_QuestManager.GetQuestMarkType(_element.Value.m_RequireLevel, (int)m_NetworkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue());
			_mark.SetQuestKind((QuestType)_element.Value.m_QuestKind, _questLevelType);
			m_WayPointQusetPerformList.Add(_element.Value, _mark);
		}
	}

	/// <summary>
	/// True when a QuestAccept marker already sits at the same start position, so a spot with
	/// several startable quests shows only one marker.
	/// </summary>
	public bool SetPossibleQuestOverlapCheck(QuestInfo _quest)
	{
		if (m_WayPointQusetPerformList.Count == 0)
			return false;

		foreach (KeyValuePair<QuestInfo, GameMapQusetMark> _element in m_WayPointQusetPerformList)
		{
			if (_element.Key == null)
				continue;

			if (_element.Value.m_QuestStatus != NpcTalkStatus.QuestAccept)
				continue;


			if (_element.Key.m_QuestStartPos == _quest.m_QuestStartPos)
				return true;
		}

		return false;
	}

	/// <summary>
	/// Reuses the marker already shown for this quest index. When there is none, it takes a pooled
	/// marker, positions it by status, draws its guide line and registers it. In both cases the
	/// quest name and status are refreshed at the end. Quests from another instance type, or with
	/// index 0, are ignored.
	/// </summary>
	public void SetQuestPerform(int _listIndex, QuestInfo _quest, NpcTalkStatus _status)
	{
		if (m_NetworkManager.m_MyClient == null)
			return;

		if (m_NetworkManager.m_MyClient.m_Avatar == null)
			return;

		if (_quest.m_Idx == 0)
			return;

		if (_quest.m_RoomMinorKind != (int)m_NetworkManager.m_InstanceType)
			return;

		GameMapQusetMark _waypointQuest = IsWaypointQuestMark(_quest.m_Idx);
		DB_QuestLocation _questLocation = null;

		if (_waypointQuest == null)
		{
			_waypointQuest = GetWaypointQuestObject();
			if (_waypointQuest == null)
				return ;
			Vector2 _value = new Vector2();
			bool _isShow = true;
			// A quest in progress uses its first resolvable location, which is hidden if none
			// resolves. The location's Y becomes map Y, with no gap. The ×4 and the later ÷4
			// cancel for ordinary quests. Example with ratio 0.5 and location (300, 200): an
			// ordinary quest lands at (150, 100) and room kind 100 lands at (600, 400).
			if (_status == NpcTalkStatus.QuestDoing)
			{
				bool _isCheck = false;
				for (int i = 0; i < _quest.m_Locations.Length; i++)
				{
					if (_quest.m_Locations[i] == null)
						continue;

					if (_quest.m_Locations[i].m_Idx == 0)
						continue;

					_questLocation = m_QuestManager.GetQuestLocation(_quest.m_Locations[i].m_Idx);
					if (_questLocation == null)
						continue;
					_value = new Vector2(_questLocation.m_Position.x * 4f * m_MapRatioFloat, _questLocation.m_Position.y * 4f * m_MapRatioFloat);
					_isCheck = true;
					break;
				}

				if (!_isCheck)
				{
					if (_waypointQuest.gameObject.activeSelf)
						_waypointQuest.gameObject.SetActive(false);
					_isShow = false;
				}
				// 오프라인 맵으로 들어가기 위함
				if (_quest.m_RoomMinorKind == 100)
				{
					_waypointQuest.gameObject.transform.localPosition = _value;
				}
				else
				{
					_waypointQuest.gameObject.transform.localPosition = new Vector2(_value.x / 4f, _value.y / 4f);
				}
			} 
			else if (_status == NpcTalkStatus.QuestComplete)
			{
				// A completed quest is drawn at its end position, or hidden when that position is
				// zero. The marker name comes from the quest's parchment when one exists.
				if (_quest.m_QuestEndPos == Vector3.zero)
				{
					if (_waypointQuest.gameObject.activeSelf)
						_waypointQuest.gameObject.SetActive(false);
					_isShow = false;
				}
				else
				{
					_value = new Vector2(m_TypeToMapGap.x + _quest.m_QuestEndPos.x, m_TypeToMapGap.z + _quest.m_QuestEndPos.z);
					_value = new Vector2(_value.x * m_MapRatioFloat, _value.y * m_MapRatioFloat);
					QuestParchMent _parchMent = m_QuestManager.GetQusetIndexToParchMent(_quest.m_Idx);
					if (_parchMent != null)
					{
						_waypointQuest.SetQuestName(_parchMent.m_Name);
					}
					_waypointQuest.gameObject.transform.localPosition = _value;
				}
			}

			if (_isShow && !_waypointQuest.gameObject.activeSelf)
				_waypointQuest.gameObject.SetActive(true);

			Vector3 _pos = Vector3.zero;
			_pos = new Vector2(m_TypeToMapGap.x + m_NetworkManager.m_MyClient.m_Avatar.transform.position.x, m_TypeToMapGap.z + m_NetworkManager.m_MyClient.m_Avatar.transform.position.z);
			_pos *= m_MapRatioFloat;
			// The distance line is placed at the player's map position relative to the marker, so
			// it runs from the marker toward the player.
			_waypointQuest.m_DistanceLineObject.transform.localPosition = new Vector2(_pos.x - _waypointQuest.gameObject.transform.localPosition.x, _pos.y - _waypointQuest.gameObject.transform.localPosition.y);
			m_MapManager.SetMyPositionToQuestPositionLine(GuideLineType.Type_Waypoint, m_MyCharacterPosObject.transform.localPosition, _waypointQuest);
			m_WayPointQusetPerformList.Add(_quest, _waypointQuest);
		}

		_waypointQuest.m_QuestName = _quest.m_QuestInfo;
		_waypointQuest.SetQusetData(_listIndex, _status, _questLocation);
	}

	/// <summary>
	/// Linear search of the shown markers by quest index. Returns null when the quest has no
	/// marker.
	/// </summary>
	private GameMapQusetMark IsWaypointQuestMark(int _index)
	{
		foreach (KeyValuePair<QuestInfo, GameMapQusetMark> _element in m_WayPointQusetPerformList) 
		{
			if (_element.Key.m_Idx == _index)
				return _element.Value;
		}
		return null;
	}

	/// <summary>
	/// Adds _count quest markers under m_WayPointObjectAnchor, each reset with QuestDataInit.
	/// Returns null as soon as a child has no GameMapQusetMark.
	/// </summary>
	private GameMapQusetMark WaypointQuestObjectCreate(int _count)
	{
		if (_count <= 0)
			return null;

		GameObject _gameObject;
		GameMapQusetMark _waypointMark = null;
		for (int i = 0; i < _count; i++)
		{
			_gameObject = NGUITools.AddChild(m_WayPointObjectAnchor, m_QuestPointObject);
			_waypointMark = _gameObject.GetComponent<GameMapQusetMark>();
			if (_waypointMark == null)
				return null;
		
			_waypointMark.QuestDataInit();
			m_WayPointQuestMarkList.Add(_waypointMark);
		}
		return _waypointMark;
	}

	/// <summary>
	/// Free means not null and not m_IsUse. Unlike the waypoint pool, active markers are not
	/// skipped. The pool grows by one when every marker is taken.
	/// </summary>
	private GameMapQusetMark GetWaypointQuestObject()
	{
		for (int i = 0; i < m_WayPointQuestMarkList.Count; i++)
		{
			if (m_WayPointQuestMarkList[i] == null)
				continue;

			if (m_WayPointQuestMarkList[i].m_IsUse)
				continue;

			return m_WayPointQuestMarkList[i];
		}

		return WaypointQuestObjectCreate(1);
	}

	public void WaypointQuestObjectAllInit()
	{
		for (int i = 0; i < m_WayPointQuestMarkList.Count; i++ )
		{
			m_WayPointQuestMarkList[i].QuestDataInit();
		}
	}

	/// <summary>
	/// Only acts while the popup is active. The break after Remove is required: continuing to
	/// enumerate the Dictionary after changing it would throw.
	/// </summary>
	public void SetQuestPerformDelete(int _index)
	{
		if (!this.gameObject.activeSelf)
			return;

		if (m_WayPointQusetPerformList.Count == 0)
			return;

		foreach(KeyValuePair<QuestInfo, GameMapQusetMark> _element in m_WayPointQusetPerformList)
		{
			if (_element.Key.m_Idx != _index)
				continue;
			
			_element.Value.QuestDataInit();
			
			m_WayPointQusetPerformList.Remove(_element.Key);
			break;
		}
	}

	/// <summary>
	/// Resets each shown marker through QuestDataInit and empties the shown-marker map.
	/// </summary>
	public void SetQuestPointDataAllDelete()
	{
		if (m_WayPointQusetPerformList.Count == 0)
			return;

		foreach (KeyValuePair<QuestInfo, GameMapQusetMark> _element in m_WayPointQusetPerformList)
		{
			if (_element.Value.gameObject == null)
				continue;
			_element.Value.QuestDataInit();
		}

		m_WayPointQusetPerformList.Clear();
	}
	#endregion 퀘스트 리스트 퀘스트 위치 표시 용

	/// <summary>
	/// Recomputes each marker's distance line from the player's current map position and asks the
	/// map manager to redraw the line from the character icon. MyPositionMoveToPopup runs this
	/// after each move.
	/// </summary>
	public void SetGuideLineOnOffCheck()
	{
		if (m_WayPointQusetPerformList.Count == 0)
			return;
		if (m_NetworkManager.m_MyClient == null)
			return;

		foreach (KeyValuePair<QuestInfo, GameMapQusetMark> _element in m_WayPointQusetPerformList)
		{
			if (_element.Key == null)
				continue;

			if (_element.Value == null)
				continue;

			Vector3 _pos = Vector3.zero;
			_pos = new Vector2(m_TypeToMapGap.x + m_NetworkManager.m_MyClient.m_Avatar.transform.position.x, m_TypeToMapGap.z + m_NetworkManager.m_MyClient.m_Avatar.transform.position.z);
			_pos *= m_MapRatioFloat;
			_element.Value.m_DistanceLineObject.transform.localPosition = new Vector2(_pos.x - _element.Value.gameObject.transform.localPosition.x, _pos.y - _element.Value.gameObject.transform.localPosition.y);
			m_MapManager.SetMyPositionToQuestPositionLine(GuideLineType.Type_Waypoint, m_MyCharacterPosObject.transform.localPosition, _element.Value);
		}
	}

	#region 지도 내부의 반투명 텍스쳐 오픈
	/// <summary>
	/// Paints each non-zero point white on the overlay texture at twice its coordinates, then
	/// uploads the texture once. The cast happens before the doubling, so (10.6, 7.2) paints pixel
	/// (20, 14). SetPixel needs the texture to be readable.
	/// </summary>
	public void DisableMapZoneOpen( List<Vector2> _openVector)
	{
		if (_openVector.Count == 0)
			return;

		Texture2D _origine = (Texture2D)m_DisableMap.mainTexture;

		if (_origine == null)
			return;

		for (int i = 0 ; i < _openVector.Count ; i ++ )
		{
			if (_openVector[i] == Vector2.zero)
				continue;
			
			_origine.SetPixel((int)_openVector[i].x * 2, (int)_openVector[i].y * 2, Color.white);
		}
		_origine.Apply();
	}
	#endregion 지도 내부의 반투명 텍스쳐 오픈

	private void GetPosition(Vector3 _pointPos)
	{
	}
}
