/*
 * Drives the in-game chat: a ProudNet NetClient link to a separate message server, per-tab message
 * storage, and the NGUI views that show messages in a compact base mode and an expanded full mode.
 * Incoming messages reach the stub handlers registered in SetMessagePacketWorkFunc when Update
 * calls FrameMove; M2CChatMessage files each one into the tab lists its setup flags allow, then
 * redraws the current tab through GetCurrentTypeToList. Outgoing text goes through MessengerSend,
 * which checks the input and sends through either the sync server (normal chat) or the message
 * server proxy, depending on the tab. Init must run first to wire the managers, attach the proxy
 * and stub and reset the UI; SetMessageServerConnectInfo then connects, and CheckConnect sends the
 * join once the server accepts and the local client exists. Item-drop entries, the top notice
 * banner, macros, item links and location text are handled here as well.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Nettention.Proud;
using SyncClient;
using UnityEngine;

public class ChattingManager : MonoBehaviour
{
	/// <summary>
	/// Passed to each created row and used as the target of click delegates, so row and
	/// whisper-button clicks call back into this instance.
	/// </summary>
	public ChattingManager m_ThisManager;

	public NetworkManager m_NetWorkManager;

	private UIManager m_UIManager;

	private GamePartyManager m_PartyManager;

	public GamePopupManager m_PopupManager;

	private CharacterManager m_CharacterManger;

	/// <summary>
	/// Only the join-complete handler sets this true; the leave handler and MessageServerDisConnect
	/// set it false. Every C2M send and several local system entries check it first.
	/// </summary>
	public bool m_MsIsConnecting;

	public string m_ConnectIP;

	/// <summary>
	/// SetMessageServerConnectInfo replaces this default with NetworkManager's port; a port of 0
	/// there skips connecting.
	/// </summary>
	public ushort m_ConnectPort = 30001;

	public UICamera m_MainUICamera;

	/// <summary>
	/// MessageServerDisConnect replaces this with a fresh instance, so the proxy and stub must be
	/// attached again each time.
	/// </summary>
	private NetClient m_MessageClient = new NetClient();

	private MessageC2M.Proxy m_C2SProxy = new MessageC2M.Proxy();

	private MessageM2C.Stub m_S2CStub = new MessageM2C.Stub();

	/// <summary>
	/// Upper bound on the sender's name length plus the message length, checked in MessengerSend.
	/// </summary>
	public int m_MaxInPutLength;

	public float m_CoroutineDelay;

	/// <summary>
	/// Age in seconds after which CheckBaseModeTextDelete removes a base-mode row, measured from
	/// the row's m_CreateTime.
	/// </summary>
	public float m_BaseModeListDeleteTime;

	/// <summary>
	/// Decides whether new rows go under the base-mode or the full-mode anchor; BaseToFullChat and
	/// FullChatToBase switch it.
	/// </summary>
	public ChattingModeType ChatModeType = ChattingModeType.Type_BaseMode;

	/// <summary>
	/// The tab whose list is on screen; a received message triggers a redraw only when it lands in
	/// this tab's list (kind 5 always redraws).
	/// </summary>
	public ChatType m_CurrentTabType = ChatType.ChatType_Normal;

	/// <summary>
	/// Message data for each tab. One ChatTextList object can sit in several of these lists at
	/// once, so a change to it shows in every tab that holds it. M2CChatMessage trims the lists it
	/// routes into through TypeToMessageLimit.
	/// </summary>
	public List<ChatTextList> m_ChatNormalList = new List<ChatTextList>();

	public List<ChatTextList> m_ChatWisperList = new List<ChatTextList>();

	public List<ChatTextList> m_ChatPartyList = new List<ChatTextList>();

	public List<ChatTextList> m_ChatGuildList = new List<ChatTextList>();

	public List<ChatTextList> m_ChatNoticeList = new List<ChatTextList>();

	public List<ChatTextList> m_ChatInstanceList = new List<ChatTextList>();

	public List<ChatTextList> m_ChatAllList = new List<ChatTextList>();

	/// <summary>
	/// Rows currently built for the full-mode view; each row's m_ListInfo points back to its
	/// ChatTextList.
	/// </summary>
	public List<GameChatList> m_ChatObjectList = new List<GameChatList>();

	/// <summary>
	/// Rows built for the compact base-mode view.
	/// </summary>
	public List<GameChatList> m_BaseModeListObject = new List<GameChatList>();

	/// <summary>
	/// Whisper name buttons, one for each distinct name, capped at m_WhisperListCount.
	/// </summary>
	public List<GameChatWhisperList> m_WhisperListObject = new List<GameChatWhisperList>();

	/// <summary>
	/// Name of the last whisper target sent to; M2CChatMessage stamps it as the receiver on whisper
	/// entries it files.
	/// </summary>
	private string m_WhisperText = string.Empty;

	public GameObject m_ChatMainObject;

	public GameObject m_BaseChatting;

	public GameObject m_FullChatting;

	/// <summary>
	/// These three lists are parallel: index i holds a tab's click object (carrying
	/// GameChattingType), its highlight object and its label.
	/// </summary>
	public List<GameObject> m_FullModeTabButtonObject;

	public List<GameObject> m_FullModeTabButton;

	public List<UILabel> m_FullModeTabLabels;

	public GameObject m_ChatTextButton;

	public GameObject m_ChatTextCancelObject;

	public UIInput m_ChatTextUIInput;

	public UILabel m_ChatTextLabel;

	public UIInput m_WhisperUIInput;

	public UILabel m_WhisperTextLabel;

	public GameObject m_MyLocationButton;

	public GameObject m_LastMessageSendButton;

	public GameObject m_MessageSendButton;

	/// <summary>
	/// Rows kept in the full-mode view; routed data lists keep three more than this.
	/// </summary>
	public int m_FullModeListCount;

	public int m_BaseModeListCount;

	public int m_WhisperListCount;

	public GameObject m_FullModeUIScrollView;

	public GameObject m_MessageMacroScrollView;

	public UIGrid m_MessageMacroGrid;

	public GameObject m_FullModeTextListAnchor;

	public GameObject m_BaseModeTextListAnchor;

	public GameObject m_FullModeTextObject;

	public UIPanel m_FullModeUIPanel;

	public GameObject m_BaseModeTextObject;

	public GameObject m_WhisperTextAnchor;

	public GameObject m_WhisperTextObject;

	public GameObject m_TalkBoxObject;

	public UITable m_FullModeTextUITable;

	public UITable m_BaseModeTextUITable;

	public UIGrid m_FullModeGrid;

	public UIGrid m_BaseModwGrid;

	/// <summary>
	/// Hidden while the notice tab is shown in full mode, shown for every other tab.
	/// </summary>
	public GameObject m_TextInPutZone;

	/// <summary>
	/// True while the player's party or guild index is not 0; when false, MessengerSend refuses
	/// sends from the party or guild tab.
	/// </summary>
	public bool m_IsPartyChat;

	public bool m_IsGuildChat;

	public GameObject m_TextZoneButton;

	public GameObject m_WhisperZoneButton;

	public UISprite m_BaseModeBackGround;

	/// <summary>
	/// The full-mode row last clicked; the friend, block, link and location actions of the click
	/// popup act on its entry.
	/// </summary>
	public GameChatList m_LastClickChatList;

	public GameObject m_EventButtons;

	/// <summary>
	/// True while the top notice banner is animating, so SetTopNotice only queues further notices
	/// instead of restarting the tween.
	/// </summary>
	private bool m_TopNoticeAction;

	public GameObject m_TopNoticeBackground;

	public UILabel m_TopNoticeLabel;

	public TweenPosition m_BackgroundTween;

	public TweenPosition m_LabelTween;

	/// <summary>
	/// When true, the next FullChatToBase skips rebuilding the base-mode rows; that call clears the
	/// flag either way.
	/// </summary>
	public bool m_IsBaseModeList;

	/// <summary>
	/// Items sent with the last message; LastSendMessage uses the first one to rebuild the link
	/// text.
	/// </summary>
	private List<AItem> m_LasSendRankItem;

	/// <summary>
	/// Last sent text, still holding the link placeholder in place of the item name.
	/// </summary>
	private string m_LastSendMessageText;

	private string m_LastSendWhisperName;

	public List<GameChatMacroList> m_MessageMacroList;

	public GameObject m_FullModeListClickPopup;

	public List<UILabel> m_FullModeListClickLabels;

	public GameObject m_FullModeListLinkItemButton;

	public UILabel m_FullModeListNickNameLabel;

	public GameObject m_ChatSetupObject;

	public List<GameObject> m_ChatSetupNormalList;

	public List<GameObject> m_ChatSetupWisperList;

	public List<GameObject> m_ChatSetupPartyList;

	public List<GameObject> m_ChatSetupGuildList;

	public List<GameObject> m_ChatSetupAllList;

	/// <summary>
	/// The item attached to the message being composed; SetItemLinkData refuses a second one while
	/// this is set.
	/// </summary>
	private AItem m_LinkItem;

	/// <summary>
	/// Color-tagged text standing for m_LinkItem in the input box; MessengerSend swaps it for the
	/// placeholder before sending.
	/// </summary>
	private string m_LinkItemStr;

	private string m_MyLocationStr;

	public GameObject m_DrapListObject;

	public UIScrollView m_DrapListScrollView;

	public UIGrid m_DrapListUIGrid;

	public GameObject m_DrapItemParent;

	public GameObject m_DrapItemListUI;

	public List<GameItemInfo> m_DrapItemList;

	/// <summary>
	/// Turned on by /tms and off by /tme; the /MS speed command works only while it is on.
	/// </summary>
	public bool m_GameManagerMode;

	public GameObject m_AllChatLimitObject;

	/// <summary>
	/// Minimum level for the all-chat tab, compared with LEVEL.GetLeftValue().
	/// </summary>
	public int m_AllChatLevelLimit;

	/// <summary>
	/// First-in, first-out queue of notices waiting for the top banner; NoticeMessageAction removes
	/// each entry as it shows it.
	/// </summary>
	public List<ChatTextList> m_TopNoticeEvent = new List<ChatTextList>();

	/// <summary>
	/// Registers the handlers the stub calls for each server-to-client message. The stub object is
	/// reused across reconnects, so this runs once from Init.
	/// </summary>
	private void SetMessagePacketWorkFunc()
	{
		m_S2CStub.M2CMyClientIn = M2CMyClientIn;
		m_S2CStub.M2CChatMessage = M2CChatMessage;
		m_S2CStub.M2CChatLog = M2CChatLog;
	}

	/// <summary>
	/// Passes server log entries to the UI manager's system message; returning true tells the stub
	/// the call was handled.
	/// </summary>
	private bool M2CChatLog(HostID remote, RmiContext rmiContext, Uuid userID, int logType, int logIdx, string logMessage)
	{
		m_UIManager.SystemMent(logType, logIdx, logMessage);
		return true;
	}

	/// <summary>
	/// Adapts the RMI signature to the local M2CChatMessage overload and marks the entry as plain
	/// text.
	/// </summary>
	private bool M2CChatMessage(HostID remote, RmiContext rmiContext, int chatKind, Uuid sendUuid, string sendName, string message, List<AItem> addItem)
	{
		M2CChatMessage(chatKind, sendUuid, sendName, message, addItem, ChattingTextType.Type_Text);
		return true;
	}

	private bool M2CMyClientIn(HostID remote, RmiContext rmiContext, Uuid userID)
	{
		if (m_NetWorkManager.CheckMyClientByUuid(userID))
		{
		}
		return true;
	}

	/// <summary>
	/// Tells the message server which character this is, with its party and guild index;
	/// CheckConnect sends it after connecting. Nothing is sent while disconnected.
	/// </summary>
	private void C2MCharacterJoin(long _partyIdx, long _guildIdx)
	{
		if (m_MsIsConnecting)
		{
			m_C2SProxy.C2MCharacterJoin(HostID.HostID_Server, RmiContext.ReliableSend, m_NetWorkManager.m_MyClient.m_UserCon.UUID, _partyIdx, _guildIdx, m_NetWorkManager.m_MyClient.m_UserCon.NAME);
		}
	}

	/// <summary>
	/// Sends a party (type 1) or guild (type 2) index change, as PartyIndexChange and
	/// GuildIndexChange use it; nothing is sent while disconnected.
	/// </summary>
	public void C2MChangeIndex(int _changeType, long _changeIdx)
	{
		if (m_MsIsConnecting)
		{
			m_C2SProxy.C2MChangeIndex(HostID.HostID_Server, RmiContext.ReliableSend, m_NetWorkManager.m_MyClient.m_UserCon.UUID, _changeType, _changeIdx);
		}
	}

	/// <summary>
	/// Sends one message for the server to route by _typeKind, with the player's own UUID as
	/// sender; _receivename is the whisper target and may be empty for other kinds.
	/// </summary>
	public void C2MMessengerChat(int _typeKind, string _receivename, string _message, List<AItem> _list)
	{
		if (m_MsIsConnecting)
		{
			m_C2SProxy.C2MMessengerChat(HostID.HostID_Server, RmiContext.ReliableSend, _typeKind, m_NetWorkManager.m_MyClient.m_UserCon.UUID, _receivename, _message, _list);
		}
	}

	/// <summary>
	/// Sends one message to a list of group indexes; MessengerSend uses it with the party index
	/// inside instances.
	/// </summary>
	public void C2MMessengerGroupChat(int _typeKind, List<long> _partyList, string _message, List<AItem> _addList)
	{
		if (m_MsIsConnecting)
		{
			m_C2SProxy.C2MMessengerGroupChat(HostID.HostID_Server, RmiContext.ReliableSend, _typeKind, m_NetWorkManager.m_MyClient.m_UserCon.UUID, _partyList, _message, _addList);
		}
	}

	/// <summary>
	/// If Init has not supplied the UI manager yet, the reset is left to Init, which calls
	/// ChatUIInfo itself.
	/// </summary>
	private void Start()
	{
		if (m_UIManager == null)
		{
			return;
		}
		ChatUIInfo();
	}

	/// <summary>
	/// FrameMove processes the client's queued network events, so the stub and connection handlers
	/// run here on the main thread each frame.
	/// </summary>
	private void Update()
	{
		m_MessageClient.FrameMove();
		ControlByKeyBoard();
	}

	/// <summary>
	/// Must run before any other use. It takes the managers from the controller, resets the chat
	/// UI, attaches proxy and stub, and registers the message handlers. It yields one frame so it
	/// can run in a coroutine chain.
	/// </summary>
	public IEnumerator Init(GameController _controller)
	{
		m_NetWorkManager = _controller.m_NetworkManager;
		m_CharacterManger = _controller.m_CharacterManager;
		m_UIManager = _controller.m_UIManager;
		m_PartyManager = _controller.m_PartyManager;
		m_PopupManager = _controller.m_PopupManager;
		ChatUIInfo();
		SetAttachProxy();
		SetMessagePacketWorkFunc();
		yield return null;
	}

	/// <summary>
	/// Binds both to the current NetClient; this must be repeated whenever m_MessageClient is
	/// replaced.
	/// </summary>
	public void SetAttachProxy()
	{
		m_MessageClient.AttachProxy(m_C2SProxy);
		m_MessageClient.AttachStub(m_S2CStub);
	}

	/// <summary>
	/// Reconnects from scratch: it drops an existing link, reads the address from NetworkManager,
	/// waits one frame, then connects. A null IP or a port of 0 leaves the client disconnected.
	/// </summary>
	public IEnumerator SetMessageServerConnectInfo()
	{
		if (m_MsIsConnecting)
		{
			MessageServerDisConnect();
		}
		m_ConnectIP = m_NetWorkManager.m_MessageServerIP;
		m_ConnectPort = m_NetWorkManager.m_MessageServerPort;
		if (m_ConnectIP != null && m_ConnectPort != 0)
		{
			yield return null;
			MessageServerConnect();
		}
	}

	/// <summary>
	/// Clears the flag first so sends stop at once. A new NetClient replaces the old one, and
	/// ChatUIInfo wipes all stored messages and rows.
	/// </summary>
	public void MessageServerDisConnect()
	{
		m_MsIsConnecting = false;
		m_MessageClient.Disconnect();
		m_MessageClient = new NetClient();
		SetAttachProxy();
		ChatUIInfo();
	}

	/// <summary>
	/// Handlers are set before Connect so the join result is caught. protocolVersion has to equal
	/// the server's value or the join is refused. enableAutoConnectionRecovery lets the client
	/// restore a dropped link by itself.
	/// </summary>
	public void MessageServerConnect()
	{
		SetNetworkHandler();
		NetConnectionParam netConnectionParam = new NetConnectionParam();
		netConnectionParam.serverIP = m_ConnectIP;
		netConnectionParam.serverPort = m_ConnectPort;
		netConnectionParam.enableAutoConnectionRecovery = true;
		netConnectionParam.protocolVersion = new Nettention.Proud.Guid("{0x2805ef1b,0x7aac,0x4417,{0x93,0x7d,0xbd,0xab,0xe3,0x69,0x93,0x22}}");
		m_MessageClient.Connect(netConnectionParam);
		StartCoroutine(CheckConnect());
	}

	/// <summary>
	/// Waits frame by frame until the join succeeds and then until the local client exists, giving
	/// up if NetworkManager switches to logout. It then joins with the current party index (0
	/// outside a party) and guild index 0.
	/// </summary>
	private IEnumerator CheckConnect()
	{
		while (!m_MsIsConnecting)
		{
			yield return null;
			if (m_NetWorkManager.m_OrderType == ClientOrderType.Order_Logout)
			{
				yield break;
			}
		}
		while (m_NetWorkManager.m_MyClient == null)
		{
			yield return null;
			if (m_NetWorkManager.m_OrderType == ClientOrderType.Order_Logout)
			{
				yield break;
			}
		}
		long partyIndex = 0L;
		if (m_UIManager.m_PartyManager.m_MyInParty != null)
		{
			partyIndex = m_UIManager.m_PartyManager.m_MyInParty.Idx;
		}
		C2MCharacterJoin(partyIndex, 0L);
	}

	/// <summary>
	/// The join handler is the only place that makes m_MsIsConnecting true, and a leave sets it
	/// false; the remaining events are accepted with no action.
	/// </summary>
	private void SetNetworkHandler()
	{
		m_MessageClient.JoinServerCompleteHandler = delegate(ErrorInfo info, ByteArray replyFromServer)
		{
			if (info.errorType == ErrorType.ErrorType_Ok)
			{
				m_MsIsConnecting = true;
			}
		};
		m_MessageClient.LeaveServerHandler = delegate(ErrorInfo info)
		{
			m_MsIsConnecting = false;
		};
		m_MessageClient.P2PMemberJoinHandler = delegate
		{
		};
		m_MessageClient.P2PMemberLeaveHandler = delegate
		{
		};
		m_MessageClient.ErrorHandler = delegate
		{
		};
		m_MessageClient.ServerOfflineHandler = delegate
		{
		};
		m_MessageClient.ServerOnlineHandler = delegate
		{
		};
		m_MessageClient.ExceptionHandler = delegate
		{
		};
	}

	/// <summary>
	/// An index of 0 means the party is gone: if the party tab is shown, the view falls back to the
	/// first tab, and party sends are blocked from then on.
	/// </summary>
	public void PartyIndexChange(long _index)
	{
		C2MChangeIndex(1, _index);
		if (_index == 0L)
		{
			if (m_CurrentTabType == ChatType.ChatType_Party && m_FullModeTabButton[0] != null)
			{
				SetFullModeTabClick(m_FullModeTabButtonObject[0]);
			}
			m_IsPartyChat = false;
		}
		else
		{
			m_IsPartyChat = true;
		}
	}

	/// <summary>
	/// Guild counterpart of PartyIndexChange, using change type 2 and the guild tab.
	/// </summary>
	public void GuildIndexChange(long _index)
	{
		C2MChangeIndex(2, _index);
		if (_index == 0L)
		{
			if (m_CurrentTabType == ChatType.ChatType_Guild && m_FullModeTabButton[0] != null)
			{
				SetFullModeTabClick(m_FullModeTabButtonObject[0]);
			}
			m_IsGuildChat = false;
		}
		else
		{
			m_IsGuildChat = true;
		}
	}

	/// <summary>
	/// Sends the text in m_ChatTextUIInput for the current tab, or as a whisper when a whisper name
	/// is typed. It handles client commands first, checks length and characters, then routes the
	/// message by tab. Apart from the early returns for a missing client or a failed character
	/// check, the cleanup at the end always runs: the input is saved as the last message and
	/// cleared, even when a system message rejected it.
	/// </summary>
	public void MessengerSend()
	{
		if (m_NetWorkManager.m_MyClient == null)
		{
			return;
		}
		// Stays null on every path except a real send attempt, so LastSendMessage can restore a
		// link only after one.
		List<AItem> _list = null;
		if (m_CurrentTabType == ChatType.ChatType_Party && !m_IsPartyChat)
		{
			m_UIManager.SystemMentClient(ClientLogType.Type_NotParty);
		}
		else if (m_CurrentTabType == ChatType.ChatType_Guild && !m_IsGuildChat)
		{
			m_UIManager.SystemMentClient(ClientLogType.Type_NotGuild);
		}
		else if (m_CurrentTabType != ChatType.ChatType_None)
		{
			string empty = string.Empty;
			// Inputs shorter than three characters keep the empty prefix and match no command.
			if (m_ChatTextUIInput.value.Length >= 3)
			{
				empty = m_ChatTextUIInput.value.Substring(0, 3);
			}
			// Speed command: for "/MS 150" the first four characters are skipped, "150" is parsed
			// and shown, and the speed rate becomes 1.5. Without m_GameManagerMode, or when
			// parsing fails, a failure message is shown instead.
			if (empty == "/MS" || empty == "/ms" || empty == "/ㅡㄴ")
			{
				string value = (m_ChatTextUIInput.value.Length > 4) ? m_ChatTextUIInput.value.Substring(4) : string.Empty;
				float result = 0f;
				if (m_GameManagerMode && float.TryParse(value, out result))
				{
					m_UIManager.SystemMentClient(string.Format("{0}% 로 속도 조절", result));
					result *= 0.01f;
					m_CharacterManger.m_IndependentSpeedRate = result;
				}
				else
				{
					m_UIManager.SystemMentClient("속도 바꾸기 실패");
				}
			}
			else
			{
				// The limit counts name plus message: a 6-letter name with 40 letters of text
				// gives 46, which is compared with m_MaxInPutLength.
				int inputLength = m_NetWorkManager.m_MyClient.m_UserCon.NAME.Length;
				inputLength += m_ChatTextUIInput.value.Length;
				if (inputLength > m_MaxInPutLength)
				{
					m_UIManager.SystemMentClient(ClientLogType.Type_ManyLetters);
				}
				else
				{
					ChatType chatType = m_CurrentTabType;
					// Any typed whisper name turns the message into a whisper, whatever the tab.
					if (m_WhisperUIInput.value != string.Empty)
					{
						chatType = ChatType.ChatType_Wisper;
					}
					// On any tab but normal, a literal /uc is neither sent nor treated as a
					// command; it only reaches the cleanup below.
					if (chatType == ChatType.ChatType_Normal || m_ChatTextUIInput.value != "/uc")
					{
						// The manager-mode toggles are handled here and never sent.
						if (m_ChatTextUIInput.value == "/tms")
						{
							m_GameManagerMode = true;
						}
						else if (m_ChatTextUIInput.value == "/tme")
						{
							m_GameManagerMode = false;
						}
						else
						{
							_list = new List<AItem>();
							// The link's colored text is replaced by the placeholder that
							// receivers swap back for the item string. An input that held only the
							// link becomes a single space so the message is not empty.
							if (m_LinkItem != null)
							{
								m_ChatTextUIInput.value = m_ChatTextUIInput.value.Replace(m_LinkItemStr, "&!link!&");
								if (m_ChatTextUIInput.value == string.Empty)
								{
									m_ChatTextUIInput.value = " ";
								}
								_list.Add(m_LinkItem);
							}
							// Both checks return before the cleanup, so the text stays in the box
							// for the player to edit.
							if (!m_NetWorkManager.GetNoEmojiString(m_ChatTextUIInput.value))
							{
								m_UIManager.SystemMentClient(ClientLogType.Type_NotCharacterused);
								return;
							}
							if (!m_NetWorkManager.LimitTextCheck(m_ChatTextUIInput.value, false, true, false))
							{
								m_UIManager.SystemMentClient(ClientLogType.Type_NotCharacterused);
								return;
							}
							switch (chatType)
							{
							case ChatType.ChatType_Normal:
								// Normal chat goes through the sync server connection, not the
								// message server.
								m_NetWorkManager.C2SSyncChat((int)chatType, m_ChatTextUIInput.value, _list);
								break;
							case ChatType.ChatType_Wisper:
								// The whisper target is checked as well; on success it is
								// remembered so incoming whisper entries can show the receiver.
								if (!m_NetWorkManager.GetNoEmojiString(m_WhisperUIInput.value))
								{
									m_UIManager.SystemMentClient(ClientLogType.Type_NotCharacterused);
									return;
								}
								C2MMessengerChat((int)chatType, m_WhisperUIInput.value, m_ChatTextUIInput.value, _list);
								m_WhisperText = m_WhisperUIInput.value;
								break;
							case ChatType.ChatType_Party:
							case ChatType.ChatType_Instance:
								// In the open world, party chat is sent as kind 3. Inside an
								// instance it goes as a group chat (kind 6) to the party's index,
								// and without a party nothing is sent.
								if (m_NetWorkManager.m_OrderType == ClientOrderType.Order_Game)
								{
									C2MMessengerChat(3, m_WhisperUIInput.value, m_ChatTextUIInput.value, _list);
								}
								else
								{
									if (m_NetWorkManager.m_OrderType != ClientOrderType.Order_Instance || m_PartyManager.m_MyInParty == null)
									{
										break;
									}
									List<long> _partyList = new List<long>();
									_partyList.Add(m_PartyManager.m_MyInParty.Idx);
									if (_partyList.Count != 0)
									{
										C2MMessengerGroupChat(6, _partyList, m_ChatTextUIInput.value, _list);
									}
								}
								break;
							case ChatType.ChatType_Guild:
								C2MMessengerChat(4, m_WhisperUIInput.value, m_ChatTextUIInput.value, _list);
								break;
							case ChatType.ChatType_All:
								// Below the level limit, the all-chat message is refused with a
								// system message.
								if (m_NetWorkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue() < m_AllChatLevelLimit)
								{
									m_UIManager.SystemMentClient(ClientLogType.Type_AllChatLevelLimit);
								}
								else
								{
									C2MMessengerChat(7, m_WhisperUIInput.value, m_ChatTextUIInput.value, _list);
								}
								break;
							}
						}
					}
				}
			}
		}
		// The placeholder text and the item list are saved together so LastSendMessage can rebuild
		// the link.
		m_LasSendRankItem = _list;
		m_LastSendMessageText = m_ChatTextUIInput.value;
		m_LastSendWhisperName = m_WhisperUIInput.value;
		m_ChatTextUIInput.value = string.Empty;
		m_WhisperUIInput.value = string.Empty;
		m_LinkItem = null;
		m_LinkItemStr = string.Empty;
		m_MyLocationStr = string.Empty;
		m_LastClickChatList = null;
		// Running the change handlers after clearing brings back the location and last-message
		// buttons and hides the send button.
		MessageInPutOnChange();
		WhisperInPutOnChange();
		if (m_FullModeListClickPopup.activeSelf)
		{
			m_FullModeListClickPopup.SetActive(false);
		}
		if (m_ChatSetupObject.activeSelf)
		{
			m_ChatSetupObject.SetActive(false);
		}
	}

	private void SendMessageParsing(string _str)
	{
	}

	private void ReceiveMessageParsing(string _str)
	{
	}

	/// <summary>
	/// Shows a log line with its type appended, as in "text [ID : 3]".
	/// </summary>
	public void ChatLog(int _logType, string _logMessage)
	{
		m_UIManager.SystemMentClient(_logMessage + " [ID : " + _logType + "]");
	}

	/// <summary>
	/// Builds a ChatTextList for an incoming message and files it. Kind 0 is dropped, kind 1 is
	/// accepted without a sender name, and every other kind needs one; senders on the block list
	/// are ignored. Kind 5 goes into every tab list except notice and instance and raises the top
	/// banner, while other kinds go to each tab whose setup flag allows them. Last, a talk box
	/// appears over the sender when the current tab shows that kind.
	/// </summary>
	public void M2CChatMessage(int _chatKind, Uuid _sendUuid, string _sendName, string _message, List<AItem> _addItem, ChattingTextType _textType)
	{
		switch (_chatKind)
		{
		case 0:
			return;
		case 1:
			break;
		default:
			if (_sendName == null || _sendName == string.Empty)
			{
				return;
			}
			break;
		}
		if (!m_PopupManager.m_GamePopupSocialFunc.GetBlokcListUser(_sendUuid))
		{
			ChatTextList chatTextList = new ChatTextList();
			chatTextList.m_ChatTextType = _textType;
			chatTextList.m_ChatType = (ChatType)_chatKind;
			chatTextList.m_SendClient = m_NetWorkManager.GetAClientByUuid(_sendUuid, true, false);
			chatTextList.m_SendName = ExtensionTools.MyLanguageString(_sendName);
			chatTextList.m_Receivename = string.Empty;
			chatTextList.m_IsMyClient = m_NetWorkManager.CheckMyClientByUuid(_sendUuid);
			chatTextList.m_LinkItams = _addItem;
			// Only the first non-null linked item is rendered, and every placeholder in the text
			// is replaced by that item's string. If every entry is null, no message text is
			// assigned.
			if (chatTextList.m_LinkItams.Count != 0)
			{
				for (int i = 0; i < _addItem.Count; i++)
				{
					if (_addItem[i] != null)
					{
						string linkItemString = GetLinkItemString(_addItem[i]);
						_message = _message.Replace("&!link!&", linkItemString);
						chatTextList.m_SendMessage = _message;
						break;
					}
				}
			}
			else
			{
				chatTextList.m_SendMessage = _message;
			}
			List<ChatType> list = new List<ChatType>();
			// Kind 5 entries bypass both the setup flags and the per-tab trimming.
			if (_chatKind == 5)
			{
				m_ChatNormalList.Add(chatTextList);
				m_ChatWisperList.Add(chatTextList);
				m_ChatPartyList.Add(chatTextList);
				m_ChatGuildList.Add(chatTextList);
				m_ChatAllList.Add(chatTextList);
			}
			else
			{
				// Each tab key in m_ChatSetup gets the entry when its flag for the entry's kind is
				// 1. The same object goes to every matching tab, and list records which tabs
				// received it.
				foreach (KeyValuePair<int, List<int>> item in m_NetWorkManager.m_OptionManager.m_ChatSetup)
				{
					switch ((ChatType)item.Key)
					{
					case ChatType.ChatType_Normal:
						if (ChatSetupCheck(ChatType.ChatType_Normal, chatTextList.m_ChatType))
						{
							m_ChatNormalList.Add(chatTextList);
							list.Add(ChatType.ChatType_Normal);
							TypeToMessageLimit(m_ChatNormalList);
						}
						break;
					case ChatType.ChatType_Wisper:
						if (ChatSetupCheck(ChatType.ChatType_Wisper, chatTextList.m_ChatType))
						{
							chatTextList.m_Receivename = m_WhisperText;
							m_ChatWisperList.Add(chatTextList);
							list.Add(ChatType.ChatType_Wisper);
							TypeToMessageLimit(m_ChatWisperList);
						}
						break;
					case ChatType.ChatType_Party:
						// An instance message is relabelled as party before the check. The object
						// is shared, so the new type also shows in tabs filled earlier in this
						// loop, and tabs visited later test it as party.
						if (chatTextList.m_ChatType == ChatType.ChatType_Instance)
						{
							chatTextList.m_ChatType = ChatType.ChatType_Party;
						}
						if (ChatSetupCheck(ChatType.ChatType_Party, chatTextList.m_ChatType))
						{
							m_ChatPartyList.Add(chatTextList);
							list.Add(ChatType.ChatType_Party);
							TypeToMessageLimit(m_ChatPartyList);
						}
						break;
					case ChatType.ChatType_Guild:
						if (ChatSetupCheck(ChatType.ChatType_Guild, chatTextList.m_ChatType))
						{
							m_ChatGuildList.Add(chatTextList);
							list.Add(ChatType.ChatType_Guild);
							TypeToMessageLimit(m_ChatGuildList);
						}
						break;
					case ChatType.ChatType_All:
						if (ChatSetupCheck(ChatType.ChatType_All, chatTextList.m_ChatType))
						{
							m_ChatAllList.Add(chatTextList);
							list.Add(ChatType.ChatType_All);
							TypeToMessageLimit(m_ChatAllList);
						}
						break;
					}
				}
			}
			// Kind 5 always redraws the current tab. Other kinds redraw only when one of the
			// receiving tabs is the current one, and then only append the newest row.
			if (_chatKind == 5)
			{
				SetTopNotice(chatTextList);
				GetCurrentTypeToList(false, m_CurrentTabType);
			}
			else
			{
				if (list.Count == 0)
				{
					return;
				}
				for (int j = 0; j < list.Count; j++)
				{
					if (list[j] == m_CurrentTabType)
					{
						GetCurrentTypeToList(false, m_CurrentTabType);
						break;
					}
				}
			}
			if (_chatKind == 5)
			{
				return;
			}
			// Character-death entries and kind 5 never get a talk box.
			if (_textType == ChattingTextType.Type_CharacterDie)
			{
				return;
			}
			// Maps the message kind to its index in a tab's setup flags (normal 0, whisper 1,
			// party 2, guild 3, all 4); any other kind gets no talk box.
			int settingIndex = -1;
			switch ((ChatType)_chatKind)
			{
			case ChatType.ChatType_Normal:
				settingIndex = 0;
				break;
			case ChatType.ChatType_Wisper:
				settingIndex = 1;
				break;
			case ChatType.ChatType_Party:
				settingIndex = 2;
				break;
			case ChatType.ChatType_Guild:
				settingIndex = 3;
				break;
			case ChatType.ChatType_All:
				settingIndex = 4;
				break;
			default:
				return;
			}
			if (settingIndex < 0)
			{
				return;
			}
			// The talk box follows the current tab's setup: when that tab's flag at settingIndex
			// is anything but 1, the box is skipped.
			List<int> chatSetupData = GetChatSetupData(m_CurrentTabType);
			if (chatSetupData == null)
			{
				return;
			}
			for (int k = 0; k < chatSetupData.Count; k++)
			{
				if (k == settingIndex && chatSetupData[k] != 1)
				{
					return;
				}
			}
			if (_message != string.Empty)
			{
				SetTalkBox((ChatType)_chatKind, _sendUuid, chatTextList.m_SendMessage);
			}
		}
	}

	/// <summary>
	/// Drops entries from the front, oldest first, until at most m_FullModeListCount + 3 remain;
	/// with a count of 50, adding the 54th entry removes the first.
	/// </summary>
	private void TypeToMessageLimit(List<ChatTextList> _list)
	{
		if (_list.Count <= m_FullModeListCount + 3)
		{
			return;
		}
		for (int i = 0; i < _list.Count; i++)
		{
			if (_list[0] != null)
			{
				_list.Remove(_list[0]);
			}
			if (_list.Count <= m_FullModeListCount + 3)
			{
				break;
			}
		}
	}

	/// <summary>
	/// Reports a drop both as chat entries and as icons; the client and drop result arguments are
	/// not read.
	/// </summary>
	public void DrapMessage(AClient _client, ADropResult _dropResult, List<AItem> _addItem)
	{
		ItemDrapMessage(_addItem);
		ItemDrapListUI(_addItem);
	}

	/// <summary>
	/// Adds one normal-tab entry for each dropped item that has both property data and item data,
	/// and skips the rest. m_UseItem marks items whose slot map includes the player's class, and
	/// only those get a quality comparison. One new entry is appended to the view, while several
	/// trigger a full rebuild of the current tab.
	/// </summary>
	private void ItemDrapMessage(List<AItem> _addItem)
	{
		if (_addItem.Count == 0)
		{
			return;
		}
		if (!m_MsIsConnecting)
		{
			return;
		}
		if (m_NetWorkManager.m_MyClient == null)
		{
			return;
		}
		bool isAdded = false;
		int addedCount = 0;
		for (int i = 0; i < _addItem.Count; i++)
		{
			DB_GamePropertyItemData propertyItem;
			if (!m_NetWorkManager.m_GameData.m_PropertyItamData.TryGetValue(_addItem[i].Index, out propertyItem))
			{
				continue;
			}
			DB_GameItemData itemData;
			if (m_NetWorkManager.m_GameData.m_ItamData.TryGetValue(propertyItem.InfoIdx, out itemData))
			{
				isAdded = true;
				ChatTextList chatTextList = new ChatTextList();
				chatTextList.m_ChatTextType = ChattingTextType.Type_ItemDrap;
				chatTextList.m_ChatType = ChatType.ChatType_Normal;
				chatTextList.m_SendClient = m_NetWorkManager.m_MyClient;
				chatTextList.m_SendName = itemData.name;
				chatTextList.m_SendMessage = string.Empty;
				chatTextList.m_Receivename = string.Empty;
				chatTextList.m_IsMyClient = true;
				chatTextList.m_Item = _addItem[i];
				chatTextList.m_ItemData = itemData;
				Dictionary<Class, EquipSlotType> itemSlotType = m_PopupManager.m_InventoryFunc.GetItemSlotType(_addItem[i]);
				if (itemSlotType.Count != 0)
				{
					foreach (KeyValuePair<Class, EquipSlotType> item in itemSlotType)
					{
						if (m_NetWorkManager.m_MyClient.m_UserCon.ACLASS == (int)item.Key)
						{
							chatTextList.m_UseItem = true;
							break;
						}
					}
				}
				if (chatTextList.m_UseItem)
				{
					chatTextList.m_ItemChangeType = m_PopupManager.GetItemQualityCheck(_addItem[i]);
				}
				addedCount++;
				m_ChatNormalList.Add(chatTextList);
			}
		}
		if (isAdded && m_CurrentTabType == ChatType.ChatType_Normal)
		{
			if (addedCount > 1)
			{
				GetCurrentTypeToList(true, m_CurrentTabType);
			}
			else
			{
				GetCurrentTypeToList(false, m_CurrentTabType);
			}
		}
	}

	/// <summary>
	/// Shows dropped items as small icons above the base-mode box, only while that box is visible
	/// and full mode is off. Clicking an icon opens the item through the popup manager, and each
	/// icon removes itself when its alpha tween finishes.
	/// </summary>
	public void ItemDrapListUI(List<AItem> _addItem)
	{
		if (_addItem.Count == 0)
		{
			return;
		}
		if (ChatModeType == ChattingModeType.Type_FullMode)
		{
			return;
		}
		if (!m_ChatMainObject.activeSelf)
		{
			return;
		}
		for (int i = 0; i < _addItem.Count; i++)
		{
			GameObject gameObject = NGUITools.AddChild(m_DrapItemParent, m_DrapItemListUI);
			if (!(gameObject == null))
			{
				GameItemInfo component = gameObject.GetComponent<GameItemInfo>();
				component.SetData(_addItem[i], m_PopupManager.GetImageIdx(_addItem[i]));
				gameObject.transform.localScale = new Vector2(0.6f, 0.6f);
				SetButton(m_PopupManager, gameObject, "ChatTopDrapItemClick");
				SetTweenEventButton(gameObject, "itemdrapListDelete");
				m_DrapItemList.Add(component);
				ItemDrapListScrollViewInit();
			}
		}
	}

	/// <summary>
	/// Destroys every drop icon, empties the list and lays out the grid again.
	/// </summary>
	public void ItemDrapListAllDelete()
	{
		if (m_DrapItemList.Count == 0)
		{
			return;
		}
		for (int i = 0; i < m_DrapItemList.Count; i++)
		{
			if (!(m_DrapItemList[i] == null) && !(m_DrapItemList[i].gameObject == null))
			{
				UnityEngine.Object.Destroy(m_DrapItemList[i].gameObject);
			}
		}
		m_DrapItemList.Clear();
		ItemDrapListScrollViewInit();
	}

	/// <summary>
	/// Removes only the icon whose GameObject equals _object; each icon's tween end calls this.
	/// </summary>
	public void itemdrapListDelete(GameObject _object)
	{
		if (_object == null)
		{
			return;
		}
		for (int i = 0; i < m_DrapItemList.Count; i++)
		{
			if (!(m_DrapItemList[i] == null) && !(m_DrapItemList[i].gameObject != _object))
			{
				UnityEngine.Object.Destroy(m_DrapItemList[i].gameObject);
				m_DrapItemList.Remove(m_DrapItemList[i]);
				break;
			}
		}
		ItemDrapListScrollViewInit();
	}

	private void ItemDrapListScrollViewInit()
	{
		m_DrapListUIGrid.Reposition();
		m_DrapListScrollView.ResetPosition();
	}

	/// <summary>
	/// Gold and experience entries carry the amount in m_SendName with group separators, so 1234567
	/// shows as 1,234,567 under an English culture. An amount of zero or a disconnected state adds
	/// nothing.
	/// </summary>
	private void GoldMessage(long _gold, AClient _client)
	{
		if (!m_MsIsConnecting)
		{
			return;
		}
		if (_gold == 0L)
		{
			return;
		}
		if (_client == null)
		{
			return;
		}
		ChatTextList chatTextList = new ChatTextList();
		chatTextList.m_ChatTextType = ChattingTextType.Type_Gold;
		chatTextList.m_ChatType = ChatType.ChatType_Normal;
		chatTextList.m_SendClient = m_NetWorkManager.m_MyClient;
		chatTextList.m_SendName = _gold.ToString("n0");
		chatTextList.m_SendMessage = string.Empty;
		chatTextList.m_Receivename = string.Empty;
		chatTextList.m_IsMyClient = true;
		chatTextList.m_Item = null;
		chatTextList.m_ItemData = null;
		m_ChatNormalList.Add(chatTextList);
		if (m_CurrentTabType == ChatType.ChatType_Normal)
		{
			GetCurrentTypeToList(false, m_CurrentTabType);
		}
	}

	/// <summary>
	/// Experience counterpart of GoldMessage, without the client check.
	/// </summary>
	private void ExpMessage(long _exp)
	{
		if (!m_MsIsConnecting)
		{
			return;
		}
		if (_exp == 0L)
		{
			return;
		}
		ChatTextList chatTextList = new ChatTextList();
		chatTextList.m_ChatTextType = ChattingTextType.Type_Exp;
		chatTextList.m_ChatType = ChatType.ChatType_Normal;
		chatTextList.m_SendClient = m_NetWorkManager.m_MyClient;
		chatTextList.m_SendName = _exp.ToString("n0");
		chatTextList.m_SendMessage = string.Empty;
		chatTextList.m_Receivename = string.Empty;
		chatTextList.m_IsMyClient = true;
		chatTextList.m_Item = null;
		chatTextList.m_ItemData = null;
		m_ChatNormalList.Add(chatTextList);
		if (m_CurrentTabType == ChatType.ChatType_Normal)
		{
			GetCurrentTypeToList(false, m_CurrentTabType);
		}
	}

	/// <summary>
	/// Adds a normal-tab entry naming a newly opened map; an empty name or a disconnected state
	/// adds nothing.
	/// </summary>
	public void SetMapOpenText(string _name)
	{
		if (!m_MsIsConnecting)
		{
			return;
		}
		if (_name == string.Empty)
		{
			return;
		}
		ChatTextList chatTextList = new ChatTextList();
		chatTextList.m_ChatTextType = ChattingTextType.Type_MapOpen;
		chatTextList.m_ChatType = ChatType.ChatType_Normal;
		chatTextList.m_SendClient = m_NetWorkManager.m_MyClient;
		chatTextList.m_SendName = _name;
		chatTextList.m_SendMessage = string.Empty;
		chatTextList.m_Receivename = string.Empty;
		chatTextList.m_IsMyClient = true;
		chatTextList.m_Item = null;
		chatTextList.m_ItemData = null;
		m_ChatNormalList.Add(chatTextList);
		if (m_CurrentTabType == ChatType.ChatType_Normal)
		{
			GetCurrentTypeToList(false, m_CurrentTabType);
		}
	}

	/// <summary>
	/// Keeps one talk box per character: any existing box on the sender's panel is destroyed before
	/// the new one is created with the current time. Senders with no known client or UI panel get
	/// no box.
	/// </summary>
	private void SetTalkBox(ChatType _type, Uuid _sendUuid, string _message)
	{
		AClient aClientByUuid = m_NetWorkManager.GetAClientByUuid(_sendUuid, true, false);
		if (aClientByUuid == null)
		{
			return;
		}
		if (aClientByUuid.m_MyUIPanel == null)
		{
			return;
		}
		if (aClientByUuid.m_MyUIPanel.m_TalkBoxSave != null)
		{
			UnityEngine.Object.Destroy(aClientByUuid.m_MyUIPanel.m_TalkBoxSave);
		}
		GameObject gameObject = NGUITools.AddChild(aClientByUuid.m_MyUIPanel.m_TalkBoxAnchor, m_TalkBoxObject);
		aClientByUuid.m_MyUIPanel.m_TalkBoxSave = gameObject;
		GameChatBox component = aClientByUuid.m_MyUIPanel.m_TalkBoxSave.GetComponent<GameChatBox>();
		component.SetTextData(_type, Time.time, _message);
	}

	/// <summary>
	/// Trims the full-mode view to m_FullModeListCount rows, oldest first. Each removed row's entry
	/// is also deleted from the current tab's data list, and rows whose entry is not in that list
	/// stay in place.
	/// </summary>
	private void FullModeListLength()
	{
		if (m_ChatObjectList.Count == 0)
		{
			return;
		}
		if (m_ChatObjectList.Count <= m_FullModeListCount)
		{
			return;
		}
		for (int i = 0; i < m_ChatObjectList.Count; i++)
		{
			List<ChatTextList> textList = GetTextList(m_CurrentTabType);
			if (textList.Count == 0)
			{
				break;
			}
			for (int j = 0; j < textList.Count; j++)
			{
				if (m_ChatObjectList[i].m_ListInfo == textList[j])
				{
					UnityEngine.Object.Destroy(m_ChatObjectList[i].gameObject);
					textList.Remove(textList[j]);
					m_ChatObjectList.RemoveAt(i);
					i--;
					break;
				}
			}
			if (m_ChatObjectList.Count <= m_FullModeListCount)
			{
				break;
			}
		}
	}

	/// <summary>
	/// Removes one entry from every tab list except none, instance, end and notice. The loop casts
	/// 0 through the enum's member count minus one to ChatType, so the enum values must run
	/// contiguously from 0.
	/// </summary>
	private void FullModeListLimitDelete(ChatTextList _list)
	{
		ChatType chatType = ChatType.ChatType_None;
		List<ChatTextList> list = null;
		int length = Enum.GetNames(typeof(ChatType)).Length;
		for (int i = 0; i < length; i++)
		{
			chatType = (ChatType)i;
			if (chatType == ChatType.ChatType_None || chatType == ChatType.ChatType_Instance || chatType == ChatType.ChatType_End || chatType == ChatType.ChatType_Notice)
			{
				continue;
			}
			list = GetTextList(chatType);
			if (list.Count == 0)
			{
				continue;
			}
			for (int j = 0; j < list.Count; j++)
			{
				if (list[j] == _list)
				{
					list.Remove(list[j]);
					break;
				}
			}
		}
	}

	/// <summary>
	/// Acts only when there are more than m_BaseModeListCount rows, destroying from the front of
	/// the list; with one row over the limit, as after a single append, only the first row goes.
	/// </summary>
	private void BaseModeListLength()
	{
		if (m_BaseModeListObject == null)
		{
			return;
		}
		if (m_BaseModeListObject.Count <= m_BaseModeListCount)
		{
			return;
		}
		for (int i = 0; i < m_BaseModeListObject.Count; i++)
		{
			UnityEngine.Object.Destroy(m_BaseModeListObject[i].gameObject);
			m_BaseModeListObject.RemoveAt(i);
			if (m_BaseModeListObject.Count <= m_BaseModeListCount)
			{
				break;
			}
		}
	}

	/// <summary>
	/// Destroys all full-mode rows and clears every tab's data, so the whole chat history is lost.
	/// </summary>
	private void FullModeListDelete()
	{
		if (m_ChatObjectList.Count != 0)
		{
			for (int i = 0; i < m_ChatObjectList.Count; i++)
			{
				if (!(m_ChatObjectList[i] == null))
				{
					UnityEngine.Object.Destroy(m_ChatObjectList[i].gameObject);
				}
			}
			m_ChatObjectList.Clear();
		}
		m_ChatNormalList.Clear();
		m_ChatWisperList.Clear();
		m_ChatPartyList.Clear();
		m_ChatGuildList.Clear();
		m_ChatNoticeList.Clear();
		m_ChatInstanceList.Clear();
		m_ChatAllList.Clear();
		ListClickPopupInif();
	}

	/// <summary>
	/// Destroys base-mode rows only; the data lists stay, so a later rebuild can restore them. It
	/// also clears both inputs and the clicked row.
	/// </summary>
	private void BaseModeListDelete()
	{
		m_LastClickChatList = null;
		m_ChatTextUIInput.value = string.Empty;
		m_WhisperUIInput.value = string.Empty;
		if (m_BaseModeListObject.Count != 0)
		{
			for (int i = 0; i < m_BaseModeListObject.Count; i++)
			{
				if (!(m_BaseModeListObject[i] == null))
				{
					UnityEngine.Object.Destroy(m_BaseModeListObject[i].gameObject);
				}
			}
			m_BaseModeListObject.Clear();
		}
		BaseModeBackGroundSize();
	}

	/// <summary>
	/// Removes the base-mode row whose GameObject is _obj, then resizes the background and lays out
	/// the table.
	/// </summary>
	public void SetBaseModeTextDelete(GameObject _obj)
	{
		if (_obj == null)
		{
			return;
		}
		for (int i = 0; i < m_BaseModeListObject.Count; i++)
		{
			if (!(m_BaseModeListObject[i].gameObject != _obj))
			{
				UnityEngine.Object.Destroy(m_BaseModeListObject[i].gameObject);
				m_BaseModeListObject.RemoveAt(i);
				BaseModeBackGroundSize();
				m_BaseModeTextUITable.Reposition();
				break;
			}
		}
	}

	/// <summary>
	/// Removes base-mode rows older than m_BaseModeListDeleteTime seconds: with a limit of 10, a
	/// row created at 100 goes once Time.time passes 110. i steps back after each removal so the
	/// next row is not skipped.
	/// </summary>
	private void CheckBaseModeTextDelete()
	{
		if (m_NetWorkManager.m_MyClient == null)
		{
			return;
		}
		if (!m_MsIsConnecting)
		{
			return;
		}
		if (m_BaseModeListObject.Count == 0)
		{
			return;
		}
		for (int i = 0; i < m_BaseModeListObject.Count; i++)
		{
			if (m_BaseModeListObject[i].m_ChatMode == ChattingModeType.Type_BaseMode && m_BaseModeListDeleteTime < Time.time - m_BaseModeListObject[i].m_CreateTime)
			{
				UnityEngine.Object.Destroy(m_BaseModeListObject[i].gameObject);
				m_BaseModeListObject.RemoveAt(i);
				BaseModeBackGroundSize();
				m_BaseModeTextUITable.Reposition();
				i--;
			}
		}
	}

	/// <summary>
	/// Called when a popup closes. In full mode it lays out the rows again and closes the click
	/// popup; in base mode it expires old rows and clears the drop icons.
	/// </summary>
	public void PopupExitChatCheck()
	{
		if (ChatModeType == ChattingModeType.Type_FullMode)
		{
			m_FullModeTextUITable.Reposition();
			ListClickPopupInif();
			return;
		}
		m_BaseModeTextUITable.Reposition();
		CheckBaseModeTextDelete();
		ItemDrapListScrollViewInit();
		ItemDrapListAllDelete();
	}

	/// <summary>
	/// Full reset: wipes data and rows, selects the first tab, returns to base mode, and clears
	/// inputs, links, last-sent data and the party and guild flags. Start, Init and
	/// MessageServerDisConnect call it.
	/// </summary>
	public void ChatUIInfo()
	{
		FullModeListDelete();
		BaseModeListDelete();
		ItemDrapListAllDelete();
		// The first tab is selected before FullChatToBase, so the rebuild there uses that tab.
		if (m_FullModeTabButtonObject[0] != null)
		{
			SetFullModeTabClick(m_FullModeTabButtonObject[0]);
		}
		FullChatToBase();
		m_LasSendRankItem = null;
		m_LastSendMessageText = string.Empty;
		m_LastSendWhisperName = string.Empty;
		m_ChatTextUIInput.value = string.Empty;
		m_WhisperUIInput.value = string.Empty;
		m_WhisperText = string.Empty;
		m_IsPartyChat = false;
		m_IsGuildChat = false;
		m_IsBaseModeList = false;
		m_LinkItem = null;
		m_LinkItemStr = string.Empty;
		m_MyLocationStr = string.Empty;
	}

	/// <summary>
	/// Switches to full mode. It hides the base box and the macro and setup views, closes other
	/// popups and the auto buttons, and rebuilds the current tab as full-mode rows. Base-mode rows
	/// are destroyed, and only the data remains.
	/// </summary>
	public void BaseToFullChat()
	{
		if (m_BaseChatting.activeSelf)
		{
			m_BaseChatting.SetActive(false);
		}
		if (m_MessageMacroScrollView.activeSelf)
		{
			m_MessageMacroScrollView.SetActive(false);
		}
		if (!m_FullModeUIScrollView.activeSelf)
		{
			m_FullModeUIScrollView.SetActive(true);
		}
		if (!m_FullChatting.activeSelf)
		{
			m_FullChatting.SetActive(true);
		}
		if (m_ChatSetupObject.activeSelf)
		{
			m_ChatSetupObject.SetActive(false);
		}
		m_PopupManager.m_AutoButtons.SetActive(false);
		m_PopupManager.MotionListClose();
		m_PopupManager.KeyboardListClose();
		m_PopupManager.ChattingQuitPopupEnd();
		m_PopupManager.WaitPopupExit();
		ChatModeType = ChattingModeType.Type_FullMode;
		BaseModeListDelete();
		GetCurrentTypeToList(true, m_CurrentTabType);
		AllChatLevelLimitCheck();
		ItemDrapListAllDelete();
		ListClickPopupInif();
		// supportEncoding lets the label render color tags, such as the ones in item links.
		if (!m_ChatTextLabel.supportEncoding)
		{
			m_ChatTextLabel.supportEncoding = true;
		}
		m_FullModeUIScrollView.GetComponent<UIScrollView>().ResetPosition();
		m_LinkItem = null;
		m_LinkItemStr = string.Empty;
		m_MyLocationStr = string.Empty;
	}

	/// <summary>
	/// Returns to base mode, showing the auto buttons again when a client exists and fishing is
	/// off. It rebuilds the last m_BaseModeListCount entries unless m_IsBaseModeList asks to skip
	/// that.
	/// </summary>
	public void FullChatToBase()
	{
		if (!m_BaseChatting.activeSelf)
		{
			m_BaseChatting.SetActive(true);
		}
		if (m_MessageMacroScrollView.activeSelf)
		{
			m_MessageMacroScrollView.SetActive(false);
		}
		if (!m_FullModeUIScrollView.activeSelf)
		{
			m_FullModeUIScrollView.SetActive(true);
		}
		if (m_FullChatting.activeSelf)
		{
			m_FullChatting.SetActive(false);
		}
		if (m_ChatTextUIInput.GetEnter())
		{
			m_ChatTextUIInput.SetEnter(false);
		}
		if (m_NetWorkManager.m_MyClient != null && !m_UIManager.m_FishingOnOff)
		{
			m_PopupManager.m_AutoButtons.SetActive(true);
		}
		ChatModeType = ChattingModeType.Type_BaseMode;
		BaseModeListDelete();
		if (!m_IsBaseModeList)
		{
			GetCurrentTypeToList(true, m_CurrentTabType);
		}
		m_IsBaseModeList = false;
	}

	/// <summary>
	/// Rebuilds the current mode so rows pick up the new language; an unknown mode falls back to
	/// base mode.
	/// </summary>
	public void LanguageChange()
	{
		switch (ChatModeType)
		{
		case ChattingModeType.Type_BaseMode:
			FullChatToBase();
			break;
		case ChattingModeType.Type_FullMode:
			BaseToFullChat();
			break;
		default:
			FullChatToBase();
			break;
		}
	}

	/// <summary>
	/// Switches to the tab named by _obj's GameChattingType, clears the whisper name and rebuilds
	/// the rows.
	/// </summary>
	public void SetFullModeTabClick(GameObject _obj)
	{
		if (_obj == null)
		{
			return;
		}
		GameChattingType component = _obj.GetComponent<GameChattingType>();
		if (m_MessageMacroScrollView.activeSelf)
		{
			m_MessageMacroScrollView.SetActive(false);
		}
		if (!m_FullModeUIScrollView.activeSelf)
		{
			m_FullModeUIScrollView.SetActive(true);
		}
		if (m_ChatSetupObject.activeSelf)
		{
			m_ChatSetupObject.SetActive(false);
		}
		ListClickPopupInif();
		m_WhisperUIInput.value = string.Empty;
		m_CurrentTabType = component.m_ButtonChatType;
		SetButtonChange(component.m_ButtonChatType);
		GetCurrentTypeToList(true, component.m_ButtonChatType);
		m_FullModeUIScrollView.GetComponent<UIScrollView>().ResetPosition();
	}

	/// <summary>
	/// Greys every tab label and hides every highlight, then lights the one whose type matches.
	/// </summary>
	private void SetButtonChange(ChatType _type)
	{
		if (_type == ChatType.ChatType_None)
		{
			return;
		}
		GameChattingType gameChattingType = null;
		for (int i = 0; i < m_FullModeTabButtonObject.Count; i++)
		{
			gameChattingType = m_FullModeTabButtonObject[i].GetComponent<GameChattingType>();
			if (m_FullModeTabButton[i].activeSelf)
			{
				m_FullModeTabButton[i].SetActive(false);
			}
			m_FullModeTabLabels[i].color = new Color(0.63f, 0.63f, 0.63f);
			if (gameChattingType.m_ButtonChatType == _type)
			{
				if (!m_FullModeTabButton[i].activeSelf)
				{
					m_FullModeTabButton[i].SetActive(true);
				}
				m_FullModeTabLabels[i].color = Color.white;
			}
		}
		AllChatLevelLimitCheck();
	}

	/// <summary>
	/// Shows the level-limit cover while the player is below m_AllChatLevelLimit, and hides it
	/// otherwise.
	/// </summary>
	public void AllChatLevelLimitCheck()
	{
		if (m_NetWorkManager.m_MyClient == null)
		{
			return;
		}
		if (m_NetWorkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue() < m_AllChatLevelLimit)
		{
			if (!m_AllChatLimitObject.activeSelf)
			{
				m_AllChatLimitObject.SetActive(true);
			}
		}
		else if (m_AllChatLimitObject.activeSelf)
		{
			m_AllChatLimitObject.SetActive(false);
		}
	}

	/// <summary>
	/// Handles the Enter key, ignored while any popup is open. In base mode, Enter opens full mode
	/// and focuses the chat input. In full mode with the macro view open, it saves the focused
	/// macro; otherwise it focuses the input only when nothing is typed or focused, leaving a
	/// focused input to submit on its own.
	/// </summary>
	private void ControlByKeyBoard()
	{
		if ((!Input.GetKeyDown(KeyCode.Return) && !Input.GetKeyDown(KeyCode.KeypadEnter)) || m_PopupManager.m_OpenPopup != null)
		{
			return;
		}
		if (ChatModeType == ChattingModeType.Type_FullMode)
		{
			if (m_MessageMacroScrollView.activeSelf)
			{
				for (int i = 0; i < m_MessageMacroList.Count; i++)
				{
					if (m_MessageMacroList[i] == null)
					{
						continue;
					}
					if (m_MessageMacroList[i].m_MyUIInput.GetEnter())
					{
						m_MessageMacroList[i].m_MyUIInput.SetEnter(false);
						MessageMacroDataWrite(m_MessageMacroList[i]);
						break;
					}
				}
				return;
			}
			if (m_WhisperUIInput.GetEnter() || m_ChatTextUIInput.value != string.Empty || m_ChatTextUIInput.GetEnter())
			{
				return;
			}
		}
		else
		{
			BaseToFullChat();
		}
		m_ChatTextUIInput.SetEnter(true);
	}

	/// <summary>
	/// Submit handler: sends only non-empty text, then releases focus.
	/// </summary>
	public void MessageInputOnEnd()
	{
		if (m_ChatTextUIInput.value != string.Empty)
		{
			MessengerSend();
		}
		m_ChatTextUIInput.SetEnter(false);
	}

	/// <summary>
	/// Empty input shows the location and last-message buttons. Typed input is filtered through
	/// ProhibitionString and shows the send button instead.
	/// </summary>
	public void MessageInPutOnChange()
	{
		if (m_ChatTextUIInput.value == string.Empty || m_ChatTextUIInput.value == null)
		{
			if (!m_MyLocationButton.activeSelf)
			{
				m_MyLocationButton.SetActive(true);
			}
			if (!m_LastMessageSendButton.activeSelf)
			{
				m_LastMessageSendButton.SetActive(true);
			}
			if (m_MessageSendButton.activeSelf)
			{
				m_MessageSendButton.SetActive(false);
			}
			m_ChatTextUIInput.value = string.Empty;
		}
		else
		{
			m_ChatTextUIInput.value = m_NetWorkManager.ProhibitionString(m_ChatTextUIInput.value);
			if (m_MyLocationButton.activeSelf)
			{
				m_MyLocationButton.SetActive(false);
			}
			if (m_LastMessageSendButton.activeSelf)
			{
				m_LastMessageSendButton.SetActive(false);
			}
			if (!m_MessageSendButton.activeSelf)
			{
				m_MessageSendButton.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Returns the data list for a tab, or null for a type that has none.
	/// </summary>
	private List<ChatTextList> GetTextList(ChatType _type)
	{
		List<ChatTextList> result = null;
		switch (_type)
		{
		case ChatType.ChatType_Normal:
			result = m_ChatNormalList;
			break;
		case ChatType.ChatType_Wisper:
			result = m_ChatWisperList;
			break;
		case ChatType.ChatType_Party:
			result = m_ChatPartyList;
			break;
		case ChatType.ChatType_Guild:
			result = m_ChatGuildList;
			break;
		case ChatType.ChatType_Notice:
			result = m_ChatNoticeList;
			break;
		case ChatType.ChatType_Instance:
			result = m_ChatInstanceList;
			break;
		case ChatType.ChatType_All:
			result = m_ChatAllList;
			break;
		}
		return result;
	}

	/// <summary>
	/// Redraws the given tab. With _isTotal, full-mode rows are destroyed and rebuilt, and base
	/// mode shows only the last m_BaseModeListCount entries: 30 entries with a count of 5 start at
	/// index 25. Without it, only the newest entry is appended and the view is trimmed. Base-mode
	/// rows are not destroyed here; FullChatToBase clears them before its rebuild.
	/// </summary>
	public void GetCurrentTypeToList(bool _isTotal, ChatType _type)
	{
		if (_type == ChatType.ChatType_None)
		{
			return;
		}
		if (_isTotal)
		{
			CurrentTypeListDelete();
		}
		List<ChatTextList> textList = GetTextList(_type);
		if (ChatModeType == ChattingModeType.Type_FullMode)
		{
			switch (_type)
			{
			case ChatType.ChatType_Normal:
			case ChatType.ChatType_Wisper:
			case ChatType.ChatType_Party:
			case ChatType.ChatType_Guild:
			case ChatType.ChatType_Instance:
			case ChatType.ChatType_All:
				m_TextInPutZone.SetActive(true);
				break;
			case ChatType.ChatType_Notice:
				m_TextInPutZone.SetActive(false);
				break;
			}
		}
		if (textList == null || textList.Count == 0)
		{
			return;
		}
		GameChatList gameChatList = null;
		if (_isTotal)
		{
			if (ChatModeType == ChattingModeType.Type_BaseMode)
			{
				int firstIndex = 0;
				if (textList.Count > m_BaseModeListCount)
				{
					firstIndex = textList.Count - m_BaseModeListCount;
				}
				for (int i = firstIndex; i < textList.Count; i++)
				{
					if (textList[i] == null)
					{
						continue;
					}
					gameChatList = CreateTextList(m_BaseModeTextListAnchor, m_BaseModeTextObject, textList[i]);
					if (gameChatList != null)
					{
						m_BaseModeListObject.Add(gameChatList);
					}
					gameChatList = null;
				}
				BaseModeBackGroundSize();
				m_BaseModeTextUITable.Reposition();
				return;
			}
			for (int j = 0; j < textList.Count; j++)
			{
				gameChatList = CreateTextList(m_FullModeTextListAnchor, m_FullModeTextObject, textList[j]);
				if (gameChatList != null)
				{
					m_ChatObjectList.Add(gameChatList);
				}
				gameChatList = null;
			}
			FullModeListLength();
			m_FullModeTextUITable.Reposition();
		}
		else if (ChatModeType == ChattingModeType.Type_BaseMode)
		{
			if (textList[textList.Count - 1] != null)
			{
				gameChatList = CreateTextList(m_BaseModeTextListAnchor, m_BaseModeTextObject, textList[textList.Count - 1]);
				if (gameChatList != null)
				{
					m_BaseModeListObject.Add(gameChatList);
				}
			}
			BaseModeListLength();
			BaseModeBackGroundSize();
			m_BaseModeTextUITable.Reposition();
		}
		else
		{
			if (textList[textList.Count - 1] != null)
			{
				gameChatList = CreateTextList(m_FullModeTextListAnchor, m_FullModeTextObject, textList[textList.Count - 1]);
				if (gameChatList != null)
				{
					m_ChatObjectList.Add(gameChatList);
				}
			}
			FullModeListLength();
			m_FullModeTextUITable.Reposition();
		}
	}

	/// <summary>
	/// Creates a row under the anchor and fills it with the entry and its creation time. Full-mode
	/// rows also get a collider and a click routed to FullModeTextListClick.
	/// </summary>
	private GameChatList CreateTextList(GameObject _anchor, GameObject _object, ChatTextList _list)
	{
		GameObject gameObject = NGUITools.AddChild(_anchor, _object);
		GameChatList component = gameObject.GetComponent<GameChatList>();
		component.SetTextData(m_ThisManager, Time.time, ChatModeType, _list);
		if (ChatModeType == ChattingModeType.Type_FullMode)
		{
			SetButton(m_ThisManager, gameObject, "FullModeTextListClick");
			NGUITools.AddWidgetCollider(gameObject);
		}
		return component;
	}

	/// <summary>
	/// Destroys full-mode rows only; the data is kept.
	/// </summary>
	private void CurrentTypeListDelete()
	{
		if (m_ChatObjectList.Count == 0)
		{
			return;
		}
		for (int i = 0; i < m_ChatObjectList.Count; i++)
		{
			if (!(m_ChatObjectList[i] == null) && m_ChatObjectList[i].gameObject != null)
			{
				UnityEngine.Object.Destroy(m_ChatObjectList[i].gameObject);
			}
		}
		m_ChatObjectList.Clear();
	}

	/// <summary>
	/// Sizes the base box in three steps from the total label height: under 45 gives 45, under 77
	/// gives 77, anything else 105. For a total of 60 the box is 77 high, the event buttons sit at
	/// y 77 and the drop list at 71.
	/// </summary>
	private void BaseModeBackGroundSize()
	{
		int textHeight = 0;
		for (int i = 0; i < m_BaseModeListObject.Count; i++)
		{
			textHeight += m_BaseModeListObject[i].m_TextLabel.height;
		}
		int backgroundHeight = 0;
		if (textHeight < 45)
		{
			backgroundHeight = 45;
		}
		else if (textHeight < 77)
		{
			backgroundHeight = 77;
		}
		else
		{
			backgroundHeight = 105;
		}
		m_BaseModeBackGround.height = backgroundHeight;
		if (m_EventButtons != null)
		{
			m_EventButtons.transform.localPosition = new Vector2(m_EventButtons.transform.localPosition.x, backgroundHeight);
		}
		if (m_DrapListObject != null)
		{
			m_DrapListObject.transform.localPosition = new Vector2(m_DrapListObject.transform.localPosition.x, backgroundHeight - 6);
		}
	}

	public void WhisperInputOnEnd()
	{
	}

	/// <summary>
	/// An empty or null name becomes empty; any other name is passed through IsSpecialString.
	/// </summary>
	public void WhisperInPutOnChange()
	{
		if (m_WhisperUIInput.value == string.Empty || m_WhisperUIInput.value == null)
		{
			m_WhisperUIInput.value = string.Empty;
		}
		else
		{
			m_WhisperUIInput.value = m_NetWorkManager.IsSpecialString(m_WhisperUIInput.value);
		}
	}

	/// <summary>
	/// Opens full mode with the whisper name filled in and the chat input focused.
	/// </summary>
	public void TargerUserWhisper(string _name)
	{
		if (_name == string.Empty || _name == null)
		{
			return;
		}
		if (ChatModeType != ChattingModeType.Type_FullMode)
		{
			BaseToFullChat();
		}
		m_WhisperUIInput.value = _name;
		m_WhisperUIInput.SetEnter(false);
		if (!m_ChatTextUIInput.GetEnter())
		{
			m_ChatTextUIInput.SetEnter(true);
		}
	}

	/// <summary>
	/// Clears the nickname, resets label colors from index 1 upward (index 0 keeps its color) and
	/// closes the popup.
	/// </summary>
	private void ListClickPopupInif()
	{
		m_FullModeListNickNameLabel.text = string.Empty;
		for (int i = 1; i < m_FullModeListClickLabels.Count; i++)
		{
			m_FullModeListClickLabels[i].color = Color.white;
		}
		m_PopupManager.ChattingQuitPopupEnd();
		if (m_FullModeListClickPopup.activeSelf)
		{
			m_FullModeListClickPopup.SetActive(false);
		}
	}

	/// <summary>
	/// Greys out actions that don't apply to the clicked row: friend and block for the player's own
	/// messages, link when no item is attached, and location always. The popup follows the row's
	/// height, clamped to 160..350, so a row at y 80 puts it at 160.
	/// </summary>
	private void FullModeListClickPopupCheck(GameChatList _data)
	{
		ListClickPopupInif();
		if (m_NetWorkManager.m_MyClient == null)
		{
			return;
		}
		if (_data == null)
		{
			return;
		}
		for (int i = 0; i < m_FullModeListClickLabels.Count; i++)
		{
			switch ((FullModeListClickListType)i)
			{
			case FullModeListClickListType.Type_Nickname:
				m_FullModeListNickNameLabel.text = _data.m_ListInfo.m_SendName;
				break;
			case FullModeListClickListType.Type_FriendInvite:
				if (_data.m_ListInfo.m_SendClient == m_NetWorkManager.m_MyClient)
				{
					m_FullModeListClickLabels[i].color = Color.gray;
				}
				break;
			case FullModeListClickListType.Type_Block:
				if (_data.m_ListInfo.m_SendClient == m_NetWorkManager.m_MyClient)
				{
					m_FullModeListClickLabels[i].color = Color.gray;
				}
				break;
			case FullModeListClickListType.Type_LinkItem:
				if (_data.m_ListInfo.m_LinkItams.Count == 0)
				{
					m_FullModeListClickLabels[i].color = Color.gray;
				}
				break;
			case FullModeListClickListType.Type_Location:
				m_FullModeListClickLabels[i].color = Color.gray;
				break;
			}
		}
		Vector2 vector = new Vector2(m_FullModeListClickPopup.transform.localPosition.x, _data.gameObject.transform.localPosition.y);
		if (vector.y < 160f)
		{
			vector = new Vector2(m_FullModeListClickPopup.transform.localPosition.x, 160f);
		}
		if (vector.y > 350f)
		{
			vector = new Vector2(m_FullModeListClickPopup.transform.localPosition.x, 350f);
		}
		m_FullModeListClickPopup.transform.localPosition = vector;
		if (m_ChatSetupObject.activeSelf)
		{
			m_ChatSetupObject.SetActive(false);
		}
		if (!m_FullModeListClickPopup.activeSelf)
		{
			m_FullModeListClickPopup.SetActive(true);
		}
	}

	/// <summary>
	/// Only text rows react: the popup opens, the sender's name fills the whisper box unless the
	/// sender is the player, and the row becomes m_LastClickChatList.
	/// </summary>
	public void FullModeTextListClick(GameObject _obj)
	{
		if (_obj == null)
		{
			return;
		}
		if (m_ChatObjectList.Count == 0)
		{
			return;
		}
		for (int i = 0; i < m_ChatObjectList.Count; i++)
		{
			if (m_ChatObjectList[i].gameObject == null || !(m_ChatObjectList[i].gameObject == _obj) || m_ChatObjectList[i].m_ListInfo == null)
			{
				continue;
			}
			switch (m_ChatObjectList[i].m_ListInfo.m_ChatTextType)
			{
			case ChattingTextType.Type_Text:
				FullModeListClickPopupCheck(m_ChatObjectList[i]);
				if (m_ChatObjectList[i].m_ListInfo.m_SendClient != m_NetWorkManager.m_MyClient)
				{
					m_WhisperUIInput.value = m_ChatObjectList[i].m_ListInfo.m_SendName;
				}
				m_LastClickChatList = m_ChatObjectList[i];
				break;
			case ChattingTextType.Type_ItemDrap:
				break;
			}
		}
	}

	/// <summary>
	/// Sends a friend request for the name shown in the popup; the player's own entries are
	/// ignored.
	/// </summary>
	public void FullModeClickFriendInvite()
	{
		if (m_LastClickChatList == null)
		{
			return;
		}
		if (m_LastClickChatList.m_ListInfo.m_SendClient == m_NetWorkManager.m_MyClient)
		{
			return;
		}
		if (m_FullModeListNickNameLabel.text == string.Empty || m_FullModeListNickNameLabel.text == string.Empty)
		{
			return;
		}
		m_NetWorkManager.C2SInsertFriendMember(m_FullModeListNickNameLabel.text);
		if (m_FullModeListClickPopup.activeSelf)
		{
			m_FullModeListClickPopup.SetActive(false);
		}
	}

	/// <summary>
	/// Like the friend action, but sends a block request for that name.
	/// </summary>
	public void FullModeClickBlock()
	{
		if (m_LastClickChatList == null)
		{
			return;
		}
		if (m_LastClickChatList.m_ListInfo.m_SendClient == m_NetWorkManager.m_MyClient)
		{
			return;
		}
		if (m_FullModeListNickNameLabel.text == string.Empty || m_FullModeListNickNameLabel.text == string.Empty)
		{
			return;
		}
		m_NetWorkManager.C2SInsertBlockMember(m_FullModeListNickNameLabel.text);
		if (m_FullModeListClickPopup.activeSelf)
		{
			m_FullModeListClickPopup.SetActive(false);
		}
	}

	/// <summary>
	/// Opens the first non-null linked item through the popup manager and returns to base mode; the
	/// link button must be visible.
	/// </summary>
	public void FullModeClickLinkItem()
	{
		if (m_LastClickChatList == null)
		{
			return;
		}
		if (m_LastClickChatList.m_ListInfo.m_LinkItams.Count == 0)
		{
			return;
		}
		if (!m_FullModeListLinkItemButton.activeSelf)
		{
			return;
		}
		for (int i = 0; i < m_LastClickChatList.m_ListInfo.m_LinkItams.Count; i++)
		{
			if (m_LastClickChatList.m_ListInfo.m_LinkItams[i] == null)
			{
				continue;
			}
			m_PopupManager.ChatLinkItemClick(m_LastClickChatList.m_ListInfo.m_LinkItams[i]);
			break;
		}
		FullChatToBase();
		m_PopupManager.WaitPopupExit();
		if (m_FullModeListClickPopup.activeSelf)
		{
			m_FullModeListClickPopup.SetActive(false);
		}
	}

	/// <summary>
	/// Opens a waypoint popup and returns to base mode; the player's own entries are ignored.
	/// </summary>
	public void FuillModeLocationButton()
	{
		if (m_LastClickChatList == null)
		{
			return;
		}
		if (m_LastClickChatList.m_ListInfo.m_SendClient == m_NetWorkManager.m_MyClient)
		{
			return;
		}
		Vector3 ePos = new Vector3(2113f, 0f, 1123f);
		m_PopupManager.UserLocationWayPointOpen(ePos);
		if (m_FullModeListClickPopup.activeSelf)
		{
			m_FullModeListClickPopup.SetActive(false);
		}
		FullChatToBase();
	}

	/// <summary>
	/// Refills the inputs with the last sent text and whisper name. If items were sent, the
	/// placeholder becomes the first item's link text again and that item is attached again.
	/// </summary>
	public void LastSendMessage()
	{
		if (m_LastSendMessageText != string.Empty)
		{
			m_ChatTextUIInput.value = m_LastSendMessageText;
		}
		if (m_LastSendWhisperName != string.Empty)
		{
			m_WhisperUIInput.value = m_LastSendWhisperName;
		}
		if (m_LasSendRankItem != null && m_LasSendRankItem.Count != 0)
		{
			m_LinkItemStr = GetLinkItemString(m_LasSendRankItem[0]);
			m_ChatTextUIInput.value = m_ChatTextUIInput.value.Replace("&!link!&", m_LinkItemStr);
			m_LinkItem = m_LasSendRankItem[0];
		}
	}

	/// <summary>
	/// Switches between the macro view and the message view, in full mode only.
	/// </summary>
	public void MacroSettingButton()
	{
		if (ChatModeType != ChattingModeType.Type_FullMode)
		{
			return;
		}
		if (!m_MessageMacroScrollView.activeSelf)
		{
			m_MessageMacroScrollView.SetActive(true);
			m_FullModeUIScrollView.SetActive(false);
			if (m_ChatSetupObject.activeSelf)
			{
				m_ChatSetupObject.SetActive(false);
			}
			if (m_FullModeListClickPopup.activeSelf)
			{
				m_FullModeListClickPopup.SetActive(false);
			}
			m_PopupManager.ChattingQuitPopupEnd();
			m_MessageMacroGrid.Reposition();
			m_MessageMacroScrollView.GetComponent<UIScrollView>().ResetPosition();
		}
		else
		{
			m_MessageMacroScrollView.SetActive(false);
			m_FullModeUIScrollView.SetActive(true);
		}
	}

	/// <summary>
	/// Fills each macro slot with the string at the same index, so _data needs at least as many
	/// entries as there are slots.
	/// </summary>
	public void MessageMacroDataRead(List<string> _data)
	{
		if (_data.Count == 0)
		{
			return;
		}
		if (m_MessageMacroList.Count == 0)
		{
			return;
		}
		for (int i = 0; i < m_MessageMacroList.Count; i++)
		{
			if (m_MessageMacroList[i] == null)
			{
				continue;
			}
			m_MessageMacroList[i].SetText(_data[i]);
		}
	}

	/// <summary>
	/// Saves the macro's label under its slot index through the option manager.
	/// </summary>
	public void MessageMacroDataWrite(GameChatMacroList _list)
	{
		if (m_MessageMacroList.Count == 0)
		{
			return;
		}
		for (int i = 0; i < m_MessageMacroList.Count; i++)
		{
			if (m_MessageMacroList[i] == null)
			{
				continue;
			}
			if (m_MessageMacroList[i] == _list)
			{
				Debug.Log(string.Empty + _list.m_MyUILabel.text);
				m_UIManager.m_OptionManager.MessageMacroUpdate(i, _list.m_MyUILabel.text);
				break;
			}
		}
	}

	/// <summary>
	/// Sends the macro text at once through MessengerSend for the current tab, then returns to the
	/// message view.
	/// </summary>
	public void MessageMacroUse(GameObject _obj)
	{
		if (_obj == null)
		{
			return;
		}
		GameChatMacroList component = _obj.GetComponent<GameChatMacroList>();
		if (component == null)
		{
			return;
		}
		if (component.m_MyUILabel.text == null || component.m_MyUILabel.text == string.Empty)
		{
			return;
		}
		m_ChatTextUIInput.value = component.m_MyUILabel.text;
		MessengerSend();
		if (m_MessageMacroScrollView.activeSelf)
		{
			m_MessageMacroScrollView.SetActive(false);
		}
		if (!m_FullModeUIScrollView.activeSelf)
		{
			m_FullModeUIScrollView.SetActive(true);
		}
	}

	/// <summary>
	/// Adds a whisper name button if the name is new, stacking buttons 45 units apart. Past
	/// m_WhisperListCount the oldest go and the rest are stacked again: with a limit of 3, a fourth
	/// name removes the first and leaves buttons at 0, 45 and 90.
	/// </summary>
	private void WhisperList(string _name)
	{
		if (_name == string.Empty)
		{
			return;
		}
		for (int i = 0; i < m_WhisperListObject.Count; i++)
		{
			if (m_WhisperListObject[i].m_WhisName == _name)
			{
				return;
			}
		}
		GameObject gameObject = NGUITools.AddChild(m_WhisperTextAnchor, m_WhisperTextObject);
		GameChatWhisperList component = gameObject.GetComponent<GameChatWhisperList>();
		component.SetData(_name);
		SetButton(m_ThisManager, gameObject, "SetWhisperListCleck");
		m_WhisperListObject.Add(component);
		gameObject.transform.localPosition = new Vector3(0f, (m_WhisperListObject.Count - 1) * 45, 0f);
		if (m_WhisperListObject.Count <= m_WhisperListCount)
		{
			return;
		}
		for (int j = 0; j < m_WhisperListObject.Count; j++)
		{
			if (m_WhisperListObject[j] == null)
			{
				continue;
			}
			UnityEngine.Object.Destroy(m_WhisperListObject[j].gameObject);
			m_WhisperListObject.RemoveAt(j);
			if (m_WhisperListObject.Count <= m_WhisperListCount)
			{
				break;
			}
		}
		for (int k = 0; k < m_WhisperListObject.Count; k++)
		{
			if (m_WhisperListObject[k] == null)
			{
				continue;
			}
			m_WhisperListObject[k].transform.localPosition = new Vector3(0f, k * 45, 0f);
		}
	}

	/// <summary>
	/// Only logs the clicked name.
	/// </summary>
	public void SetWhisperListCleck(GameObject _obj)
	{
		if (_obj == null)
		{
			return;
		}
		if (m_WhisperListObject.Count == 0)
		{
			return;
		}
		for (int i = 0; i < m_WhisperListObject.Count; i++)
		{
			if (m_WhisperListObject[i].gameObject == _obj)
			{
				Debug.Log(string.Empty + m_WhisperListObject[i].m_WhisName);
			}
		}
	}

	/// <summary>
	/// Opens or closes the setup panel. When opening, it closes the macro view and the click popup,
	/// then draws the flags of each tab present in m_ChatSetup.
	/// </summary>
	public void ChatSetupPopupOpen()
	{
		if (m_NetWorkManager.m_OptionManager.m_ChatSetup == null)
		{
			return;
		}
		if (!m_ChatSetupObject.activeSelf)
		{
			if (m_MessageMacroScrollView.activeSelf)
			{
				m_MessageMacroScrollView.SetActive(false);
			}
			if (!m_FullModeUIScrollView.activeSelf)
			{
				m_FullModeUIScrollView.SetActive(true);
			}
			if (m_FullModeListClickPopup.activeSelf)
			{
				m_FullModeListClickPopup.SetActive(false);
			}
			m_PopupManager.ChattingQuitPopupEnd();
			m_ChatSetupObject.SetActive(true);
		}
		else
		{
			m_ChatSetupObject.SetActive(false);
			return;
		}
		foreach (KeyValuePair<int, List<int>> item in m_NetWorkManager.m_OptionManager.m_ChatSetup)
		{
			switch ((ChatType)item.Key)
			{
			case ChatType.ChatType_Normal:
				ChatSetupList(m_ChatSetupNormalList, ChatType.ChatType_Normal);
				break;
			case ChatType.ChatType_Wisper:
				ChatSetupList(m_ChatSetupWisperList, ChatType.ChatType_Wisper);
				break;
			case ChatType.ChatType_Party:
				ChatSetupList(m_ChatSetupPartyList, ChatType.ChatType_Party);
				break;
			case ChatType.ChatType_Guild:
				ChatSetupList(m_ChatSetupGuildList, ChatType.ChatType_Guild);
				break;
			case ChatType.ChatType_All:
				ChatSetupList(m_ChatSetupAllList, ChatType.ChatType_All);
				break;
			}
		}
	}

	/// <summary>
	/// Before drawing, a tab whose flag for its own kind is not 1 gets ChatSetupUpdate at that
	/// index; then the flags are drawn.
	/// </summary>
	private void ChatSetupList(List<GameObject> _objects, ChatType _type)
	{
		List<int> chatSetupData = GetChatSetupData(_type);
		if (chatSetupData == null)
		{
			return;
		}
		switch (_type)
		{
		case ChatType.ChatType_Normal:
			if (chatSetupData[0] != 1)
			{
				m_NetWorkManager.m_OptionManager.ChatSetupUpdate(ChatType.ChatType_Normal, 0);
			}
			break;
		case ChatType.ChatType_Wisper:
			if (chatSetupData[1] != 1)
			{
				m_NetWorkManager.m_OptionManager.ChatSetupUpdate(ChatType.ChatType_Wisper, 1);
			}
			break;
		case ChatType.ChatType_Party:
			if (chatSetupData[2] != 1)
			{
				m_NetWorkManager.m_OptionManager.ChatSetupUpdate(ChatType.ChatType_Party, 2);
			}
			break;
		case ChatType.ChatType_Guild:
			if (chatSetupData[3] != 1)
			{
				m_NetWorkManager.m_OptionManager.ChatSetupUpdate(ChatType.ChatType_Guild, 3);
			}
			break;
		case ChatType.ChatType_All:
			if (chatSetupData[4] != 1)
			{
				m_NetWorkManager.m_OptionManager.ChatSetupUpdate(ChatType.ChatType_All, 4);
			}
			break;
		}
		ChatSetupListUpdate(_objects, chatSetupData);
	}

	/// <summary>
	/// Shows each toggle object whose flag is non-zero, so _values needs at least as many entries
	/// as _objects.
	/// </summary>
	private void ChatSetupListUpdate(List<GameObject> _objects, List<int> _values)
	{
		if (_objects.Count == 0)
		{
			return;
		}
		for (int i = 0; i < _objects.Count; i++)
		{
			if (_values[i] == 0)
			{
				_objects[i].SetActive(false);
			}
			else
			{
				_objects[i].SetActive(true);
			}
		}
	}

	/// <summary>
	/// Finds a tab's flags by key with a linear search; returns null when the tab has no entry.
	/// </summary>
	private List<int> GetChatSetupData(ChatType _type)
	{
		foreach (KeyValuePair<int, List<int>> item in m_NetWorkManager.m_OptionManager.m_ChatSetup)
		{
			if (item.Key == (int)_type)
			{
				return item.Value;
			}
		}
		return null;
	}

	/// <summary>
	/// True when the tab's flag for the message kind is 1, using index 0 for normal through 4 for
	/// all; any other kind, or a tab with no entry, gives false.
	/// </summary>
	private bool ChatSetupCheck(ChatType _type, ChatType _messageType)
	{
		List<int> chatSetupData = GetChatSetupData(_type);
		if (chatSetupData == null)
		{
			return false;
		}
		switch (_messageType)
		{
		case ChatType.ChatType_Normal:
			if (chatSetupData[0] == 1)
			{
				return true;
			}
			break;
		case ChatType.ChatType_Wisper:
			if (chatSetupData[1] == 1)
			{
				return true;
			}
			break;
		case ChatType.ChatType_Party:
			if (chatSetupData[2] == 1)
			{
				return true;
			}
			break;
		case ChatType.ChatType_Guild:
			if (chatSetupData[3] == 1)
			{
				return true;
			}
			break;
		case ChatType.ChatType_All:
			if (chatSetupData[4] == 1)
			{
				return true;
			}
			break;
		}
		return false;
	}

	/// <summary>
	/// Finds the clicked toggle's index in the normal tab's list, updates that flag and redraws;
	/// the four buttons below do the same for their tabs.
	/// </summary>
	public void ChatSetupNormalButton(GameObject _object)
	{
		if (_object == null)
		{
			return;
		}
		for (int i = 0; i < m_ChatSetupNormalList.Count; i++)
		{
			if (m_ChatSetupNormalList[i] == _object)
			{
				m_NetWorkManager.m_OptionManager.ChatSetupUpdate(ChatType.ChatType_Normal, i);
				break;
			}
		}
		ChatSetupList(m_ChatSetupNormalList, ChatType.ChatType_Normal);
	}

	public void ChatSetupWisperButton(GameObject _object)
	{
		if (_object == null)
		{
			return;
		}
		for (int i = 0; i < m_ChatSetupWisperList.Count; i++)
		{
			if (m_ChatSetupWisperList[i] == _object)
			{
				m_NetWorkManager.m_OptionManager.ChatSetupUpdate(ChatType.ChatType_Wisper, i);
				break;
			}
		}
		ChatSetupList(m_ChatSetupWisperList, ChatType.ChatType_Wisper);
	}

	public void ChatSetupPartyButton(GameObject _object)
	{
		if (_object == null)
		{
			return;
		}
		for (int i = 0; i < m_ChatSetupPartyList.Count; i++)
		{
			if (m_ChatSetupPartyList[i] == _object)
			{
				m_NetWorkManager.m_OptionManager.ChatSetupUpdate(ChatType.ChatType_Party, i);
				break;
			}
		}
		ChatSetupList(m_ChatSetupPartyList, ChatType.ChatType_Party);
	}

	public void ChatSetupGuildButton(GameObject _object)
	{
		if (_object == null)
		{
			return;
		}
		for (int i = 0; i < m_ChatSetupGuildList.Count; i++)
		{
			if (m_ChatSetupGuildList[i] == _object)
			{
				m_NetWorkManager.m_OptionManager.ChatSetupUpdate(ChatType.ChatType_Guild, i);
				break;
			}
		}
		ChatSetupList(m_ChatSetupGuildList, ChatType.ChatType_Guild);
	}

	public void ChatSetupAllButton(GameObject _object)
	{
		if (_object == null)
		{
			return;
		}
		for (int i = 0; i < m_ChatSetupAllList.Count; i++)
		{
			if (m_ChatSetupAllList[i] == _object)
			{
				m_NetWorkManager.m_OptionManager.ChatSetupUpdate(ChatType.ChatType_All, i);
				break;
			}
		}
		ChatSetupList(m_ChatSetupAllList, ChatType.ChatType_All);
	}

	/// <summary>
	/// Adds an NGUI click delegate that calls _funcName on _this with _ob as its one argument, so
	/// the handler learns which object was clicked; _ob needs a UIButton.
	/// </summary>
	private void SetButton(MonoBehaviour _this, GameObject _ob, string _funcName)
	{
		if (_ob == null)
		{
			return;
		}
		EventDelegate eventDelegate = new EventDelegate(_this, _funcName);
		EventDelegate.Parameter parameter = new EventDelegate.Parameter();
		parameter.obj = _ob;
		parameter.expectedType = typeof(GameObject);
		eventDelegate.parameters[0] = parameter;
		EventDelegate.Add(_ob.GetComponent<UIButton>().onClick, eventDelegate);
	}

	/// <summary>
	/// Same pattern on the TweenAlpha finish event, with this object's ChattingManager as the
	/// target.
	/// </summary>
	private void SetTweenEventButton(GameObject _ob, string _funcName)
	{
		if (_ob == null)
		{
			return;
		}
		EventDelegate eventDelegate = new EventDelegate(GetComponent<ChattingManager>(), _funcName);
		EventDelegate.Parameter parameter = new EventDelegate.Parameter();
		parameter.obj = _ob;
		parameter.expectedType = typeof(GameObject);
		eventDelegate.parameters[0] = parameter;
		EventDelegate.Add(_ob.GetComponent<TweenAlpha>().onFinished, eventDelegate);
	}

	/// <summary>
	/// Attaches one item to the message: it refuses a second, opens full mode and replaces the
	/// input with the item's link text.
	/// </summary>
	public void SetItemLinkData(AItem _item)
	{
		if (_item == null)
		{
			return;
		}
		if (m_LinkItem != null)
		{
			m_UIManager.SystemMentClient(ClientLogType.Type_ItemLinkError);
			return;
		}
		if (ChatModeType != ChattingModeType.Type_FullMode)
		{
			BaseToFullChat();
		}
		m_LinkItem = _item;
		m_MyLocationStr = string.Empty;
		if (m_LinkItem == null)
		{
			return;
		}
		if (m_ChatTextUIInput.value != string.Empty)
		{
			m_ChatTextUIInput.value = string.Empty;
		}
		m_LinkItemStr = GetLinkItemString(m_LinkItem);
		m_ChatTextUIInput.value = m_LinkItemStr;
	}

	/// <summary>
	/// Builds an NGUI color-tagged name for the item looked up by image index: "[ Name ][-] ", or
	/// "[ Name +3 ][-] " at aging step 3. An unknown item gives an empty string.
	/// </summary>
	public string GetLinkItemString(AItem _item)
	{
		string text = string.Empty;
		DB_GameItemData value;
		if (m_NetWorkManager.m_GameData.m_ItamData.TryGetValue(m_PopupManager.GetImageIdx(_item), out value))
		{
			if (_item.AgingStep == 0)
			{
				text = GetItemColorString(_item.Quality) + "[ " + ExtensionTools.MyLanguageString(value.name) + " ][-] ";
			}
			else
			{
				text = GetItemColorString(_item.Quality) + "[ " + ExtensionTools.MyLanguageString(value.name) + " +" + _item.AgingStep + " ][-] ";
			}
		}
		return text;
	}

	/// <summary>
	/// Puts a localized label and the player's x and z, truncated and grouped, into the input: a
	/// position of 1234.7, 56.2 gives "[1,234 / 56] ". It clears any item link, and works in full
	/// mode only.
	/// </summary>
	public void MyLocationButton()
	{
		if (m_NetWorkManager.m_MyClient == null)
		{
			return;
		}
		if (ChatModeType != ChattingModeType.Type_FullMode)
		{
			return;
		}
		if (m_LinkItem != null)
		{
			m_LinkItem = null;
		}
		m_LinkItemStr = string.Empty;
		string text = ExtensionTools.MyLanguageString("&1위치 &&2Location &") + $"[{(int)m_NetWorkManager.m_MyClient.m_Position.x:n0} / " + $"{(int)m_NetWorkManager.m_MyClient.m_Position.z:n0}] ";
		m_MyLocationStr = text;
		m_ChatTextUIInput.value = m_MyLocationStr;
	}

	/// <summary>
	/// Stops the banner and hides both of its parts.
	/// </summary>
	public void TopNoticeInit()
	{
		m_TopNoticeAction = false;
		if (m_TopNoticeBackground.activeSelf)
		{
			m_TopNoticeBackground.SetActive(false);
		}
		if (m_TopNoticeLabel.gameObject.activeSelf)
		{
			m_TopNoticeLabel.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Queues a non-empty notice and starts the background tween if the banner is idle.
	/// </summary>
	public void SetTopNotice(ChatTextList _info)
	{
		if (!(_info.m_SendMessage == string.Empty) && _info.m_SendMessage != null)
		{
			m_TopNoticeEvent.Add(_info);
			if (m_TopNoticeEvent.Count == 0)
			{
				return;
			}
			if (m_TopNoticeAction)
			{
				return;
			}
			m_TopNoticeAction = true;
			NoticeBackGroundAction();
		}
	}

	/// <summary>
	/// Plays the background slide from its start.
	/// </summary>
	public void NoticeBackGroundAction()
	{
		if (!m_TopNoticeBackground.activeSelf)
		{
			m_TopNoticeBackground.SetActive(true);
		}
		m_BackgroundTween.ResetToBeginning();
		m_BackgroundTween.Play(true);
	}

	/// <summary>
	/// Moves the first queued notice into the label and removes it from the queue. The label then
	/// slides to x = -(width) - 650, so a 400-wide label ends at -1050.
	/// </summary>
	public void NoticeMessageAction()
	{
		for (int i = 0; i < m_TopNoticeEvent.Count; i++)
		{
			if (m_TopNoticeEvent[i] != null)
			{
				m_TopNoticeLabel.text = ExtensionTools.MyLanguageString("&1<공지사항> &&2<Notice> &") + m_TopNoticeEvent[i].m_SendName + " : " + m_TopNoticeEvent[i].m_SendMessage;
				m_TopNoticeEvent.Remove(m_TopNoticeEvent[i]);
				break;
			}
		}
		if (!m_TopNoticeLabel.gameObject.activeSelf)
		{
			m_TopNoticeLabel.gameObject.SetActive(true);
		}
		m_LabelTween.to = new Vector3(-m_TopNoticeLabel.width + -650f, 340f, 0f);
		m_LabelTween.ResetToBeginning();
		m_LabelTween.Play(true);
	}

	/// <summary>
	/// Hides the background if nothing is queued; otherwise the next notice scrolls.
	/// </summary>
	public void NoticeBackGroundActionEnd()
	{
		if (m_TopNoticeEvent.Count == 0)
		{
			m_TopNoticeBackground.SetActive(false);
		}
		else
		{
			NoticeMessageAction();
		}
	}

	/// <summary>
	/// After a scroll, shows the next notice or resets the banner.
	/// </summary>
	public void NoticeLabelActionEnd()
	{
		if (m_TopNoticeEvent.Count == 0)
		{
			TopNoticeInit();
		}
		else
		{
			NoticeMessageAction();
		}
	}

	/// <summary>
	/// Returns an NGUI color tag for a quality. Values above 100 have 100 taken off first, so 103
	/// is treated as 3; an unmatched value gives an empty string.
	/// </summary>
	public string GetItemColorString(int _Quality)
	{
		string result = string.Empty;
		if (_Quality > 100)
		{
			_Quality -= 100;
		}
		switch ((ItemQuality)_Quality)
		{
		case ItemQuality.ItemQuality_Common:
			result = "[FFFFFF]";
			break;
		case ItemQuality.ItemQuality_Uncommon:
			result = "[3FAA53]";
			break;
		case ItemQuality.ItemQuality_Rare:
			result = "[2B92C7]";
			break;
		case ItemQuality.ItemQuality_Epic:
			result = "[BF52FD]";
			break;
		case ItemQuality.ItemQuality_Legendary:
			result = "[CB7B34]";
			break;
		case ItemQuality.ItemQuality_Unique:
			result = "[CD4545]";
			break;
		case ItemQuality.ItemQuality_Mythic:
			result = "[A30B4C]";
			break;
		}
		return result;
	}
}
