/*
 * Drives a cash shop popup built on NGUI. SetDBData stores the game data and fills a pool of
 * reusable list rows, and PopupButtonInit selects the first top category. A top button click shows
 * one category panel and a sub category, and TypeToItemList then returns the shown rows to the
 * pool. It refills rows with the property items whose CashMajorKind and CashMinorKind match the
 * current selection. A row's buy button calls CashItemBuybutton, which opens one mini buy popup
 * and records its kind in m_CurrentBuyMiniPopup. ItemBuyOKButton reads that kind to send the
 * purchase, and ItemBuyCancelButton closes every mini popup and clears the kind.
 */
using UnityEngine;
using System.Collections.Generic;
using SyncClient;
using System;

public class GamePopupCashShop : MonoBehaviour {
	public NetworkManager									m_NetworkManager;
	public GamePopupManager									m_PopupManager;

	/// <summary>
	/// Pool of list rows made by CashitemListCreate; GetCashListSlot treats a row as free when its
	/// m_GamePropertyItemData is null.
	/// </summary>
	public List<GameCashShopListFunc>						m_CashItemSlot = new List<GameCashShopListFunc>();
	/// <summary>
	/// Rows now on show, keyed by the key of the property item entry they display;
	/// CashitemListClick only finds rows that are in this map.
	/// </summary>
	private Dictionary<int, GameCashShopListFunc>			m_CashItemList = new Dictionary<int, GameCashShopListFunc>();

	public List<GameObject>									m_TopButtons;
	public List<UILabel>									m_TopButtonLabels;
	
	public List<GameObject>									m_RyugenSubButtons;
	public List<UILabel>									m_RyugenSubButtonLabels;

	public List<GameObject>									m_RubySubButtons;
	public List<UILabel>									m_RubySubButtonLabels;

	public List<GameObject>									m_GoldSubButtons;
	public List<UILabel>									m_GoldSubButtonLabels;

	/// <summary>
	/// Indexed by top button type minus one, so type value 1 activates element 0.
	/// </summary>
	public List<GameObject>									m_TypeToPopup; //1. 류겐 2. 루비 3. 골드

	/// <summary>
	/// Which mini buy popup is open; ItemBuyOKButton does nothing while its numeric value is 0.
	/// </summary>
	public itemBuyMiniPopupType								m_CurrentBuyMiniPopup;
	public TopButtonType									m_CurrentTopButtonType;
	public SubRyugenType									m_CurrentSubRyugenButtonType;
	public SubRubyType										m_CurrentSubRubyButtonType;
	public SubGoldType										m_CurrentSubGoldButtonType;

	public CSVGameData										m_GameData;
	private GameTextData									m_TextData;

	public UIGrid											m_CashShopListGrid;
	public UIScrollView										m_CashShopListScrollView;
	public GameObject										m_CashShopGrid;
	public GameObject										m_CashShopListObject;
	public UIAtlas											m_CashItemAtlas;
	public UIAtlas											m_BaseitemAtlas;
	public GameObject										m_BackgroundSprite;

	public GameNormalItemBuyFunc							m_NormalItemBuyFunc;
	public NickNameChangeItemBuyFunc						m_NickNameChangeItemBuyFunc;
	public ChrClassCampItemBuyFunc							m_ChrClassCampItemBuyFunc;
	public RaceChangeItemBuyFunc							m_RaceChangeItemBuyFunc;
	public CampChangeItemBuyFunc							m_CampChangeItemBuyFunc;
	public UILabel											m_CashShopSaleMent;

	public GameObject										m_PaymentHelpPopupObject;
	public UILabel											m_PaymentHelpInfoLabel;

	/// <summary>
	/// Returns false without touching any field when _GameData is null; otherwise the row pool is
	/// built here, and each call adds up to 50 more rows to m_CashItemSlot.
	/// </summary>
	public bool SetDBData(CSVGameData _GameData, GameTextData _TextData)
	{
		if(_GameData == null)
		{
			return false;
		}

		m_GameData			= _GameData;
		m_TextData			= _TextData;

		CashitemListCreate();

		return true;
	}

	public void CashitemListCreate()
	{
		// A child that fails to be created or lacks a GameCashShopListFunc is skipped, so the pool
		// can hold fewer than 50 rows, and a category with more matching items than free rows
		// shows only the first ones found.
		for(int i=0; i<50; i++)
		{
			GameObject _addChildObj				= NGUITools.AddChild(m_CashShopGrid, m_CashShopListObject);

			if(_addChildObj == null)
			{
				continue;
			}

			GameCashShopListFunc _cashList		= _addChildObj.GetComponent<GameCashShopListFunc>();

			if(_cashList == null)
			{
				continue;
			}

			// The buy button passes the whole row object, not the button, to CashItemBuybutton,
			// which is how the click is mapped back to its row.
			SetButton(_cashList.m_BuyButton, _addChildObj, "CashItemBuybutton");
			_cashList.CashDataInit();
			m_CashItemSlot.Add(_cashList);
		}
	}

	/// <summary>
	/// Linear scan returning the first row with no property item data, or null when the pool is
	/// empty or every row is in use.
	/// </summary>
	public GameCashShopListFunc GetCashListSlot()
	{
		if(m_CashItemSlot.Count == 0)
		{
			return null;
		}

		for(int i=0; i<m_CashItemSlot.Count; i++)
		{
			if(m_CashItemSlot[i].m_GamePropertyItemData != null)
			{
				continue;
			}

			return m_CashItemSlot[i];
		}

		return null;
	}
	#region 카테고리 페이지 버튼이벤트
	/// <summary>
	/// Index i maps to type value i + 1: clicking the second top button stores value 2, shows
	/// m_TypeToPopup[1] and rebuilds the list, while every other button is set inactive with a gray
	/// label. Needs m_TopButtonLabels to have at least as many entries as m_TopButtons.
	/// </summary>
	public void TopButtonClick(GameObject _obj)
	{
		if(_obj == null)
		{
			return;
		}

		for(int i=0; i<m_TopButtons.Count; i++)
		{
			m_TopButtons[i].SetActive(false);
			m_TopButtonLabels[i].color	= Color.gray;

			if(m_TopButtons[i] != _obj)
			{
				continue;
			}

			else
			{
				m_TopButtons[i].SetActive(true);
				m_TopButtonLabels[i].color	= Color.white;
				m_CurrentTopButtonType		= (TopButtonType)(i+1);
				TypeToPopupSetting((TopButtonType)(i+1));
			}
		}

		ScrollViewItit();
	}

	private void TypeToPopupSetting(TopButtonType _type)
	{
		// All panels are hidden first so only the one at index type minus one stays active; a type
		// outside the list's range leaves every panel hidden.
		for(int i=0; i< m_TypeToPopup.Count; i++)
		{
			m_TypeToPopup[i].SetActive(false);

			if(i == ((int)_type-1))
			{
				m_TypeToPopup[i].SetActive(true);
			}
		}

		SubTypeToPopupSetting(_type);
	}

	/// <summary>
	/// Same highlight pattern as the top buttons: index i maps to sub type value i + 1, and the
	/// list is rebuilt with the new sub type.
	/// </summary>
	public void SubRyugenButtonClick(GameObject _obj)
	{
		if(_obj == null)
		{
			return;
		}

		for(int i=0; i<m_RyugenSubButtons.Count; i++)
		{
			m_RyugenSubButtons[i].SetActive(false);
			m_RyugenSubButtonLabels[i].color	= Color.gray;

			if(m_RyugenSubButtons[i] != _obj)
			{
				continue;
			}

			else
			{
				m_RyugenSubButtons[i].SetActive(true);
				m_RyugenSubButtonLabels[i].color = Color.white;
				m_CurrentSubRyugenButtonType = (SubRyugenType)(i+1);
			}
		}

		TypeToItemList();
	}
	
	/// <summary>
	/// Ruby sub buttons follow the same index to type value i + 1 mapping before the list is
	/// rebuilt.
	/// </summary>
	public void SubRubyButtonClick(GameObject _obj)
	{
		if(_obj == null)
		{
			return;
		}

		for(int i=0; i<m_RubySubButtons.Count; i++)
		{
			m_RubySubButtons[i].SetActive(false);
			m_RubySubButtonLabels[i].color	= Color.gray;

			if(m_RubySubButtons[i] != _obj)
			{
				continue;
			}
			else
			{
				m_RubySubButtons[i].SetActive(true);
				m_RubySubButtonLabels[i].color	= Color.white;
				m_CurrentSubRubyButtonType = (SubRubyType)(i+1);
			}
		}

		TypeToItemList();
	}

	/// <summary>
	/// Gold sub buttons follow the same index to type value i + 1 mapping before the list is
	/// rebuilt.
	/// </summary>
	public void SubGoldButtonClick(GameObject _obj)
	{
		if(_obj == null)
		{
			return;
		}

		for(int i=0; i<m_GoldSubButtons.Count; i++)
		{
			m_GoldSubButtons[i].SetActive(false);
			m_GoldSubButtonLabels[i].color	= Color.gray;

			if(m_GoldSubButtons[i] != _obj)
			{
				continue;
			}
			else
			{
				m_GoldSubButtons[i].SetActive(true);
				m_GoldSubButtonLabels[i].color	= Color.white;
				m_CurrentSubGoldButtonType		= (SubGoldType)(i+1);
			}
		}

		TypeToItemList();
	}

	/// <summary>
	/// Unless the stored sub type already equals the default named in each case (for example
	/// Ryugen_Ryugen), the first sub button is clicked, which highlights it, stores its type and
	/// rebuilds the list; otherwise the list is rebuilt with the stored sub type.
	/// </summary>
	private void SubTypeToPopupSetting(TopButtonType _type)
	{
		switch(_type)
		{
		case TopButtonType.Type_Ryugen:
			if(m_CurrentSubRyugenButtonType != SubRyugenType.Ryugen_Ryugen)
			{
				SubRyugenButtonClick(m_RyugenSubButtons[0]);
			}
			else
			{
				TypeToItemList();
			}
			break;
		case TopButtonType.Type_Ruby:
			if(m_CurrentSubRubyButtonType != SubRubyType.Ruby_Summon)
			{
				SubRubyButtonClick(m_RubySubButtons[0]);
			}
			else
			{
				TypeToItemList();
			}
			break;
		case TopButtonType.Type_Gold:
			if(m_CurrentSubGoldButtonType != SubGoldType.Gold_Potion)
			{
				SubGoldButtonClick(m_GoldSubButtons[0]);
			}
			else
			{
				TypeToItemList();
			}
			break;
		default:
			TypeToItemList();
			break;
		}
	}
	#endregion 

	#region 배치되는 UIGrid의 초기화와 배치, 각 버튼 이벤트
	/// <summary>
	/// Needs m_GameData set by SetDBData, since it walks m_CashMent after selecting the first top
	/// button.
	/// </summary>
	public void PopupButtonInit()
	{
		TopButtonClick(m_TopButtons[0]);

		if(m_CashShopSaleMent != null)
		{
			// Every Type 1 entry overwrites the label, so the last one enumerated decides: Updated
			// 1 shows its text, and any other value blanks the label.
			foreach(KeyValuePair<int, DB_DATA_CASH_MENT> data in m_GameData.m_CashMent)
			{
				if(data.Value == null)
				{
					continue;
				}

				if(data.Value.Type != 1)
				{
					continue;
				}

				if(data.Value.Updated == 1)
				{
					m_CashShopSaleMent.text = data.Value.Info.MyLanguageString();
				}
				else
				{
					m_CashShopSaleMent.text = string.Empty;
				}
			}
		}

		ScrollViewItit();
	}

	/// <summary>
	/// Resets each shown row with CashDataInit, the same call used on freshly made rows, empties
	/// the map and closes any open mini popup. With nothing shown it returns early and leaves the
	/// mini popup state as it is.
	/// </summary>
	private void CashListInit()
	{
		if(m_CashItemList.Count == 0)
		{
			return;
		}

		foreach(KeyValuePair<int,GameCashShopListFunc> data in m_CashItemList)
		{
			if(data.Value == null)
			{
				continue;
			}

			data.Value.CashDataInit();
		}

		m_CurrentBuyMiniPopup = itemBuyMiniPopupType.Type_None;

		m_CashItemList.Clear();
		
		ItemBuyCancelButton();
	}

	private void TypeToItemList()
	{
		CashListInit();

		// A zero top type falls back to Type_Ryugen, and a zero sub type of the chosen category
		// falls back to the default named below, so a first call with nothing selected still has
		// values to filter on.
		if(m_CurrentTopButtonType == (TopButtonType)(0))
		{
			m_CurrentTopButtonType			= TopButtonType.Type_Ryugen;
		}

		switch(m_CurrentTopButtonType)
		{
		case TopButtonType.Type_Ryugen:
			if(m_CurrentSubRyugenButtonType == (SubRyugenType)(0))
			{
				m_CurrentSubRyugenButtonType	= SubRyugenType.Ryugen_Ryugen;
			}
			break;
		case TopButtonType.Type_Ruby:
			if(m_CurrentSubRubyButtonType == (SubRubyType)(0))
			{
				m_CurrentSubRubyButtonType		= SubRubyType.Ruby_Summon;
			}
			break;
		case TopButtonType.Type_Gold:
			if(m_CurrentSubGoldButtonType == (SubGoldType)(0))
			{
				m_CurrentSubGoldButtonType		= SubGoldType.Gold_Potion;
			}
			break;
		}


		// Keeps only entries whose CashMajorKind equals the top type value and whose CashMinorKind
		// equals that category's sub type value; with top value 2 and sub value 3, only items with
		// kinds 2 and 3 pass. A top type outside the three cases is filtered on CashMajorKind
		// alone.
		foreach(KeyValuePair<int, DB_GamePropertyItemData> data in m_GameData.m_PropertyItamData)
		{
			if(data.Value == null)
			{
				continue;
			}

			if(data.Value.CashMajorKind != ((int)m_CurrentTopButtonType)) 
			{
				continue;
			}

			switch(m_CurrentTopButtonType)
			{
			case TopButtonType.Type_Ryugen:
				if(data.Value.CashMinorKind != ((int)m_CurrentSubRyugenButtonType))
				{
					continue;
				}
				break;
			case TopButtonType.Type_Ruby:
				if(data.Value.CashMinorKind != ((int)m_CurrentSubRubyButtonType))
				{
					continue;
				}
				break;
			case TopButtonType.Type_Gold:
				if(data.Value.CashMinorKind != ((int)m_CurrentSubGoldButtonType))
				{
					continue;
				}
				break;
			}

			// Items whose InfoIdx resolves to no item data, or that find no free row, are skipped
			// without notice.
			DB_GameItemData _getItemData = m_PopupManager.GetIdxToItemData(data.Value.InfoIdx);

			if(_getItemData == null)
			{
				continue;
			}

			GameCashShopListFunc	_listFunc = GetCashListSlot();

			if(_listFunc == null)
			{
				continue;
			}

			_listFunc.SetCashData(m_PopupManager, GetComponent<GamePopupCashShop>(), _getItemData, data.Value);
			_listFunc.gameObject.SetActive(true);
			// Keys come from the source dictionary, so they are unique, and Add cannot collide
			// after CashListInit cleared the map.
			m_CashItemList.Add(data.Key, _listFunc);
		}

		ScrollViewItit();
	}

	/// <summary>
	/// Re-lays out the grid's children and snaps the scroll view back to its start; called after
	/// the list changes so the new layout is applied.
	/// </summary>
	public void ScrollViewItit()
	{
		m_CashShopListGrid.Reposition();
		m_CashShopListScrollView.ResetPosition();
	}

	/// <summary>
	/// Binds onClick to the method named _funcname on this component, filling its single GameObject
	/// parameter with _listObject.
	/// </summary>
	private void SetButton(GameObject _buttonObject, GameObject _listObject, string _funcname)
	{
		if(_buttonObject == null)
		{
			return;
		}

		EventDelegate _ed			= new EventDelegate(gameObject.GetComponent<GamePopupCashShop>(), _funcname);
		EventDelegate.Parameter _edP = new EventDelegate.Parameter();
		_edP.obj					= _listObject;
		_edP.expectedType			= typeof(GameObject);
		_ed.parameters[0]			= _edP;

		EventDelegate.Add(_buttonObject.GetComponent<UIButton>().onClick, _ed);
	}

	/// <summary>
	/// Maps a clicked row back to its list component; rows not in m_CashItemList, such as unused
	/// pool rows, give null.
	/// </summary>
	public GameCashShopListFunc CashitemListClick(GameObject _obj)
	{
		if(_obj == null)
		{
			return null;
		}

		foreach(KeyValuePair<int, GameCashShopListFunc> data in m_CashItemList)
		{
			if(data.Value == null)
			{
				continue;
			}
			if(data.Value.gameObject != _obj)
			{
				continue;
			}

			return data.Value;
		}

		return null;
	}

	public void CashItemBuybutton(GameObject _obj)
	{
		if(_obj == null)
		{
			return;
		}

		// Purchases are refused while the client order type is Order_Instance, with a system
		// message and no popup change.
		if(m_NetworkManager.m_OrderType == ClientOrderType.Order_Instance)
		{
			m_NetworkManager.m_UIManager.SystemMentClient(ClientLogType.Type_IndunCashLimit);
			return;
		}


		GameCashShopListFunc	_listFunc		 = CashitemListClick(_obj);

		if(_listFunc == null)
		{
			return;
		}

		// Closes any mini popup already open and resets the kind before a new one is chosen.
		ItemBuyCancelButton();

		// Price kind picks the popup. Basis, ruby and dollar prices use the normal buy popup,
		// while ryugen prices branch on MinorKind: race change opens its own popup, several kinds
		// only show a service message, and the rest use the normal popup. An unlisted price kind
		// opens nothing.
		switch((MinusPlusPriceWorkType)_listFunc.m_GamePropertyItemData.MinusPriceKind)
		{
		case MinusPlusPriceWorkType.MinusPlusPriceWorkType_BasisPrice:
			m_NormalItemBuyFunc.NormalItemData(_listFunc.m_GameItemData, _listFunc.m_GamePropertyItemData);
			m_CurrentBuyMiniPopup = itemBuyMiniPopupType.Type_NormalItem;
			break;
		case MinusPlusPriceWorkType.MinusPlusPriceWorkType_RyugePrice:
			switch((ItemMinorType)_listFunc.m_GamePropertyItemData.MinorKind)
			{
			case ItemMinorType.ItemMinorType_CashChangeName:    //캐릭터 이름 변경권!
				m_NetworkManager.m_UIManager.SystemMentClient(ClientLogType.Type_PreparationService);
				break;
			case ItemMinorType.ItemMinorType_CashOpenCharacterSlot:
			case ItemMinorType.ItemMinorType_CashOpenClass:
				m_NetworkManager.m_UIManager.SystemMentClient(ClientLogType.Type_PreparationService);
				break;
			case ItemMinorType.ItemMinorType_CashChangeRace:  //캐릭터 종족 변경권
				m_RaceChangeItemBuyFunc.RaceChangeItemData(_listFunc.m_GameItemData, _listFunc.m_GamePropertyItemData);
				m_CurrentBuyMiniPopup = itemBuyMiniPopupType.Type_RaceChangeItemBuy;
				break;
			case ItemMinorType.ItemMinorType_CashChangeCamp: //캐릭터 진영 변경권
				m_NetworkManager.m_UIManager.SystemMentClient(ClientLogType.Type_PreparationService);
				break;
			case ItemMinorType.ItemMinorType_CashOpenInventory: //캐릭터 인벤토리 증가
				m_NetworkManager.m_UIManager.SystemMentClient(ClientLogType.Type_PreparationService);
				break;
			case ItemMinorType.ItemMinorType_CashOpenSubjugation:
				m_NetworkManager.m_UIManager.SystemMentClient(ClientLogType.Type_PreparationService);
				break;
			default:
				m_NormalItemBuyFunc.NormalItemData(_listFunc.m_GameItemData, _listFunc.m_GamePropertyItemData);
				m_CurrentBuyMiniPopup = itemBuyMiniPopupType.Type_NormalItem;
				break;
			}
			break;
		case MinusPlusPriceWorkType.MinusPlusPriceWorkType_RubyPrice:
			m_NormalItemBuyFunc.NormalItemData(_listFunc.m_GameItemData, _listFunc.m_GamePropertyItemData);
			m_CurrentBuyMiniPopup = itemBuyMiniPopupType.Type_NormalItem;
			break;
		case MinusPlusPriceWorkType.MinusPlusPriceWorkType_Dollar:
			m_NormalItemBuyFunc.NormalItemData(_listFunc.m_GameItemData, _listFunc.m_GamePropertyItemData);
			m_CurrentBuyMiniPopup = itemBuyMiniPopupType.Type_NormalItem;
			break;
		}

		// The dimmed background is shown only if a popup kind was set above.
		if((int)m_CurrentBuyMiniPopup != 0)
		{
			m_BackgroundSprite.SetActive(true);
		}
	}

	public void ItemBuyOKButton()
	{		
		// Acts on the popup kind set by CashItemBuybutton, which decides where the item data is
		// read from.
		if((int)m_CurrentBuyMiniPopup == 0)
		{
			return;
		}
		
		DB_GameItemData _cashItemData			= null;
		DB_GamePropertyItemData _getPropertyData = null;
		
		// Extra request arguments: the new nickname goes in the string list, while the class item
		// index, race or camp value goes in the int list.
		List<int> _extensionList				= new List<int>();
		List<string> _extensionString			= new List<string>();
		
		switch(m_CurrentBuyMiniPopup)
		{
		case itemBuyMiniPopupType.Type_NormalItem:
			// Validation failures return before ItemBuyCancelButton, so the popup stays open for
			// another try.
			if(!m_NormalItemBuyFunc.gameObject.activeSelf)
			{
				m_NetworkManager.m_UIManager.SystemMentClient(ClientLogType.Type_RequestFailure);
				return;
			}

			// When MinusPriceKind is 4 the purchase goes to m_IAPManager instead, leaving both
			// data locals null so no server request is sent below.
			if(m_NormalItemBuyFunc.m_GamePropertyItemData.MinusPriceKind == 4)
			{
				m_NetworkManager.m_IAPManager.PurchaseItem(m_NormalItemBuyFunc.m_GamePropertyItemData);
			}
			else
			{
				_cashItemData			= m_NormalItemBuyFunc.m_GameItemData;
				_getPropertyData		= m_NormalItemBuyFunc.m_GamePropertyItemData;
			}
			break;
		case itemBuyMiniPopupType.Type_NickNameChangeItem:
			// Nickname checks run in order and stop at the first failure: empty or null,
			// ArrayLengthCheck, CheckString, GetNoEmojiString, then LimitTextCheck.
			if(m_NickNameChangeItemBuyFunc.m_NickNameInput.value == string.Empty || m_NickNameChangeItemBuyFunc.m_NickNameInput.value == null)
			{
				m_NetworkManager.m_UIManager.SystemMentClient(ClientLogType.Type_NotInNickName);
				return;
			}

			if(m_NetworkManager.ArrayLengthCheck(m_NickNameChangeItemBuyFunc.m_NickNameInput.value) == false)
			{
				m_NetworkManager.m_UIManager.SystemMentClient(ClientLogType.Type_NickNameCharactersError);
				return;
			}

			if(m_NetworkManager.CheckString(m_NickNameChangeItemBuyFunc.m_NickNameInput.value) == false)
			{
				m_NetworkManager.m_UIManager.SystemMentClient(ClientLogType.Type_NotCharacterused);
				return;
			}
			
			if(m_NetworkManager.GetNoEmojiString(m_NickNameChangeItemBuyFunc.m_NickNameInput.value) == false)
			{
				m_NetworkManager.m_UIManager.SystemMentClient(ClientLogType.Type_NotCharacterused);
				return;
			}
			
			if(m_NetworkManager.LimitTextCheck(m_NickNameChangeItemBuyFunc.m_NickNameInput.value, true, true, true) == false)
			{
				m_NetworkManager.m_UIManager.SystemMentClient(ClientLogType.Type_NotCharacterused);
				return;
			}

			_cashItemData			= m_NickNameChangeItemBuyFunc.m_GameItemData;
			_getPropertyData		= m_NickNameChangeItemBuyFunc.m_GamePropertyItemData;
			_extensionString.Add(m_NickNameChangeItemBuyFunc.m_NickNameInput.value);
			break;
		case itemBuyMiniPopupType.Type_ChrClassCampItemBuy:
			_cashItemData			= m_ChrClassCampItemBuyFunc.m_GameItemData;
			_getPropertyData		= m_ChrClassCampItemBuyFunc.m_GamePropertyItemData;
			_extensionList.Add(m_ChrClassCampItemBuyFunc.m_GamePropertyItemData.Index);
			break;
		case itemBuyMiniPopupType.Type_RaceChangeItemBuy:
			// A race of value 0 leaves both data locals null, so no request is sent, though the
			// popup is still closed at the end.
			if(m_RaceChangeItemBuyFunc.m_CurrentClickRace == (Race)(0))
			{
				break;
			}
			_cashItemData			= m_RaceChangeItemBuyFunc.m_GameItemData;
			_getPropertyData		= m_RaceChangeItemBuyFunc.m_GamePropertyItemData;
			_extensionList.Add((int)(m_RaceChangeItemBuyFunc.m_CurrentClickRace));
			break;
		case itemBuyMiniPopupType.Type_CampChangeItemBuy:
			// A camp of value 0 likewise skips the request but still closes the popup.
			if(m_CampChangeItemBuyFunc.m_CurrentClickCamp == (GameCampType)(0))
			{
				break;
			}
			_cashItemData			= m_CampChangeItemBuyFunc.m_GameItemData;
			_getPropertyData		= m_CampChangeItemBuyFunc.m_GamePropertyItemData;
			_extensionList.Add((int)(m_CampChangeItemBuyFunc.m_CurrentClickCamp));
			break;
		}

		// Sends the purchase with the literal count argument 1 and logs an Adbrix retention event
		// with the item name; skipped when either data local is null.
		if(_cashItemData != null && _getPropertyData != null)
		{
			m_NetworkManager.C2SPurchaseCashItem(_getPropertyData.CashMajorKind, _getPropertyData.CashMinorKind, _getPropertyData.Index, 1, _extensionList, _extensionString);

			IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("Try Buy Item", _cashItemData.name.GetLanguageString(2));
		}

		// Runs on every path that reaches here, so the popup closes even when no request was sent.
		ItemBuyCancelButton();
	}

	/// <summary>
	/// Hides each of the five mini popups that is active, hides the background and resets the kind
	/// to Type_None; with nothing open it only resets the background and kind.
	/// </summary>
	public void ItemBuyCancelButton()
	{
		if(m_NormalItemBuyFunc.gameObject.activeSelf)
		{
			m_NormalItemBuyFunc.gameObject.SetActive(false);
		}

		if(m_NickNameChangeItemBuyFunc.gameObject.activeSelf)
		{
			m_NickNameChangeItemBuyFunc.gameObject.SetActive(false);
		}

		if(m_ChrClassCampItemBuyFunc.gameObject.activeSelf)
		{
			m_ChrClassCampItemBuyFunc.gameObject.SetActive(false);
		}

		if(m_RaceChangeItemBuyFunc.gameObject.activeSelf)
		{
			m_RaceChangeItemBuyFunc.gameObject.SetActive(false);
		}

		if(m_CampChangeItemBuyFunc.gameObject.activeSelf)
		{
			m_CampChangeItemBuyFunc.gameObject.SetActive(false);
		}

		m_BackgroundSprite.SetActive(false);
		m_CurrentBuyMiniPopup			= itemBuyMiniPopupType.Type_None;		
	}
	#endregion

	/// <summary>
	/// Builds a row's price text from the price field that MinusPriceKind selects, formatted with
	/// {0:n0} so 12345 becomes 12,345 under comma grouping, followed by a localized unit; an
	/// unlisted price kind returns an empty string.
	/// </summary>
	public string GetPriceStr(DB_GamePropertyItemData _item)
	{
		string temp				= string.Empty;
		
		switch((MinusPlusPriceWorkType)_item.MinusPriceKind)
		{
		case MinusPlusPriceWorkType.MinusPlusPriceWorkType_BasisPrice:
			temp				= string.Format("{0:n0}", new JInt(_item.BasisPrice, true).GetLeftValue()) + "&1 골드&&2 Gold&".MyLanguageString();
			break;
		case MinusPlusPriceWorkType.MinusPlusPriceWorkType_RyugePrice:
			temp				= string.Format("{0:n0}", new JInt(_item.RyugenPrice, true).GetLeftValue())+ "&1 류겐&&2 Ryugen&".MyLanguageString();
			break;
		case MinusPlusPriceWorkType.MinusPlusPriceWorkType_RubyPrice:
			temp				=  string.Format("{0:n0}", new JInt(_item.RubyPrice, true).GetLeftValue()) + "&1 루비&&2 Ruby&".MyLanguageString();
			break;
		case MinusPlusPriceWorkType.MinusPlusPriceWorkType_Dollar:
			// Under Korean language the Dollar value is multiplied by 1000 as a long, so a value
			// of 5 is shown as 5,000; other languages show it unchanged.
			if(ExtensionTools.m_languageType == SystemLanguage.Korean)
			{
				temp				= string.Format("{0:n0}", new JInt(_item.Dollar, true).GetLeftValue() * 1000L) + "&1 원&&2 USD&".MyLanguageString();
			}
			else
			{
				temp				= string.Format("{0:n0}", new JInt(_item.Dollar, true).GetLeftValue()) + "&1 원&&2 USD&".MyLanguageString();
			}
			break;
		}

		return temp;
	}

	public void PaymentHelpButton()
	{
		// Does nothing unless both the popup object and its label are assigned.
		if(m_PaymentHelpPopupObject == null)
		{
			return;
		}

		if(m_PaymentHelpInfoLabel == null)
		{
			return;
		}

		string tempStr	= string.Empty;

		// Joins every Type 2 entry with Updated 1, each followed by a newline, in enumeration
		// order; the label text is replaced, so repeated clicks do not append.
		foreach(KeyValuePair<int, DB_DATA_CASH_MENT> data in m_GameData.m_CashMent)
		{
			if(data.Value == null)
			{
				continue;
			}

			if(data.Value.Type != 2)
			{
				continue;
			}

			if(data.Value.Updated == 1)
			{
				tempStr	+= data.Value.Info.MyLanguageString() + "\n";
			}
		}

		m_PaymentHelpInfoLabel.text	= tempStr;

		if(m_PaymentHelpPopupObject.activeSelf == false)
		{
			m_PaymentHelpPopupObject.SetActive(true);
		}
	}
}
