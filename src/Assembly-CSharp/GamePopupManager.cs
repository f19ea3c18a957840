/*
 * Handles popup-driven player actions: waypoint travel, instance and PVP sign-up, a field gate
 * confirmation, fishing control, bulk selling or disassembly, player trading and friend/block
 * lists. Most public methods are UI callbacks. Each one checks popup and network state, shows a
 * system message through m_UIManager when the action is refused, and otherwise sends a request
 * through m_NetWorkManager. Field gate entry takes two steps: FieldIndunGateIn stores the matched
 * room in m_GateInRoomData, and FieldIndunGateInOk or FieldIndunGateInNo then act on it. Fishing
 * state lives on m_FishingManage, and auto fishing loops by scheduling FishingDeley through
 * Unity's Invoke.
 */
using System.Collections.Generic;
using SyncClient;
using UnityEngine;

public partial class GamePopupManager : MonoBehaviour
{
    #region =====이동위치=====

    /// <summary>
    /// Sends a waypoint move from the popup's start waypoint to the clicked waypoint, then closes
    /// the popup. The guards run in order: no travel inside an instance, none while casting, and
    /// the clicked object must carry a GameWaypoint whose data Idx is non-zero and whose
    /// NpcStatusIdx is zero.
    /// </summary>
    public void MoveWayPoint(GameObject _obj)
    {
        if (_obj == null)
        {
            return;
        }

        if (m_NetWorkManager.m_OrderType == ClientOrderType.Order_Instance)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_CanNotArenaMapUse);
            return;
        }

        if (m_CharacterManager.m_IsCasting)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_CastingNotWaypoint);
            return;
        }

        GameWaypoint tempWayPoint = _obj.GetComponent<GameWaypoint>();
        if (tempWayPoint == null)
        {
            return;
        }
        if (tempWayPoint.m_WaypointData.Idx == 0)
        {
            return;
        }
        if (tempWayPoint.m_WaypointData.NpcStatusIdx != 0)
        {
            return;
        }
        if (m_GamePopupWayPoint.m_OpenType == WayPointPopupOpenType.Type_None)
        {
            return;
        }
        // When the popup was opened from the map, a start waypoint of 0 means no origin is known,
        // so the player is told to try again and nothing is sent. For any other open type the
        // start is forced to 0. Example: map open with start 12 and clicked Idx 7 sends
        // C2SMoveWayPoint(12, 7), while the other open type sends (0, 7).
        if (m_GamePopupWayPoint.m_OpenType == WayPointPopupOpenType.Type_Map)
        {
            if (m_GamePopupWayPoint.m_StartWayPoint == 0)
            {
                m_UIManager.SystemMentClient(ClientLogType.Type_TryAgain);
                ClosePopup();
                return;
            }
        }
        else if (m_GamePopupWayPoint.m_StartWayPoint != 0)
        {
            m_GamePopupWayPoint.m_StartWayPoint = 0;
        }

        this.m_NetWorkManager.C2SMoveWayPoint(m_GamePopupWayPoint.m_StartWayPoint, tempWayPoint.m_WaypointData.Idx);

        ClosePopup();
    }
    #endregion

    #region =====인던 던전 레이드 팝업=====
    /// <summary>
    /// Opens the shared two-button confirmation with PopupEnumList.IndunRequest and an empty text
    /// argument.
    /// </summary>
    public void IndunReQuestCheckPopup()
    {
        m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeTwoButton, PopupEnumList.IndunRequest, string.Empty, false);
    }
    #endregion

    #region =====인던 던전 레이드 팝업 정보 업데이트=====
    #endregion

    #region =====인던 던전 레이드 신청하기=====
    /// <summary>
    /// Signs up for the room selected in the instance dungeon list. It needs a selected entry and
    /// refuses while the player is already inside an instance.
    /// </summary>
    public void IndunRequestButton()
    {
        if (this.m_GamePopupInstanceDungeon == null)
        {
            return;
        }
        if (this.m_GamePopupInstanceDungeon.m_CurrenClickList == null)
        {
            return;
        }
        if (m_NetWorkManager.m_OrderType == ClientOrderType.Order_Instance)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_RequestFailure);
            return;
        }

        // RoomMajorKind maps to the two server room categories: Dungeon and Raid become
        // GameRoomType_Dungeon, Arena and Domination become GameRoomType_PVP. Any other value
        // leaves GameRoomType_None, and that value is still sent. FieldIndunGateInOk repeats this
        // mapping, so a change here should be made there too.
        GameRoomType tempGameType = GameRoomType.GameRoomType_None;
        switch ((InstanceGameRoomType)this.m_GamePopupInstanceDungeon.m_CurrenClickList.m_MyRoomListData.RoomMajorKind)
        {
            case InstanceGameRoomType.Type_Dungeon:
            case InstanceGameRoomType.Type_Raid:
                tempGameType = GameRoomType.GameRoomType_Dungeon;
                break;
            case InstanceGameRoomType.Type_Arena:
            case InstanceGameRoomType.Type_Domination:
                tempGameType = GameRoomType.GameRoomType_PVP;
                break;
        }

        // The third argument is 1 on this path, while the field gate confirmation passes 0.
        m_NetWorkManager.C2SSignUpGameRoom((int)tempGameType, this.m_GamePopupInstanceDungeon.m_CurrenClickList.m_MyRoomListData.RoomMinorKind, 1);
    }
    #endregion

    #region =====인던 던전 레이드 - 튜토리얼 던전 이동 오브젝트=====
    /// <summary>
    /// Signs up for a fixed room using the literal arguments (1, 400, 1) instead of a clicked list
    /// entry. It refuses only when there is no own client or the player is already inside an
    /// instance.
    /// </summary>
    public void TutorialDungeonRequest()
    {
        if (m_NetWorkManager.m_MyClient == null)
        {
            return;
        }
        if (m_NetWorkManager.m_OrderType == ClientOrderType.Order_Instance)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_RequestFailure);
            return;
        }
        m_NetWorkManager.C2SSignUpGameRoom(1, 400, 1);
    }
    #endregion


    #region =====PVP 팝업=====

    #endregion
    #region =====PVP 팝업 정보 업데이트=====
    #endregion
    #region =====PVP 팝업 - 아레나 파티원 정보 업데이트=====
    /// <summary>
    /// Refreshes the arena party list only while the PVP popup is active and its current tab is
    /// PVPType.Type_Anena. In every other case the call does nothing.
    /// </summary>
    public void PvpPopupPartyMemberUpdate()
    {
        if (!this.m_GamePopupPvpFunc.gameObject.activeSelf)
        {
            return;
        }
        if (this.m_GamePopupPvpFunc.m_CurrentClickTab != PVPType.Type_Anena)
        {
            return;
        }
        this.m_GamePopupPvpFunc.PvpPupupPartyMemberList();
    }
    #endregion
    #region =====PVP 팝업 - 신청하기=====
    /// <summary>
    /// Unlike IndunRequestButton, the room type sent is the literal 2 rather than a mapped
    /// GameRoomType. Only RoomMinorKind of the selected entry is read.
    /// </summary>
    public void PvpRequestButton()
    {
        if (this.m_GamePopupPvpFunc == null)
        {
            return;
        }
        if (this.m_GamePopupPvpFunc.m_CurrenClickList == null)
        {
            return;
        }
        if (m_NetWorkManager.m_OrderType == ClientOrderType.Order_Instance)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_RequestFailure);
            return;
        }
        m_NetWorkManager.C2SSignUpGameRoom(2, this.m_GamePopupPvpFunc.m_CurrenClickList.m_MyRoomListData.RoomMinorKind, 1);
    }
    #endregion


    #region =====신청 기다리기 팝업=====
    /// <summary>
    /// Clears the screen before the sign-up wait list is shown. Full-mode chat goes back to base,
    /// any open popup closes, the motion and keyboard lists close, and the inventory item info
    /// popup is hidden. The wait list is then opened and repositioned.
    /// </summary>
    public void SetInstanceEventWaitPopupOpen()
    {
        if(m_ChatManager.ChatModeType == ChattingModeType.Type_FullMode)
        {
            m_ChatManager.FullChatToBase();
        }

        // 어떤 UI가 열려 있을때 END
        if (m_OpenPopup != null)
        {   
            ClosePopup();
        }

        this.MotionListClose();
        this.KeyboardListClose();
        if (this.m_InventoryFunc.m_ItemInfoPopup.gameObject.activeSelf)
        {
            this.m_InventoryFunc.m_ItemInfoPopup.gameObject.SetActive(false); 
        }
        m_GamePopupEventWaitFunc.SetPopupOpen();
        m_GamePopupEventWaitFunc.ListReposition();
    }

    #region =====신청_취소=====

    /// <summary>
    /// Cancels the sign-up behind the clicked wait-list row. GetWaittingListItem maps the
    /// GameObject to its row, and the row's m_MyData.Idx is sent. Nothing is removed from the local
    /// list here.
    /// </summary>
    public void SetnstanceEventCancel(GameObject _obj)
    {
        if (_obj == null)
        {
            return;
        }
        if (m_GamePopupEventWaitFunc == null)
        {
            return;
        }
        GamePopupWaittingInfo tempWaittingInfo = null;

        tempWaittingInfo = m_GamePopupEventWaitFunc.GetWaittingListItem(_obj);

        if (tempWaittingInfo == null)
        {
            return;            
        }
        
        m_NetWorkManager.C2SCancelSignUpGameRoom(tempWaittingInfo.m_MyData.Idx);
    }
    #endregion

    #region =====대기창 나가기 버튼(전부)=====
    /// <summary>
    /// Only closes the wait popup. This method sends no cancel request.
    /// </summary>
    public void WaitPopupExit()
    {
        m_GamePopupEventWaitFunc.SetPopupClose();
    }
    #endregion
    #endregion
    #region =====필드 인던문 이동 팝업=====
    /// <summary>
    /// First step of entering a field gate. It finds the room whose RoomMinorKind equals
    /// _minorType, checks the player's level and any existing queue entry, then fills in and opens
    /// the confirmation popup. If the confirmation is already open the method returns at once, so a
    /// second gate trigger does not replace the pending room. An open identify popup is dismissed
    /// through IdentifyPopUpNo first.
    /// </summary>
    public void FieldIndunGateIn(GameRoomMinorType _minorType)
    {
        if (this.m_IndunRequestPopup.activeSelf)
        {
            return;
        }

        if (m_IdentifyPopupFunc.gameObject.activeSelf)
        {
            IdentifyPopUpNo();
        }

        DB_DATA_ROOMLIST tempRoomData = null;

        // Scans every instance room in order and keeps the first match in m_GateInRoomData, where
        // FieldIndunGateInOk reads it after the player confirms.
        foreach(KeyValuePair<int,DB_DATA_ROOMLIST> tempPair in this.m_NetWorkManager.m_GameData.m_InstanceRoomList)
        {
            tempRoomData = tempPair.Value;
            if(tempRoomData.RoomMinorKind == (int)_minorType)
            {
                m_GateInRoomData = tempRoomData;
                break;
            }
        }

        if (m_GateInRoomData == null)
        {
            return;
        }

        // 레벨 제한 
        if (m_NetWorkManager.m_MyClient != null)
        {
            // Compares LEVEL.GetLeftValue() against RoomUseLevel. Example: a level 9 player is
            // refused a room with RoomUseLevel 10, and a level 10 player passes. With no own
            // client the level check is skipped.
            if (m_NetWorkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue() < m_GateInRoomData.RoomUseLevel)
            {
                m_UIManager.SystemMentClient(ClientLogType.Type_NotEnoughLevel);
                return;
            }
        }        

        // 이미 대기중인 방
        if (this.m_GamePopupEventWaitFunc.GetWaitData(_minorType))
        {
            this.m_UIManager.SystemMentClient(ClientLogType.Type_AlreadyQueuedDungeon);
            return;
        }

        // The prompt shows the localized room name in angle brackets on its own line. A second
        // bilingual string, also passed through MyLanguageString, follows it.
        string tempStr = "< " + m_GateInRoomData.Name.MyLanguageString() + " >\n" + "&1입장 하시겠습니까?&&2Would you like to enter?&".MyLanguageString();

        this.m_IndunRequestLabel.text = tempStr;

        // 팝업 오픈
        if (!this.m_IndunRequestPopup.activeSelf)
        {
            this.m_IndunRequestPopup.SetActive(true);
        }
        
    }

    /// <summary>
    /// Sends the sign-up for the room stored by FieldIndunGateIn, passing 0 as the last argument,
    /// then clears the label and hides the popup. m_GateInRoomData is not reset here; only
    /// FieldIndunGateInNo sets it to null.
    /// </summary>
    public void FieldIndunGateInOk()
    {
        if(m_GateInRoomData != null)
        {
            GameRoomType tempGameType = GameRoomType.GameRoomType_None;
            switch((InstanceGameRoomType)m_GateInRoomData.RoomMajorKind)
            {
                case InstanceGameRoomType.Type_Dungeon:
                case InstanceGameRoomType.Type_Raid:
                    tempGameType = GameRoomType.GameRoomType_Dungeon;
                    break;
                case InstanceGameRoomType.Type_Arena:
                case InstanceGameRoomType.Type_Domination:
                    tempGameType = GameRoomType.GameRoomType_PVP;
                    break;
            }

            m_NetWorkManager.C2SSignUpGameRoom((int)tempGameType, m_GateInRoomData.RoomMinorKind, 0);
        }

        this.m_IndunRequestLabel.text = string.Empty;

        if (this.m_IndunRequestPopup.activeSelf)
        {
            this.m_IndunRequestPopup.SetActive(false);
        }
    }

    /// <summary>
    /// Cancel path of the gate popup. It drops the stored room, so a later confirm finds null and
    /// sends nothing, then clears the prompt and hides the popup.
    /// </summary>
    public void FieldIndunGateInNo()
    {
        m_GateInRoomData = null;
        this.m_IndunRequestLabel.text = string.Empty;

        if (this.m_IndunRequestPopup.activeSelf)
        {
            this.m_IndunRequestPopup.SetActive(false);
        }
    }
    #endregion

    #region =====낚시 UI 오픈=====
    /// <summary>
    /// Opens fishing mode. It is refused while inside an instance or while connecting to one. Order
    /// matters: FishingStart runs first, the background's m_ForcedMainOff is set, the item slots
    /// are refilled from the inventory, and only then is the fishing panel activated.
    /// </summary>
    public void FishingUiOpen()
    {
        if (this.m_FishingManage == null)
        {
            return;
        }
        if (m_NetWorkManager.m_OrderType == ClientOrderType.Order_Instance || m_NetWorkManager.m_OrderType == ClientOrderType.Order_Instance_Connect)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_NotUse);
            return;
        }
        m_UIManager.FishingStart();
        m_CharacterManager.m_UIBackground.m_ForcedMainOff = true;
        this.FishingPopupUpdate();
        if (!this.m_FishingManage.gameObject.activeSelf)
        {
            this.m_FishingManage.gameObject.SetActive(true);
        }       
    }
    /// <summary>
    /// Rebuilds the fishing item slots from inventory items of type 3. DelUsefishingItem clears the
    /// current slots first. Then each item with MinorKind 70 is passed to SetReelData and each with
    /// MinorKind 69 to SetBaitData, in list order. A null list leaves the slots empty.
    /// </summary>
    private void FishingPopupUpdate()
    {
        List<AItem> tempAItem = this.m_InventoryFunc.GetTypeToItems(3);
        this.m_FishingManage.DelUsefishingItem();
        if (tempAItem != null)
        {            
            for (int i = 0; i < tempAItem.Count; i++)
            {
                if (tempAItem[i].MinorKind == 70)
                {
                    this.m_FishingManage.SetReelData(tempAItem[i]);
                }
                else if (tempAItem[i].MinorKind == 69)
                {
                    this.m_FishingManage.SetBaitData(tempAItem[i]);
                }
            }
        }
    }

    /// <summary>
    /// Resets the state to FISHING_end and turns auto fishing off by writing the fields directly.
    /// Because SetFishingState is bypassed, no delayed FishingDeley retry is scheduled.
    /// </summary>
    private void FishingInit()
    {
        this.m_FishingManage.m_IsFishing = FishingState.FISHING_end;
        m_FishingManage.m_IsAutoFishing = false;
    }

    /// <summary>
    /// Starts a cast through m_CharacterManager.Setfishing unless one is already under way. When
    /// the character is not casting, the state is first set to FISHING_end, which schedules a
    /// FishingDeley retry if auto fishing is on. After that step the state can only still be
    /// FISHING_Fishing while casting, and that case shows the already-fishing message. Otherwise,
    /// active auto fishing shows the same message; in all remaining cases a cast starts.
    /// </summary>
    public void SetFishing()
    {
        if (m_NetWorkManager.m_MyClient == null)
        {
            return;
        }
        if (m_FishingManage == null)
        {
            return;
        }

        #region new code
        if (!this.m_CharacterManager.m_IsCasting)
        {
            SetFishingState(FishingState.FISHING_end);
        }
        if (m_FishingManage.m_IsFishing == FishingState.FISHING_Fishing)
        {
            if (!this.m_CharacterManager.m_IsCasting)
            {
                SetFishingState(FishingState.FISHING_end);
            }
            else
            {
                m_UIManager.SystemMentClient(ClientLogType.Type_WeAreFishing);
                return;
            }
        }
        else if (m_FishingManage.m_IsAutoFishing)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_WeAreFishing);
            return;
        }
        m_CharacterManager.Setfishing();
        #endregion
    }

    /// <summary>
    /// Routes a click on a fishing item slot into the inventory's normal click handling.
    /// m_CurrentOpenPos is set to Open_Fishing before the GameItemInfo check, so it changes even
    /// when the clicked object has no item component.
    /// </summary>
    public void SetFishinnUIItems(GameObject _obj)
    {
        if (_obj == null)
        {
            return;
        }
        if (this.m_InventoryFunc == null)
        {
            return;
        }
        this.m_InventoryFunc.m_CurrentOpenPos = InventoryOpenPos.Open_Fishing;
        GameItemInfo tempInven = _obj.GetComponent<GameItemInfo>();
        if (tempInven == null)
        {
            return;
        }
        this.m_InventoryFunc.InventoryItemClick(tempInven);
    }

    /// <summary>
    /// Toggles auto fishing. Turning it off goes through SetAutoFishingCheck(false). Turning it on
    /// while a line is out enables it at once. Otherwise a cast starts, and if Setfishing returns
    /// true, m_IsAutoFishingCheck is set so that SetFishingState turns auto fishing on once the
    /// state reaches FISHING_Fishing.
    /// </summary>
    public void SetAutoFishing()
    {
        if (m_FishingManage.m_IsAutoFishing)
        {
            SetAutoFishingCheck(false);
        }
        
        else
        {
            if (this.m_FishingManage.m_IsFishing == FishingState.FISHING_Fishing)
            {
                #region null check
                // In this branch auto fishing is still off, so ending the state here schedules no
                // FishingDeley retry.
                if (!this.m_CharacterManager.m_IsCasting)
                {
                    SetFishingState(FishingState.FISHING_end);
                }
                #endregion
                SetAutoFishingCheck(true);
            }
            else if (m_CharacterManager.Setfishing())
            {
                this.m_FishingManage.m_IsAutoFishingCheck = true;
            }

        }
    }

    /// <summary>
    /// Switches auto fishing on or off and acts only on a real change, so the start or end message
    /// appears once. Turning it on enables the m_AutoFishinEvent component. Turning it off cancels
    /// a pending FishingDeley call, resets that component's local rotation and disables it, so no
    /// delayed cast fires after auto fishing ends.
    /// </summary>
    public void SetAutoFishingCheck(bool _isbool)
    {
        if (_isbool)
        {
            if (!this.m_FishingManage.m_IsAutoFishing)
            {
                m_UIManager.SystemMentClient(ClientLogType.Type_AutoFishingStart);
                if (!this.m_AutoFishinEvent.enabled)
                {
                    this.m_AutoFishinEvent.enabled = true;
                }
                this.m_FishingManage.m_IsAutoFishing = true;
            }
        }
        else
        {
            if (this.m_FishingManage.m_IsAutoFishing)
            {
                m_UIManager.SystemMentClient(ClientLogType.Type_AutoFishingEnd);
                // IsInvoking and CancelInvoke find the method by its name string. This text must
                // match the FishingDeley method exactly, or pending retries are not cancelled.
                if(IsInvoking("FishingDeley"))
                {                    
                    CancelInvoke("FishingDeley");
                }                
                if (this.m_AutoFishinEvent.enabled)
                {
                    this.m_AutoFishinEvent.gameObject.transform.localRotation = new Quaternion(0f, 0f, 0f, 0f);
                    this.m_AutoFishinEvent.enabled = false;
                }
                this.m_FishingManage.m_IsAutoFishing = false;
            }
        }
    }

    /// <summary>
    /// Clears only the auto flag, unlike SetAutoFishingCheck(false). No message is shown, no
    /// CancelInvoke runs, and m_AutoFishinEvent stays enabled.
    /// </summary>
    public void SetAutoFishingEnd()
    {
        this.m_FishingManage.m_IsAutoFishing = false;
    }

    /// <summary>
    /// Sets m_UseInventoryPopup, opens the inventory on its use tab, and tells the fishing panel
    /// the inventory is shown.
    /// </summary>
    public void SetInventoryButton()
    {
        m_UseInventoryPopup = true;
        SetOpenDetailData(InventoryOpenPos.Open_None, InventoryTabType.Tab_Use, BlockTradeButtonType.Type_Use);//인벤토리 팝업 오픈
        m_FishingManage.SetInventoryOnOff(true);
    }

    /// <summary>
    /// Reverse of SetInventoryButton. It hides the inventory, calls TypeToItemInit, and tells the
    /// fishing panel the inventory is closed.
    /// </summary>
    public void SetInventoryExitButton()
    {
        if ((this.m_InventoryFunc).gameObject.activeSelf)
        {
            (this.m_InventoryFunc).gameObject.SetActive(false);
        }
        this.TypeToItemInit();
        m_FishingManage.SetInventoryOnOff(false);
    }

    /// <summary>
    /// Leaves fishing mode. A line still out while casting blocks the exit, and active auto fishing
    /// blocks it with its own message, so auto fishing must be turned off first. On exit the skill
    /// and potion HUD are refreshed, the potion button returns unless STANCE is 3, and the fishing
    /// panel is hidden.
    /// </summary>
    public void SetFishingEnd()
    {
        if (m_NetWorkManager.m_MyClient == null)
        {
            return;
        }
        #region null check
        if (m_FishingManage.m_IsFishing == FishingState.FISHING_Fishing)
        {
            if (!this.m_CharacterManager.m_IsCasting)
            {
                SetFishingState(FishingState.FISHING_end);
            }
            else
            {
                m_UIManager.SystemMentClient(ClientLogType.Type_WeAreFishing);
                return;
            }
        }
        #endregion
        if (m_FishingManage.m_IsAutoFishing)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_AutoFishing);
            return;
        }
        m_UIManager.FishingEnd();
        m_UIManager.SkillCheck();
        m_UIManager.SetPotionInfo();
        if (m_NetWorkManager.m_MyClient.m_UserCon.STANCE != 3)
        {
            this.m_PotionButton.SetActive(true);
        }
        this.m_FishingManage.gameObject.SetActive(false);
    }

    /// <summary>
    /// After a failed attempt, schedules another FishingDeley cast 3.5 seconds later when auto
    /// fishing is on and no line is out. Each call adds its own pending Invoke.
    /// </summary>
    public void SetFishingFail()
    {
        if (m_FishingManage.m_IsAutoFishing && m_FishingManage.m_IsFishing != FishingState.FISHING_Fishing)
        {
            this.Invoke("FishingDeley", 3.5f);
        }
    }

    /// <summary>
    /// Applies the side effects of the new state before m_IsFishing is overwritten. Entering
    /// FISHING_Fishing turns on auto fishing if SetAutoFishing left m_IsAutoFishingCheck set, then
    /// clears the flag so this happens once. Entering FISHING_Stop or FISHING_end with auto fishing
    /// on schedules FishingDeley after 3.5 seconds, and this keeps the auto loop running.
    /// </summary>
    public void SetFishingState(FishingState _type)
    {
        if (m_FishingManage == null)
        {
            return;
        }
        switch (_type)
        {
            case FishingState.FISHING_Fishing:
                {
                    if (this.m_FishingManage.m_IsAutoFishingCheck)
                    {
                        SetAutoFishingCheck(true);
                        this.m_FishingManage.m_IsAutoFishingCheck = false;
                    }
                }
                break;
            case FishingState.FISHING_Stop:
                {
                    if (m_FishingManage.m_IsAutoFishing)
                    {
                        this.Invoke("FishingDeley", 3.5f);
                    }
                }
                break;
            case FishingState.FISHING_end:
                {
                    if (m_FishingManage.m_IsAutoFishing)
                    {
                        this.Invoke("FishingDeley", 3.5f);
                    }
                }
                break;
        }
        m_FishingManage.m_IsFishing = _type;
    }

    /// <summary>
    /// Starts the next cast of the auto fishing loop. It runs 3.5 seconds after SetFishingState or
    /// SetFishingFail schedules it.
    /// </summary>
    private void FishingDeley()
    {
        m_CharacterManager.Setfishing();
    }

    /// <summary>
    /// Decides whether a position can be fished by sampling m_FishingNameTexture there and
    /// comparing the pixel colour with each fishing drop entry. A missing client, texture or drop
    /// table returns Type_NotServer.
    /// </summary>
    public NotFishingType GetCanFishing(JVector3 _pos)
    {
        NotFishingType tempType = NotFishingType.Type_None;
        if (m_NetWorkManager.m_MyClient == null)
        {
            return NotFishingType.Type_NotServer;
        }
        if (m_FishingNameTexture == null)
        {
            return NotFishingType.Type_NotServer;
        }
        Vector3 temppos = _pos.GetUVector3();
        // World x and z are multiplied by 0.125 and truncated, so one pixel covers an 8 by 8 world
        // area. Example: position (80.5, y, 43.9) samples pixel (10, 5).
        Color color = this.m_FishingNameTexture.GetPixel((int)(temppos.x * 0.125f), (int)(temppos.z * 0.125f));
        if (m_NetWorkManager.m_GameData.m_DropFishing == null)
        {
            return NotFishingType.Type_NotServer;
        }
        // Result precedence across entries: a fishing entry with a matching colour and a high
        // enough profession level returns Type_Ok at once, and a matching entry with too low a
        // level stops the scan with Type_ProfessionsLevel. Otherwise the last reason seen is
        // returned: Type_ImpossibleMap for a colour mismatch, or Type_ExtType when the player has
        // no fishing profession. With no fishing entries at all, the result stays Type_None.
        foreach (KeyValuePair<int, DB_Drop_Fishing> tempDropfishing in m_NetWorkManager.m_GameData.m_DropFishing)
        {
            if (tempDropfishing.Value == null)
            {
                continue;
            }
            if (tempDropfishing.Value.CanGetProfessionsType != (int)ProfessionsType.ProfessionsType_Fishing) 
            {//타입을 체크한다.
                continue;
            }
            if (tempDropfishing.Value.color != color) //맵이 다르기 때문에 검색을 계속 돌린다.
            {
                tempType = NotFishingType.Type_ImpossibleMap;
                continue;
            }
            AProfessionsInfo tempProfessions = this.GetMyProfessionsTypeLevel(ProfessionsType.ProfessionsType_Fishing);
            if (tempProfessions == null)
            {
                tempType = NotFishingType.Type_ExtType;
                continue;
            }
            if (tempProfessions.Level < tempDropfishing.Value.CanGetProfessionsLevel) //낚시 레벨이 또딜났으니 이부분에서는 종료를 한다.
            {
                tempType = NotFishingType.Type_ProfessionsLevel;
                break;
            }
            else
            {
                tempType = NotFishingType.Type_Ok;

                return NotFishingType.Type_Ok;
            }            
        }
        return tempType;
    }
    #endregion

    #region =====스펠능력치 팝업=====
    /// <summary>
    /// Sends an enhance request for the selected spell option's UpgradeNumber, with 0 as the second
    /// argument. Nothing is sent when the selected entry has no option data.
    /// </summary>
    public void SpellUpgradeButton()
    {
        if (this.m_GamePopupSkillFunc == null)
        {
            return;
        }
        if (this.m_GamePopupSkillFunc.m_CurrentClickList.m_SubSpellOptionData == null)
        {
            return;
        }
        m_NetWorkManager.EnhanceSpell(this.m_GamePopupSkillFunc.m_CurrentClickList.m_SubSpellOptionData.UpgradeNumber, 0);
    }
    /// <summary>
    /// Opens a two-button confirmation with PopupEnumList.SpellReSet and the option's name as text,
    /// instead of sending a reset request itself.
    /// </summary>
    public void SpellResetButton()
    {
        if (this.m_GamePopupSkillFunc == null)
        {
            return;
        }
        if (this.m_GamePopupSkillFunc.m_CurrentClickList.m_SubSpellOptionData == null)
        {
            return;
        }
        m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeTwoButton, PopupEnumList.SpellReSet, this.m_GamePopupSkillFunc.m_CurrentClickList.m_SubSpellOptionData.OptionName, false);
    }
    #endregion


    /// <summary>
    /// Bulk sell or disassemble: collects the inventory storage positions that pass the block trade
    /// filters and sends them in one request. When selling with m_MiscellaneousValue set,
    /// collection items of the six listed minor kinds are added first, with no filtering. After
    /// that, each unlocked item of the Items major type is tested against the quality, tier and
    /// aging step limits.
    /// </summary>
    public void SetBlockTradeMainButton()
    {
        if (this.m_BlockTradeFunc == null)
        {
            return;
        }
        if (this.m_BlockTradeFunc.m_CurrentOpenType == BlockTradeType.Type_None)
        {
            return;
        }

        List<int> tempBlockList = new List<int>();
        List<AItem> tempItemList = new List<AItem>();
        if (this.m_BlockTradeFunc.m_MiscellaneousValue && this.m_BlockTradeFunc.m_CurrentOpenType == BlockTradeType.Type_Sell)
        {            
			tempItemList = this.m_InventoryFunc.GetTypeToItems((int)EditType.Edit_COLLECTION);
            if (tempItemList != null)
            {				
                for (int i = 0; i < tempItemList.Count; i++)
                {
					if (tempItemList[i].MajorKind != (int)ItemMajorType.ItemMajorType_Collection) 
                    {
                        continue;
                    }
                    switch ((ItemMinorType)tempItemList[i].MinorKind)
                    {
                        case ItemMinorType.ItemMinorType_SeaShell:
                        case ItemMinorType.ItemMinorType_TurbanShell:
                        case ItemMinorType.ItemMinorType_KingTongs:
                        case ItemMinorType.ItemMinorType_SharkTeeth:
                        case ItemMinorType.ItemMinorType_WhaleBone:
						case ItemMinorType.ItemMinorType_Pearl:
						{
                            tempBlockList.Add(tempItemList[i].StoragePos);
						}
						break;
					}
				}
			}
		}
        // tempItemList is reused for the equipment list. A null result together with no collected
        // positions shows the no-items message and closes the panel.
        tempItemList = this.m_InventoryFunc.GetTypeToItems((int)EditType.Edit_ITEMS);
        if (tempBlockList.Count == 0 && tempItemList == null)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_NoItems);
            this.m_BlockTradeFunc.gameObject.SetActive(false);
            return;
		}
		// TempValue records whether an equipment list existed, and it decides which message
		// appears when no positions were collected.
		bool TempValue = false;
        if (tempItemList != null)
        {
            TempValue = true;
            for (int i = 0; i < tempItemList.Count; i++)
            {
                bool tempBool = false;
                if (tempItemList[i].MajorKind != (int)ItemMajorType.ItemMajorType_Items)
                {
                    continue;
                }

                if (tempItemList[i].Locked == (int)YesOrNo.YN_Yes)
                {
                    continue;
                }

                // Each filter is an upper bound, and the last enabled filter decides. Quality and
                // tier count as enabled when non-zero, and aging step when zero or more; each
                // later filter resets tempBool and re-checks the earlier bounds. Example with
                // quality 3, tier 0 and aging step 2: quality 2 with aging 1 passes, quality 4
                // with aging 1 fails, and quality 2 with aging 5 fails. With every filter
                // disabled, no equipment item is chosen.
                if (this.m_BlockTradeFunc.m_QulityValue != 0)
                {
                    tempBool = false;
                    if (tempItemList[i].Quality <= this.m_BlockTradeFunc.m_QulityValue)
                    {
                        tempBool = true;
                    }
                }
                if (this.m_BlockTradeFunc.m_TierValue != 0)
                {
                    tempBool = false;
                    if (tempItemList[i].TierLevel <= this.m_BlockTradeFunc.m_TierValue)
                    {
                        tempBool = true;
                        if (this.m_BlockTradeFunc.m_QulityValue != 0)
                        {
                            if (tempItemList[i].Quality > this.m_BlockTradeFunc.m_QulityValue)
                            {
                                tempBool = false;
                            }
                        }                        
                    }
                }
                if (this.m_BlockTradeFunc.m_AgingStepValue >= 0)
                {
                    tempBool = false;
                    if (tempItemList[i].AgingStep <= this.m_BlockTradeFunc.m_AgingStepValue)
                    {
                        tempBool = true;
                        if (this.m_BlockTradeFunc.m_QulityValue != 0)
                        {
                            if (tempItemList[i].Quality > this.m_BlockTradeFunc.m_QulityValue)
                            {
                                tempBool = false;
                            }
                        }
                        if (this.m_BlockTradeFunc.m_TierValue != 0)
                        {
                            if (tempItemList[i].TierLevel > this.m_BlockTradeFunc.m_TierValue)
                            {
                                tempBool = false;
                            }
                        }
                    }
                }
                
                if (tempBool)
                {
                    tempBlockList.Add(tempItemList[i].StoragePos);
                }
            }
        }
        else
        {
            if (tempBlockList.Count == 0)
            {
                m_UIManager.SystemMentClient(ClientLogType.Type_NoItems);
                return;
            }
        }

        // When an equipment list existed but yielded no positions, disassembly and selling each
        // show their own empty message, and the panel closes without sending.
        if (TempValue && tempBlockList.Count == 0)        
        {
            if (this.m_BlockTradeFunc.m_CurrentOpenType == BlockTradeType.Type_ItemDisassemble)
            {
                m_UIManager.SystemMentClient(ClientLogType.Type_BecomposableItems);
            }
            else if (this.m_BlockTradeFunc.m_CurrentOpenType == BlockTradeType.Type_Sell)
            {
                m_UIManager.SystemMentClient(ClientLogType.Type_SaleNoItems);                
            }
            this.m_BlockTradeFunc.gameObject.SetActive(false);
            return;            
        }        
        else if (!TempValue && tempBlockList.Count == 0)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_SelectAnItem);
            return;
        }

        // m_IsBlockTrade is set on the inventory before either request goes out. Both requests
        // pass 2 as the first argument together with the collected positions.
        this.m_InventoryFunc.m_IsBlockTrade = true;
        if (this.m_BlockTradeFunc.m_CurrentOpenType == BlockTradeType.Type_ItemDisassemble)
        {
            m_NetWorkManager.ItemDisassemble(2, tempBlockList);
        }
        else if (this.m_BlockTradeFunc.m_CurrentOpenType == BlockTradeType.Type_Sell)
        {
            m_NetWorkManager.ItemSellList(2, tempBlockList);            
        }
        this.m_BlockTradeFunc.gameObject.SetActive(false);
    }

    private List<int> GetBlockList(List<AItem> _aitems, BlockTradeTermsType _type, int _terms)
    {
        List<int> tempList = new List<int>();        
        for (int i = 0; i < _aitems.Count; i++)
        {
        }
        return tempList;
    }

    /// <summary>
    /// Only shows the preparation-service message. No request is made.
    /// </summary>
    public void AuctionButton()
    {
        m_UIManager.SystemMentClient(ClientLogType.Type_PreparationService);
    }

    #region =====거래=====
    /// <summary>
    /// Opens the trade popup only when a partner client is passed in. The partner object is not
    /// stored by this method.
    /// </summary>
    public void TradePopupOpen(AClient _client)
    {        
        if (_client == null)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_NotUser);
            return;
        }

        GameObject TempObj = GetPopupObject(PopupType.Popup_Trade);
        if (TempObj == null)
        {
            return;
        }
        OpenPopup(TempObj);
    }

    /// <summary>
    /// Shows item info for one of the partner's offered slots. The clicked object must match an
    /// entry of m_TradeUserRegisterItems that holds data. m_CurrentOpenPos is set to
    /// Open_TradeUserPopup before the shared click handler runs. MyTradeItemInfo mirrors this for
    /// the player's own slots, using Open_TradePopup.
    /// </summary>
    public void OtherTradeItemInfo(GameObject _object)
    {
        if (_object == null)
        {
            return;
        }
        for (int i = 0; i < this.m_GamePopupTradeFunc.m_TradeUserRegisterItems.Count; i++)
        {
            if (this.m_GamePopupTradeFunc.m_TradeUserRegisterItems[i].m_MyData == null)
            {
                continue;
            }//상대
            if (this.m_GamePopupTradeFunc.m_TradeUserRegisterItems[i].gameObject == _object)
            {
                this.m_InventoryFunc.m_CurrentOpenPos = InventoryOpenPos.Open_TradeUserPopup;
                TradeItemClick(_object);
                break;
            }
        }
    }

    public void MyTradeItemInfo(GameObject _object)
    {
        if (_object == null)
        {
            return;
        }        
        for (int i = 0; i < this.m_GamePopupTradeFunc.m_MyRegisterItems.Count; i++)
        {
            if (this.m_GamePopupTradeFunc.m_MyRegisterItems[i].m_MyData == null)
            {
                continue;
            }//나
            if (this.m_GamePopupTradeFunc.m_MyRegisterItems[i].gameObject == _object)
            {
                this.m_InventoryFunc.m_CurrentOpenPos = InventoryOpenPos.Open_TradePopup;
                TradeItemClick(_object);
                break;
            }
        }
    }

    /// <summary>
    /// Shared by both trade info handlers. The inventory click reads the m_CurrentOpenPos value
    /// that the caller has just set.
    /// </summary>
    private void TradeItemClick(GameObject _object)
    {
        GameItemInfo tempInven = _object.GetComponent<GameItemInfo>();
        if (tempInven == null)
        {
            return;
        }
        this.m_InventoryFunc.InventoryItemClick(tempInven);
    }
    
    /// <summary>
    /// Reads the typed gold amount, clamps it to the range 0 to m_MyMoneyCount, and sends it
    /// multiplied by 10000. Unparsable text counts as 0. Example: text 25 with 100 available sends
    /// 250000, and text 300 with 100 available sends 1000000.
    /// </summary>
    public void GoldInputOnEnd()
    {
        if (!this.m_GamePopupTradeFunc.gameObject.activeSelf)
        {
            return;
        }

        if (this.m_GamePopupTradeFunc.m_TradeUser == null)
        {
            return;
        }

        long TempValue;
        if (!long.TryParse(this.m_GamePopupTradeFunc.m_MyGoldLabel.text, out TempValue))
        {
            TempValue = 0;
        }
        if (TempValue <= 0)
        {
            TempValue = 0;
        }

        if (TempValue > m_MyMoneyCount)
        {
            TempValue = m_MyMoneyCount;
        }

        // If either side is ready when the amount changes, a ready-off request is sent before the
        // new gold amount, so the ready state is withdrawn first.
        if (this.m_GamePopupTradeFunc.m_MyStageType == TradeStageType.Type_Ready || this.m_GamePopupTradeFunc.m_TradeUserType == TradeStageType.Type_Ready)
        {
            m_NetWorkManager.C2STradeReady(this.m_GamePopupTradeFunc.m_TradeUser.m_UserCon.UUID, TradeReadyType.Type_Off);            
        }

        m_NetWorkManager.C2STradeGold(this.m_GamePopupTradeFunc.m_TradeUser.m_UserCon.UUID, new SyncClient.JInt(TempValue * 10000L, true));
       
    }

    /// <summary>
    /// Marks the player ready in the open trade. The request carries the partner's UUID.
    /// </summary>
    public void TradeReady()
    {
        if (!this.m_GamePopupTradeFunc.gameObject.activeSelf)
        {
            return;
        }
        if (this.m_GamePopupTradeFunc.m_TradeUser == null)
        {
            return;
        }
        m_NetWorkManager.C2STradeReady(this.m_GamePopupTradeFunc.m_TradeUser.m_UserCon.UUID, TradeReadyType.Type_On);
    }

    /// <summary>
    /// Completes the trade only when the player's own side is ready. Both item lists and both gold
    /// counts are sent with TradeStateType.Type_Request.
    /// </summary>
    public void TradeEnd()
    {
        if (!this.m_GamePopupTradeFunc.gameObject.activeSelf)
        {
            return;
        }
        if (this.m_GamePopupTradeFunc.m_TradeUser == null)
        {
            return;
        }

        if (this.m_GamePopupTradeFunc.m_MyStageType != TradeStageType.Type_Ready)
        {
            return;
        }

        List<AItem> TempAItem = this.m_GamePopupTradeFunc.GetTradeItemList(this.m_GamePopupTradeFunc.m_MyRegisterItems);
        List<AItem> TempTradeUserAItem = this.m_GamePopupTradeFunc.GetTradeItemList(this.m_GamePopupTradeFunc.m_TradeUserRegisterItems);
        
        m_NetWorkManager.C2STradeComplete(this.m_GamePopupTradeFunc.m_TradeUser.m_UserCon.UUID, (int)TradeStateType.Type_Request, TempAItem, this.m_GamePopupTradeFunc.m_MyGoldCount, TempTradeUserAItem, this.m_GamePopupTradeFunc.m_TradeUserGoldCount);
    }

    /// <summary>
    /// Sends a trade failure to the partner while the trade popup is shown, without closing the
    /// popup. TradeCancel does the opposite: it closes the popup and shows the cancel message,
    /// without contacting the server.
    /// </summary>
    public void TradeQuit()
    {
        if (this.m_GamePopupTradeFunc.gameObject.activeSelf)
        {
            m_NetWorkManager.C2STradeFail(this.m_GamePopupTradeFunc.m_TradeUser.m_UserCon.UUID);
        }
    }

    public void TradeCancel()
    {
        if (this.m_GamePopupTradeFunc.gameObject.activeSelf)
        {
            ClosePopup();
            m_UIManager.SystemMentClient(ClientLogType.Type_TradeCancel);
        }
    }
    #endregion



    #region =====친구,길드 초대,추가=====
    /// <summary>
    /// Adds the typed name as a friend or a block, depending on the open social tab. An empty name,
    /// or one that GetNoEmojiString rejects, shows a message and keeps the input. After a send, or
    /// on any other tab, the input is cleared.
    /// </summary>
    public void FriendInviteBlockButton()
    {
        if (this.m_GamePopupSocialFunc == null)
        {
            return;
        }
        string TempStr = this.m_GamePopupSocialFunc.m_FriendInviteBlockInsertFunc.m_IDInput.value;
        if(TempStr == string.Empty)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_CheckNiname);
            return;
        }
		
		if (!m_NetWorkManager.GetNoEmojiString(TempStr))
		{
			m_UIManager.SystemMentClient(ClientLogType.Type_NotCharacterused);
			return;
		}			

        switch(this.m_GamePopupSocialFunc.m_CurrentSocialPopupType)
        {
            case SocialPopupType.Type_Friend:
                m_NetWorkManager.C2SInsertFriendMember(TempStr);
                break;
            case SocialPopupType.Type_Block:
                m_NetWorkManager.C2SInsertBlockMember(TempStr);
                break;
            default:
                break;
        }
        this.m_GamePopupSocialFunc.m_FriendInviteBlockInsertFunc.m_IDInput.value = string.Empty;
    }
    #endregion
    
    #region =====친구 클릭=====
    /// <summary>
    /// For a friend row, FriendGuildUserClickCheck decides whether details can be requested. If it
    /// fails, UnconnectUserInfo shows the row's own data. If it passes, the item info popup is
    /// hidden and both the user's info and their user storage are requested by UUID.
    /// </summary>
    public void FriendListClick(GameObject _obj)
    {
        if (this.m_GamePopupSocialFunc == null)
        {
            return;
        }

        PopupSocialListFunc tempFunc = this.m_GamePopupSocialFunc.GetSocialListObject(SocialPopupType.Type_Friend, _obj);
        if (tempFunc == null)
        {
            return;
        }

        if (!this.FriendGuildUserClickCheck(tempFunc.m_ListUserSocialData))
        {
            this.m_GamePopupSocialFunc.UnconnectUserInfo(tempFunc.m_ListUserSocialData);
            return;
        }
        if (this.m_ItemInfoPopup.gameObject.activeSelf)
        {
            this.m_ItemInfoPopup.gameObject.SetActive(false); 
        }
        m_NetWorkManager.UserInfo(tempFunc.m_ListUserSocialData.UUID);
        m_NetWorkManager.StorageList((int)StorageType.StorageType_User, tempFunc.m_ListUserSocialData.UUID);

    }

    /// <summary>
    /// Calls ListClickOnOff(true) on m_CurrentClickUser and opens a confirmation with
    /// PopupEnumList.BlockListDelete and the row's NAME. No removal request is sent from this
    /// method.
    /// </summary>
    public void BlockListClick(GameObject _obj)
    {
        if(this.m_GamePopupSocialFunc == null)
        {
            return;
        }

        PopupSocialListFunc tempFunc = this.m_GamePopupSocialFunc.GetSocialListObject(SocialPopupType.Type_Block, _obj);
        if (tempFunc == null)
        {
            return;
        }
        this.m_GamePopupSocialFunc.m_CurrentClickUser.ListClickOnOff(true);        

        m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeTwoButton, PopupEnumList.BlockListDelete, tempFunc.m_ListUserSocialData.NAME, false);

    }

    #endregion
}
