/*
 * Builds the instance dungeon browser. Top tabs for dungeon, raid, arena and battlefield, plus
 * quality tabs, filter the rooms in m_GameData.m_InstanceRoomList, and each match becomes an
 * InstanceRoomListFunc row under m_Grid. Clicking a row fills and opens the center info popup.
 * Opening runs IndunPopupOpen, ButtonDungeon and TabButtonSetting, then QualityButtonSetting with
 * Normal, which rebuilds the rows through TabToPageSetting, resets the scroll view and selects the
 * first row. Rows are wired to IndunListButton by method name, and m_CurrenClickList holds the one
 * highlighted row.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using SyncClient;

public class InstanceRoomListFunc : MonoBehaviour
{
    public GameObject m_ClickImage;
    public UILabel m_NameLabel;
    public UILabel m_RoomAdmissionLabel;
    public DB_DATA_ROOMLIST m_MyRoomListData = null;
    /// <summary>
    /// True when the player's level meets the room's level. It sets the level label color here and
    /// decides whether the registration button shows.
    /// </summary>
    public bool m_IsUseRoom = false;
    //Data 셋팅
    public void RoomListData(bool _isUse, DB_DATA_ROOMLIST _data)
    {
        // Null data is ignored, and the row keeps what it showed before.
        if (_data == null)
            return;

        m_MyRoomListData = _data;
        m_NameLabel.text = _data.Name.MyLanguageString();

        m_IsUseRoom = _isUse;

        m_RoomAdmissionLabel.text = "&1레벨 &&2Lv.&".MyLanguageString() + _data.RoomUseLevel;

        if (m_IsUseRoom)
        {
            m_RoomAdmissionLabel.color = Color.white;
        }
        else
        {
            m_RoomAdmissionLabel.color = Color.red;
        }
    }

    //Click 영상 온오프
    public void ClickImageOnOff(bool _onoff)
    {
        m_ClickImage.SetActive(_onoff);
    }
}

//인스턴스 던전 UI관리
public class GamePopupInstanceDungeon : MonoBehaviour
{
    //네트워크
    public NetworkManager m_NetworkManager;
    public GamePopupManager m_PopupManager;

    //게임 정보
    public CSVGameData m_GameData = null;
    GameTextData m_TextData = null;

    //상단 버튼 -> 각 인던 버튼들
    public List<GameObject> m_IndunButtons;
    public List<UILabel> m_IndunButtonLabels;

    //룸 Scroll
    public UIScrollView m_ScrollView;
    //룸 List
    public UIGrid m_Grid;
    //생성용
    public GameObject m_RoomListObject;
    //관리용
    public List<InstanceRoomListFunc> m_RoomList = new List<InstanceRoomListFunc>();
    public InstanceRoomListFunc m_CurrenClickList = null;

    //던전 퀄리티
    public List<GameObject> m_IndunQualityButtons;
    public List<GameObject> m_IndunQualityButtonsSprite;
    public List<UILabel> m_IndunQualityButtonLabels;


    //현재 선택중인 탭 정보
    public IndunType m_CurrentIndunType;
    //현재 선택중인 퀄리티 정보
    public IndeunQualityType m_CurrentQualityType;
        

    //중앙 선택된 인던 정보 팝업
    public GameObject m_CenterInfoPopup;
    public UILabel m_MainNameLabel;
    public UILabel m_RequireLevel;
    public UILabel m_MemberCount;
    public UILabel m_RightInfoLabel;
    public GameObject m_RegistrationButton;


    //게임 데이터 셋팅
    public bool GameDBItem(CSVGameData _GameData,GameTextData _TextData)
    {
        // Null data leaves the previous game data in place and returns false.
        if (_GameData == null)
            return false;

        m_GameData = _GameData;
        m_TextData = _TextData;
        return true;
    }
    
    //데 버튼 클릭
    public void ButtonDungeon()
    {
        TabButtonSetting(IndunType.Type_Dungeon);
    }

    //레 버튼 클릭
    public void ButtonRaid()
    {
        TabButtonSetting(IndunType.Type_Raid);
    }

    //아레 버튼 클릭
    public void ButtonAnena()
    {
        TabButtonSetting(IndunType.Type_Anena);
    }

    //전장
    public void ButtonBattlefield()
    {
        TabButtonSetting(IndunType.Type_Battlefield);
    }

    //메인 탭 제어
    public void TabButtonSetting(IndunType _type)
    {
        //선택된 탭만 활성화
        for (int i = 0; i < m_IndunButtons.Count; i++)
        {
            m_IndunButtons[i].SetActive(false);
            m_IndunButtonLabels[i].color = Color.gray;

            // Tab entry i belongs to the IndunType with value i + 1. Every tab is grayed and only
            // the matching one is lit; if no index matches, the rows are not rebuilt.
            if (i == ((int)_type - 1))
            {
                m_IndunButtons[i].SetActive(true);
                m_IndunButtonLabels[i].color = Color.white;
                m_CurrentIndunType = (IndunType)(i + 1);

                // Passing Type_None keeps only the first quality button shown. Selecting Normal
                // then rebuilds the room list for the new tab.
                QualityButtonSetActive(IndunType.Type_None);
                QualityButtonSetting(IndeunQualityType.Type_QualityNormal);
            }
        }

        ScrollViewReSet();
    }


    //퀄리티 버튼 온오프 제어
    public void QualityButtonSetActive(IndunType _type)
    {
        int count = 0;

        switch (_type)
        {
            case IndunType.Type_Dungeon: count = 3; break;
            case IndunType.Type_Raid: count = 3; break;
            default: break;
        }


        for (int i = 0; i < m_IndunQualityButtons.Count; i++)
        {
            m_IndunQualityButtons[i].SetActive(true);

            // A button stays shown only when its index is not above count: count 0 keeps index 0,
            // and count 3 keeps indexes 0 to 3.
            if(i > count)
                m_IndunQualityButtons[i].SetActive(false);
        }

    }


    // 퀄리티 탭 클릭
    public void QualityButtonNormal()
    {
        QualityButtonSetting(IndeunQualityType.Type_QualityNormal);
    }

    public void QualityButtonElite()
    {
        QualityButtonSetting(IndeunQualityType.Type_QualityElite);
    }

    public void QualityButtonHero()
    {
        QualityButtonSetting(IndeunQualityType.Type_QualityHero);
    }


    //퀄리티 버튼 셋팅
    public void QualityButtonSetting(IndeunQualityType _type)
    {
        // The sprite and label lists use the button list's count as their index range, so all
        // three lists must be the same length. As with tabs, entry i stands for quality value i +
        // 1.
        for (int i = 0; i < m_IndunQualityButtons.Count; i++)
        {
            m_IndunQualityButtonsSprite[i].SetActive(false);
            m_IndunQualityButtonLabels[i].color = Color.gray;

            //선택 중인 탭이면 해당 정보 읽어서 다시 그리기
            if (i == ((int)_type - 1))
            {
                m_IndunQualityButtonsSprite[i].SetActive(true);
                m_IndunQualityButtonLabels[i].color = Color.white;
                m_CurrentQualityType = (IndeunQualityType)(i + 1);
                //리스트 다시 그림
                TabToPageSetting(m_CurrentIndunType);
            }
        }

        ScrollViewReSet();
        //처음에 항상 하나는 선택해 주기
        if (m_RoomList.Count != 0)
        {
            // Selecting the first row fills the center popup at once. With no matching rooms, the
            // popup stays closed because PageInit closed it.
            if (m_RoomList[0].gameObject != null)
                IndunListButton(m_RoomList[0].gameObject);
        }
    }

    //ScrollBar 리셋
    public void ScrollViewReSet()
    {
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    // 페이지 초기화
    public void PageInit()
    {
        m_CurrenClickList = null;

        if (m_CenterInfoPopup.activeSelf == true)
            m_CenterInfoPopup.SetActive(false);

        //룸 리스트 지우기
        if (m_RoomList.Count != 0)
        {
            for (int i = 0; i < m_RoomList.Count; i++)
            {
                if (m_RoomList[i] == null)
                    continue;

                // Destroy removes the row objects at the end of the frame, while the list is
                // emptied now, so new rows can be added in the same call.
                Destroy(m_RoomList[i].gameObject);
            }
            m_RoomList.Clear();
        }

    }

    //탭
    void TabToPageSetting(IndunType _type)
    {
        // Without a client the method returns before PageInit, so the previous rows and popup stay
        // as they were.
        if (m_NetworkManager.m_MyClient == null)
            return;

        PageInit();
        InstanceGameRoomType roomtype = InstanceGameRoomType.Type_None;

        //인던 타입별 룸 타입
        switch (_type)
        {
            // The arena tab maps to the arena room type and the battlefield tab to domination. Any
            // other tab leaves Type_None and returns with the list already emptied.
            case IndunType.Type_Dungeon: { roomtype = InstanceGameRoomType.Type_Dungeon; } break;
            case IndunType.Type_Raid: { roomtype = InstanceGameRoomType.Type_Raid; } break;
            case IndunType.Type_Anena: { roomtype = InstanceGameRoomType.Type_Arena; } break;
            case IndunType.Type_Battlefield: { roomtype = InstanceGameRoomType.Type_Domination; } break;
        }

        if (roomtype == InstanceGameRoomType.Type_None)
            return;

        bool IsUseRoom = true;
        DB_DATA_ROOMLIST roomdata = null;

        foreach (var item in m_GameData.m_InstanceRoomList)
        {
            roomdata = item.Value;
            if (roomdata == null)
                continue;

            // A room is kept only when both its major kind and its quality kind equal the current
            // enum values. Rows follow the order the room table yields them.
            if ((int)roomtype != roomdata.RoomMajorKind)
                continue;

            if ((int)m_CurrentQualityType != roomdata.RoomQualityKind)
                continue;

            GameObject ob = NGUITools.AddChild(m_Grid.gameObject, m_RoomListObject);
            
            if (ob == null)
                continue;

            InstanceRoomListFunc IndunListFunc = ob.GetComponent<InstanceRoomListFunc>();

            IsUseRoom = true;
            // A row is usable only when the player's level is at least the room's. A level 30
            // player looking at a level 35 room gets a red label and no registration button.
            if (roomdata.RoomUseLevel > m_NetworkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue())
                IsUseRoom = false;

            IndunListFunc.RoomListData(IsUseRoom, roomdata);

            //리스트 버튼 셋팅
            SetButtonSetting(ob, "IndunListButton");

            m_RoomList.Add(IndunListFunc);
        }
    }


    public void IndunPopupOpen()
    {
        ButtonDungeon();
    }

    //리스트 버튼 클릭
    public void IndunListButton(GameObject _obj)
    {
        if (_obj == null)
            return;

        //이전 클릭 영상 끄기
        if (m_CurrenClickList != null)
            m_CurrenClickList.ClickImageOnOff(false);

        // If the clicked object has no row component, the previous highlight is already off, but
        // m_CurrenClickList still points to that row.
        InstanceRoomListFunc listbutton = _obj.GetComponent<InstanceRoomListFunc>();
        if (listbutton == null)
            return;

        m_MainNameLabel.text = listbutton.m_MyRoomListData.Name.MyLanguageString();
        m_RequireLevel.text = "&1요구 레벨 : &&2Required level : &".MyLanguageString() + listbutton.m_MyRoomListData.RoomUseLevel;
        m_MemberCount.text = "&1최대 인원 : &&2Maximum Count : &".MyLanguageString() + listbutton.m_MyRoomListData.TeammateMemberCount;

        // Only usable rooms show the registration button.
        if (listbutton.m_IsUseRoom)
        {
            if (m_RegistrationButton.activeSelf == false)
                m_RegistrationButton.SetActive(true);
        }
        else
        {
            if (m_RegistrationButton.activeSelf == true)
                m_RegistrationButton.SetActive(false);
        }


        //이번 항시 켜기
        listbutton.ClickImageOnOff(true);
        // Remembered so the next click can turn this highlight off.
        m_CurrenClickList = listbutton;

        //팝업 열기
        if (m_CenterInfoPopup.activeSelf == false)
            m_CenterInfoPopup.SetActive(true);
    }



    //버튼 함수 셋팅
    void SetButtonSetting(GameObject _ob, string _fnucName)
    {
        if (_ob == null)
            return;

        // Builds an NGUI click delegate that calls the named method on this object's
        // GamePopupInstanceDungeon, with the row object as its single parameter. The name must
        // match a method taking one GameObject, and the row prefab needs a UIButton.
        EventDelegate MyTest = new EventDelegate(GetComponent<GamePopupInstanceDungeon>(), _fnucName);
        EventDelegate.Parameter ValuePar = new EventDelegate.Parameter();
        ValuePar.obj = _ob;
        ValuePar.expectedType = typeof(GameObject);
        MyTest.parameters[0] = ValuePar;
        EventDelegate.Add(_ob.GetComponent<UIButton>().onClick, MyTest);
    }
}
