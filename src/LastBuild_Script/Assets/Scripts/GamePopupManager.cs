/*
 * Opens and closes the game's popup windows, routes the Escape, Tab and M keys, and refreshes
 * whichever popup is showing when the server reports changes to items, stance, users or quests.
 * The shared state is m_OpenPopup, which holds the popup currently open, along with m_PopupList,
 * whose entry 0 is handled apart from the others, and m_IsCanPopupClose, which can block closing.
 * Escape flows from PopupManagerKeyCode through SetkeyboardEsc, which closes the innermost
 * sub-popup first, and ends in ClosePopup, which calls MiniPopupClose and restores the HUD
 * buttons. Item work results arrive in S2CItemWorkResult, which builds a message and shows either
 * a message popup or the aging result popup, then resets smelt state.
 */
using UnityEngine;


using System.Collections.Generic;
using SyncClient;

public partial class GamePopupManager : MonoBehaviour
{
    /// <summary>
    /// Does nothing unless m_UseInventoryPopup is true. Otherwise it shows entry 0 of m_PopupList,
    /// records where the inventory was opened from, and copies the sort type from the options. It
    /// then clears smelt mode and its info before GameByTypeMenu builds the requested tab, so the
    /// menu starts outside smelt mode.
    /// </summary>
    private void SetOpenDetailData(InventoryOpenPos _openPos, InventoryTabType _tab, BlockTradeButtonType _type)
    {
        if (m_UseInventoryPopup == true)
        {
            m_PopupList[0].SetActive(true);
            m_InventoryFunc.m_CurrentOpenPos = _openPos;

            // The option value is cast to byte before it becomes InventorySortType, so only its
            // low 8 bits are kept. The assignment runs only when the stored sort type differs.
            if (m_InventoryFunc.m_CurrentSortType != (InventorySortType)(byte)m_OptionManager.m_DataStruct.ItemSortType)
            {
                m_InventoryFunc.m_CurrentSortType = (InventorySortType)(byte)m_OptionManager.m_DataStruct.ItemSortType;
            }

            m_InventoryFunc.SetSmeltQuit(false);
            m_InventoryFunc.SetSmeltInfo(PopupEnumList.None, false);
            m_InventoryFunc.GameByTypeMenu(_tab, _type);
        }
    }

    /// <summary>
    /// Acts on m_OpenPopup, so the caller must set it first; with nothing open it returns false. It
    /// shows the first m_PopupList entry equal to m_OpenPopup, including entry 0, then sets the top
    /// point bar to m_UseTopPoint. It returns true even when no entry matched.
    /// </summary>
    bool SetOpenPoPup(GameObject _obj)
    {
        if(m_OpenPopup == null)
        {
            return false;
        }

        for(int i = 0; i < m_PopupList.Length; ++i)
        {
            if(m_PopupList[i] == m_OpenPopup)
            {
                m_PopupList[i].SetActive(true);
                break;
            }
        }

        if(m_PopupPointFunc != null)
        {
            m_PopupPointFunc.SetPointActivity(m_UseTopPoint);
        }

        return true;
    }

    /// <summary>
    /// Runs the reset each popup type needs after it opens: scroll views are reset or contents
    /// repositioned, and the waypoint popup starts its open coroutine. Popup_Fishing and any type
    /// not listed do nothing.
    /// </summary>
    void SetOpenPopupToCheck(PopupType _openPopup)
    {
        switch(_openPopup)
        {
            case PopupType.Popup_Quest:
                {
                    m_GamePopupQuestFunc.SetDeTailColliderInit(true);
                }
                break;
            case PopupType.Popup_Making:
                {
                    m_GamePopupMakeFunc.RecipeScrollInit();
                }
                break;
            case PopupType.Popup_Skill:
                {
                    m_GamePopupSkillFunc.SetSpellListScrollViewInit();
                }
                break;
            case PopupType.Popup_Fishing:
                break;
            case PopupType.PopupWayPoint:
                {
                    m_GamePopupWayPoint.SetPopupOpenToCoroutine();
                }
                break;
            case PopupType.Popup_Pvp:
                {
                    m_GamePopupPvpFunc.ScrollViewReSet();
                }
                break;
            case PopupType.Popup_Dungeon:
                {
                    m_GamePopupInstanceDungeon.ScrollViewReSet();
                }
                break;
            case PopupType.Popup_Subjugation:
                {
                    m_GamePopupSubjugationFunc.UIScrollViewReset();
                }
                break;
            case PopupType.PopupHelp:
                {
                    m_GamePopupHelp.Reposition();
                }
                break;
            case PopupType.PopupLibrary:
                {
                    m_GamePopupLibraryFunc.Reposition();
                    m_GamePopupLibraryFunc.LibraryTextReposition();
                }
                break;

            case PopupType.Popup_CashShop:
                {
                    m_GamePopupCashShop.ScrollViewItit();
                }
                break;
        }
    }

    /// <summary>
    /// Returns without any change when no popup is open or when closing is locked through
    /// isCanPopupClose(false). Otherwise the order is: request server time, run UI and NPC-camera
    /// updates, reset item selection, close secondary popups, restore the background, hide the
    /// popups and top bar, then clear m_OpenPopup. Character, camera and minimap updates follow,
    /// and then the fishing or auto buttons are restored.
    /// </summary>
    public void ClosePopup()
    {
        if (m_OpenPopup == null)
        {
            return;
        }

        if (m_IsCanPopupClose == false)
        {
            return;
        }
        
        m_NetWorkManager.C2SNowServerTime();

        m_UIManager.UpdateFuncCheck();

        m_QuestManager.NpcTalkCamera();

        TypeToItemInit();

        // 팝업이 닫힐때 관련 팝업도 닫히도록 한다.
        MiniPopupClose();

        // The background object is shown again after every close, whatever state it was left in.
        if(m_BackGroundObject.activeSelf == false)
        {
            m_BackGroundObject.SetActive(true);
        }

        // Entry 0 is hidden whenever it is active, whether or not it is m_OpenPopup, because the
        // loop below starts at index 1 and never reaches it.
        if(m_PopupList[0].activeSelf)
        {
            m_PopupList[0].SetActive(false);
        }

        if(m_PopupPointFunc != null)
        {
           m_PopupPointFunc.SetPointActivity(TopPointViewType.View_None);
        }

        // There is no break, so every entry equal to m_OpenPopup is hidden. The comparison needs
        // m_OpenPopup still set, which is why it is cleared only afterwards.
        for (int i = 1; i < m_PopupList.Length; ++i)
        {
            if(m_PopupList[i] == m_OpenPopup)
            {
                m_PopupList[i].SetActive(false);
            }
        }

        // Once this is null, PopupManagerKeyCode accepts Tab and M again, and R_S2CClientHP stops
        // refreshing the status popup.
        m_OpenPopup = null;
        m_CharacterManager.NowDrapExpGoldInit();
        
        m_CharacterManager.m_Camera.StopCloseUpObject();
        m_MapManager.MiniMapNameUpdate();

        // In fishing mode the fishing UI comes back instead of the auto buttons. Which inventory
        // button is shown depends on m_FishingManage.m_IsInventory.
        if (m_UIManager.m_FishingOnOff)
        {
            m_UIManager.FishingStart();

            if(m_FishingManage.gameObject.activeSelf == false)
            {
                m_FishingManage.gameObject.SetActive(true);
            }

            if(m_FishingManage.m_IsInventory)
            {
                SetInventoryButton();
            }
            else
            {
                SetInventoryExitButton();
            }
        }
        else
        {
            if(m_AutoButtons.activeSelf == false)
            {
                m_AutoButtons.SetActive(true);
            }
        }

        // Without a connected client the stance cannot be read, so the potion button is left as it
        // was.
        if (m_NetWorkManager.m_MyClient == null)
        {
            return;
        }

        // The potion button is shown only when the player is not mounted and not fishing.
        if (m_NetWorkManager.m_MyClient.m_UserCon.STANCE != (byte)StanceType.StanceType_Mounted)
        {
            if (m_UIManager.m_FishingOnOff == false)
            {
                m_PotionButton.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Hides each secondary popup that is active: item details, the identified popup, the magic
    /// scroll popup, the event wait popup (closed through its own method) and the make-info popup.
    /// SeparatePopupClose runs last.
    /// </summary>
    private void MiniPopupClose()
    {
        //아이템 상세창이 열려 있으면 닫아준다.
        if(m_ItemInfoPopup.activeSelf)
        {
            m_ItemInfoPopup.SetActive(false);
        }

        if (m_IdentiFiedPopup.activeSelf)
        {
            m_IdentiFiedPopup.SetActive(false);
        }

        // 특정 상황이 아니면 마법 이동 주문서는 무조건 닫는다.
        if (m_MasicScrollPopup.activeSelf)
        {
            m_MasicScrollPopup.SetActive(false);
        }

		if(m_GamePopupEventWaitFunc.GetPopupOpen())
		{
			m_GamePopupEventWaitFunc.SetPopupClose();
		}

        // 대장장이에서 자세히 보기버튼을 눌러 열린 제작 팝업이 떠있으면 닫아준다
        if(m_GamePopupMakeFunc.m_MakeInfoPopup.gameObject.activeSelf)
        {
            m_GamePopupMakeFunc.m_MakeInfoPopup.gameObject.SetActive(false);
        }

        SeparatePopupClose();
    }

    /// <summary>
    /// 팝업이 닫히는거 가능한지 체크한다.
    /// </summary>
    /// <param name="_isBool"></param>
    public void isCanPopupClose(bool _isBool)
    {
        // ClosePopup reads this flag. Escape also ends in ClosePopup, so a false value blocks
        // closing by key too. The value stays until it is set again.
        m_IsCanPopupClose = _isBool;
    }

    /// <summary>
    /// Escape goes down a priority chain where the first handler that acts returns: the open popup,
    /// the event wait popup, the motion list, the keyboard list, the full chat mode, the identify
    /// popup, then NPC talk. Only when none of these act does it open the quit popup. Tab and M are
    /// handled afterwards, and only when nothing else holds the input.
    /// </summary>
    public void PopupManagerKeyCode()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            // While the identify popup shows LeaveServer or CashitemBuyGameReconnection, Escape
            // makes the whole method return. Tab and M are then also not checked on that call.
            if(m_IdentifyPopupFunc.gameObject.activeSelf)
            {
                switch (m_IdentifyPopupFunc.m_CurrentPopup)
                {
                    case PopupEnumList.LeaveServer:
                    case PopupEnumList.CashitemBuyGameReconnection:
                        return;
                }
            }

            // 팝업창이 열려있으면 팝업창 오픈 상황별로 키 시스템을 구별해서 작동시킨다.
            if(m_OpenPopup != null)
            {
                SetkeyboardEsc();
                return;
            }

            if (m_GamePopupEventWaitFunc.GetPopupOpen())
            {
                m_GamePopupEventWaitFunc.SetPopupClose();
                return;
            }

            // 감정표현 팝업창열리면 닫는다
            if(MotionListClose())
            {
                return;
            }

            // 채팅창 열려잇으면 닫는다.
            if(KeyboardListClose())
            {
                return;
            }

            // 전체 채팅창이 열려있으면 기본 채팅창으로 변경해준다.
            if(m_ChatManager.ChatModeType != ChattingModeType.Type_BaseMode)
            {
                m_ChatManager.FullChatToBase();
                return;
            }

            // 나가기 팝업창이 열려잇으면 닫는다.
            if (m_IdentifyPopupFunc.gameObject.activeSelf)
            {
                IdentifyPopUpNo();
                return;
            }

            // 퀘스트 대화중일때 ESC 키로 취소 할수 있도록 한다.
            if(m_QuestManager.m_Talking)
            {
                m_QuestManager.SetNpcTalkCancel(false);
                return;
            }

            // The instance request popup is hidden without returning, so the same Escape also goes
            // on to GameQuit.
            if(m_IndunRequestPopup.activeSelf)
            {
                m_IndunRequestPopup.SetActive(false);
            }

            // 나가기 팝업창 오픈
            GameQuit();
        }

        // Tab and M open nothing while a popup is open, the identify popup is active, or the chat
        // input is in enter mode.
        if (m_OpenPopup != null)
        {
            return;
        }

        if(m_IdentifyPopupFunc.gameObject.activeSelf)
        {
            return;
        }

        if(m_ChatManager.m_ChatTextUIInput.GetEnter())
        {
            return;
        }

        if (UnityEngine.Input.GetKeyDown(KeyCode.Tab))
        {
            SetKeyBoardOpenPopup(KeyCode.Tab);
        }

        // M is read through WindowsInput.WinInput, while Tab is read through UnityEngine.Input.
        if (WindowsInput.WinInput.GetKeyDown(KeyCode.M))
        {
            SetKeyBoardOpenPopup(KeyCode.M);
        }
    }

    public void BackGroundClick()
    {
        // The return value is ignored, so a click on the background does nothing when the motion
        // list is already closed.
        MotionListClose();
    }

	/// <summary>
	/// Returns true only when it actually closed the motion list. If the list is closed, or no
	/// client is connected yet, it returns false and leaves the list as it is, so
	/// PopupManagerKeyCode moves on to its next Escape handler.
	/// </summary>
	public bool MotionListClose()
	{
		if(m_MotionList.activeSelf == false)
		{
			return false;
		}
		
		// 서버 내 접속 전일때는 행동을 할 수 없다.
		if(m_NetWorkManager.m_MyClient == null)
		{
			return false;
		}
		
        // 동승중이 아니면 포션팝업 버튼 생성
        if(m_NetWorkManager.m_MyClient != null &&
            m_NetWorkManager.m_MyClient.m_UserCon.STANCE != (byte)StanceType.StanceType_Mounted)
        {
			// Unlike ClosePopup, this does not check fishing mode before showing the potion
			// button.
			m_PotionButton.SetActive(true);
		}
		
        m_MotionList.SetActive(false);

        if(m_AutoButtons.activeSelf == false)
        {
            m_AutoButtons.SetActive(true);
        }

		return true;
	}

    /// <summary>
    /// Returns true only when the keyboard list was open and is now hidden, with the auto buttons
    /// shown again. Otherwise it changes nothing and returns false.
    /// </summary>
    public bool KeyboardListClose()
    {
        if(m_KeyboardListButton.activeSelf == false)
        {
            return false;
        }

        m_KeyboardListButton.SetActive(false);

        if(m_AutoButtons.activeSelf == false)
        {
            m_AutoButtons.SetActive(true);
        }

        return true;
    }

    /// <summary>
    /// Escape with a popup open closes one layer per press. First the identify popup or the aging
    /// result popup; then, while the inventory is showing, item details, the magic scroll or block
    /// trade; then a sub-popup of the open popup type; and only if none of these closed does
    /// ClosePopup run. For example, with Popup_Making and its make-info open, the first Escape
    /// hides make-info and the second closes the Making popup.
    /// </summary>
    private void SetkeyboardEsc()
    {
        bool _isClose = false;

        // 이벤트가 발생하고 팝업창이 열리면 구매 팝업창보기 팝업창을 닫을 수 있도록 한다.
        if(m_IdentifyPopupFunc.gameObject.activeSelf)
        {
            // An identify popup that is not two-button, or was opened automatically, stops Escape
            // handling entirely. Nothing else closes on that press.
            if(m_IdentifyPopupFunc.m_PopupButtonType != PopButtonType.PopTypeTwoButton ||
               m_IdentifyPopupFunc.m_IsAutoPopup)
            {
                // 다른 단추가 팝업인경우는 다른 곳에서 닫을 수 있으므로 현재는 그냥 종료
                return;
            }
            else if (m_IdentifyPopupFunc.m_PopupButtonType == PopButtonType.PopTypeTwoButton &&
                     !m_IdentifyPopupFunc.m_IsAutoPopup)
            {
                // PopTypeTwoButton 팝업이면서 자동버튼이 아닐경우 예/아니오 Event를 실행해준다.
                IdentifyPopUpNo();
                // A manual two-button popup is answered with No. Setting _isClose keeps this press
                // from closing anything further.
                _isClose = true;
            }
        }

        // 연마 결과창이 열려있으면 연마 결과창을 닫아준다.
        if (m_ItemAgingPopup.gameObject.activeSelf)
        {
            m_ItemAgingPopup.PopupExit();
            _isClose = true;
        }

        if (_isClose)
        {
            return;
        }

        //아이템 상세창이 열려 있으면 닫아준다.
        if (m_InventoryFunc.gameObject.activeSelf)
        {
            if (m_ItemInfoPopup.gameObject.activeSelf)
            {
                m_ItemInfoPopup.gameObject.SetActive(false);
                _isClose = true;
            }

            // 마법주문서 팝업창이 열려있으면 닫아준다.
            if (m_MasicScrollPopup.gameObject.activeSelf)
            {
                m_MasicScrollPopup.gameObject.SetActive(false);
                _isClose = true;
            }

            if (_isClose)
            {
                // Item selection is reset only when item details or the magic scroll was hidden.
                // This happens before the block trade check.
                TypeToItemInit();
            }

            // 블록 거래 창이 열려 있으면 닫아준다.
            if (m_BlockTradeFunc.gameObject.activeSelf)
            {
                m_BlockTradeFunc.gameObject.SetActive(false);
                _isClose = true;
            }

            if (_isClose)
            {
                return;
            }
        }

        // m_OpenPopup is non-null here because the only caller checks it first. It must carry a
        // GamePopupType component for the type switch.
        switch (m_OpenPopup.GetComponent<GamePopupType>().m_ThisPopup)
        {
            case PopupType.Popup_CharState:
            case PopupType.Popup_Skill:
            case PopupType.Popup_Social:
            case PopupType.Popup_Quest:
            case PopupType.PopupPost:
                {
                    if (m_ItemInfoPopup.gameObject.activeSelf)
                    {
                        m_ItemInfoPopup.gameObject.SetActive(false);
                        _isClose = true;
                    }
                }
                break;

            case PopupType.Popup_Making:
                {
                    if (m_GamePopupMakeFunc.m_MakeInfoPopup.gameObject.activeSelf)
                    {
                        m_GamePopupMakeFunc.m_MakeInfoPopup.gameObject.SetActive(false);
                        _isClose = true;
                    }

                    if (m_GamePopupMakeFunc.m_MasterInfoPopup.gameObject.activeSelf)
                    {
                        m_GamePopupMakeFunc.m_MasterInfoPopup.gameObject.SetActive(false);
                        _isClose = true;
                    }
                }
                break;

            case PopupType.PopupTargetStatus:
                {
                    if (m_ItemInfoPopup.gameObject.activeSelf)
                    {
                        m_GamePopupTargerStats.SetTargerItemClickInit();
                        m_ItemInfoPopup.gameObject.SetActive(false);
                        _isClose = true;
                    }
                }
                break;

            // Over the fishing popup, Escape first hides the inventory. The next press closes the
            // fishing popup itself.
            case PopupType.Popup_Fishing:
                {
                    if (m_InventoryFunc.gameObject.activeSelf)
                    {
                        m_InventoryFunc.gameObject.SetActive(false);
                        _isClose = true;
                    }
                }
                break;

            // These types, and any unlisted type, have no sub-popup handling, so _isClose stays
            // false and the popup closes directly.
            case PopupType.Popup_Trade:
            case PopupType.Popup_Subjugation:
            case PopupType.Popup_Bank:
            case PopupType.Popup_Dungeon:
            case PopupType.Popup_Pvp:
            case PopupType.Popup_Minigame:
            case PopupType.Popup_System:
            case PopupType.Popup_shop:
            case PopupType.Popup_CashShop:
            case PopupType.Popup_Map:
            case PopupType.Popup_Music:
            case PopupType.PopupScreenShot:
            case PopupType.PopupWayPoint:
                break;
            default:
                break;
        }

        if (_isClose == false)
        {
            ClosePopup();
        }
    }

    /// <summary>
    /// Tab키 오픈시, Ctrl+M키 오픈시 실행됩니다.
    /// </summary>
    /// <param name="_code"></param>
    private void SetKeyBoardOpenPopup(KeyCode _code)
    {
        // 감정표현 UI열려있으면 닫는다.
        if (m_MotionList.activeSelf)
        {
            m_MotionList.SetActive(false);
        }

        if (m_KeyboardListButton.activeSelf)
        {
            m_KeyboardListButton.SetActive(false);
        }

		if(m_GamePopupEventWaitFunc.GetPopupOpen())
		{
			m_GamePopupEventWaitFunc.SetPopupClose();
		}

        GameObject _openObj = null;
        switch(_code)
        {
        case KeyCode.Tab:
            // Tab opens the state popup and M opens the waypoint popup. Both go through OpenPopup.
            _openObj = m_GamePopupStateFunc.gameObject;
            break;

        case KeyCode.M:
            _openObj = m_GamePopupWayPoint.gameObject;
            break;

        default:
            return;
        }

        if(_openObj == null)
        {
            return;
        }

        OpenPopup(_openObj);
    }

    public void R_S2CChangeStance(StanceType _type)
    {
        // The stance change is passed on to the state popup.
        m_GamePopupStateFunc.SetStanceChange(_type);
    }

    /// <summary>
    /// 제작이나 아이템 승급같은 로그 메시지를 받아옴.
    /// _logIdx = 출력할 로그 타입
    /// </summary>
    public void R_S2CLogMessage(LogType _logType, ItemUpgradeResult _logIdx)
    {
        // Acts only on a failed item aging. In that case, if the item detail popup is open, it
        // gets the current m_MyMoneyCount and refreshes its polish button state.
        if(_logType != LogType.LogType_ItemAging)
        {
            return;
        }

        //아이템 승급 실패시
        if (_logIdx != ItemUpgradeResult.ItemUpgradeResult_Fail)
        {
            return;
        }

        //아이템 상세 팝업이 열려있을때 강화비용 갱신
        if (m_InventoryFunc.m_ItemInfoPopup.gameObject.activeSelf)
        {
            m_InventoryFunc.m_ItemInfoPopup.m_MyGold = m_MyMoneyCount;
            m_InventoryFunc.m_ItemInfoPopup.SetPolishButton();
        }
    }

    public void R_S2CClientHP()
    {
        // Recomputes the status popup only while a client exists, some popup is open, and the
        // state popup object is active.
        if(m_NetWorkManager.m_MyClient == null)
        {
            return;
        }

        if(m_OpenPopup == null)
        {
            return;
        }

        if(m_GamePopupStateFunc.gameObject.activeSelf == false)
        {
            return;
        }

        RefreshMyChracterStatusPopup();
    }

    /// <summary>
    /// 서버로부터 인벤토리 아이템 목록이 넘어옴.
    /// </summary>
    public void R_S2CItemList(int _storageType, List<AItem> _itemList, bool isMyClient)
    {
        // StorageType_Possible lists are ignored. The other types are cast from the int parameter,
        // and values with no case below fall through with no effect.
        if(_storageType == (int)StorageType.StorageType_Possible)
        {
            return;
        }

        switch ((StorageType)_storageType)
        {
            //장비 종류
            case StorageType.StorageType_Equipment:
            // Equipment, stable and zoo lists for the own character update the state popup and
            // status. Only the equipment list also refreshes inventory options. For another
            // character, the list goes only to the target stats and social popups that are active.
            case StorageType.StorageType_Stable:
            case StorageType.StorageType_Zoo:
                {
                    // 장비 아이템
                    if (isMyClient)
                    {
                        //해당 창이 오픈되어 있을 경우 갱신해 준다.
                        m_GamePopupStateFunc.GameStateItemIn((StorageType)_storageType, _itemList);

                        if (_storageType == (int)StorageType.StorageType_Equipment)
                        {
                            m_InventoryFunc.SetInventoryOptionUpdate();
                        }

                        RefreshMyChracterStatusPopup();
                    }
                    else
                    {    //상대방 캐릭터 장비...
                        if (m_GamePopupTargerStats.gameObject.activeSelf)
                        {
                            m_GamePopupTargerStats.SetTargetUsetEquipSetting(_itemList);
                        }

                        if (m_GamePopupSocialFunc.gameObject.activeSelf)
                        {
                            m_GamePopupSocialFunc.SetListUserItamData(_itemList);
                        }
                    }
                }
                break;

            // 인벤토리
            case StorageType.StorageType_Inventory:
                {
                    // Inventory lists refresh the inventory, potion info and, while fishing with
                    // the fishing manager active, the fishing popup.
                    m_InventoryFunc.GameInvenItemIn(_itemList);
                    m_UIManager.SetPotionInfo();
                    
                    if(m_UIManager.m_FishingOnOff && m_FishingManage.gameObject.activeSelf)
                    {
                        FishingPopupUpdate();
                    }

                    // 탈것 및 외형 장착 정보를 새로 받아와 갱신한다.
                    if(m_GamePopupStateFunc.m_EquipSetChange)
                    {
                        // EquipSetChange runs once for each item that passes EquipChangeUseCheck.
                        // A list holding two such items triggers it twice.
                        for(int i = 0; i < _itemList.Count; ++i)
                        {
                            if(EquipChangeUseCheck(_itemList[i]))
                            {
                                EquipSetChange();
                            }
                        }
                    }
                }
                break;

            case StorageType.StorageType_Stash:
                break;
        }
    }
    
    /// <summary>
    ///아이템이 밖에서 인벤으로 이동해 딜리트 되거나, 인벤에서 아이템이 소모되어 딜리트되면 실행.
    /// </summary>
    public void R_S2CItemRemove(int _storageType, AItem _removeItem)
    {
        // Ignores StorageType_Possible and items whose Index is 0.
        if ( _storageType == (int)StorageType.StorageType_Possible || _removeItem.Index == 0)
        {
            return;
        }

        switch ((StorageType)_storageType)
        {
            case StorageType.StorageType_Equipment:
            case StorageType.StorageType_Stable:
            case StorageType.StorageType_Zoo:
                {
                    //해당 창이 오픈되어 있을 경우 갱신해 준다.
                    m_GamePopupStateFunc.GameEquipDelItem((StorageType)_storageType, _removeItem);
                    // Here inventory options refresh for stable and zoo removals as well, not only
                    // for equipment.
                    m_InventoryFunc.SetInventoryOptionUpdate();

                    RefreshMyChracterStatusPopup();
                }
                break;

            case StorageType.StorageType_Inventory:
                {
                    m_InventoryFunc.GameInvenItemDelete(_removeItem);
                    m_UIManager.SetPotionInfo();

                    if (m_UIManager.m_FishingOnOff && m_FishingManage.gameObject.activeSelf)
                    {
                        FishingPopupUpdate();
                    }
                }
                break;

            case StorageType.StorageType_Stash:
                break;
        }

        // 아이템 상세 팝업창이 열려 있을때 관련 아이템이 제거되면 팝업창을 닫는다.
        if (m_InventoryFunc.m_ItemInfoPopup.gameObject.activeSelf ||
            m_GamePopupStateFunc.m_UseItemPopupInfo.gameObject.activeSelf)
        {
            TypeToItemInit();
        }
    }

    public void R_S2CItemUse(int _storageType, AItem _useItem)
    {
        if(_storageType == (int)StorageType.StorageType_Possible || _useItem.Index == 0)
        {
            return;
        }
    }

    public void R_S2CItemRelease(int _storageType, AItem _releaseItem)
    {
        if(_storageType == (int)StorageType.StorageType_Possible || _releaseItem.Index == 0)
        {
            return;
        }
    }

    /// <summary>
    /// 연마,제련,승급 서버 최종 결과
    /// </summary>
    public void S2CItemWorkResult(int workType, int result, List<AItem> resultItem)
    {
        // 메시지 파싱
        string _pluseText = null;

        if(resultItem.Count != 0)
        {
            Dictionary<int, long> _pluseItemDic = new Dictionary<int, long>();

            for(int i = 0; i < resultItem.Count; ++i)
            {
                // 리스트에 아이템이 하나인 경우는 바로 적용
                if(resultItem.Count == 1)
                {
                    // With a single result item, it is added and the loop stops. The merge below
                    // only matters when there are two or more.
                    _pluseItemDic.Add(resultItem[i].Index, resultItem[i].Count);
                    break;
                }

                long _pulseCount = 0;

                // Repeated indices have their counts summed through Remove and Add. For example,
                // (5, 2), (5, 3), (7, 1) becomes {5: 5, 7: 1}.
                if (_pluseItemDic.TryGetValue(resultItem[i].Index, out _pulseCount))
                {
                    _pluseItemDic.Remove(resultItem[i].Index);
                    _pulseCount += resultItem[i].Count;

                    _pluseItemDic.Add(resultItem[i].Index, _pulseCount);
                }
                else
                {
                    _pluseItemDic.Add(resultItem[i].Index, resultItem[i].Count);
                }
            }

            if (_pluseItemDic.Count != 0)
            {
                foreach (KeyValuePair<int, long> _item in _pluseItemDic)
                {
                    DB_GameItemData _itemData;
                    // Indices missing from m_ItamData are skipped. If none are found, _pluseText
                    // stays null.
                    if (m_NetWorkManager.m_GameData.m_ItamData.TryGetValue(_item.Key, out _itemData) == true)
                    {
                        string _name = _itemData.name.MyLanguageString();

                        // A single merged entry gives one line with no newline. Several entries
                        // give one line each, ending in "\n". The first append starts from null,
                        // which C# concatenation treats as empty.
                        if (_pluseItemDic.Count == 1)
                        {
                            _pluseText = "[ " + _name + " " + _item.Value + ExtensionTools.MyLanguageString("&1개 ] 획득!&&2 Get!&");
                            break;
                        }
                        else
                        {
                            _pluseText += ("[ " + _name + " " + _item.Value + ExtensionTools.MyLanguageString("&1개 ] 획득!&&2 Get!&") + "\n");
                            continue;
                        }
                    }
                }
            }
        }



        // _Failpopup becomes false only for aging Success and Destroy, which use the aging result
        // popup. Every other case uses the message popup. _message can stay null, for example with
        // ItemWorkType_None and a result other than 1, or with disassemble End.
        bool _Failpopup = true;
        string _message = null;
        switch ((ItemWorkType)workType)
        {
            // 마법부여
            case ItemWorkType.ItemWorkType_None:
                {
                    //요청 했지만 자유재료의 진행상황을 알 수 없으니 성공일 경우만 메시지 출력
                    if (result == 1)
                    {
                        _message = ExtensionTools.MyLanguageString("&1마법부여를 성공하였습니다.&&2Enchanting succeeded.&");
                    }
                }
                break;

            // 아이템 연마
            case ItemWorkType.ItemWorkType_Aging:
                {
                    switch ((ItemWorkAgingResultType)result)
                    {
                        case ItemWorkAgingResultType.ItemWorkAgingResultType_Success:
                            {
                                _Failpopup = false;
                                _message = ExtensionTools.MyLanguageString("&1연마를 성공하였습니다.&&2Successful polishing.&");
                            }
                            break;

                        case ItemWorkAgingResultType.ItemWorkAgingResultType_Fail:
                            {
                                _message = ExtensionTools.MyLanguageString("&1연마를 실패하였습니다.&&2The polishing failed.&");
                            }
                            break;

                        case ItemWorkAgingResultType.ItemWorkAgingResultType_Destroy:
                            {
                                _Failpopup = false;
                                _message = ExtensionTools.MyLanguageString("&1아이템이 파괴되었습니다.&&2The item has been destroyed.&");
                            }
                            break;

                        case ItemWorkAgingResultType.ItemWorkAgingResultType_LackMaterials:
                            {
                                _message = ExtensionTools.MyLanguageString("&1재료가 부족합니다.&&2There is not enough material.&");
                            }
                            break;

                        case ItemWorkAgingResultType.ItemWorkAgingResultType_EmptyItem:
                            {
                                _message = ExtensionTools.MyLanguageString("&1존재하지 않는 아이템입니다.&&2This item does not exist.&");
                            }
                            break;

                        case ItemWorkAgingResultType.ItemWorkAgingResultType_CanNotAgingItem:
                            {
                                _message = ExtensionTools.MyLanguageString("&1더이상 연마를 할 수 없습니다.&&2You can not polish anymore.&");
                            }
                            break;

                        case ItemWorkAgingResultType.ItemWorkAgingResultType_LackGold:
                            {
                                _message = ExtensionTools.MyLanguageString("&1골드가 부족합니다.&&2There is not enough gold.&");
                            }
                            break;

                        case ItemWorkAgingResultType.ItemWorkAgingResultType_LackAgingStone:
                            {
                                _message = ExtensionTools.MyLanguageString("&1연마석이 부족합니다.&&2There is not enough grinding stone.&");
                            }
                            break;
                    }
                }
                break;

            // 아이템 환생
            case ItemWorkType.ItemWorkType_Rebirth:
                {
                    switch ((ItemWorkRebirthResultType)result)
                    {
                        case ItemWorkRebirthResultType.ItemWorkRebirthResultType_Success:
                            {
                                // The rebirth messages are plain string literals. They are not
                                // passed through MyLanguageString like the other cases.
                                _message = "환생이 완료되었습니다.\n기본 능력치가 증가 되었습니다.";
                            }
                            break;

                        case ItemWorkRebirthResultType.ItemWorkRebirthResultType_Fail:
                            {
                                _message = "환생를 실패 하였습니다.";
                            }
                            break;

                        case ItemWorkRebirthResultType.ItemWorkRebirthResultType_Destroy:
                            {
                                _message = "아이템이 파괴 되었습니다.";
                            }
                            break;

                        case ItemWorkRebirthResultType.ItemWorkRebirthResultType_LackMaterials:
                            {
                                _message = "재료가 부족합니다.";
                            }
                            break;

                        case ItemWorkRebirthResultType.ItemWorkRebirthResultType_EmptyItem:
                            {
                                _message = "존재하지 않는 아이템입니다.";
                            }
                            break;

                        case ItemWorkRebirthResultType.ItemWorkRebirthResultType_CanNotAgingItem:
                            {
                                _message = "더이상 환생 할 수 없습니다.";
                            }
                            break;

                        case ItemWorkRebirthResultType.ItemWorkRebirthResultType_LackGold:
                            {
                                _message = "골드가 부족합니다.";
                            }
                            break;

                        case ItemWorkRebirthResultType.ItemWorkRebirthResultType_LackAgingStone:
                            {
                                _message = "연마석이 부족합니다.";
                            }
                            break;
                    }
                }
                break;

            // 아이템 분해
            case ItemWorkType.ItemWorkType_Disassemble:
                {
                    // The state popup's inventory info is reset before the result is examined, so
                    // this happens on every disassemble result.
                    if (m_GamePopupStateFunc.gameObject.activeSelf)
                    {
                        m_GamePopupStateFunc.InventoryInfoInit();
                    }

                    switch ((ItemWorkDisassembleResultType)result)
                    {
                        case ItemWorkDisassembleResultType.ItemWorkDisassembleResultType_Success:
                            {
                                // Only a successful disassemble adds the gained-item text, on a
                                // new line after the message.
                                _message = ExtensionTools.MyLanguageString("&1분해가 성공하였습니다.&&2Disassembly was successful.&") + "\n" + _pluseText;
                            }
                            break;

                        case ItemWorkDisassembleResultType.ItemWorkDisassembleResultType_Fail:
                            {
                                _message = ExtensionTools.MyLanguageString("&1분해를 실패 하였습니다.&&2Disassembly failed.&");
                            }
                            break;

                        case ItemWorkDisassembleResultType.ItemWorkDisassembleResultType_EmptyItem:
                            {
                                _message = ExtensionTools.MyLanguageString("&1존재하지 않는 아이템입니다.&&2This item does not exist.&");
                            }
                            break;

                        case ItemWorkDisassembleResultType.ItemWorkDisassembleResultType_End:
                            break;
                    }
                }
                break;
        }

        // 결과값 출력
        if (_Failpopup == true)
        {
            m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeNoButton, PopupEnumList.ItemUpgradeResult, _message, true);
        }
        else
        {
            // 연마(승급)
            StorageType _storageType = m_ItemAgingPopup.GetLastAgingItemType();

            // When the last aging item has StorageType_Possible, smelt state is cleared here and
            // no result popup is shown. The return skips the reset at the end of the method.
            if (_storageType == StorageType.StorageType_Possible)
            {
                m_InventoryFunc.SetSmeltQuit(false);
                m_GamePopupStateFunc.SetSmeltInfo(PopupEnumList.None, false);
                m_InventoryFunc.SetSmeltInfo(PopupEnumList.None, false);
                return;
            }

            AItem _curItem = m_ItemAgingPopup.GetLastAgingItem();
            AItem _instanceAgingItem = null;
            // The current copy of the aged item is looked up where it lives: the inventory, or the
            // equipment, stable and zoo slots. Other storage types leave it null.
            switch (_storageType)
            {
                case StorageType.StorageType_Inventory:
                    {
                        _instanceAgingItem = m_InventoryFunc.GetEquivalentItem(_curItem);
                    }
                    break;

                case StorageType.StorageType_Equipment:
                case StorageType.StorageType_Stable:
                case StorageType.StorageType_Zoo:
                    {
                        _instanceAgingItem = m_GamePopupStateFunc.GetEqipItem(_curItem);
                    }
                    break;
            }

            // 연마 팝업 초기화
            DB_GameItemData _itemData;
            // The result popup is filled and shown only if the image index of the aged item is
            // present in item data. Otherwise nothing is shown, but the smelt reset below still
            // runs.
            if (m_NetWorkManager.m_GameData.m_ItamData.TryGetValue(GetImageIdx(_curItem), out _itemData))
            {
                m_ItemAgingPopup.AgingResultPopupData(_curItem, _instanceAgingItem, _itemData,
                                                      (ItemWorkAgingResultType)result, _storageType, (int)m_GamePopupStateFunc.GetEquipScore(_instanceAgingItem), _pluseText);

                if (m_ItemAgingPopup.gameObject.activeSelf == false)
                {
                    m_ItemAgingPopup.gameObject.SetActive(true);
                }
            }
        }

        // Every path except the early return above ends here, so the inventory and state popups
        // always leave smelt mode after a result.
        m_InventoryFunc.SetSmeltQuit(false);
        m_GamePopupStateFunc.SetSmeltInfo(PopupEnumList.None, false);
        m_InventoryFunc.SetSmeltInfo(PopupEnumList.None, false);
    }

    public void S2CIllustratedBook(int _illustratedBookType, AIllustratedBook _illustratedBook)
    {
        // The illustrated book entry is passed on to the state popup unchanged.
        m_GamePopupStateFunc.IllustratedBook(_illustratedBookType, _illustratedBook);
    }

    /// <summary>
    /// Builds a new AUserConstructor in which only these derived stats are filled from
    /// StatusTypeValeu; other fields keep their constructor defaults. It is passed to the state
    /// popup with the client's standard speed. Nothing happens while no client is connected.
    /// </summary>
    public void RefreshMyChracterStatusPopup()
    {
        if(m_NetWorkManager.m_MyClient == null)
        {
            return;
        }

        // 상태창에 다시 DMG, CRTRATING, PVPPOWER, ACCURACY, HASTE를 계산해서 그려넣는다.
        AUserConstructor _curCon = new AUserConstructor();
        _curCon.DMG = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_DMG);
        _curCon.CRTRATING = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_CRTRATING);
        _curCon.PVPPOWER = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_PVPPOWER);
        _curCon.ACCURACY = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_ACCURACY);
        _curCon.HASTE = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_HASTE);
        _curCon.CRTDAMAGE = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_CRTDAMAGE);
        _curCon.TENACITYRATING = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_TENACITYRATING);
        _curCon.GOLD = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_GOLD);
        _curCon.EXPERIENCE = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_EXPERIENCE);
        _curCon.RUNSPEED = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_RUNSPEED);
        _curCon.SUBDEF = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_SUBDEF);
        _curCon.DEF = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_DEF);
        _curCon.ELSRATING = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_ELSRATING);
        _curCon.PVPRESILIENCE = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_PVPRESILIENCE);
        _curCon.DODGE = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_DODGE);
        _curCon.BLOCK = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_BLOCK);
        _curCon.PARRY = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_PARRY);
        _curCon.REDUCEALLDMG = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_REDUCEALLDMG);
        _curCon.BASEHEALTH = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_BASEHEALTH);
        _curCon.HPPercent = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_HPPERCENT);
        _curCon.POTION = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_POTION);
        _curCon.ENHHP = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_ENHHP);
        _curCon.ENHSHIELDREDUCE = m_CharacterManager.StatusTypeValeu(StatusPopupValue.TypeValue_ENHSHIELDREDUCE);

        m_GamePopupStateFunc.SetUserInfo(_curCon, m_NetWorkManager.m_MyClient.m_StandardSpeed);
    }

    /// <summary>
    /// Returns _value1 unchanged when _value2 compares equal to a newly constructed JInt. Otherwise
    /// it adds the product of each real value divided by 100. For example, 500 and 200 give 5 times
    /// 2, so 10 is added and the result is 510.
    /// </summary>
    public JInt MyChracterStatusEnhValue(JInt _value1, JInt _value2)
    {
        if (_value2 == new JInt())
        {
            return _value1;
        }

        JInt _timeValue1 = new JInt(_value1.GetRealValue()/100,true);
        JInt _timeValue2 = new JInt(_value2.GetRealValue()/100,true);

        return _value1 + (_timeValue1*_timeValue2);
    }

    public void MyStatusPopupUpdate(AUserConstructor _userCon)
    {
        if(m_NetWorkManager.m_MyClient == null)
        {
            return;
        }

        // Unlike RefreshMyChracterStatusPopup, this shows the given constructor as it is, without
        // recomputing stats.
        m_GamePopupStateFunc.SetUserInfo(_userCon, m_NetWorkManager.m_MyClient.m_StandardSpeed);
    }

    /// <summary>
    /// 타겟을 설정했을 때 받아옴.
    /// </summary>
    public void R_S2CUserInfo(AUserConstructor _userCon, List<ACostumeItem> _costumeList)
    {
        if (m_NetWorkManager.m_MyClient == null)
        {
            return;
        }

        // 전달받은 유저정보가 마이 클라이언트이면 어버타도 확인하지 않는다.
        if ((object)_userCon == (object)m_NetWorkManager.m_MyClient.m_UserCon)
        {
            return;
        }

        AClient _dicValue = null;

        // 타겟팅 팝업
        if (m_GamePopupTargerStats.gameObject.activeSelf == true)
        {
            // Reads m_Target of the own client, so a target must be set while the target popup is
            // active. Pilots other than User and NPC leave _dicValue null.
            switch ((Pilot)m_NetWorkManager.m_MyClient.m_Target.m_UserCon.PILOT)
            {
                case Pilot.Pilot_User:
                    {
                        _dicValue = m_GamePopupTargerStats.SetTargerUserData(m_NetWorkManager.m_MyClient.m_Target, true);
                    }
                    break;

                case Pilot.Pilot_NPC:
                    {
                        _dicValue = m_GamePopupTargerStats.SetTargerUserData(m_NetWorkManager.m_MyClient.m_Target);
                    }
                    break;
            }
        }

        // 사회 팝업
        if (m_GamePopupSocialFunc.gameObject.activeSelf == true)
        {
            // When both popups are active, the social popup's avatar replaces the target's before
            // the appearance check.
            switch (m_GamePopupSocialFunc.m_CurrentSocialPopupType)
            {
                case SocialPopupType.Type_Friend:
				case SocialPopupType.Type_Guild:
				case SocialPopupType.Type_Block:
                    {
                        m_GamePopupSocialFunc.SetListUserData(_userCon, _costumeList);
                        _dicValue = m_GamePopupSocialFunc.m_ListUserInfoFunc.GetUserAvatar();
                    }
                    break;

                case SocialPopupType.Type_Lover:
                    {
                        // Lover data fills the family info and returns, so CheckAppearance is
                        // skipped.
                        m_GamePopupSocialFunc.SetMyFamilyInfoData(_userCon, _costumeList);
                        return;
                    }
            }
        }

        if (_dicValue == null)
        {
            return;
        }

        // The appearance check runs only when one of the popups returned an avatar.
        m_CharacterManager.CheckAppearance(_dicValue);
    }

    public void R_S2CQuestStart(int _index)
    {
        // Quest start is passed to the quest popup as QuestAccept for the given index.
        m_GamePopupQuestFunc.SetQuestStart(NpcTalkStatus.QuestAccept, _index);
    }

    public void R_S2CQuestEnd(int _index)
    {
        // _index is not used here; the quest popup is rebuilt from the own client instead.
        m_GamePopupQuestFunc.SetQuest(m_NetWorkManager.m_MyClient);
    }

    public void R_S2CQuestCancel(int _index)
    {
        // The cancel is passed to the quest popup by index.
        m_GamePopupQuestFunc.SetQuestCancel(_index);
    }
}
