/*
 * Runs an NGUI quest popup. Tab buttons filter the player's in-progress quests into a scrolling
 * list. Clicking a row opens a detail pane with the description, reward icons, gold and experience
 * text, an action button and a small map of where the quest takes place. SetDBDate must supply the
 * game data and managers, and SetQuest must supply the user, before any list is built. Every tab
 * change goes through SetTabButtonSetting, which tears down the rows, reward icons and detail
 * state before rebuilding them, while m_ClickQuestIndex keeps the selected quest so it can be
 * reopened. The map's scale and offsets set in QuestDoingRegion are what OnDrag clamps against.
 */
using System.Collections.Generic;
using UnityEngine;

public class GamePopupQuest : MonoBehaviour
{
    /// <summary>
    /// Tab button most recently picked through SetTabButton. Clicking the same tab again is ignored
    /// while this matches, and SetQuest clears it so the next click always rebuilds.
    /// </summary>
    GameObject m_CurrentTabButton = null;

    //-----------------------quest Item List View Setup
    public UIScrollView m_ScrollView;
    public UIGrid m_Grid;
    public GameObject m_QuestListObject;
    //-----------------------quest Item List View Setup

    

    //-----------------------quest DeTail View Setup
    public GameObject m_QuestDeTailObject;
    public UILabel m_DeTailNameLabel;
    public UILabel m_DeTailInfoLabel;
        //------------------------reward
        public UILabel m_DeTailReWardLabel;
        public UILabel m_DeTailReWardInfoLabel;
        //----
    public UIScrollView m_QuestInfoScrollView;
    public UIGrid m_QuestInfoGrid;
    public GameObject m_QuestCenterInfoPopup;
    public GameObject m_DeTailMainButton;
    public UILabel m_DeTailMainButtonLabel;
    public GameObject m_RewardItemObject;
    //-----------------------quest DeTail View Setup

    //----------------------quest get region map (quest_reaardmap)
    public UILabel m_QuestPosition;
    public GameObject m_QuestDoingRegionPoint; //quest position
    public GameObject m_QuestDoingRegionSprite;//quest region scale
    public GameObject m_QuestPositionMapObject;
    public UIAtlas m_WorldMapAtlas, m_DungeonMapAtlas;
    public UISprite m_QusetPositionMapSprite;
    public UISprite m_QuestPositionGuideLine;
    public GameObject m_QuestDoingRegionMyPosObject;
    public UILabel m_QuestyDoingRegionMyPosText;
    public GameObject m_QuestMainScreenButton;
    public GameObject m_QuestMainScreenCheck;
    //----------------------quest get region map (quest_reaardmap)

    public List<GameObject> m_ButtonObject = new List<GameObject>();
    public List<GameObject> m_ButtonSprite = new List<GameObject>();
    public List<UILabel> m_ButtonLabel = new List<UILabel>();
    public Vector2 m_ReWarditemPos = Vector2.zero;

    //---------item detail info view
    public GameItemPopup m_ItemInfoPopup;
    public GameItemInfo m_LastClickItem;
    public UIPanel m_QuestPosionPanel;
    //---------item detail info view

    public int m_ClickQuestIndex; // index: quest idx,  0 : cancel
    public GameObject m_QuestObjects;
    public GameObject m_SubjugationObject;

    CSVGameData m_GameData;
    GamePopupManager m_PopupManager;
    GameNpcTalktManager m_QuestManager;
    SyncClient.AClient m_UserInfo;

    private QuestType m_CurrentQusetType;
    /// <summary>
    /// Map view state. OnDrag only pans when this is Type_RegionMap; Type_None and Type_FullMap
    /// leave the map fixed.
    /// </summary>
    private QuestPopupMapType m_CurrentQuestMapType;

    /// <summary>
    /// Maps each spawned list row to its GamePopupQuestInfo. Every lookup by quest index is a
    /// linear scan of these values, and the first match wins.
    /// </summary>
    private Dictionary<GameObject, GamePopupQuestInfo> m_QuestList = new Dictionary<GameObject, GamePopupQuestInfo>();
    /// <summary>
    /// Reward icon objects spawned into the detail pane. They are owned here and destroyed by
    /// SetQuestItemInit whenever the detail pane is reset.
    /// </summary>
    private List<GameObject> m_QuestRewardItems = new List<GameObject>();

    #region 초기화
    /// <summary>
    /// Selects the first tab unless the current type is already Main. Because SetTabButton is used,
    /// the click index is reset to 0 first, and a repeat of the current tab is skipped.
    /// </summary>
    public void QuestPopupInit()
    {
        if (m_CurrentQusetType != QuestType.QuestType_Main)
        {
            SetTabButton(m_ButtonObject[0]);
        }
    }
    /// <summary>
    /// Full reset of the list rows, reward icons and detail pane. SetTabButtonSetting calls it
    /// before every rebuild, so no old rows survive a tab change.
    /// </summary>
    public void QuestDataInit()
    {
        SetQuestListInit();
        SetQuestItemInit();
        QuestDetailPopupInit();
    }

    /// <summary>
    /// Returns false and stores nothing when the game data or the quest manager is null. A null
    /// popup manager is accepted, but later reward and map code dereferences it.
    /// </summary>
    public bool SetDBDate(CSVGameData _info, GamePopupManager _popupManager, GameNpcTalktManager _manager)
    {
        if (_info == null)
        {
            return false;
        }
        if (_manager == null)
        {
            return false;
        }

        m_GameData = _info;
        m_PopupManager = _popupManager;
        m_QuestManager = _manager;

        return true;
    }

    /// <summary>
    /// Entry point after SetDBDate. With a quest already picked, it opens the tab matching that
    /// quest's kind: Main, None and End go to tab 0, Sub to tab 2, and Day, Repeat and Area to tab
    /// 1. Auto opens no tab. Otherwise it reopens the last tab, or tab 0 when none was chosen.
    /// </summary>
    public void SetQuest(SyncClient.AClient _userinfo)
    {
        if (_userinfo == null)
        {
            return;
        }
        m_UserInfo = _userinfo;

        if (m_ClickQuestIndex != 0) //특정 퀘스트 클릭시
        {
            QuestInfo ClickQuestInfo = m_QuestManager.GetQuestInfo(m_ClickQuestIndex);

            switch (ClickQuestInfo.m_QuestKind)
            {
                case (int)QuestType.QuestType_None:
                case (int)QuestType.QuestType_End:
                    {
                        SetTabButtonSetting(0);
                    }
                    break;
                case (int)QuestType.QuestType_Main:
                    {
                        SetTabButtonSetting(0);
                    }break;
                case (int)QuestType.QuestType_Sub: //서브
                    {
                        SetTabButtonSetting(2);
                    }
                    break;
                case (int)QuestType.QuestType_Day: //일일
                case (int)QuestType.QuestType_Repeat: //즉석(+,-)
                case (int)QuestType.QuestType_Area: //지역
                    {
                        SetTabButtonSetting(1);
                    }
                    break;
                case (int)QuestType.QuestType_Auto: // 오토
                    break;
            }
            // Cleared so that a later click on the tab just opened is not skipped by the same-tab
            // check in SetTabButton.
            m_CurrentTabButton = null;
        }
        else // 퀘스트 탭 처음 눌렀을땐
        {
            if (m_CurrentQusetType == QuestType.QuestType_None)
            {
                SetTabButtonSetting(0);
                return;
            }

            // The tab index is taken as the stored type's numeric value minus one.
            SetTabButtonSetting((int)(m_CurrentQusetType-1));
        }
    }

    /// <summary>
    /// Adds an NGUI collider sized to the detail pane and passes it, with the list grid, to the
    /// quest manager's collider check, but only while the pane is visible. The detail grid and
    /// scroll view are always re-laid out; the list is re-laid out only when _isNewOpen is true.
    /// </summary>
    public void SetDeTailColliderInit(bool _isNewOpen)
    {
        if (m_QuestDeTailObject.activeInHierarchy)
        {
            NGUITools.AddWidgetCollider(m_QuestDeTailObject);
            m_QuestManager.NpcMentColliderCheck(m_Grid, m_QuestDeTailObject.GetComponent<BoxCollider>());
        }

        m_QuestInfoGrid.Reposition();
        m_QuestInfoScrollView.ResetPosition();

        if (_isNewOpen)
        {
            m_Grid.Reposition();
            m_ScrollView.ResetPosition();
        }
    }
    #endregion

    /// <summary>
    /// Records a status on the first list row whose quest index matches. If no row matches, nothing
    /// changes.
    /// </summary>
    private void SetQusetStatus(int _index , NpcTalkStatus _type)
    {
        foreach (KeyValuePair<GameObject, GamePopupQuestInfo> _quest in m_QuestList)
        {
            if (_quest.Value.m_MyQuest.m_Idx == _index)
            {
                _quest.Value.m_MyQuestStatus = _type;
                break;
            }
        }
    }
    /// <summary>
    /// Returns the stored status of the first row whose quest index matches, or QuestNone if no row
    /// matches.
    /// </summary>
    public NpcTalkStatus GetQusetType(int _index)
    {
        foreach (KeyValuePair<GameObject, GamePopupQuestInfo> _quest in m_QuestList)
        {
            if (_quest.Value.m_MyQuest.m_Idx == _index)
            {
                return _quest.Value.m_MyQuestStatus;
            }
        }
        return NpcTalkStatus.QuestNone;
    }
    #region 퀘스트 리스트뷰 관련
    /// <summary>
    /// Spawns one row per in-progress quest that matches the tab. It returns early with no user or
    /// an empty dictionary, and skips quests that have no QuestInfo or parchment.
    /// </summary>
    private void GetQuestList(Dictionary<int,SyncClient.AQuestDoing> doingQuestList, QuestType _type)
    {
        if (m_UserInfo == null)
        {
            return;
        }

        if (doingQuestList.Count == 0)
        {
            return;
        }

        foreach (SyncClient.AQuestDoing _doing in doingQuestList.Values)
        {
            QuestInfo _questInfo = m_QuestManager.GetQuestInfo(_doing.QuestIdx);
            if (_questInfo == null)
            {
                continue;
            }

            // The Day tab groups three kinds together: Day, Repeat and Auto quests all appear
            // under it. Every other tab needs an exact kind match.
            if (_type == QuestType.QuestType_Day)
            {
                if (_questInfo.m_QuestKind != (byte)QuestType.QuestType_Day && _questInfo.m_QuestKind != (byte)QuestType.QuestType_Repeat && _questInfo.m_QuestKind != (byte)QuestType.QuestType_Auto)
                {
                    continue;
                }
            }
            else
            {
                if (_questInfo.m_QuestKind != (byte)_type)
                {
                    continue;
                }
            }

            QuestParchMent _questParchMent = m_QuestManager.GetQusetIndexToParchMent(_doing.QuestIdx);
            if (_questParchMent == null)
            {
                continue;
            }

            // The row is created as a child of the list grid, so Reposition in SetListScrollCheck
            // lays it out. Its click is routed by name to SetQusetListButton with the row itself
            // as the argument.
            GameObject l_quest = NGUITools.AddChild(m_Grid.gameObject, m_QuestListObject);
            SetQuestListButtonSetting(l_quest, "SetQusetListButton");

            GamePopupQuestInfo _questInfoObject = l_quest.GetComponent<GamePopupQuestInfo>();
            _questInfoObject.SetQuestData(_type, _questInfo, _questParchMent, (Class)m_UserInfo.m_UserCon.ACLASS, _doing.isMissionComplete());
            m_QuestList.Add(l_quest, _questInfoObject);

            // A quest that was already selected before the rebuild has its detail pane reopened
            // and its row highlighted, so the selection survives a tab refresh.
            if (m_ClickQuestIndex == _questParchMent.m_TaskIdx)//이미 클릭한 퀘스트가 있으면
            {
                SetQusetDoingCheck(_questInfoObject);
                _questInfoObject.SetClickButton(true);
            }
        }
    }
    /// <summary>
    /// Destroys each row through its component's GameObject, then empties the dictionary so stale
    /// keys do not linger after Destroy.
    /// </summary>
    private void SetQuestListInit()
    {
        if (m_QuestList.Count != 0)
        {
            foreach (KeyValuePair<GameObject, GamePopupQuestInfo> _quest in m_QuestList)
            {
                if (_quest.Value != null)
                {
                    Destroy(_quest.Value.gameObject);
                }
            }
        }
        m_QuestList.Clear();
    }
    /// <summary>
    /// Binds a UIButton click to a public method of this component, looked up by name, with _ob
    /// passed as its single GameObject parameter. The row prefab must carry a UIButton, and the
    /// named method must take one GameObject.
    /// </summary>
    private void SetQuestListButtonSetting(GameObject _ob, string _fnucName)
    {
        if (_ob == null)
        {
            return;
        }
        EventDelegate _buttonObject = new EventDelegate(this, _fnucName);
        EventDelegate.Parameter _thisObject = new EventDelegate.Parameter();
        _thisObject.obj = _ob;
        _thisObject.expectedType = typeof(GameObject);

        _buttonObject.parameters[0] = _thisObject;
        EventDelegate.Add(_ob.GetComponent<UIButton>().onClick, _buttonObject);
    }
    //퀘스트 종류 탭 버튼 이벤트
    private void SetTabButtonSetting(int _index)
    {
        if (_index > m_ButtonObject.Count)
        {
            return ;
        }

        // The reset happens before the new type is chosen, so rows from the previous tab are gone
        // before GetQuestList adds any.
        QuestDataInit();

        for (int i = 0; i < m_ButtonObject.Count; i++)
        {
            if (i == _index)
            {
                m_ButtonLabel[i].color = Color.white;
                m_ButtonSprite[i].SetActive(true);
                switch (i)
                {
                    case 0:
                        m_CurrentQusetType = QuestType.QuestType_Main;
                        break;
                    case 1:
                        m_CurrentQusetType = QuestType.QuestType_Day;
                        break;
                    case 2:
                        m_CurrentQusetType = QuestType.QuestType_Sub;
                        break;
                    case 3:
                        m_CurrentQusetType = QuestType.QuestType_Repeat;
                        break;
                }

                switch(m_CurrentQusetType)
                {
                    case QuestType.QuestType_None:
                        {

                        }break;
                    // The Repeat tab shows a separate subjugation view instead of the quest list,
                    // and drops any selected quest.
                    case QuestType.QuestType_Repeat:
                        {
                            m_ClickQuestIndex = 0;
                            if (m_QuestObjects.activeSelf)
                            {
                                m_QuestObjects.SetActive(false);
                            }
                            if (!m_SubjugationObject.activeSelf)
                            {
                                m_SubjugationObject.SetActive(true);
                            }

                        }break;
                    default:
                        {
                            // Quests are gathered from both the normal and the area in-progress
                            // dictionaries, so area quests that pass the kind filter also appear.
                            GetQuestList(m_QuestManager.m_NormalDoingQuestDir, m_CurrentQusetType);
                            GetQuestList(m_QuestManager.m_AreaDoingQuestDir, m_CurrentQusetType);

                            if (!m_QuestObjects.activeSelf)
                            {
                                m_QuestObjects.SetActive(true);
                            }
                            if (m_SubjugationObject.activeSelf)
                            {
                                m_SubjugationObject.SetActive(false);
                            }
                        }break;
                }
            }
            else
            {
                m_ButtonLabel[i].color = Color.gray;
                m_ButtonSprite[i].SetActive(false);
            }
        }

        if (m_CurrentQusetType != QuestType.QuestType_Auto)
        {
            SetListScrollCheck();
        }
    }
    /// <summary>
    /// Turns each row's own scroll component on or off, then re-lays out and rewinds the list. With
    /// 8 rows, dragging stays disabled; with 9 rows, every row enables its scroll view.
    /// </summary>
    private void SetListScrollCheck()
    {
        if (m_QuestList == null)
        {
            return;
        }

        bool _active = false;
        if (m_QuestList.Count > 8) //컨테이너 목록 보이는 사이즈가 8개, 8개가 충족되는지 확인뒤 넘는다면 드래그 가능활성화
        {
            _active = true;
        }

        foreach (KeyValuePair<GameObject, GamePopupQuestInfo> _quest in m_QuestList)
        {
            if (_quest.Value == null)
            {
                continue;
            }

            if (_active)
            {
                _quest.Value.m_ScrollView.enabled = true;
            }
            else
            {
                _quest.Value.m_ScrollView.enabled = false;
            }
        }

        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }
    /// <summary>
    /// 컨테이너 탭 클릭 메서드
    /// </summary>
    /// <param name="_object"></param>
    
    public void SetTabButton(GameObject _object)
    {
        for (int i = 0; i < m_ButtonObject.Count; i++)
        {
            if (m_ButtonObject[i] == _object)
            {
                if (m_CurrentTabButton == m_ButtonObject[i])
                {
                    continue;
                }
                m_ClickQuestIndex = 0;
                SetTabButtonSetting(i);
                m_CurrentTabButton = m_ButtonObject[i];
            }
        }
    }
    /// <summary>
    /// Click handler for a list row. It ignores rows whose parchment index is 0 and the quest that
    /// is already selected, then highlights the row and opens its detail pane.
    /// </summary>
    public void SetQusetListButton(GameObject _Object)
    {
        if (_Object == null)
        {
            return;
        }

        GamePopupQuestInfo _questInfo = _Object.GetComponent<GamePopupQuestInfo>();
        if (_questInfo.m_MyParchMent.m_Idx == 0) //스크롤 이나 /리시스트 비어 있을경우에 호출됨
        {
            return;
        }

        if (_questInfo.m_MyParchMent.m_TaskIdx == m_ClickQuestIndex)//이미 실행중이던 퀘스트일 경우
        {
            return;
        }

        QuestParchMent _questParchment = m_QuestManager.GetQuestParchment(_questInfo.m_MyParchMent.m_Idx);

        #region 리스트뷰 클릭시 뷰 변경
            SetQusetListClickView(_questInfo);
        #endregion

        #region 퀘스트 회득카드 상세정보 & 퀘스트 진행중 or 퀘스트 수주 카드 체크
            SetQusetDoingCheck(_questInfo);
        #endregion
    }
    /// <summary>
    /// Hides the click highlight on every row before highlighting the chosen one, so at most the
    /// new row appears selected.
    /// </summary>
    private void SetQusetListClickView(GamePopupQuestInfo _list)
    {
        foreach (KeyValuePair<GameObject, GamePopupQuestInfo> _quest in m_QuestList)
        {
            if (_quest.Value.m_ClickImage.activeInHierarchy)
            {
                _quest.Value.m_ClickImage.SetActive(false);
            }
        }

        if (_list != null)
        {
            _list.SetClickButton(true);
        }
    }
    #endregion

    #region 퀘스트 수주 및 뷰 변경
    //퀘스트 수주 페널
    private void SetQusetDoingCheck(GamePopupQuestInfo _info)
    {
        if (m_UserInfo == null)
        {
            return;
        }

        if (_info == null)
        {
            return;
        }

        // Clears the previous detail layout first, because SetQuestDetailInfo and QuestDoingRegion
        // position elements relative to the reset state.
        QuestDetailPopupInit();

        NpcTalkStatus _type = NpcTalkStatus.QuestNone;
        SyncClient.AQuestDoing _doing = null;

        // Area quests are looked up in the area progress dictionary; every other kind is looked up
        // in the normal one.
        QuestType _questType = (QuestType)_info.m_MyQuest.m_QuestKind;
        switch (_questType)
        {
            case QuestType.QuestType_Area:
                _doing = m_QuestManager.GetAreaDoingQuest(_info.m_MyQuest.m_Idx);
                break;
            default:
                _doing = m_QuestManager.GetNormalDoingQuest(_info.m_MyQuest.m_Idx);
                break;
        }

        if (_doing != null)
        {
            if (_doing.isMissionComplete())
            {
                _type = NpcTalkStatus.QuestComplete;
            }
            else
            {
                _type = NpcTalkStatus.QuestDoing;
            }

            switch (_type)
            {
                case NpcTalkStatus.QuestComplete:
                    {
                        // A completed quest's map target is its end position from the quest data.
                        QuestDoingRegion(_type, _info, _doing, _info.m_MyQuest.m_QuestEndPos);
                    }break;
                case NpcTalkStatus.QuestDoing:
                    {
                        DB_QuestLocation _location = null;
                        Vector3 _position = Vector3.zero;

                        // Uses the first location slot that is non-null with a nonzero index. If
                        // no slot qualifies, the position falls back to zero, and QuestDoingRegion
                        // then shows the whole map with no marker.
                        for (int i = 0; i < _info.m_MyQuest.m_Locations.Length; i++)
                        {
                            if (_info.m_MyQuest.m_Locations[i] == null)
                            {
                                continue;
                            }
                            if (_info.m_MyQuest.m_Locations[i].m_Idx == 0)
                            {
                                continue;
                            }
                            _location = m_QuestManager.GetQuestLocation(_info.m_MyQuest.m_Locations[i].m_Idx);
                            break;
                        }

                        if(_location == null)
                        {
                            _location = new DB_QuestLocation();
                            _location.m_Position = Vector2.zero;
                        }

                        // The location's 2D position is placed on the map's ground plane: its y
                        // becomes z. For example, (120, 45) becomes (120, 0, 45).
                        QuestDoingRegion(_type, _info, _doing, new Vector3(_location.m_Position.x, 0, _location.m_Position.y));
                    }break;
            }
        }
        else
        {
            if (m_QuestManager.isCanQuestStart(_info.m_MyQuest, m_UserInfo))
            {
                _type = NpcTalkStatus.QuestAccept;
            }
            else
            {
                _type = NpcTalkStatus.QuestNotAccept;
            }
        }

        if (_type == NpcTalkStatus.QuestNone)
        {
            return;
        }

        SetQuestDetailInfo(_type, _info.m_MyParchMent);
    }
    //상세페이지 뷰 변환
    private void QuestDetailPopupInit()
    {
        m_QuestInfoGrid.Reposition();
        m_QuestInfoScrollView.ResetPosition();

        m_DeTailNameLabel.text = string.Empty;
        m_DeTailInfoLabel.transform.localPosition = Vector3.zero;
        m_DeTailReWardLabel.transform.localPosition = Vector3.zero;
        m_DeTailReWardInfoLabel.transform.localPosition = Vector3.zero;
        m_DeTailMainButton.transform.localPosition = new Vector3(m_DeTailMainButton.transform.localPosition.x, 0, 0);

        SetQuestItemInit();
        m_QuestDeTailObject.SetActive(false);
        //Quest detail info part -----------------quset great region button part
        if (m_QuestDoingRegionPoint.activeSelf)
        {
            m_QuestDoingRegionPoint.SetActive(false);
        }
        if (m_QuestDoingRegionSprite.activeSelf)
        {
            m_QuestDoingRegionSprite.SetActive(false);
        }
        if (m_QuestPositionMapObject.activeSelf)
        {
            m_QuestPositionMapObject.SetActive(false);
        }
        if (m_QuestMainScreenCheck.activeSelf)
        {
            m_QuestMainScreenCheck.SetActive(false);
        }
        //Quest detail info part -----------------quset great region button part

        //Quest detail info part -----------------quset position quset my position
        if (m_QuestPositionGuideLine.gameObject.activeSelf)
        {
            m_QuestPositionGuideLine.gameObject.SetActive(false);
        }
        if (m_QuestDoingRegionMyPosObject.activeSelf)
        {
            m_QuestDoingRegionMyPosObject.SetActive(false);
        }
        m_QuestMainScreenButton.SetActive(false);

        m_QuestPosition.text = string.Empty;
        m_QuestyDoingRegionMyPosText.text = string.Empty;
        //Quest detail info part -----------------quset position quset my position

        m_CurrentQuestMapType = QuestPopupMapType.Type_None;

        #region 아이템 디테일 포인트 초기화
            if (m_ItemInfoPopup.gameObject.activeSelf)
            {
                m_ItemInfoPopup.gameObject.SetActive(false);
            }
            if (!m_QuestCenterInfoPopup.activeSelf)
            {
                m_QuestCenterInfoPopup.SetActive(true);
            }
        #endregion
    }
    /// <summary>
    /// Lays out the detail pane top-down. _top holds the running height, and each element is
    /// shifted down by _top plus a gap. For example, a 40-high name moves the info label to y -70,
    /// and a 100-high info makes _top 140, so the reward title lands at -170. It ends by storing
    /// the selection and status, then shows the pane.
    /// </summary>
    private void SetQuestDetailInfo(NpcTalkStatus _status, QuestParchMent _parchMent)
    {
        float _top = 0;
        if (_parchMent.m_Name != null)
        {
            m_DeTailNameLabel.text = _parchMent.m_Name.MyLanguageString();
            _top += m_DeTailNameLabel.height;
        }

        string _info = null;
        QuestInfo _questinfo = m_QuestManager.GetQuestInfo(_parchMent.m_TaskIdx);
        // Completed quests show the reward description from QuestInfo; all other statuses show the
        // parchment's description.
        if (_status == NpcTalkStatus.QuestComplete)
        {
            _info = m_QuestManager.GetQuestDescriptionParsing(_questinfo.m_RewardDescription);
        }
        else
        {
            _info = m_QuestManager.GetQuestDescriptionParsing(_parchMent.m_Description);
        }

        

        m_DeTailInfoLabel.text = _info;
        m_DeTailInfoLabel.transform.localPosition -= new Vector3(0, _top + 30, 0);
        _top += (m_DeTailInfoLabel.height);

        // The whole reward and button section is skipped for QuestDialog, so only the name and
        // description are laid out.
        if (_status != NpcTalkStatus.QuestDialog)
        {
            m_DeTailReWardLabel.text = "&1퀘스트 보상&&2Quest Rewards&".MyLanguageString();
            m_DeTailReWardLabel.transform.localPosition -= new Vector3(0, _top + 30, 0);
            _top += m_DeTailReWardLabel.height;

            int _itemCount = 0;

            // Spawns one icon per nonzero reward value. Slots whose item can't be built are
            // skipped, and icons without GameItemInfo are destroyed. Only placed icons increase
            // _itemCount.
            for (int i = 0; i < _questinfo.m_RewardValue.Length; i++)
            {
                if (_questinfo.m_RewardValue[i] != 0)
                {
                    GameObject l_reward = NGUITools.AddChild(m_QuestDeTailObject, m_RewardItemObject);
                    if (l_reward == null)
                    {
                        continue;
                    }

                    GameItemInfo _rewardItem = l_reward.GetComponent<GameItemInfo>();

                    if (_rewardItem == null)
                    {
                        if (l_reward != null)
                        {
                            Destroy(l_reward);
                        }
                    }
                    else
                    {
                        SyncClient.AItem _item = m_QuestManager.GetAItem(_questinfo.m_RewardValue[i], _questinfo.m_RewardCont[i]);
                        if (_item == null)
                        {
                            continue;
                        }

                        _rewardItem.SetData(_item, m_PopupManager.GetImageIdx(_item));
                        Vector3 _rewardPosition = new Vector3();

                        // Icons fill rows four wide, 95 apart from x 34. Counts 0 to 3 sit at
                        // _top+80, and count 4 and above sit at _top+175 with x restarting. For
                        // example, the fifth icon (count 4) goes to x 34, y -(_top+175).
                        if (_itemCount > 3)
                        {
                            _rewardPosition = new Vector3(34 + ((_itemCount - 4) * 95), _top + 175, 0);
                        }
                        else
                        {
                            _rewardPosition = new Vector3(34 + (_itemCount * 95), _top + 80, 0);
                        }
                        l_reward.transform.localPosition = new Vector3(_rewardPosition.x, -_rewardPosition.y,  _rewardPosition.z);
                        m_QuestManager.SetRewardItemButton(l_reward);
                        m_QuestRewardItems.Add(l_reward);

                        _itemCount++;
                    }
                }
            }

            // Reserves 120 units of height for one icon row, 240 for two, and nothing if no icon
            // was placed.
            if (_itemCount != 0)
            {
                if (_itemCount > 3)
                {
                    _top += 240;
                }
                else
                {
                    _top += 120;
                }
            }
            //item reward

            m_DeTailReWardInfoLabel.text = "&1골드: &&2Gold: &".MyLanguageString() + string.Format("{0:n0}", (_questinfo.m_RewardGold) / 10000) + "&1, 경험치: &&2, Experience: &".MyLanguageString() + string.Format("{0:n0}", (_questinfo.m_RewardEXP) / 10000) +
                "xp";
            m_DeTailReWardInfoLabel.transform.localPosition -= new Vector3(0, _top + 40, 0);

            _top += m_DeTailReWardInfoLabel.height;

            //------quest button part
            string _buttonText = string.Empty;

            switch (_status)
            {
                // A completed quest that names an end NPC is treated as still in progress: its
                // status is rewritten to Doing and the button offers Give up. The rewritten status
                // is what SetQusetStatus stores below.
                case NpcTalkStatus.QuestComplete:
                    {
                        if (_questinfo.m_QuestEndNpc == 0)
                        {
                            _buttonText = "&1완료하기&&2Done&".MyLanguageString();
                        }
                        else
                        {
                            _status = NpcTalkStatus.QuestDoing;
                            _buttonText = "&1포기하기&&2Give up&".MyLanguageString();
                        }
                    }
                    break;
                case NpcTalkStatus.QuestDoing:
                    {
                        _buttonText = "&1포기하기&&2Give up&".MyLanguageString();
                    }
                    break;
                case NpcTalkStatus.QuestAccept:
                    {
                        _buttonText = "&1시작하기&&2Start&".MyLanguageString();
                    }
                    break;
            }

            // NotAccept leaves the text empty, which hides the button. Accept gets Start text, but
            // its button is hidden by the branch below.
            if (_buttonText == string.Empty)
            {
                m_DeTailMainButton.SetActive(false);
            }
            else
            {
                if (_status != NpcTalkStatus.QuestAccept)
                {
                    m_DeTailMainButtonLabel.text = _buttonText;
                    m_DeTailMainButton.transform.localPosition -= new Vector3(0, _top + 110, 0);
                    m_DeTailMainButton.SetActive(true);

                    _top += m_DeTailMainButtonLabel.height;
                }
                else
                {
                    m_DeTailMainButton.SetActive(false);
                }
            }
        }

        // The selection is the parchment's task index, while SetQusetStatus matches rows by quest
        // index.
        m_ClickQuestIndex = _parchMent.m_TaskIdx;
        SetQusetStatus(m_ClickQuestIndex, _status);

        m_QuestDeTailObject.SetActive(true);
        // Passing false refreshes the detail colliders and layout without rewinding the quest
        // list.
        SetDeTailColliderInit(false);
    }
    #region 퀘스트 아이템 (퀘스트 보상품) 관련 정의
    /// <summary>
    /// Destroys every spawned reward icon and empties the list.
    /// </summary>
    private void SetQuestItemInit()
    {
        if (m_QuestRewardItems.Count != 0)
        {
            for (int i = 0; i < m_QuestRewardItems.Count; i++)
            {
                Destroy(m_QuestRewardItems[i]);
            }
        }
        m_QuestRewardItems.Clear();
    }
    #endregion
    /// <summary>
    /// Refreshes the detail pane after a quest start, but only while the popup is active and the
    /// started quest is the selected one. The row is found by quest index; for an Accept status, a
    /// visible main button is relabelled Give up after the refresh.
    /// </summary>
    public void SetQuestStart(NpcTalkStatus _status, int _index)
    {
        if (_index == 0)
        {
            return;
        }

        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if (m_ClickQuestIndex != _index) // 지금 플레이중인 퀘스트가 아니면
        {
            return;
        }

        GamePopupQuestInfo _info = null;
        foreach (KeyValuePair<GameObject, GamePopupQuestInfo> _quest in m_QuestList)
        {
            if (_quest.Value.m_MyQuest.m_Idx == _index)
            {
                _info = _quest.Value;
                break;
            }
        }

        if (_info != null)
        {
            SetQusetDoingCheck(_info);
        }

        string _text = null;
        switch (_status)
        {
            case NpcTalkStatus.QuestAccept:
                _text = "&1포기하기&&2Give up&".MyLanguageString();
                break;
            case NpcTalkStatus.QuestNotAccept:
                break;
            case NpcTalkStatus.QuestComplete:
                break;
        }

        if (_text != null)
        {
            if (m_DeTailMainButton.activeSelf)
            {
                m_DeTailMainButtonLabel.text = _text;
            }
        }
    }

    /// <summary>
    /// Runs for the selected quest only while the popup is active. It clears the selection and
    /// rebuilds the tab for the current type. Types outside None, Main, Day, Sub and Repeat trigger
    /// no rebuild.
    /// </summary>
    public void SetQuestCancel(int _index)
    {
        if (_index == 0)
        {
            return;
        }

        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        if (m_ClickQuestIndex != _index) // 지금 플레이중인 퀘스트가 아니면
        {
            return;
        }

        m_ClickQuestIndex = 0;

        if (m_CurrentQusetType == QuestType.QuestType_None)
        {
            SetTabButtonSetting(0);
            return;
        }
        switch(m_CurrentQusetType)
        {
            case QuestType.QuestType_Main:
                SetTabButtonSetting(0);
                break;
            case QuestType.QuestType_Day:
                SetTabButtonSetting(1);
                break;
            case QuestType.QuestType_Sub:
                SetTabButtonSetting(2);
                break;
            case QuestType.QuestType_Repeat:
                SetTabButtonSetting(3);
                break;
        }
    }

    #endregion
    #region 퀘스트&상점 아이템 클릭시 상세정보 Poison
    /// <summary>
    /// Makes sure the center info popup is shown, then turns off the click highlight on each reward
    /// icon that has a GameItemInfo.
    /// </summary>
    public void RewardItemClickInit()
    {
        if (!m_QuestCenterInfoPopup.activeSelf)
        {
            m_QuestCenterInfoPopup.SetActive(true);
        }

        //Info맵 초기화
        if (m_QuestRewardItems.Count == 0)
        {
            return;
        }

        for (int i = 0; i < m_QuestRewardItems.Count; i++)
        {
            GameItemInfo _item = m_QuestRewardItems[i].GetComponent<GameItemInfo>();

            if (_item == null)
            {
                continue;
            }

            _item.SetItemClickOnOff(false);
        }
    }
    /// <summary>
    /// Never returns null: a missing key yields a freshly made default DB_GameItemData.
    /// </summary>
    DB_GameItemData InventoryDBItemInfo(int _index) //인벤토리 등록된 장비,악세사리,소모품 조회
    {
        DB_GameItemData _itemInfo = new DB_GameItemData();

        if (m_GameData.m_ItamData.ContainsKey(_index) && m_GameData.m_ItamData.TryGetValue(_index, out _itemInfo))
        {
            return _itemInfo;
        }

        return _itemInfo;
    }

    /// <summary>
    /// Clears the last clicked item's highlight and hides the item info popup if it is showing.
    /// </summary>
    private void QuestItemClickInit()
    {
        #region 디테일뷰 사라짐
        if (m_LastClickItem != null)
        {
            m_LastClickItem.SetItemClickOnOff(false);
        }
        #endregion

        #region 아이템뷰 사라짐
        if (m_ItemInfoPopup.m_ThisObject.activeInHierarchy)
        {
            m_ItemInfoPopup.PopupActive(false);
        }
        #endregion
    }
    /// <summary>
    /// 아이템 인포메이션 설정
    /// </summary>
    /// <param name="_item"></param>
    private void QuestItemInfo(GameObject _item)
    {
        GameItemInfo _info = _item.GetComponent<GameItemInfo>();
        if (_info == null)
        {
            return;
        }

        GameItemInfo _data = _item.GetComponent<GameItemInfo>();
        EventDelegate _button = new EventDelegate(this, "QuestItemClickInit");

        m_LastClickItem = _data;
    }
    public void QuestItemClick(GameObject _obj)
    {
        if (_obj == null)
        {
            return;
        }

        for (int i = 0; i < m_QuestRewardItems.Count; i++)
        {
            if (m_QuestRewardItems[i] == _obj)
            {
                return;
            }
        }
    }
    #endregion

    /// <summary>
    /// Fills the map section for a Complete or Doing quest. It writes a location caption and picks
    /// the atlas and sprite, then either shows the whole map (zero position) or a 4x zoomed region
    /// map centred on the target, with the player's mark and a guide line. Any other status leaves
    /// the caption prefix empty.
    /// </summary>
    private void QuestDoingRegion(NpcTalkStatus _type, GamePopupQuestInfo _info, SyncClient.AQuestDoing _doing, Vector3 _pos)
    {
            bool _isGameOrder = false;
        string _posName = string.Empty;
            switch(_type)
            {
                case NpcTalkStatus.QuestComplete:
                    _posName = "&1완료 지역&&2Completed area&".MyLanguageString();
                    break;
                case NpcTalkStatus.QuestDoing:
                    _posName = "&1수행 지역&&2Perform area&".MyLanguageString();
                    break;
            }
        DB_DATA_ROOMLIST _roomInfo = null;

        switch ((GameRoomMinorType)_info.m_MyQuest.m_RoomMinorKind)
        {
            case GameRoomMinorType.GameRoomMinorType_Antark:
                {
                    // In the game world, the Antark caption shows coordinates. Doing positions are
                    // multiplied by 4, while Accept and Complete are shown as is; for example, x
                    // 100 reads 400 for Doing. Elsewhere, the caption shows the instance room
                    // name, or a World fallback.
                    if (m_PopupManager.m_NetWorkManager.m_OrderType == ClientOrderType.Order_Game) //게임 월드일 경우 남극 지역 좌표 표시
                    {
                        string _xpos = string.Empty;
                        string _zpos = string.Empty;
                        switch (_type)
                        {
                            case NpcTalkStatus.QuestAccept:
                            case NpcTalkStatus.QuestComplete:
                                _xpos = string.Format("{0:n0}", (int)_pos.x);
                                _zpos = string.Format("{0:n0}", (int)_pos.z);
                                break;
                            case NpcTalkStatus.QuestDoing:
                                _xpos = string.Format("{0:n0}", (int)_pos.x * 4);
                                _zpos = string.Format("{0:n0}", (int)_pos.z * 4);
                                break;
                        }
                        m_QuestPosition.text = _posName + "( " + _xpos + " , " + _zpos + " )";
                    }
                    else if (m_GameData.m_InstanceRoomMinorKind.TryGetValue(_info.m_MyQuest.m_RoomMinorKind,out _roomInfo)) 
                    {
                        m_QuestPosition.text = _posName + "( " + _roomInfo.Name.MyLanguageString() + " )";
                    }
                    else
                    {
                        m_QuestPosition.text = _posName + "( " + "&1월드&&2World&".MyLanguageString() + " )";
                    }
                    m_QusetPositionMapSprite.atlas = m_WorldMapAtlas;
                    m_QusetPositionMapSprite.spriteName = "AllWorld";
                    
                    
                }break;
            default: //남극을 제외한 나머지 전부
                {
                    // Non-Antark rooms use the room name when the game data has it, or a Dungeon
                    // fallback, and the dungeon atlas sprite chosen by the map manager.
                    if (m_GameData.m_InstanceRoomMinorKind.TryGetValue(_info.m_MyQuest.m_RoomMinorKind,out _roomInfo))
                    {
                        m_QuestPosition.text = _posName + "( " + _roomInfo.Name.MyLanguageString() + " )";
                    }
                    else
                    {
                        m_QuestPosition.text = _posName + "( " + "&1던전&&2Dungeon&".MyLanguageString() + " )";
                    }
                    m_QusetPositionMapSprite.atlas = m_DungeonMapAtlas;
                    m_QusetPositionMapSprite.spriteName = m_PopupManager.m_MapManager.GetMapSpriteName((GameRoomMinorType)_info.m_MyQuest.m_RoomMinorKind);
                    
                }break;
        }

        m_QuestMainScreenButton.SetActive(true);
        // A zero position means no usable target. The map is shown unscaled at 400x400, offset by
        // -200 on both axes, with the markers hidden. Setting Type_FullMap also stops OnDrag from
        // panning.
        if (_pos == Vector3.zero)
        {
            UITexture _world = m_QuestPositionMapObject.GetComponent<UITexture>();
             m_QusetPositionMapSprite.width = 400;
             m_QusetPositionMapSprite.height = 400;
            m_QuestPositionMapObject.transform.localScale = new Vector3(1, 1, 1);
            
            m_QuestPositionMapObject.transform.localPosition = new Vector3(-200, -200, 0);

            if (m_QuestDoingRegionSprite.activeSelf)
            {
                m_QuestDoingRegionSprite.SetActive(false);
            }

            if (m_QuestDoingRegionPoint.activeSelf)
            {
                m_QuestDoingRegionPoint.SetActive(false);
            }

            if (m_QuestDoingRegionMyPosObject.activeSelf)
            {
                m_QuestDoingRegionMyPosObject.SetActive(false);
            }


            m_CurrentQuestMapType = QuestPopupMapType.Type_FullMap;
        }
        else
        {
            // From here on, the map object is scaled by 4. Each branch below sets the map offset
            // to minus 4 times the target point, so the target lands at the panel origin. For
            // example, Antark Doing at (200, 0, 100) puts the point at (100, 50) and the map at
            // (-400, -200).
            m_QuestPositionMapObject.transform.localScale = new Vector3(4, 4, 1);
            QuestRegionScale(_doing.QuestIdx); //-----------------quest scale doing on
            QuestMapMyClientMark(_type ,(GameRoomMinorType)_info.m_MyQuest.m_RoomMinorKind);
            switch ((GameRoomMinorType)_info.m_MyQuest.m_RoomMinorKind)
            {
                case GameRoomMinorType.GameRoomMinorType_Antark: //South pole image change size
                    {
                        m_QusetPositionMapSprite.width = 1024;
                        m_QusetPositionMapSprite.height = 1024;
                        switch (_type)
                        {
                            case NpcTalkStatus.QuestComplete:
                                {
                                    m_QuestPositionMapObject.transform.localPosition = new Vector3(-(_pos.x * 0.5f), -(_pos.z * 0.5f), 0);
                                    m_QuestDoingRegionPoint.transform.localPosition = new Vector2(_pos.x * 0.125f, _pos.z * 0.125f);
                                }break;
                            case NpcTalkStatus.QuestDoing:
                                {
                                    m_QuestPositionMapObject.transform.localPosition = new Vector3(-(_pos.x * 2) , -(_pos.z * 2), 0);
                                    m_QuestDoingRegionPoint.transform.localPosition = new Vector2(_pos.x * 0.5f  , _pos.z *0.5f);
                                }break;
                        }
                    }
                    break;
                default:
                    {
                        m_QusetPositionMapSprite.width = 512;
                        m_QusetPositionMapSprite.height = 512;
                        Vector3 _posMap = Vector3.zero;
                        switch (_type)
                        {
                            case NpcTalkStatus.QuestComplete:
                                {
                                    // Default-room completion positions are shifted by the room's
                                    // map origin from the map manager before being placed.
                                    _posMap = m_PopupManager.m_MapManager.MapTypeToPosition((GameRoomMinorType)_info.m_MyQuest.m_RoomMinorKind);
                                    _posMap = _posMap + _pos;
                                    m_QuestPositionMapObject.transform.localPosition = new Vector3(-(_posMap.x * 4), -(_posMap.z * 4), 0);
                                    m_QuestDoingRegionPoint.transform.localPosition = new Vector2(_posMap.x,_posMap.z);
                                }break;
                            case NpcTalkStatus.QuestDoing:
                                {
                                    m_QuestPositionMapObject.transform.localPosition = new Vector3(-(_pos.x * 4), -(_pos.z * 4), 0);
                                    m_QuestDoingRegionPoint.transform.localPosition = new Vector2(_pos.x,_pos.z);
                                }break;
                        }
                    }
                    break;
            }


            //------------------------real time my location chack
            _isGameOrder = true;
            // The guide line is drawn only when the player is actually in the quest's space:
            // Antark needs the game world, and other rooms need an instance whose type equals the
            // quest's room kind.
            switch((GameRoomMinorType)_info.m_MyQuest.m_RoomMinorKind)
            {
                case GameRoomMinorType.GameRoomMinorType_Antark:
                {
                    if (m_PopupManager.m_NetWorkManager.m_OrderType != ClientOrderType.Order_Game)
                    {
                        _isGameOrder = false;
                    }
                }
                break;
                default:
                    {
                        if (m_PopupManager.m_NetWorkManager.m_OrderType != ClientOrderType.Order_Instance)
                        {
                            _isGameOrder = false;
                        }

                        if ((int)m_PopupManager.m_NetWorkManager.m_InstanceType != _info.m_MyQuest.m_RoomMinorKind)
                        {
                            _isGameOrder = false;
                        }

                    }
                    break;
            }

            if (_isGameOrder)
            {
                // Vector2.Angle gives an unsigned 0 to 180 degree angle from straight down to the
                // point-to-player vector. It is negated when the player is to the left, so the
                // line turns the right way.
                float _dis = Vector3.Distance(m_QuestDoingRegionMyPosObject.transform.localPosition, m_QuestDoingRegionPoint.transform.localPosition);
                Vector2 _disAngle = m_QuestDoingRegionMyPosObject.transform.localPosition - m_QuestDoingRegionPoint.transform.localPosition;

                float _angle = Vector2.Angle(new Vector2(0,-1), _disAngle);
                
                if (_disAngle.x < 0)
                {
                    _angle *=  -1;
                }

                m_QuestPositionGuideLine.transform.localEulerAngles = new Vector3(0, 0, _angle);

                // The distance is truncated before being scaled by the map's 4x zoom; for example,
                // a distance of 10.7 gives a width of 40.
                m_QuestPositionGuideLine.width = (int)_dis * 4;
                m_QuestPositionGuideLine.gameObject.SetActive(true);
            }
            //------------------------real time my location chack


            m_QuestDoingRegionPoint.SetActive(true);

            m_CurrentQuestMapType = QuestPopupMapType.Type_RegionMap;
        }

        if (!m_QuestPositionMapObject.activeSelf)
        {
            m_QuestPositionMapObject.SetActive(true);
        }

        // A nonzero lock flag on the progress entry shows the main-screen check mark.
        if (_doing.isLocked != 0)
        {
            m_QuestMainScreenCheck.SetActive(true);
        }
    }

    /// <summary>
    /// Shows the region sprite as soon as the quest has any mission kind other than None; otherwise
    /// it leaves the sprite as QuestDetailPopupInit set it.
    /// </summary>
    private void QuestRegionScale(int _questIndex)
    {
        QuestInfo _questInfo = m_QuestManager.GetQuestInfo(_questIndex);
        if (_questInfo == null)
        {
            return;
        }

        for (int i = 0; i < _questInfo.m_MissionKind.Length; i++)
        {
            if (_questInfo.m_MissionKind[i] == (int)QuestMissionType.QuestMissionType_None)
            {
                continue;
            }

            if (!m_QuestDoingRegionSprite.activeSelf)
            {
                m_QuestDoingRegionSprite.SetActive(true);
            }
            break;
        }
    }

    /// <summary>
    /// Puts the player's face icon on the map. The face sprite is picked by race and gender: GENDER
    /// 1 takes the first sprite of each pair, and unknown races use the first face.
    /// </summary>
    private void QuestMapMyClientMark(NpcTalkStatus _talkType, GameRoomMinorType _roomType)
    {
        if (m_UserInfo == null)
        {
            return;
        }

        if (m_QuestDoingRegionMyPosObject == null)
        {
            return;
        }
        //character face spritename

        string _spriteName = string.Empty;
        switch ((Race)m_UserInfo.m_UserCon.RACE)
        {
            case Race.Race_Haroo:
                {
                    if (m_UserInfo.m_UserCon.GENDER == 1) //man
                    {
                        _spriteName = "ui_main_characterface0";
                    }
                    else
                    {
                        _spriteName = "ui_main_characterface1";
                    }

                }
                break;
            case Race.Race_Human:
                {
                    if (m_UserInfo.m_UserCon.GENDER == 1) //man
                    {
                        _spriteName = "ui_main_characterface2";
                    }
                    else
                    {
                        _spriteName = "ui_main_characterface3";
                    }

                }
                break;
            case Race.Race_Turk:
                {
                    if (m_UserInfo.m_UserCon.GENDER == 1) //man
                    {
                        _spriteName = "ui_main_characterface4";
                    }
                    else
                    {
                        _spriteName = "ui_main_characterface5";
                    }

                }
                break;
            default:
                {
                    _spriteName = "ui_main_characterface0";
                }
                break;

        }
        //character face spritename

        UISprite _characterface = m_QuestDoingRegionMyPosObject.GetComponent<UISprite>();
        _characterface.spriteName = _spriteName;

        
        //character in map position
        Vector3 _playerPos = m_PopupManager.m_MapManager.MapTypeToPosition(_roomType) + m_UserInfo.m_Avatar.transform.position;

        string _charposX = string.Format("{0:n0}", (int)_playerPos.x);
        string _charposZ = string.Format("{0:n0}", (int)_playerPos.z);
        switch (_roomType)
        {
            case GameRoomMinorType.GameRoomMinorType_Antark:
                {
                    if (m_PopupManager.m_NetWorkManager.m_OrderType == ClientOrderType.Order_Game)
                    {
                        m_QuestyDoingRegionMyPosText.text = "&1현재 위치&&2Current location&".MyLanguageString() + "( " + _charposX + " , " + _charposZ + " )";
                    }
                    // On Antark, the mark uses the 1/8 factor also applied to Antark completion
                    // points, and the coordinate text is shown only in the game world. Other rooms
                    // use raw x and z.
                    m_QuestDoingRegionMyPosObject.transform.localPosition = new Vector3(_playerPos.x * 0.125f, _playerPos.z * 0.125f, 0);
                }
                break;
            default:
                {
                    m_QuestDoingRegionMyPosObject.transform.localPosition = new Vector3(_playerPos.x, _playerPos.z, 0);
                }
                break;
        }
        //character in map position

        if (!m_QuestDoingRegionMyPosObject.activeSelf)
        {
            m_QuestDoingRegionMyPosObject.SetActive(true);
        }
    }

    /// <summary>
    /// Pans the region map while clamping it inside the panel. The right and top edges stop at
    /// minus half the view size, and the left and bottom edges stop at the scaled sprite size minus
    /// half the view. For example, a 512 sprite at scale 4 in a 400-wide view keeps x between -1848
    /// and -200. Only the edge in the drag direction is checked.
    /// </summary>
    public void OnDrag(Vector2 delta)
    {
        if (m_CurrentQuestMapType == QuestPopupMapType.Type_None || m_CurrentQuestMapType == QuestPopupMapType.Type_FullMap)
        {
            return;
        }

        if (!m_QuestPositionMapObject.activeSelf)
        {
            return;
        }

        Vector2 _drag = Vector2.zero;
        Vector2 _viewport = m_QuestPosionPanel.GetViewSize() * 0.5f;

        float _minwh = (-(m_QusetPositionMapSprite.width * m_QuestPositionMapObject.transform.localScale.x) + _viewport.x);
        float _minhh = (-(m_QusetPositionMapSprite.height * m_QuestPositionMapObject.transform.localScale.y) + _viewport.y);
        Vector3 _pos = m_QuestPositionMapObject.transform.localPosition;

        if (delta.x > 0)
        {
            _drag.x = (_pos.x + delta.x > (_viewport.x * -1)) ? (_viewport.x * -1) : _pos.x + delta.x;
        }
        else
        {
            _drag.x = _pos.x + delta.x < _minwh ? _minwh : _pos.x + delta.x;
        }

        if (delta.y > 0)
        {
            _drag.y = (_pos.y + delta.y > (_viewport.y * -1)) ? (_viewport.y * -1) : _pos.y + delta.y;
        }
        else
        {
            _drag.y = _pos.y + delta.y < _minhh ? _minhh : _pos.y + delta.y;
        }

        // Assigning the Vector2 sets z to 0.
        m_QuestPositionMapObject.transform.localPosition = _drag;
    }
}
