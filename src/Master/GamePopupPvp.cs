/*
 * Runs the PvP popup, where a tab picks arena or battlefield. Each pick rebuilds the room list,
 * the center and right info panels and, for arena, the party member list. GameDBItem must store
 * the game tables before a tab is opened, since the room list is built from them. PvpPopupOpen
 * starts on the arena tab: TabButtonSetting lights the tab, TabToPageSetting clears and rebuilds
 * the page, and the first room row is then selected. Each room row's click is wired back to
 * PvpListButton, which tracks one selected row and shows or hides the registration button
 * according to the player's level.
 */
using UnityEngine;
using System.Collections.Generic;

public class GamePopupPvp : MonoBehaviour
{
    public NetworkManager m_NetworkManager;
    public GamePopupManager m_PopupManager;
    public UIManager m_UIManager;

    public CSVGameData m_GameData;
    private GameTextData m_TextData;

	/// <summary>
	/// UIScrollView
	/// </summary>
	public UIScrollView m_ScrollView;

	/// <summary>
	/// UIGrid
	/// </summary>
	public UIGrid m_Grid;
	
	/// <summary>
	/// 버튼
	/// </summary>
    [Header("Top Buttons")]
    public List<GameObject> m_PvpButtons;
    public List<UILabel> m_PvpButtonLabels;
    public GameObject m_RoomListObject;
    /// <summary>
    /// Row currently highlighted; PageInit clears it and PvpListButton replaces it.
    /// </summary>
    public InstanceRoomListFunc m_CurrenClickList;
    /// <summary>
    /// Tab last chosen in TabButtonSetting; party rows are built only while it is arena.
    /// </summary>
    public PVPType m_CurrentClickTab;

    public GameObject m_RegistrationButton;

    public UILabel m_RegistrationInfoLabel;

    public UILabel m_CenterInfoMainLabel;
    public UILabel m_CenterInfoLabel1;
    public UILabel m_CenterInfoLabel2;
    public UILabel m_CenterInfoLabel3;
    public UILabel m_CenterInfoLabel4;

    public UILabel m_RightInfoMainLabel;
    public GameObject m_RightArenaObject;
    public GameObject m_RightDominationObject;

    public UIScrollView m_PartyListScrollView;
    public UIGrid m_PartyListGrid;
    public GameObject m_PartyListObject;

    /// <summary>
    /// Room rows created for the current tab. PageInit destroys their objects and empties the list.
    /// </summary>
    public List<InstanceRoomListFunc> m_RoomList = new List<InstanceRoomListFunc>();
    /// <summary>
    /// Party member rows, destroyed and rebuilt on each call to PvpPupupPartyMemberList.
    /// </summary>
    private List<PvpPopupPartyList> m_PartyList = new List<PvpPopupPartyList>();
    
    /// <summary>
    /// Stores the tables. A null game table returns false and keeps the old one, while the text
    /// table is stored as given.
    /// </summary>
    public bool GameDBItem(CSVGameData _GameData, GameTextData _TextData)
    {
        if (_GameData == null)
        {
            return false;
        }

        m_GameData = _GameData;
        m_TextData = _TextData;


        return true;
    }

    public void ButtonAnena()
    {
        TabButtonSetting(PVPType.Type_Anena);
    }

    public void ButtonBattlefield()
    {
        TabButtonSetting(PVPType.Type_Battlefield);
    }

    /// <summary>
    /// 상단 탭 버튼 대용
    /// </summary>
    /// <param name="_type"></param>
    public void TabButtonSetting(PVPType _type)
    {
        // Button index i stands for PVPType value i + 1, so the type with value 1 lights button 0.
        // Every button is turned off and greyed first, so only the match ends up lit and rebuilt.
        for (int i = 0; i < m_PvpButtons.Count; ++i)
        {
            m_PvpButtons[i].SetActive(false);
            m_PvpButtonLabels[i].color = Color.gray;
            if (i == ((int)_type - 1))
            {
                m_CurrentClickTab = _type;
                m_PvpButtons[i].SetActive(true);
                m_PvpButtonLabels[i].color = Color.white;
                TabToPageSetting((PVPType)(i + 1));
            }
        }

        ScrollViewReSet();

        // Selects the first row so the registration area matches a room right after the tab
        // change. This is skipped when the tab produced no rooms.
        if (m_RoomList.Count != 0 && m_RoomList[0].gameObject != null)
        {
            PvpListButton(m_RoomList[0].gameObject);
        }
    }

    /// <summary>
    /// Repositions the grid after its rows change, then scrolls the view back to its start.
    /// </summary>
    public void ScrollViewReSet()
    {
		m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    /// <summary>
    /// 클릭한값 초기화
    /// </summary>
    public void PageInit()
    {
        // Row objects go through Destroy, which Unity carries out at the end of the frame. The
        // list is emptied at once so nothing refers to them afterward, and null entries are
        // skipped.
        m_CurrenClickList = null;
        m_CenterInfoLabel4.text = string.Empty;
        m_RegistrationInfoLabel.text = string.Empty;

        if (m_RegistrationButton.activeSelf)
        {
            m_RegistrationButton.SetActive(false);
        }

        if (m_RoomList.Count != 0)
        {
            for (int i = 0; i < m_RoomList.Count; ++i)
            {
                if (m_RoomList[i] == null)
                {
                    continue;
                }
                Destroy(m_RoomList[i].gameObject);
            }
            m_RoomList.Clear();
        }
    }

    /// <summary>
    /// 탭에 맞는 페이지 셋팅
    /// </summary>
    /// <param name="_type"></param>
    private void TabToPageSetting(PVPType _type)
    {
        // Without a client nothing is cleared or rebuilt, so the previous page stays on screen.
        if (m_NetworkManager.m_MyClient == null)
        {
            return;
        }

        PageInit();
        
        InstanceGameRoomType _RoomKind = InstanceGameRoomType.Type_None;

        switch (_type)
        {
            case PVPType.Type_Anena:
                _RoomKind = InstanceGameRoomType.Type_Arena;
                break;
            case PVPType.Type_Battlefield:
                _RoomKind = InstanceGameRoomType.Type_Domination;
                break;
        }

        // Only arena and battlefield map to a room type; any other tab stops here with the page
        // already cleared.
        if (_RoomKind == InstanceGameRoomType.Type_None)
        {
            return;
        }

        bool _bUse = true;

        DB_DATA_ROOMLIST _item = null;

        foreach (var _data in m_GameData.m_InstanceRoomList)
        {
            _item = _data.Value;

            if (_item == null)
            {
                continue;
            }

            // Keeps only rooms whose major kind equals the chosen room type.
            if ((int)_RoomKind != _item.RoomMajorKind)
            {
                continue;
            }

            GameObject _obj = NGUITools.AddChild(m_Grid.gameObject, m_RoomListObject);

            if (_obj == null)
            {
                continue;
            }

            InstanceRoomListFunc _roomList = _obj.GetComponent<InstanceRoomListFunc>();

            _bUse = true;

            // A room is listed but locked when its required level is above the player's: a
            // requirement of 30 at level 25 sets _bUse to false.
            if (_item.RoomUseLevel > m_NetworkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue())
            {
                _bUse = false;
            }

            _roomList.RoomListData(_bUse, _item);
            // Wires the row's button so a click calls PvpListButton with this row.
            SetButtonSetting(_obj, "PvpListButton");

            m_RoomList.Add(_roomList);
        }

        CenterPopup(_type);
        RightPopup(_type);

        // Runs after CenterPopup because it appends the leader name and averages to labels that
        // CenterPopup has just reset.
        PvpPupupPartyMemberList();
    }

    /// <summary>
    /// UIButton의 OnClick으로 함수 호출하기(버튼 속 또다른 버튼 구현할때 사용)
    /// </summary>
    /// <param name="_ob"></param>
    private void SetButtonSetting(GameObject _ob, string _fnucName)
    {
        if (_ob == null)
        {
            return;
        }

        // The delegate targets this component's method by name, and the row object goes into its
        // first parameter slot, so the named method must take a GameObject. The row object must
        // carry a UIButton.
        EventDelegate _event = new EventDelegate(GetComponent<GamePopupPvp>(), _fnucName);

        EventDelegate.Parameter _para = new EventDelegate.Parameter();
        _para.obj = _ob;
        _para.expectedType = typeof(GameObject);

        _event.parameters[0] = _para;

        EventDelegate.Add(_ob.GetComponent<UIButton>().onClick, _event);
    }

    /// <summary>
    /// 방 목록 버튼 클릭하는거
    /// </summary>
    /// <param name="_obj"></param>
    public void PvpListButton(GameObject _obj)
    {
        if (_obj == null)
        {
            return;
        }

        // Unhighlights the previous selection before the new one is checked.
        if (m_CurrenClickList != null)
        {
            m_CurrenClickList.ClickImageOnOff(false);
        }

        InstanceRoomListFunc _list = _obj.GetComponent<InstanceRoomListFunc>();

        if (_list == null)
        {
            return;
        }

        // Usable rooms show the registration button; locked rooms hide it and show the room's
        // required level instead.
        if (_list.m_IsUseRoom)
        {
            if (m_RegistrationButton.activeSelf == false)
            {
                m_RegistrationButton.SetActive(true);
            }
            m_RegistrationInfoLabel.text = string.Empty;
        }
        else
        {
            if (m_RegistrationButton.activeSelf)
            {
                m_RegistrationButton.SetActive(false);
            }

            m_RegistrationInfoLabel.text = _list.m_MyRoomListData.RoomUseLevel
                                             + "&1 레벨부터 이용 가능합니다.&&2 Level available&".MyLanguageString();
        }

        _list.ClickImageOnOff(true);
        m_CurrenClickList = _list;
    }

    /// <summary>
    /// 팝업 열릴때.. 처음 호출됬을때
    /// </summary>
    public void PvpPopupOpen()
    {
        ButtonAnena();
    }

    /// <summary>
    /// 중간 팝업 셋팅
    /// </summary>
    /// <param name="_type"></param>
    private void CenterPopup(PVPType _type)
    {
        if (m_NetworkManager.m_MyClient == null)
        {
            return;
        }

        // Arena sets party headings whose values PvpPupupPartyMemberList appends later.
        // Battlefield shows the player's own name, level, equip score cut to an int, and arena
        // point total.
        switch (_type)
        {
            case PVPType.Type_Anena:
                m_CenterInfoMainLabel.text = "&1파티 정보&&2Party Info&".MyLanguageString();
                m_CenterInfoLabel1.text = "&1파티장 : &&2Party leader&".MyLanguageString();
                m_CenterInfoLabel2.text = "&1평균 레벨 : &&2Average level&".MyLanguageString();
                m_CenterInfoLabel3.text = "&1평균 평점 : &&2Average grade&".MyLanguageString();
                break;
            case PVPType.Type_Battlefield:
                m_CenterInfoMainLabel.text = m_NetworkManager.m_MyClient.m_UserCon.NAME;
                m_CenterInfoLabel1.text = "&1레벨 : &&2Level : &".MyLanguageString() + m_NetworkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue();
                m_CenterInfoLabel2.text = "&1장비 점수 : &&2Equip score : &".MyLanguageString() + (int)m_PopupManager.m_GamePopupStateFunc.GetEquipScore();
                m_CenterInfoLabel3.text = "&1평점 : &&2Grade : &".MyLanguageString() + GetAnenaPoint(m_NetworkManager.m_MyClient);
                break;
        }
    }

    /// <summary>
    /// 오른쪽 팝업 셋팅
    /// </summary>
    /// <param name="_type"></param>
    private void RightPopup(PVPType _type)
    {
        // Both right panels are hidden first so only the one for the tab shows.
        m_RightArenaObject.SetActive(false);
        m_RightDominationObject.SetActive(false);

        switch (_type)
        {
            case PVPType.Type_Anena:
                m_RightInfoMainLabel.text = "&1파티원 정보&&2Party info&".MyLanguageString();
                m_RightArenaObject.SetActive(true);
                break;
            case PVPType.Type_Battlefield:
                m_RightInfoMainLabel.text = "&1정보&&2Info&".MyLanguageString();
                m_RightDominationObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// 파티원 목록 셋팅 (자신은 목록에서 제외)
    /// </summary>
    public void PvpPupupPartyMemberList()
    {
        if (m_NetworkManager.m_MyClient == null)
        {
            return;
        }

        // Old rows are destroyed on every call, even for tabs that build none.
        if (m_PartyList.Count != 0)
        {
            for (int i = 0; i < m_PartyList.Count; ++i)
            {
                if (m_PartyList[i].gameObject == null)
                {
                    continue;
                }
                Destroy(m_PartyList[i].gameObject);
            }

            m_PartyList.Clear();
        }

        if (m_CurrentClickTab != PVPType.Type_Anena)
        {
            return;
        }

        // Arena with no party leaves the party headings without values.
        if (m_NetworkManager.m_PartyManager.m_MyInParty == null)
        {
            return;
        }

        int _totalLevel = 0;
        int _totalArenaPoint = 0;

        SyncClient.AClient _client = null;

        bool _IsMyCheck = false;

        // Every member counts toward the totals, but the player, matched by the hash of their
        // UUID, gets no row.
        for (int i = 0; i < m_NetworkManager.m_PartyManager.m_MyInParty.Members.Count; ++i)
        {
            if (m_NetworkManager.m_PartyManager.m_MyInParty.Members[i].MemberUuid.GetJHash()
                    == m_NetworkManager.m_MyClient.m_UserCon.UUID.GetJHash())
            {
                _IsMyCheck = true;
                _client = m_NetworkManager.m_MyClient;
            }
            else
            {
                _IsMyCheck = false;
                // Other members' client data comes through the party manager, and a member whose
                // client is null is skipped entirely.
                _client = m_NetworkManager.m_PartyManager.GetUIListToUser(m_NetworkManager.m_PartyManager.m_MyInParty.Members[i].MemberUuid).m_MyData.m_Client;
            }

            if (_client == null)
            {
                continue;
            }

            // The captain's name is appended to the leader heading.
            if (m_NetworkManager.m_PartyManager.m_MyInParty.CaptainUuid.GetJHash()
                    == _client.m_UserCon.UUID.GetJHash())
            {
                m_CenterInfoLabel1.text += _client.m_UserCon.NAME;
            }

            _totalLevel += (int)_client.m_UserCon.LEVEL.GetLeftValue();
            _totalArenaPoint += GetAnenaPoint(_client);

            if (_IsMyCheck)
            {
                continue;
            }

            GameObject _popuplist = NGUITools.AddChild(m_PartyListGrid.gameObject, m_PartyListObject);

            if (_popuplist == null)
            {
                continue;
            }

            PvpPopupPartyList _list = _popuplist.GetComponent<PvpPopupPartyList>();

            _list.PartyMemberData(_client);

            m_PartyList.Add(_list);
        }

        // With no rows, as for a party of only the player, a not-found message is shown and no
        // averages are appended.
        if (m_PartyList.Count == 0)
        {
            m_CenterInfoLabel4.text = "&1파티정보를 찾을수 없습니다.&&2No party information found.&".MyLanguageString();
            return;
        }

        m_CenterInfoLabel4.text = string.Empty;

        // Integer averages over the party's member count: levels 40, 42 and 45 give 127 / 3 = 42.
        m_CenterInfoLabel2.text += (_totalLevel / m_NetworkManager.m_PartyManager.m_MyInParty.Members.Count);
        m_CenterInfoLabel3.text += (_totalArenaPoint / m_NetworkManager.m_PartyManager.m_MyInParty.Members.Count);
    }


    /// <summary>
    /// Sums the client's four arena mode points; 1200 + 1100 + 0 + 900 gives 3200.
    /// </summary>
    public int GetAnenaPoint(SyncClient.AClient _client)
    {
        int _totalArenaPoint = 0;

        _totalArenaPoint = _client.m_UserCon.ARENA1VS1POINT;
        _totalArenaPoint += _client.m_UserCon.ARENA2VS2POINT;
        _totalArenaPoint += _client.m_UserCon.ARENA3VS3POINT;
        _totalArenaPoint += _client.m_UserCon.ARENA5VS5POINT;

        return _totalArenaPoint;
    }
}
