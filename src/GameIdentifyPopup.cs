/*
 * Shows a single reusable confirm or notice popup. A manager calls PopUpInit once to capture the
 * resting positions of the label and the two buttons, then calls SetPopUpdate for each request.
 * SetPopUpdate lays out the buttons, fills the localized message, remembers the storage slot and
 * can schedule AutoExitPopup. The message switch records which popup is open in m_CurrentPopup;
 * AutoExitPopup reads it to decide whether to notify the manager before PopupClear hides
 * everything. PopUpInit must run before any other call, and m_ObjectLabel must be assigned,
 * because the later methods use m_MainLabel without a null check.
 */
using UnityEngine;

public class GameIdentifyPopup : MonoBehaviour
{
	public GameObject m_MyObject;
	public GameObject[] m_ObjectButton = new GameObject[2];
	public GameObject m_ObjectLabel;
	public float m_AutoExitTime;

	//CalculatePos
	private Vector3[] m_BaseButtonPos = new Vector3[2];
	private Vector3 m_BaseLabelPos = new Vector3();

	private UILabel m_MainLabel;
	private GamePopupManager m_PopupManager;
	/// <summary>
	/// Storage slot of the item that opened the popup. It is kept across popups that pass
	/// StorageType_None and is reset only by PopupClear.
	/// </summary>
	public StorageType m_LastStorageType;

	/// <summary>
	/// Popup that is showing, after SetPopupMemoSetting maps button variants to their action values
	/// (for example ItemPolishButton is stored as ItemPolish).
	/// </summary>
	public PopupEnumList m_CurrentPopup;
	public PopButtonType m_PopupButtonType;
	public bool m_IsAutoPopup;
	
	public void PopUpInit(GameObject _manager)
	{
		m_PopupManager = _manager.GetComponent<GamePopupManager>();
		// Positions are captured now, while the buttons are still where the scene placed them,
		// because SetButtonSetting later moves single buttons to x = 0.
		for (int i = 0; i < m_ObjectButton.Length; ++i)
		{
			m_BaseButtonPos[i] = m_ObjectButton[i].transform.localPosition;
		}
		
		if (m_ObjectLabel != null)
		{
			m_MainLabel = m_ObjectLabel.GetComponent<UILabel>();
			m_BaseLabelPos = m_MainLabel.transform.localPosition;
		}
	}

	public void SetPopUpdate(StorageType _clickPos, PopButtonType _type, PopupEnumList _smeltType, string _memo, bool _isAuto)
	{
		// Neither None value opens anything; the previous popup and its timer stay untouched.
		if (_type == PopButtonType.PopType_None || _smeltType == PopupEnumList.None)
		{
			return;
		}

		// Without this, a pending auto-exit from an earlier popup would close this new one early.
		if(IsInvoking("AutoExitPopup") == true)
		{
			CancelInvoke("AutoExitPopup");
		}

		m_PopupButtonType = _type;
		m_IsAutoPopup = _isAuto;	

		// Buttons are laid out before the text because SetButtonSetting first moves the label back
		// to its base position, and the no-button layout then moves it again.
		SetButtonSetting(_type);
		SetPopupMemoSetting(_memo, _smeltType);

		// 타입 셋팅.
		if (_clickPos != StorageType.StorageType_None)
		{
			m_LastStorageType = _clickPos;
		}

		if (_isAuto)
		{
			float exitTime = m_AutoExitTime;
			// Server-connect popups use a fixed 10 second timeout; every other popup uses the
			// inspector value m_AutoExitTime.
			switch (_smeltType)
			{
			case PopupEnumList.EventServerConnect:
				exitTime = 10f;
				break;
			}
			// Invoke looks the method up by name, so renaming AutoExitPopup without changing these
			// strings stops the timer from firing.
			Invoke("AutoExitPopup", exitTime);
		}

		m_MyObject.SetActive(true);
	}
	
	/// <summary>
	/// 지정된 시간 이후 장비 수행 창이 닫히도록 최적화.
	/// </summary>
	void AutoExitPopup()
	{
		if (m_MyObject != null)
		{
			// Scroll popups tell the manager about the timeout and then fall through to
			// PopupClear. The server-connect popup is handed to IdentifyPopUpNo and returns
			// without calling PopupClear here. Any other popup is simply cleared.
			switch (m_CurrentPopup)
			{
				case PopupEnumList.ItemEquipmentScroll:
				case PopupEnumList.ItemEnchantWeaponScroll:
				case PopupEnumList.ItemEnchantArmorScroll:
				case PopupEnumList.ItemEnchantAccessoryScroll:
					m_PopupManager.SmeltPopupAutoQuit();
					break;

				case PopupEnumList.EventServerConnect:
					m_PopupManager.IdentifyPopUpNo();
					return;
			}
		}
		PopupClear();
	}

	public void PopupClear()
	{
		m_MainLabel.text = string.Empty;
		m_CurrentPopup = PopupEnumList.None;
		m_LastStorageType = StorageType.StorageType_None;
		m_MyObject.SetActive(false);

		// Cancelling here matters when a button closes the popup before the auto-exit fires;
		// otherwise the stale timer could clear a later popup.
		if (IsInvoking("AutoExitPopup") == true)
		{
			CancelInvoke("AutoExitPopup");
		}
	}

	/// <summary>
	/// 장비 팝업 멘트 셋팅.
	/// </summary>
	private void SetPopupMemoSetting(string _memo, PopupEnumList _smeltType)
	{
		string memo = null;
		// The text is cleared first so that an unlisted popup type leaves an empty label instead
		// of the previous message.
		m_MainLabel.text = string.Empty;
		switch(_smeltType)
		{
            case PopupEnumList.None :
                memo = "&1요청을 완료 할 수 없습니다.&&2Your request could not be completed.&".MyLanguageString();
				break;
			
			case PopupEnumList.ItemEquipmentScroll : 
                memo = "&1강화 할 아이템을 선택해 주세요.&&2Please select an item to enhance.&".MyLanguageString();
				break;

			case PopupEnumList.ItemEnchantWeaponScroll :
			case PopupEnumList.ItemEnchantArmorScroll :
			case PopupEnumList.ItemEnchantAccessoryScroll :
                memo = "&1마법부여 할 아이템을 선택해 주세요.&&2Please select an item to enchant.&".MyLanguageString();
				break;

			case PopupEnumList.ItemEquipment :
                // Prompts of this form put the caller's _memo on its own first line, above the
                // localized question.
                memo = _memo + "\n" + "&1강화를 계속 하시겠습니까?&&2Do you want to continue strengthening?&".MyLanguageString();
				break;

			case PopupEnumList.ItemEnchant  :
                memo = _memo + "\n" + "&1마법부여를 계속 하시겠습니까?&&2Do you want to continue enchanting?&".MyLanguageString();
				break;

			// 아이템 연마.
			case PopupEnumList.ItemPolishButton :
                memo = _memo + "&1 소모!&&2 Consume!&".MyLanguageString() + "\n" + "&1연마를 계속 하시겠습니까?&&2Do you want to continue?&".MyLanguageString();
			    // The stored popup type is switched to the action value, so m_CurrentPopup reports
			    // ItemPolish rather than the button variant. The rebirth and disassemble cases do
			    // the same.
			    _smeltType = PopupEnumList.ItemPolish;
                break;

			// 아이템 환생.
			case PopupEnumList.ItemPolishRebirth :
                memo = ( "&1기본 능력치가 상승되고&&2The basic ability is increased&".MyLanguageString()
                         +"\n" +
                         "&1 연마가 초기화됩니다.&&2The polishing is initialized.&".MyLanguageString()
                                             +"\n"+
                         "&1환생을 계속 하시겠습니까?&&2Would you like to continue the reincarnation?&".MyLanguageString());
                _smeltType = PopupEnumList.ItemRebirth;
                break;

                // 강화 불가싸이템.
            case PopupEnumList.ItemUpgradeNoItem:
                memo = "&1강화를 할수 없는 아이템입니다.&&2This item can not be reinforced.&".MyLanguageString();
                break;

            case PopupEnumList.ItemMagicInsertNoItem:
                memo = "&1마법부여를 할 수 없는 아이템입니다.&&2This item can not be enchanted.&".MyLanguageString();
                break;

            case PopupEnumList.ItemNoWeapon:
                memo = "&1무기를 선택해 주세요.&&2Please select a weapon.&".MyLanguageString();
                break;

            case PopupEnumList.ItemNoArmor:
                memo = "&1방어구를 선택해 주세요.&&2Please select an armor.&".MyLanguageString();
                break;

            case PopupEnumList.ItemNoAccessory:
                memo = "&1장신구를 선택해 주세요.&&2Please choose an ornament.&".MyLanguageString();
                break;

                // 결과 메세지.
            case PopupEnumList.ItemUpgradeResult:
                // The caller's text is shown as is. If _memo is null, memo stays null, so the
                // label stays empty and m_CurrentPopup keeps its previous value.
                memo = _memo;
                break;

			// 종료.
			case PopupEnumList.GameQuit :
                memo = "&1게임을 종료하시겠습니까?&&2Are you sure you want to quit the game?&".MyLanguageString();
				break;

			// 방 변경.
			case PopupEnumList.EventServerConnect :
                // The room name from _memo is wrapped in angle brackets on the first line, e.g.
                // _memo "Room 3" becomes "< Room 3 >" followed by the question.
                memo = "< " + _memo + " >\n" + "&1게임방에 입장 하시겠습니까?&&2Would you like to enter the game room?&".MyLanguageString();
				break;

			// 서버 강종.
			case PopupEnumList.LeaveServer : 
                memo = "&1서버 접속이 끊겼습니다.&&2The server was disconnected.&".MyLanguageString();
				break;

			// 류겐 구매.
			case PopupEnumList.RyugenBuy :
                memo = ( "&1류겐이 부족합니다.&&2There is a lack of Ryugen.&".MyLanguageString()
                                        +"\n"+
                          "&1구매 하시겠습니까?&&2Do you want to buy?&".MyLanguageString());
				break;

			// 캐릭터 선택 창 이동
			case PopupEnumList.MoveCharacterList:
                memo = "&1캐릭터 선택 창으로 이동하시겠습니까?&&2Do you want to go to the character selection window?&".MyLanguageString();
				break;

			// 로그아웃 하시겠습니가?
			case PopupEnumList.LogoutToTitle:
                memo = "&1로그아웃 하시겠습니까?&&2Do you want to logout?&".MyLanguageString();
				break;

			// 캐릭터 삭제 팝업
			case PopupEnumList.CharacterDelete:
                memo = "&1캐릭터를 삭제 하시겠습니까?&&2Are you sure you want to delete the character?&".MyLanguageString();
				break;

			// 아이템 분해.
			case PopupEnumList.ItemDisassembleButton : 
			memo = ("&1분해 시 다시 되돌릴수 없습니다.&&2Can not be reversed when disassembled.&".MyLanguageString()
                                        +"\n"+
                          "&1분해 하시겠습니까?&&2Do you want to disassemble?&".MyLanguageString());
				_smeltType = PopupEnumList.ItemDisassemble;
				break;

			// 파티 초대 팝업.
			case PopupEnumList.PartyInvitePopup:
                memo = ( _memo + "&1님이 파티를 신청하셨습니다.&&2 has requested a party.&".MyLanguageString()
                         +"\n" +
                         "&1수락 하시겠습니까?&&2Would you like to accept it?&".MyLanguageString());
				break;
			
			// 아이템 파괴.
			case PopupEnumList.ItemDestroy :
                memo = ("&1연마 시 파괴 될 수 있습니다.&&2It may be destroyed during polishing.&".MyLanguageString()
                        +"\n"+
                         "&1연마를 계속 하시겠습니까?&&2Do you want to continue polishing?&".MyLanguageString());
			break;

			// 교환 초대 팝업.
			case PopupEnumList.TradeAccept:
                memo = ( _memo + "&1님이 거래를 신청하셨습니다.&&2 has requested a transaction.&".MyLanguageString()
                        +"\n" +
                         "&1수락 하시겠습니까?&&2Would you like to accept it?&".MyLanguageString());
			break;

			// 친구 초대 팝업.
			case PopupEnumList.FriendInvite:
                memo = ( _memo + "&1님이 친구초대를 신청하셨습니다.&&2 has requested to invite you.&".MyLanguageString()
                        +"\n" +
                         "&1수락 하시겠습니까?&&2Would you like to accept it?&".MyLanguageString());
			break;

			// 길드 초대 팝업.
			case PopupEnumList.GuildInvite:
                memo = ( _memo + "&1님이 길드초대를 신청하셨습니다.&&2 has requested an invitation to the guild.&".MyLanguageString()
                        +"\n" +
                         "&1수락 하시겠습니까?&&2Would you like to accept it?&".MyLanguageString());
			break;

			// 길드 랭크 승급.
			case PopupEnumList.GuildUserRankUp:
                memo = ( "&1해당 길드원의 등급을 승급하시겠습니까?&&2Would you like to upgrade the rank of your guild?&".MyLanguageString()
                        +"\n" +
                        _memo);
			break;

			// 길드 랭크 강등.
			case PopupEnumList.GuildUserRankDown:
                memo = ( "&1해당 길드원의 등급을 강등하시겠습니까?&&2Would you like to demote this guild member's rank?&".MyLanguageString()
                        +"\n" +
                        _memo);
			break;

			// 차단 리스트 삭제.
			case PopupEnumList.BlockListDelete:
                memo = ( _memo + "&1님을 차단 목록에서 해제하시겠습니까?&&2 Are you sure you want to unblock them?&".MyLanguageString());
			break;

			// 연인 요청 팝업.
			case PopupEnumList.LoverInvite:
                memo = (_memo + "&1님이 연인을 신청하셨습니다.&&2 has requested a lover.&".MyLanguageString()
                             +"\n"+
                             "&1수락 하시겠습니까?&&2Would you like to accept it?&".MyLanguageString());
			break;

			// 연인에게 이동.
			case PopupEnumList.LoverRecall:
                memo = ("&1연인에게 이동하시겠습니까?&&2Would you like to move to your lover?&".MyLanguageString());
			break;

			// 연인 이별 .
			case PopupEnumList.LoverDelete:
                memo = ("&1정말 &&2Really &".MyLanguageString() + _memo + "&1님과 이별하시겠습니까?&&2Would you like to leave?&".MyLanguageString());
			break;

			case PopupEnumList.GameReConnection:
                memo = ("&1접속을 실패하였습니다. 다시 접속해주세요.&&2Connection failed. Please reconnect.&".MyLanguageString());
			break;

			// 스킬 초기화.
			case PopupEnumList.SpellReSet:
                // Unlike the other cases, _memo is itself run through MyLanguageString here before
                // being bracketed.
                memo = ( "< " + _memo.MyLanguageString() + " >\n"+"&1정말 초기화 하시겠습니까?&&2Do you really want to initialize it?&".MyLanguageString());
			break;

			// 부활 요청.
			case PopupEnumList.ReviveAccept:
                memo = ( _memo + "&1님이 부활을 시도하였습니다.\n&&2 attempted to resurrect.\n&".MyLanguageString() + "&1지금 부활 하시겠습니까?&&2Would you resurrect now?&".MyLanguageString());
			break;

			// 장비 세트 변경.
			case PopupEnumList.EquipSetChange:
                memo = ("&1해당 장비 세트를 불러 오시겠습니까?&&2Would you like to use this set of equipment?&".MyLanguageString());
			break;

			// 장비 세트 저장.
			case PopupEnumList.EquipSetSave:
                memo = ("&1해당 세트를 저장하시겠습니까?&&2Do you want to save this set?&".MyLanguageString());
			break;

			// 인던 신청.
			case PopupEnumList.IndunRequest:
                memo = ("&1신청하시겠습니까?&&2Would you like to apply?&".MyLanguageString());
			break;

			case PopupEnumList.PartyIndunQuit:
			memo = _memo;
			break;
			
			// 캐시구매후 서버 강종결과 팝업
			case PopupEnumList.CashitemBuyGameReconnection:
                memo = ("&1구매를 성공하였습니다.&&2Purchase succeeded.&".MyLanguageString()+
                        "\n"+
                        "&1게임을 다시 접속합니다.&&2Reconnect the game.&".MyLanguageString());
			break;

			case PopupEnumList.CashitemButSuccess:
                memo = ("&1구매를 성공하였습니다.&&2Purchase succeeded.&".MyLanguageString());
			break;
		}

		// A null memo marks a popup type with no message here. m_CurrentPopup is then left as it
		// was, and AutoExitPopup later reads that value.
		if(memo != null)
		{
			m_MainLabel.text = memo;
			m_CurrentPopup = _smeltType;	
		}
	}

	private void SetButtonSetting(PopButtonType _type)
	{
		if (_type == PopButtonType.PopType_None)
			return;

		// Every layout starts from the base label position so that the moved label from a previous
		// no-button popup does not carry over.
		m_MainLabel.transform.localPosition = m_BaseLabelPos;

		switch (_type)
		{
		case PopButtonType.PopTypeNoButton:
			// With no buttons shown, the label is moved to the local origin.
			for (int i = 0; i < m_ObjectButton.Length; ++i)
			{
				m_ObjectButton[i].SetActive(false);
			}
			m_MainLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
			break;

		case PopButtonType.PopTypeButtonOk :
			// Only index 0 is shown, moved to x = 0 while keeping its height; index 1 is hidden.
			// The x change persists until a two-button layout restores the base positions.
			for (int i = 0; i < m_ObjectButton.Length; ++i)
			{
				if (i < 1)
				{
					m_ObjectButton[i].transform.localPosition = new Vector3(0f, m_ObjectButton[i].transform.localPosition.y, 0f);
					m_ObjectButton[i].SetActive(true);
				}
				else
				{
					m_ObjectButton[i].SetActive(false);
				}
			}
			break;

		case PopButtonType.PopTypeButtonNo :
			// This mirrors the single-button case: index 0 is hidden and every later index is
			// shown at x = 0.
			for (int i = 0; i < m_ObjectButton.Length; ++i)
			{
				if (i > 0)
				{
					m_ObjectButton[i].transform.localPosition = new Vector3(0f, m_ObjectButton[i].transform.localPosition.y, 0f);
					m_ObjectButton[i].SetActive(true);
				}
				else
				{
					m_ObjectButton[i].SetActive(false);
				}
			}
			break;

		case PopButtonType.PopTypeTwoButton :
			// Both buttons are shown and put back at the positions captured in PopUpInit, undoing
			// any x = 0 move from a single-button layout.
			for (int i = 0; i < m_ObjectButton.Length; ++i)
			{
                if (!m_ObjectButton[i].activeInHierarchy)
					m_ObjectButton[i].SetActive(true);

				m_ObjectButton[i].transform.localPosition = m_BaseButtonPos[i];
			}
			break;
		}
	}
}
