/*
 * Prepares, opens and resets the game's popup windows. Init copies manager references from the
 * GameController and starts PopupDataSetting. That coroutine first feeds game and text data to the
 * item-info popups. It then steps through m_PopupList one entry per frame, and each entry's
 * GamePopupType picks a Set...Data binder that caches the component in a field and hands it its
 * data. OpenPopup hides every window through OpenPopupInit, runs per-type preparation, then
 * records m_OpenPopup and passes the inventory position and trade-button mode on. PopupDataInit
 * zeroes the currency totals and clears each bound popup's data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class GamePopupManager : MonoBehaviour
{
	/// <summary>
	/// Set only in Init, from the controller passed in.
	/// </summary>
	[Header("Total Use Object")]
	[Tooltip("팝업 오브젝트")]
	private GameController m_GameController;

	/// <summary>
	/// Overwritten in Init with the controller's NetworkManager, so any inspector value here is
	/// replaced; its m_GameData and m_TextData feed every binder below.
	/// </summary>
	public NetworkManager m_NetWorkManager;

	public UIManager m_UIManager;

	public CharacterManager m_CharacterManager;

	/// <summary>
	/// Filled from the controller's m_TalkManager in Init and handed to the quest popup in
	/// SetQuestPopupData.
	/// </summary>
	private GameNpcTalktManager m_QuestManager;

	public GameMapManager m_MapManager;

	public OptionManager m_OptionManager;

	public GamePopupPoints m_PopupPointFunc;

	public ChattingManager m_ChatManager;

	public GameFontManager m_FontManager;

	public TutorialManager m_TutorialManager;

	/// <summary>
	/// Also replaced in Init from the controller, then used by PopupDataInit and the
	/// Popup_Subjugation branch of OpenPopup.
	/// </summary>
	public GamePopupSubjugation m_GamePopupSubjugationFunc;

	public UILabel m_Ryugen;

	public UILabel m_Ruby;

	public UILabel m_MoneyLabel;

	private bool m_IsCanPopupClose = true;

	/// <summary>
	/// Currency totals; PopupDataInit zeroes all three, and OpenPopup passes m_MyMoneyCount to the
	/// skill popup and the waypoint popup.
	/// </summary>
	public long m_MyRyugenCount;

	public long m_MyRubyCount;

	public long m_MyMoneyCount;

	public int m_ItemRebirthCount;

	/// <summary>
	/// PopupDataInit resets this to null.
	/// </summary>
	public SyncClient.AClient m_DoReviveClient;

	/// <summary>
	/// Holds the popup most recently passed to OpenPopup; NonSerialized keeps Unity from saving it
	/// with the scene.
	/// </summary>
	[NonSerialized]
	public GameObject m_OpenPopup;

	/// <summary>
	/// OpenPopupInit sets this back to false on every open, and OpenPopup sets it to true only for
	/// popup types that show the inventory.
	/// </summary>
	private bool m_UseInventoryPopup;

	/// <summary>
	/// OpenPopupInit resets this to View_Total on every open, and the OpenPopup switch may narrow
	/// it to View_Money or View_None.
	/// </summary>
	private TopPointViewType m_UseTopPoint;

	[Header("Info Popup")]
	[Tooltip("안내 팝업창")]
	public GameObject m_IdentifyPopup;

	[Header("StatePopup Setting")]
	[Tooltip("상태창 관련 오브젝트")]
	public GameObject m_MyStatePopupPos;

	[Header("Inventory Setting")]
	[Tooltip("인벤토리 관련 오브젝트")]
	public int m_InventoryCount;

	public int m_InventoryViewMinCount;

	public int m_InventoryViewPlusCount;

	/// <summary>
	/// Slot count given to the shop popup in SetShopPopupData.
	/// </summary>
	public int m_ShopInventoryCount;

	/// <summary>
	/// Item template shared by the inventory and shop binders.
	/// </summary>
	public GameObject m_BaseItem;

	/// <summary>
	/// This popup and the next three each receive DataInit and, if still empty, the network
	/// manager's data in PopupFuncSetData.
	/// </summary>
	public GameObject m_ItemInfoPopup;

	public GameObject m_IdentiFiedPopup;

	public GameObject m_MasicScrollPopup;

	public GameObject m_UseItemPopupInfo;

	[Header("Total Popup Info")]
	[Tooltip("팝업 오브젝트")]
	public GameObject[] m_PopupList = new GameObject[5];

	public GameIdentifyPopup m_IdentifyPopupFunc;

	public GamePopupInventory m_InventoryFunc;

	public GamePopupState m_GamePopupStateFunc;

	public GamePopupSkill m_GamePopupSkillFunc;

	public GamePopupQuest m_GamePopupQuestFunc;

	public GamePopupMaster m_GamePopupMasterFunc;

	public GamePopupMake m_GamePopupMakeFunc;

	public GamePopupShop m_GamePopupShopFunc;

	public GamePopupTargerStats m_GamePopupTargerStats;

	public GamePopupWayPoint m_GamePopupWayPoint;

	public GamePopupPvp m_GamePopupPvpFunc;

	public GamePopupFishing m_GamePopupFishingFunc;

	public GamePopupInstanceDungeon m_GamePopupInstanceDungeon;

	public GamePopupTrade m_GamePopupTradeFunc;

	public GamePopupSocial m_GamePopupSocialFunc;

	public GamePopupPost m_GamePopupPostFunc;

	public GamePopupCashShop m_GamePopupCashShop;

	public GamePopupLibrary m_GamePopupLibraryFunc;

	public GamePopupRank m_GamePopupRank;

	public GamePopupHelp m_GamePopupHelp;

	public GameObject m_GamePopupEventWait;

	public GamePopupEventWait m_GamePopupEventWaitFunc;

	public GameFishingManager m_FishingManage;

	public TweenRotation m_AutoFishinEvent;

	public GameObject m_BackGroundObject;

	public GameBlockTradeFunc m_BlockTradeFunc;

	public GameObject m_ItamAgingPopupObject;

	public GameItemAgingPopup m_ItemAgingPopup;

	public IllustratedBookModelFunc m_IllustratedBookAvatarFunc;

	public GameObject m_IndunRequestPopup;

	public UILabel m_IndunRequestLabel;

	/// <summary>
	/// Cleared to null by PopupDataInit.
	/// </summary>
	private DB_DATA_ROOMLIST m_GateInRoomData;

	public Texture2D m_FishingNameTexture;

	public GameObject m_MotionList;

	public GameObject m_KeyboardListButton;

	public GameObject m_PotionButton;

	public GameObject m_keyboardButton;

	public GameObject m_AutoButtons;

	/// <summary>
	/// StartCoroutine runs PopupDataSetting up to its first yield, so only PopupFuncSetData and the
	/// first m_PopupList entry are done when this call returns. The remaining entries finish on
	/// later frames, after Init's own single-frame yield. Callers therefore cannot rely on every
	/// popup field being bound when Init completes.
	/// </summary>
	public IEnumerator Init(GameController _controller)
	{
		m_GameController = _controller;
		m_NetWorkManager = _controller.m_NetworkManager;
		m_UIManager = _controller.m_UIManager;
		m_CharacterManager = _controller.m_CharacterManager;
		m_QuestManager = _controller.m_TalkManager;
		m_MapManager = _controller.m_MapManager;
		m_OptionManager = _controller.m_OptionManager;
		m_GamePopupSubjugationFunc = _controller.m_GamePopupSubjugation;
		StartCoroutine(PopupDataSetting());
		yield return null;
	}

	/// <summary>
	/// Resets the session state: zeroes the three currency totals, drops the gate room and revive
	/// references, and asks each bound popup to clear its data. Each popup is skipped when its
	/// field is null. m_IndunRequestPopup and m_IdentifyPopupFunc are used without that check.
	/// </summary>
	public void PopupDataInit()
	{
		m_MyRyugenCount = 0L;
		m_MyRubyCount = 0L;
		m_MyMoneyCount = 0L;
		m_GateInRoomData = null;
		m_DoReviveClient = null;
		FishingInit();
		if (m_InventoryFunc != null)
		{
			m_InventoryFunc.InventoryDataDelete();
		}
		if (m_GamePopupStateFunc != null)
		{
			m_GamePopupStateFunc.StateDataDelete();
		}
		if (m_GamePopupSkillFunc != null)
		{
			m_GamePopupSkillFunc.SpellDataDelete();
		}
		if (m_GamePopupMakeFunc != null)
		{
			m_GamePopupMakeFunc.MakePopupinit();
		}
		if (m_GamePopupQuestFunc != null)
		{
			m_GamePopupQuestFunc.QuestPopupInit();
		}
		// The tween is switched off only if it is currently running.
		if (m_AutoFishinEvent != null && m_AutoFishinEvent.enabled)
		{
			m_AutoFishinEvent.enabled = false;
		}
		if (m_GamePopupEventWaitFunc != null)
		{
			m_GamePopupEventWaitFunc.SetWaitDataDelete();
		}
		if (m_ItemAgingPopup != null)
		{
			m_ItemAgingPopup.LastAgingItemInit();
		}
		if (m_GamePopupSocialFunc != null)
		{
			m_GamePopupSocialFunc.ClientOutSocialDataInit();
		}
		if (m_GamePopupSubjugationFunc != null)
		{
			m_GamePopupSubjugationFunc.SubjugationListInit();
		}
		if (m_IndunRequestPopup.activeSelf)
		{
			m_IndunRequestPopup.SetActive(false);
		}
		if (m_GamePopupRank != null)
		{
			// Index 0 is the same list index that OpenPopup selects when the rank popup opens.
			m_GamePopupRank.RankListOnOff(0);
		}
		if (m_GamePopupWayPoint != null)
		{
			m_GamePopupWayPoint.WaypointQuestObjectAllInit();
			m_GamePopupWayPoint.WayPointObjectInit();
		}
		// ClosePopup runs after every per-popup reset, and the identify popup is cleared last.
		ClosePopup();
		m_IdentifyPopupFunc.PopupClear();
	}

	/// <summary>
	/// ClosePopup runs before the one-button LeaveServer notice is queued.
	/// </summary>
	public void LeaveServerHandler()
	{
		ClosePopup();
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeButtonOk, PopupEnumList.LeaveServer, null, false);
	}

	/// <summary>
	/// This method and the five after it only ask m_IdentifyPopupFunc for a dialog of the given
	/// PopupEnumList kind. GameQuit, GameQuitToCharacterList, GameLogoutToTitle and
	/// GameReconnection use two buttons; the two cash-item notices use a single OK button. Nothing
	/// here acts on the player's answer.
	/// </summary>
	public void GameQuit()
	{
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeTwoButton, PopupEnumList.GameQuit, null, false);
	}

	public void GameQuitToCharacterList()
	{
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeTwoButton, PopupEnumList.MoveCharacterList, null, false);
	}

	public void GameLogoutToTitle()
	{
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeTwoButton, PopupEnumList.LogoutToTitle, null, false);
	}

	public void GameReconnection()
	{
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeTwoButton, PopupEnumList.GameReConnection, null, false);
	}

	public void CashitemButGameReconnection()
	{
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeButtonOk, PopupEnumList.CashitemBuyGameReconnection, null, false);
	}

	public void CashitemButSuccess()
	{
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeButtonOk, PopupEnumList.CashitemButSuccess, null, false);
	}

	/// <summary>
	/// Does nothing unless the client is still in the Order_ConnectWaitting state; only then does
	/// it return to the character list.
	/// </summary>
	public void GameConnectWaittingCancel()
	{
		if (m_NetWorkManager.m_OrderType == ClientOrderType.Order_ConnectWaitting)
		{
			m_NetWorkManager.GameToCharacterList();
		}
	}

	/// <summary>
	/// Shows nothing when there is no local client. When the party is locked it shows a system
	/// message and stops. Otherwise the current order type picks the prompt: the three field-game
	/// states ask about leaving the party, and the three instance states ask about leaving the
	/// dungeon.
	/// </summary>
	public void PartyIndunQuit()
	{
		if (!(m_NetWorkManager.m_MyClient == null))
		{
			if (m_UIManager.m_PartyManager.m_DontOutParty)
			{
				m_UIManager.SystemMentClient(ClientLogType.Type_IndunStandbyStatusDontPartyOut);
				return;
			}
			string mentString = string.Empty;
			switch (m_NetWorkManager.m_OrderType)
			{
			case ClientOrderType.Order_GameServerConnect:
			case ClientOrderType.Order_GameServerReturnFromInstance:
			case ClientOrderType.Order_Game:
				mentString = ExtensionTools.MyLanguageString("&1파티를 나가시겠습니까?&&2Would you like to leave the party?&");
				break;
			case ClientOrderType.Order_Instance_Connect:
			case ClientOrderType.Order_Instance:
			case ClientOrderType.Order_InstanceOutReConnect:
				mentString = ExtensionTools.MyLanguageString("&1던전을 나가시겠습니까?&&2Do you want to leave the dungeon?&");
				break;
			// Any other order type, for example Order_ConnectWaitting, exits without a dialog.
			default:
				return;
			}
			m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeTwoButton, PopupEnumList.PartyIndunQuit, mentString, false);
		}
	}

	/// <summary>
	/// PopupFuncSetData runs first so the item popups have data before any window is bound. Each
	/// m_PopupList entry costs one frame, so five entries finish on the fifth resume. A failed
	/// binder is only logged and the loop carries on. Types with no case here, such as Popup_Bank
	/// or Popup_Map, are left as they are. The skill and making binders receive whatever
	/// m_InventoryFunc holds when they run, so they get the bound inventory only if the inventory
	/// entry comes earlier in the list.
	/// </summary>
	private IEnumerator PopupDataSetting()
	{
		PopupFuncSetData();
		PopupType popupType = PopupType.None;
		for (int i = 0; i < m_PopupList.Length; i++)
		{
			popupType = m_PopupList[i].GetComponent<GamePopupType>().m_ThisPopup;
			switch (popupType)
			{
			case PopupType.Popup_Inventory:
				if (!SetInventoryData(m_PopupList[i]))
				{
					Debug.Log("Popup_Inventory Setting Error");
				}
				break;
			case PopupType.Popup_CharState:
				if (!SetStatePopUpData(m_PopupList[i]))
				{
					Debug.Log("Popup_CharState Setting Error");
				}
				break;
			case PopupType.Popup_Quest:
				if (!SetQuestPopupData(m_PopupList[i]))
				{
					Debug.Log("Popup_Quest Setting Error");
				}
				break;
			case PopupType.Popup_Skill:
				if (!SetSkillPopUpData(m_PopupList[i]))
				{
					Debug.Log("Popup_Skill Setting Error");
				}
				break;
			case PopupType.Popup_Making:
				if (!SetMakingPopupData(m_PopupList[i]))
				{
					Debug.Log("Popup_Making Setting Error");
				}
				break;
			case PopupType.Popup_shop:
				if (!SetShopPopupData(m_PopupList[i]))
				{
					Debug.Log("Popup_shop Setting Error");
				}
				break;
			case PopupType.PopupTargetStatus:
				if (!SetTargetStatusPopupData(m_PopupList[i]))
				{
					Debug.Log("PopupTargetStatus Setting Error");
				}
				break;
			case PopupType.PopupWayPoint:
				if (!SetWayPointPopUpdata(m_PopupList[i]))
				{
					Debug.Log("PopupWayPoint Setting Error");
				}
				break;
			case PopupType.Popup_Pvp:
				if (!SetPvpPopupData(m_PopupList[i]))
				{
					Debug.Log("Popup_Pvp Setting Error");
				}
				break;
			case PopupType.Popup_Dungeon:
				if (!SetDungeonPopupData(m_PopupList[i]))
				{
					Debug.Log("Popup_Dungeon Setting Error");
				}
				break;
			case PopupType.Popup_Trade:
				if (!SetTradePopupData(m_PopupList[i]))
				{
					Debug.Log("Popup_Trade Setting Error");
				}
				break;
			case PopupType.Popup_Social:
				if (!SetSocialPopupData(m_PopupList[i]))
				{
					Debug.Log("Popup_Social Setting Error");
				}
				break;
			case PopupType.PopupRank:
				if (!SetRankPopupData(m_PopupList[i]))
				{
					Debug.Log("PopupRank Setting Error");
				}
				break;
			case PopupType.PopupPost:
				if (!SetPostPopupData(m_PopupList[i]))
				{
					Debug.Log("PopupPost Setting Error");
				}
				break;
			case PopupType.Popup_CashShop:
				if (!SetCashShopPopupData(m_PopupList[i]))
				{
					Debug.Log("CashShop Setting Error");
				}
				break;
			}
			yield return null;
		}
	}

	/// <summary>
	/// Linear scan that returns the first entry whose GamePopupType matches, so if a type appears
	/// twice the earlier one wins; returns null when none match.
	/// </summary>
	public GameObject GetPopupObject(PopupType _type)
	{
		PopupType popupType = PopupType.None;
		for (int i = 0; i < m_PopupList.Length; i++)
		{
			popupType = m_PopupList[i].GetComponent<GamePopupType>().m_ThisPopup;
			if (popupType == _type)
			{
				return m_PopupList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Each item-info popup is reset with DataInit. Game and text data are then assigned together,
	/// and only when its m_TextData is still null, so data already present stays in place. The
	/// fishing manager, aging popup and illustrated-book function get the same game data.
	/// </summary>
	private void PopupFuncSetData()
	{
		if (m_IdentifyPopup != null)
		{
			m_IdentifyPopupFunc = m_IdentifyPopup.GetComponent<GameIdentifyPopup>();
			m_IdentifyPopupFunc.PopUpInit(base.gameObject);
		}
		GameItemPopup gameItemPopup = null;
		if (m_ItemInfoPopup != null)
		{
			gameItemPopup = m_ItemInfoPopup.GetComponent<GameItemPopup>();
			gameItemPopup.DataInit();
			if (gameItemPopup.m_TextData == null)
			{
				gameItemPopup.m_GameData = m_NetWorkManager.m_GameData;
				gameItemPopup.m_TextData = m_NetWorkManager.m_TextData;
			}
		}
		if (m_IdentiFiedPopup != null)
		{
			gameItemPopup = m_IdentiFiedPopup.GetComponent<GameItemPopup>();
			gameItemPopup.DataInit();
			if (gameItemPopup.m_TextData == null)
			{
				gameItemPopup.m_GameData = m_NetWorkManager.m_GameData;
				gameItemPopup.m_TextData = m_NetWorkManager.m_TextData;
			}
		}
		if (m_MasicScrollPopup != null)
		{
			gameItemPopup = m_MasicScrollPopup.GetComponent<GameItemPopup>();
			gameItemPopup.DataInit();
			if (gameItemPopup.m_TextData == null)
			{
				gameItemPopup.m_GameData = m_NetWorkManager.m_GameData;
				gameItemPopup.m_TextData = m_NetWorkManager.m_TextData;
			}
		}
		if (m_UseItemPopupInfo != null)
		{
			gameItemPopup = m_UseItemPopupInfo.GetComponent<GameItemPopup>();
			gameItemPopup.DataInit();
			if (gameItemPopup.m_TextData == null)
			{
				gameItemPopup.m_GameData = m_NetWorkManager.m_GameData;
				gameItemPopup.m_TextData = m_NetWorkManager.m_TextData;
			}
		}
		if (m_FishingManage != null)
		{
			m_FishingManage.SetCSVFile(m_NetWorkManager.m_GameData);
		}
		if (m_ItemAgingPopup != null)
		{
			m_ItemAgingPopup.m_GameData = m_NetWorkManager.m_GameData;
			m_ItemAgingPopup.m_TextData = m_NetWorkManager.m_TextData;
		}
		if (m_IllustratedBookAvatarFunc.gameObject != null)
		{
			m_IllustratedBookAvatarFunc.m_GameData = m_NetWorkManager.m_GameData;
			m_IllustratedBookAvatarFunc.m_TextData = m_NetWorkManager.m_TextData;
		}
	}

	/// <summary>
	/// Returns false at the first failing step: missing component, inventory layout, then item
	/// data. Only after both succeed is the sort order applied, cast from the saved option value.
	/// </summary>
	private bool SetInventoryData(GameObject _obj)
	{
		m_InventoryFunc = _obj.GetComponent<GamePopupInventory>();
		if (m_InventoryFunc == null)
		{
			return false;
		}
		// base.gameObject.GetComponent<GamePopupManager>() hands the inventory the first
		// GamePopupManager on this object, which is this component unless the object carries
		// another.
		if (!m_InventoryFunc.GameInvenObject(m_InventoryCount, m_InventoryViewMinCount, m_InventoryViewPlusCount, m_BaseItem, base.gameObject.GetComponent<GamePopupManager>()))
		{
			return false;
		}
		if (!m_InventoryFunc.GameDBItem(m_NetWorkManager.m_GameData))
		{
			return false;
		}
		m_InventoryFunc.InventorySortInit((InventorySortType)m_OptionManager.m_DataStruct.ItemSortType);
		return true;
	}

	/// <summary>
	/// Wires the item-info popup first, then data; the final result is whatever Initalize returns.
	/// </summary>
	private bool SetStatePopUpData(GameObject _obj)
	{
		m_GamePopupStateFunc = _obj.GetComponent<GamePopupState>();
		if (m_GamePopupStateFunc == null)
		{
			return false;
		}
		if (!m_GamePopupStateFunc.ItemClickPopupinfo(m_ItemInfoPopup))
		{
			return false;
		}
		if (!m_GamePopupStateFunc.GameDBItem(m_NetWorkManager.m_GameData, m_NetWorkManager.m_TextData, base.gameObject))
		{
			return false;
		}
		return m_GamePopupStateFunc.Initalize();
	}

	/// <summary>
	/// Passes m_InventoryFunc as it stands at call time; see the ordering rule in PopupDataSetting.
	/// </summary>
	private bool SetSkillPopUpData(GameObject _obj)
	{
		m_GamePopupSkillFunc = _obj.GetComponent<GamePopupSkill>();
		if (m_GamePopupSkillFunc == null)
		{
			return false;
		}
		if (!m_GamePopupSkillFunc.SetDBData(m_NetWorkManager.m_GameData, m_NetWorkManager.m_TextData, m_InventoryFunc))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// The quest popup gets this manager and the talk manager copied in Init.
	/// </summary>
	private bool SetQuestPopupData(GameObject _obj)
	{
		m_GamePopupQuestFunc = _obj.GetComponent<GamePopupQuest>();
		if (m_GamePopupQuestFunc == null)
		{
			return false;
		}
		if (!m_GamePopupQuestFunc.SetDBDate(m_NetWorkManager.m_GameData, base.gameObject.GetComponent<GamePopupManager>(), m_QuestManager))
		{
			return false;
		}
		return true;
	}

	private bool SetMasterPopupData(GameObject _obj)
	{
		m_GamePopupMasterFunc = _obj.GetComponent<GamePopupMaster>();
		if (m_GamePopupMasterFunc == null)
		{
			return false;
		}
		if (!m_GamePopupMasterFunc.SetDBDate(m_NetWorkManager.m_GameData, m_NetWorkManager.m_TextData))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Public, unlike the other binders; like the skill binder it takes the current
	/// m_InventoryFunc.
	/// </summary>
	public bool SetMakingPopupData(GameObject _obj)
	{
		m_GamePopupMakeFunc = _obj.GetComponent<GamePopupMake>();
		if (m_GamePopupMakeFunc == null)
		{
			return false;
		}
		if (!m_GamePopupMakeFunc.SetDBDate(m_NetWorkManager.m_GameData, m_NetWorkManager.m_TextData, m_InventoryFunc))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Data is loaded before the shop's slot layout is built, and either step failing returns
	/// false.
	/// </summary>
	private bool SetShopPopupData(GameObject _obj)
	{
		m_GamePopupShopFunc = _obj.GetComponent<GamePopupShop>();
		if (m_GamePopupShopFunc == null)
		{
			return false;
		}
		if (!m_GamePopupShopFunc.GameDBItem(m_NetWorkManager.m_GameData, m_NetWorkManager.m_TextData))
		{
			return false;
		}
		if (!m_GamePopupShopFunc.SetShopInventorySetting(m_ShopInventoryCount, m_BaseItem, base.gameObject.GetComponent<GamePopupManager>()))
		{
			return false;
		}
		return true;
	}

	private bool SetTargetStatusPopupData(GameObject _obj)
	{
		m_GamePopupTargerStats = _obj.GetComponent<GamePopupTargerStats>();
		if (m_GamePopupTargerStats == null)
		{
			return false;
		}
		if (!m_GamePopupTargerStats.SetDBDate(m_NetWorkManager.m_GameData, m_NetWorkManager.m_TextData, base.gameObject))
		{
			return false;
		}
		return true;
	}

	private bool SetWayPointPopUpdata(GameObject _obj)
	{
		m_GamePopupWayPoint = _obj.GetComponent<GamePopupWayPoint>();
		if (m_GamePopupWayPoint == null)
		{
			return false;
		}
		if (!m_GamePopupWayPoint.SetDBDate(m_NetWorkManager.m_GameData, m_NetWorkManager.m_TextData, base.gameObject))
		{
			return false;
		}
		return true;
	}

	private bool SetPvpPopupData(GameObject _obj)
	{
		m_GamePopupPvpFunc = _obj.GetComponent<GamePopupPvp>();
		if (!m_GamePopupPvpFunc.GameDBItem(m_NetWorkManager.m_GameData, m_NetWorkManager.m_TextData))
		{
			return false;
		}
		return true;
	}

	private bool SetDungeonPopupData(GameObject _obj)
	{
		m_GamePopupInstanceDungeon = _obj.GetComponent<GamePopupInstanceDungeon>();
		if (!m_GamePopupInstanceDungeon.GameDBItem(m_NetWorkManager.m_GameData, m_NetWorkManager.m_TextData))
		{
			return false;
		}
		return true;
	}

	private bool SetTradePopupData(GameObject _obj)
	{
		m_GamePopupTradeFunc = _obj.GetComponent<GamePopupTrade>();
		if (!m_GamePopupTradeFunc.GameDBItem(m_NetWorkManager.m_GameData, m_NetWorkManager.m_TextData))
		{
			return false;
		}
		return true;
	}

	private bool SetSocialPopupData(GameObject _obj)
	{
		m_GamePopupSocialFunc = _obj.GetComponent<GamePopupSocial>();
		if (!m_GamePopupSocialFunc.GameDBItem(m_NetWorkManager.m_GameData, m_NetWorkManager.m_TextData))
		{
			return false;
		}
		return true;
	}

	private bool SetRankPopupData(GameObject _obj)
	{
		m_GamePopupRank = _obj.GetComponent<GamePopupRank>();
		if (!m_GamePopupRank.SetDBDate(m_NetWorkManager.m_GameData))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Only caches the component and always reports success; the post popup is prepared when it
	/// opens through PostDataInit.
	/// </summary>
	private bool SetPostPopupData(GameObject _obj)
	{
		m_GamePopupPostFunc = _obj.GetComponent<GamePopupPost>();
		return true;
	}

	private bool SetCashShopPopupData(GameObject _obj)
	{
		m_GamePopupCashShop = _obj.GetComponent<GamePopupCashShop>();
		if (!m_GamePopupCashShop.SetDBData(m_NetWorkManager.m_GameData, m_NetWorkManager.m_TextData))
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Clears the screen before a popup is shown. It hides the main UI, mini popups, the instance
	/// request, every m_PopupList entry, the background, the motion list and keyboard list, and the
	/// illustrated book. The tutorial start popup is toggled only while the tutorial object is
	/// active. Fishing is hidden only when fishing is on. The two per-open flags then return to
	/// their defaults.
	/// </summary>
	private void OpenPopupInit(GameObject _obj)
	{
		m_UIManager.TurnOffMain();
		MiniPopupClose();
		if (m_TutorialManager.gameObject.activeSelf)
		{
			m_TutorialManager.TutorialStartPopupOnOff();
		}
		if (m_IndunRequestPopup.activeSelf)
		{
			m_IndunRequestPopup.SetActive(false);
		}
		for (int i = 0; i < m_PopupList.Length; i++)
		{
			if (m_PopupList[i].activeSelf)
			{
				m_PopupList[i].SetActive(false);
			}
		}
		if (m_BackGroundObject.activeSelf)
		{
			m_BackGroundObject.SetActive(false);
		}
		if (m_MotionList.activeSelf)
		{
			m_MotionList.SetActive(false);
		}
		if (m_KeyboardListButton.activeSelf)
		{
			m_KeyboardListButton.SetActive(false);
		}
		if (m_UIManager.m_FishingOnOff && m_FishingManage.gameObject.activeSelf)
		{
			m_FishingManage.gameObject.SetActive(false);
		}
		if (m_IllustratedBookAvatarFunc.m_IllustratedBookObject.activeSelf)
		{
			m_IllustratedBookAvatarFunc.m_IllustratedBookObject.SetActive(false);
		}
		m_UseInventoryPopup = false;
		m_UseTopPoint = TopPointViewType.View_Total;
	}

	/// <summary>
	/// Does nothing without a local client. The type is read from the target before OpenPopupInit
	/// hides it. itemPos starts at Open_None and blockTradeType at Type_Use, and each case may
	/// change them. Cases with empty bodies, such as Minigame and Auction, keep those defaults. For
	/// example, opening Popup_Trade ends with the inventory flag on, the money-only top bar,
	/// Open_TradePopupInventory and Type_NotUse.
	/// </summary>
	public void OpenPopup(GameObject _pu)
	{
		if (!(m_NetWorkManager.m_MyClient == null))
		{
			PopupType thisPopup = _pu.GetComponent<GamePopupType>().m_ThisPopup;
			OpenPopupInit(_pu);
			InventoryOpenPos itemPos = InventoryOpenPos.Open_None;
			BlockTradeButtonType blockTradeType = BlockTradeButtonType.Type_Use;
			switch (thisPopup)
			{
			case PopupType.Popup_CharState:
				m_UseInventoryPopup = true;
				// Asks for server time and both storage lists (1 and 2) for the player's own UUID,
				// and refreshes the status view, so the state window's inventory is up to date.
				m_NetWorkManager.C2SNowServerTime();
				m_GamePopupStateFunc.InventoryInfoInit();
				m_GamePopupStateFunc.SetSmeltInfo(PopupEnumList.None, false);
				m_GamePopupStateFunc.GameSetStance(m_NetWorkManager.m_MyClient.m_UserCon);
				m_GamePopupStateFunc.CharacterStateMainTab();
				RefreshMyChracterStatusPopup();
				m_NetWorkManager.StorageList(1, m_NetWorkManager.m_MyClient.m_UserCon.UUID);
				m_NetWorkManager.StorageList(2, m_NetWorkManager.m_MyClient.m_UserCon.UUID);
				itemPos = InventoryOpenPos.Open_StatsPopup;
				break;
			case PopupType.Popup_Skill:
				m_GamePopupSkillFunc.m_Mygold = m_MyMoneyCount;
				m_GamePopupSkillFunc.GetSpellList(m_NetWorkManager.m_MyClient);
				break;
			case PopupType.Popup_Social:
				m_NetWorkManager.C2SNowServerTime();
				m_GamePopupSocialFunc.FriendButton();
				m_NetWorkManager.C2SFriendMemberInfo();
				m_NetWorkManager.C2SBlockMemberInfo();
				m_NetWorkManager.C2SGuildInfo();
				m_NetWorkManager.C2SFamilyInfo();
				break;
			case PopupType.Popup_Quest:
				m_GamePopupQuestFunc.SetQuest(m_NetWorkManager.m_MyClient);
				break;
			case PopupType.Popup_Subjugation:
				m_NetWorkManager.C2SNowServerTime();
				m_GamePopupSubjugationFunc.PopupOpenBeforeListCheck();
				break;
			case PopupType.Popup_Bank:
				m_UseInventoryPopup = true;
				itemPos = InventoryOpenPos.Open_BanksPopup;
				break;
			case PopupType.Popup_Dungeon:
				m_GamePopupInstanceDungeon.IndunPopupOpen();
				break;
			case PopupType.Popup_Pvp:
				m_GamePopupPvpFunc.PvpPopupOpen();
				break;
			case PopupType.Popup_Minigame:
				break;
			case PopupType.Popup_System:
				m_UseTopPoint = TopPointViewType.View_Money;
				m_OptionManager.SetPopupInit();
				break;
			case PopupType.Popup_Making:
				m_UseInventoryPopup = true;
				m_UseTopPoint = TopPointViewType.View_Money;
				m_GamePopupMakeFunc.MakePopupTabInit();
				m_GamePopupMakeFunc.SetTypeToList();
				itemPos = InventoryOpenPos.Open_MakingPopup;
				// Moves the camera to a close-up on the player's center point at distance 5 while
				// the making window is open.
				m_CharacterManager.m_Camera.SetCloseUpObject(m_CharacterManager.m_MyClient.m_BasicPart.m_Center, 5f, 0f, 0f, 0f);
				break;
			case PopupType.Popup_shop:
				m_UseInventoryPopup = true;
				m_UseTopPoint = TopPointViewType.View_Money;
				itemPos = InventoryOpenPos.Open_ShopPopupSell;
				break;
			case PopupType.Popup_Trade:
				m_UseInventoryPopup = true;
				m_UseTopPoint = TopPointViewType.View_Money;
				blockTradeType = BlockTradeButtonType.Type_NotUse;
				itemPos = InventoryOpenPos.Open_TradePopupInventory;
				m_GamePopupTradeFunc.SetPopupOpen();
				break;
			case PopupType.Popup_CashShop:
				m_UseTopPoint = TopPointViewType.View_Total;
				m_GamePopupCashShop.PopupButtonInit();
				break;
			case PopupType.Popup_Map:
				m_UseTopPoint = TopPointViewType.View_None;
				break;
			case PopupType.Popup_Fishing:
				m_UseTopPoint = TopPointViewType.View_None;
				break;
			case PopupType.Popup_Music:
				m_UseTopPoint = TopPointViewType.View_None;
				break;
			case PopupType.PopupPost:
				m_UseInventoryPopup = true;
				m_GamePopupPostFunc.PostDataInit();
				itemPos = InventoryOpenPos.Open_PostPopup;
				break;
			case PopupType.PopupScreenShot:
				m_UseTopPoint = TopPointViewType.View_None;
				// OpenPopupInit has just hidden the background, so the screenshot popup turns it
				// back on.
				if (!m_BackGroundObject.activeSelf)
				{
					m_BackGroundObject.SetActive(true);
				}
				break;
			case PopupType.PopupTargetStatus:
				m_UseTopPoint = TopPointViewType.View_None;
				break;
			case PopupType.PopupWayPoint:
				m_UseTopPoint = TopPointViewType.View_None;
				m_GamePopupWayPoint.WaypointPopupOpen(MiniMapOpenType.Full, m_MyMoneyCount, false);
				break;
			case PopupType.PopupRank:
				m_GamePopupRank.RankListOnOff(0);
				// Resets the rank view to list 0, matching PopupDataInit, then requests
				// leaderboard page 1 of type 1.
				m_NetWorkManager.C2SLeaderBoardList(1, 1);
				break;
			case PopupType.PopupAuction:
				break;
			case PopupType.PopupHelp:
				m_UseTopPoint = TopPointViewType.View_Money;
				m_GamePopupHelp.SetPopupInit();
				break;
			case PopupType.PopupLibrary:
				m_GamePopupLibraryFunc.PopupButtonInit();
				break;
			}
			// The popup is recorded before the shared follow-up calls. The inventory tab always
			// starts at Tab_Equip, whatever the popup type.
			m_OpenPopup = _pu;
			SetOpenPoPup(m_OpenPopup);
			SetOpenDetailData(itemPos, InventoryTabType.Tab_Equip, blockTradeType);
			SetOpenPopupToCheck(thisPopup);
		}
	}
}
