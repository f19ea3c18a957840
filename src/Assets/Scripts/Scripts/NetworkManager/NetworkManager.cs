/*
 * Runs the client's connection lifecycle over two ProudNet NetClient instances, one for the login
 * server and one for the game server, both pumped by FrameMove in Update. SetManagers must run
 * first, since it wires the other managers, attaches the long-lived proxy and stub pairs, and
 * registers packet handlers. A login goes LoginServerConnect, then the join handler sends
 * C2LLogIn; entering play goes GameServerConnect, then its join handler sends C2SCharacterJoin
 * with the stored session values. Every exit path calls GameServerOut to drop the game connection
 * and world, then ClearPlayData to reset the managers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Nettention.Proud;
using SyncClient;
using UnityEngine;

// 통신 매니저 : 로그인 서버, 게임 서버 연결과 클라이언트 진행 상태(m_OrderType)
public partial class NetworkManager : MonoBehaviour
{
	// 접속 설정 (설정 파일에서 채운다)
	public string m_LoginServerIP = "127.0.0.1";
	public int m_LoginServerPort = 0;
	public string m_CSVServerURL = "http://127.0.0.1/";
	public string m_GoogleAccount = string.Empty;		// 구글 로그인 대신 쓰는 계정
	public string m_LoginPassword = string.Empty;
	public int m_ClientVersion = 1;

	// 게임 서버, 메시지 서버 주소 (서버가 알려준다)
	public string m_GameServerIP;
	public int m_GameServerPort;
	public string m_MessageServerIP;
	public ushort m_MessageServerPort;

	/// <summary>
	/// These values are sent unchanged in C2SCharacterJoin, and no exit path clears them, so
	/// ServerReConnecting can rejoin with the same ones.
	/// </summary>
	private string m_SessionKey = string.Empty;
	private int m_DBCacheIdx;
	private long m_RoomIdx;
	private long m_TicketID;
	private string m_LoginID = string.Empty;
	/// <summary>
	/// -1 means none chosen: GameToCharacterList then logs in from scratch instead of re-choosing a
	/// server, and ServerReConnecting falls back to the character list; GameToLoginMain resets both
	/// to -1.
	/// </summary>
	private int m_LastServerIdx = -1;
	private int m_LastCharacterIdx = -1;

	// ProudNet
	private NetClient m_LoginClient = new NetClient();
	private NetClient m_GameClient = new NetClient();
	private LoginC2L.Proxy m_C2LProxy = new LoginC2L.Proxy();
	private LoginL2C.Stub m_L2CStub = new LoginL2C.Stub();
	private SyncC2S.Proxy m_C2SProxy = new SyncC2S.Proxy();
	private SyncS2C.Stub m_S2CStub = new SyncS2C.Stub();
	/// <summary>
	/// True only between a successful join and a leave or reset; while true, LoginServerConnect
	/// reuses the connection and only resends the login.
	/// </summary>
	public bool m_LoginConnecting;
	public bool m_GameConnecting;

	// 진행 상태
	public ClientOrderType m_OrderType = ClientOrderType.None;
	public GameRoomMinorType m_InstanceType;
	public AGameRoomBase m_GameRoomBase;

	// 데이터
	public CSVGameData m_GameData;
	public GameTextData m_TextData = new GameTextData();
	public JavaManager m_JavaManager = new JavaManager();

	// 월드
	public AClient m_MyClient;
	/// <summary>
	/// Every entry goes through DestroyModelNUI and the map is emptied when leaving the game
	/// server.
	/// </summary>
	public Dictionary<int, AClient> m_Tangibles = new Dictionary<int, AClient>();
	public Queue<int> m_DestroyTarget = new Queue<int>();
	public IEnumerator m_LoadIngMaps;
	public bool m_isWorldLoading;
	public double m_MyClientMoveTime;
	public double m_ServerTime;
	public float m_RangeTargetLimitLength = 30f;
	public GameObject m_TargetMark;

	// 타이틀
	public int m_TitleBackground;
	public int m_SelectedGender;

	// 매니저 (같은 게임오브젝트의 컴포넌트)
	public OptionManager m_OptionManager;
	public UIManager m_UIManager;
	public GamePartyManager m_PartyManager;
	public CharacterManager m_CharManager;
	public GameNpcTalktManager m_QuestManager;
	public EffectManager m_Effectmanager;
	public IAPManager m_IAPManager;
	public GamePopupManager m_PopupManager;
	public ChattingManager m_ChatManager;
	public GameMapManager m_MapManager;
	public GameFontManager m_FontManager;
	private SectionEventManager m_SectionEventManager;
	private TutorialManager m_TutorialManager;

	// 화면 (인스펙터)
	public GameObject m_LoginMain;
	public GameServerListManager m_ServerListFunc;
	public GameCharacterListManager m_CharacterListFunc;
	public GameCharacterCreateManager m_CharacterCreateFunc;
	public GameLoadingPopup m_LoadingFunc;

	void Awake()
	{
		m_GameData = new CSVGameData();
	}

	// 매니저 연결 (GameController 에서 호출)
	public void SetManagers(GameController _controller)
	{
		m_OptionManager = _controller.m_OptionManager;
		m_UIManager = _controller.m_UIManager;
		m_PartyManager = _controller.m_PartyManager;
		m_CharManager = _controller.m_CharacterManager;
		m_QuestManager = _controller.m_TalkManager;
		m_PopupManager = _controller.m_PopupManager;
		m_ChatManager = _controller.m_ChatingManager;
		m_MapManager = _controller.m_MapManager;
		m_FontManager = _controller.m_FontManager;
		// These four come from components on this same GameObject and stay null if absent, which
		// is why later calls check each one for null.
		m_Effectmanager = GetComponent<EffectManager>();
		m_IAPManager = GetComponent<IAPManager>();
		m_SectionEventManager = GetComponent<SectionEventManager>();
		m_TutorialManager = GetComponent<TutorialManager>();

		// Proxies and stubs are attached once here; ResetLoginClient and ResetGameClient reattach
		// them to every replacement client.
		SetAttachProxy();
		SetLoginPacketWorkFunc();
		SetGamePacketWorkFunc();
	}

	void Update()
	{
		// FrameMove delivers each client's pending events and received messages, so the join and
		// leave handlers and packet handlers run here, on the main thread.
		m_LoginClient.FrameMove();
		m_GameClient.FrameMove();
		DestroyTargetUpdate();
	}

	private void SetAttachProxy()
	{
		m_LoginClient.AttachProxy(m_C2LProxy);
		m_LoginClient.AttachStub(m_L2CStub);
		m_GameClient.AttachProxy(m_C2SProxy);
		m_GameClient.AttachStub(m_S2CStub);
	}

	// 새 연결을 위해 클라이언트를 다시 만든다
	private void ResetLoginClient()
	{
		m_LoginConnecting = false;
		m_LoginClient.Disconnect();
		m_LoginClient = new NetClient();
		m_LoginClient.AttachProxy(m_C2LProxy);
		m_LoginClient.AttachStub(m_L2CStub);
	}

	private void ResetGameClient()
	{
		// Clearing m_GameConnecting before the disconnect means the leave handler, if it runs for
		// this disconnect, sees wasConnecting false and shows no popup.
		m_GameConnecting = false;
		m_GameClient.Disconnect();
		m_GameClient = new NetClient();
		m_GameClient.AttachProxy(m_C2SProxy);
		m_GameClient.AttachStub(m_S2CStub);
	}

	//==========================================================
	//	CSV 패치와 로드
	//==========================================================
	public IEnumerator CSVDataLoad()
	{
		if (m_LoadingFunc != null)
		{
			m_LoadingFunc.SetLoadingAction(LoadType.Type_GrayBackGround);
		}
		m_GameData.m_CSVServerIP = m_CSVServerURL;

		// Each yield return StartCoroutine waits for the nested coroutine to finish, so the patch
		// completes before any table loads and the tables load one at a time in this order.
		yield return StartCoroutine(m_GameData.CSVUpdate(this));

		yield return StartCoroutine(m_GameData.CSVItemData());
		yield return StartCoroutine(m_GameData.CSVSpellData());
		yield return StartCoroutine(m_GameData.CSVSpellList());
		yield return StartCoroutine(m_GameData.CSVCostumeData());
		yield return StartCoroutine(m_GameData.CSVQuestInfo());
		yield return StartCoroutine(m_GameData.CSVEffectSoundData());
		yield return StartCoroutine(m_GameData.CSVOtherItemDatas());
		yield return StartCoroutine(m_GameData.CSVNpcStatus());
		yield return StartCoroutine(m_GameData.CSVOtherSmallFiles());
		yield return StartCoroutine(m_GameData.CSVIllustratedBook());
		m_TextData.SetItemType(m_GameData);

		// 패치가 끝나면 진행 바를 내린다
		if (m_UIManager != null)
		{
			m_UIManager.LoadingBarDisplay(false);
		}
	}

	//==========================================================
	//	로그인 서버
	//==========================================================
	public void LoginServerConnect()
	{
		LoadingEnd();
		ScreenChange(m_LoginMain);

		// Already joined: reuse the connection and just send the login again.
		if (m_LoginConnecting)
		{
			C2LLogIn();
			return;
		}

		// A fresh client with fresh handlers each time; Connect returns at once and the outcome
		// arrives in JoinServerCompleteHandler during a later FrameMove.
		ResetLoginClient();
		SetLoginNetworkHandler();
		NetConnectionParam netConnectionParam = new NetConnectionParam();
		netConnectionParam.serverIP = m_LoginServerIP;
		netConnectionParam.serverPort = (ushort)m_LoginServerPort;
		m_LoginClient.Connect(netConnectionParam);
	}

	private void SetLoginNetworkHandler()
	{
		m_LoginClient.JoinServerCompleteHandler = delegate(ErrorInfo info, ByteArray replyFromServer)
		{
			if (info.errorType == ErrorType.ErrorType_Ok)
			{
				m_LoginConnecting = true;
				C2LLogIn();
			}
			else
			{
				m_LoginConnecting = false;
				SystemMent("&1로그인 서버에 연결할 수 없습니다&&2Cannot connect to the login server&");
			}
		};
		m_LoginClient.LeaveServerHandler = delegate(ErrorInfo info)
		{
			m_LoginConnecting = false;
		};
	}

	// 로그인 계정 : 저장된 구글 계정, 없으면 로그인 서비스(설정)에서 받는다
	private string GetLoginAccount()
	{
		// A stored account comes first; otherwise the configured account is used and written into
		// the options so later logins find it there.
		if (m_OptionManager != null && !string.IsNullOrEmpty(m_OptionManager.m_UserGoogleId))
		{
			return m_OptionManager.m_UserGoogleId;
		}

		string account = GoogleSignIn();
		if (string.IsNullOrEmpty(account))
		{
			return string.Empty;
		}

		if (m_OptionManager != null)
		{
			m_OptionManager.m_UserEmailType = LoginEmail.Google;
			m_OptionManager.SetEmailData(account, account);
		}
		return account;
	}

	// 구글 로그인 대신 : 설정의 계정
	private string GoogleSignIn()
	{
		// Returns the configured account; an empty value makes C2LLogIn show the no-account
		// message and send nothing.
		return m_GoogleAccount;
	}

	private void C2LLogIn()
	{
		m_LoginID = GetLoginAccount();
		if (string.IsNullOrEmpty(m_LoginID))
		{
			SystemMent("&1계정이 없습니다&&2No account&");
			return;
		}
		// The version goes as a whole number: with m_ClientVersion 1 the JInt holds 10000 in fixed
		// point.
		m_C2LProxy.C2LLogIn(HostID.HostID_Server, RmiContext.ReliableSend, m_LoginID, m_LoginPassword, new JInt(m_ClientVersion, false));
	}

	public void GoogleLogout()
	{
		if (m_OptionManager != null)
		{
			m_OptionManager.ResetEmailData();
		}
		GameToLoginMain();
	}

	//==========================================================
	//	게임 서버
	//==========================================================
	private void GameServerConnect()
	{
		ResetGameClient();
		SetGameNetworkHandler();
		NetConnectionParam netConnectionParam = new NetConnectionParam();
		netConnectionParam.serverIP = m_GameServerIP;
		netConnectionParam.serverPort = (ushort)m_GameServerPort;
		m_GameClient.Connect(netConnectionParam);
	}

	private void SetGameNetworkHandler()
	{
		m_GameClient.JoinServerCompleteHandler = delegate(ErrorInfo info, ByteArray replyFromServer)
		{
			if (info.errorType == ErrorType.ErrorType_Ok)
			{
				m_GameConnecting = true;
				C2SCharacterJoin();
			}
			else
			{
				m_GameConnecting = false;
				SystemMent("&1게임 서버에 연결할 수 없습니다&&2Cannot connect to the game server&");
				// A failed join returns to the character list, which also resets the play data.
				GameToCharacterList();
			}
		};
		m_GameClient.LeaveServerHandler = delegate(ErrorInfo info)
		{
			// Read before clearing: the popup appears only when a joined connection drops while a
			// character is in play and the stage is not Order_Logout.
			bool wasConnecting = m_GameConnecting;
			m_GameConnecting = false;
			if (wasConnecting && m_MyClient != null && m_OrderType != ClientOrderType.Order_Logout)
			{
				if (m_PopupManager != null)
				{
					m_PopupManager.LeaveServerHandler();
				}
			}
		};
	}

	private void C2SCharacterJoin()
	{
		// Sends the login id, last character index, session key, cache and room indices, country
		// code and ticket id.
		m_C2SProxy.C2SCharacterJoin(HostID.HostID_Server, RmiContext.ReliableSend, m_LoginID, m_LastCharacterIdx, m_SessionKey, m_DBCacheIdx, m_RoomIdx, m_JavaManager.GetCountryCode(), m_TicketID);
	}

	//==========================================================
	//	진행 상태
	//==========================================================
	public void ClientOrder(ClientOrderType _type)
	{
		// Stored before the switch so the managers called below already see the new stage; other
		// types only change the stored value.
		m_OrderType = _type;

		switch (_type)
		{
		case ClientOrderType.Order_CharacterCreate:
			ScreenChange(m_CharacterCreateFunc != null ? m_CharacterCreateFunc.gameObject : null);
			if (m_CharacterCreateFunc != null)
			{
				m_CharacterCreateFunc.CreateInit();
			}
			break;
		case ClientOrderType.Order_Game:
			ScreenChange(null);
			// 월드는 남극 맵 (지도, 웨이포인트, 퀘스트 위치가 이 값으로 고른다)
			m_InstanceType = GameRoomMinorType.GameRoomMinorType_Antark;
			if (m_MapManager != null)
			{
				m_MapManager.GetCharacterPosition(_type);
			}
			if (m_TutorialManager != null)
			{
				StartCoroutine(m_TutorialManager.NewAccountEvent());
			}
			if (m_SectionEventManager != null)
			{
				m_SectionEventManager.SectionManagerOnoff(true);
			}
			break;
		case ClientOrderType.Order_Instance:
			ScreenChange(null);
			if (m_MapManager != null)
			{
				m_MapManager.GetCharacterPosition(_type);
			}
			break;
		}
	}

	// 화면 전환 : 로그인, 서버 리스트, 캐릭터 리스트, 캐릭터 생성 중 하나만 켠다
	private void ScreenChange(GameObject _screen)
	{
		// Each screen is shown only if it is the one passed; null hides them all, and missing
		// screens are skipped.
		SetScreen(m_LoginMain, _screen);
		SetScreen(m_ServerListFunc != null ? m_ServerListFunc.gameObject : null, _screen);
		SetScreen(m_CharacterListFunc != null ? m_CharacterListFunc.gameObject : null, _screen);
		SetScreen(m_CharacterCreateFunc != null ? m_CharacterCreateFunc.gameObject : null, _screen);
	}

	private void SetScreen(GameObject _object, GameObject _screen)
	{
		if (_object == null)
		{
			return;
		}
		bool onoff = _object == _screen;
		if (_object.activeSelf != onoff)
		{
			_object.SetActive(onoff);
		}
	}

	private void LoadingEnd()
	{
		if (m_LoadingFunc != null)
		{
			m_LoadingFunc.SetLoadingActionEnd();
		}
	}

	// 월드 로딩 대기 (맵 스트리밍이 끝날 때까지)
	public IEnumerator CheckWorldLoading(bool _isInstance)
	{
		// Stays false until the map coroutine has finished and one more frame has passed.
		m_isWorldLoading = false;
		if (m_LoadIngMaps != null)
		{
			yield return m_LoadIngMaps;
		}
		yield return null;
		m_isWorldLoading = true;
		// 월드에 들어오면 메인 UI 를 켠다 (나갈 때 ClearPlayData 가 끈다)
		if (m_UIManager != null) m_UIManager.TurnOnMain();
	}

	//==========================================================
	//	나가기, 재접속
	//==========================================================
	// 게임 서버를 나가고 플레이 데이터를 지운다
	private void GameServerOut()
	{
		// The out message goes before ResetGameClient disconnects, and only when joined and
		// m_MyClient has m_UserCon.
		if (m_GameConnecting && m_MyClient != null && m_MyClient.m_UserCon != null)
		{
			m_C2SProxy.C2SClientOut(HostID.HostID_Server, RmiContext.ReliableSend, m_MyClient.m_UserCon.UUID);
		}
		ResetGameClient();

		foreach (KeyValuePair<int, AClient> iter in m_Tangibles)
		{
			DestroyModelNUI(iter.Value);
		}
		m_Tangibles.Clear();
		m_DestroyTarget.Clear();

		m_MyClient = null;
		m_GameRoomBase = null;
		m_LoadIngMaps = null;
		m_isWorldLoading = false;
		m_MyClientMoveTime = 0;
	}

	// 채팅 서버를 끊고 매니저들의 플레이 데이터를 초기화
	private void ClearPlayData()
	{
		// The message server is dropped only if connected; each manager reset is skipped when that
		// manager is absent.
		if (m_ChatManager != null && m_ChatManager.m_MsIsConnecting)
		{
			m_ChatManager.MessageServerDisConnect();
		}
		if (m_PopupManager != null) m_PopupManager.PopupDataInit();
		if (m_UIManager != null) m_UIManager.TurnOffMain();
		if (m_CharManager != null) m_CharManager.ClearCurrentPlayData();
		if (m_MapManager != null) m_MapManager.MapDataInit();
		if (m_Effectmanager != null) m_Effectmanager.ClearEffectData();
		if (m_FontManager != null) m_FontManager.FontDataInit();
		if (m_QuestManager != null) m_QuestManager.SetQuestDataInit();
		if (m_PartyManager != null) m_PartyManager.PartyDataInit(true);
		if (m_SectionEventManager != null) m_SectionEventManager.SectionManagerOnoff(false);
		if (m_TutorialManager != null) m_TutorialManager.CharacterLogoutInit();
	}

	// 나가는 중 (채팅 연결 대기가 멈춘다), 다음 프레임에 None (캐릭터 입장 대기가 멈춘다)
	private IEnumerator LogoutOrder()
	{
		m_OrderType = ClientOrderType.Order_Logout;
		yield return null;
		yield return null;
		// Only resets a stage nobody changed in the two frames; if ClientOrder or
		// ServerReConnecting set a new stage meanwhile, it is kept.
		if (m_OrderType == ClientOrderType.Order_Logout)
		{
			m_OrderType = ClientOrderType.None;
		}
	}

	public void LeaveServer()
	{
		GameToCharacterList();
	}

	public void GameToCharacterList()
	{
		// StartCoroutine runs LogoutOrder up to its first yield at once, so Order_Logout is
		// already set when GameServerOut runs.
		StartCoroutine(LogoutOrder());
		GameServerOut();
		LoadingEnd();

		if (m_CharacterListFunc != null)
		{
			ScreenChange(m_CharacterListFunc.gameObject);
		}

		// Still logged in with a server chosen: choose it again; otherwise log in from scratch,
		// which also switches to the login screen.
		if (m_LoginConnecting && m_LastServerIdx >= 0)
		{
			C2LChoiceServer(m_LastServerIdx);
		}
		else
		{
			LoginServerConnect();
		}

		ClearPlayData();
	}

	public void GameToLoginMain()
	{
		StartCoroutine(LogoutOrder());
		GameServerOut();

		// The forced reset clears m_LoginConnecting, so LoginServerConnect below always opens a
		// new login connection.
		ResetLoginClient();
		m_LastServerIdx = -1;
		m_LastCharacterIdx = -1;

		LoadingEnd();
		LoginServerConnect();

		if (m_ServerListFunc != null) m_ServerListFunc.ServerListInit();
		if (m_CharacterListFunc != null) m_CharacterListFunc.CharacterListInit();
		ClearPlayData();
	}

	public void ServerReConnecting()
	{
		// Without a last character or a game server address there is nothing to rejoin, so this
		// falls back to the character list.
		if (m_LastCharacterIdx < 0 || string.IsNullOrEmpty(m_GameServerIP))
		{
			GameToCharacterList();
			return;
		}

		// Order_Logout covers only the teardown, after which the stage is Order_GameServerConnect;
		// unlike the other exits, no LogoutOrder coroutine runs here.
		m_OrderType = ClientOrderType.Order_Logout;
		GameServerOut();
		m_OrderType = ClientOrderType.Order_GameServerConnect;
		if (m_LoadingFunc != null)
		{
			m_LoadingFunc.SetLoadingAction(LoadType.Type_GrayBackGround);
		}

		// Logged in: choose the same character again through the login server; otherwise connect
		// straight to the stored game server with the stored session values.
		if (m_LoginConnecting)
		{
			C2LChoiceCharacter(m_LastCharacterIdx);
		}
		else
		{
			GameServerConnect();
		}

		ClearPlayData();
	}

	private void SystemMent(string _ment)
	{
		if (m_UIManager != null)
		{
			m_UIManager.SystemMentClient(ExtensionTools.MyLanguageString(_ment));
		}
	}
}
