/*
 * Keeps a popup list of subjugation entries up to date, with one UI row per server entry keyed by
 * its position in the list and a preview model of the entry's monster in each row.
 * CreateSubjugationList creates or reuses rows and swaps a row's avatar when its monster changes.
 * It also compares each row's previous data with the new entry to detect auto-start or auto-end
 * and tell the UI manager. FixedUpdate ticks the switched-on rows, and the CheckSubjugation
 * coroutine passes at most one start or end transition per wait to the popup manager. Push
 * notifications are scheduled for elite, boss, boss-special and invaded monsters, and the tab
 * buttons show positions 0–5 on the Free tab and 6 and up on any other tab.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SyncClient;

public class GamePopupSubjugation : MonoBehaviour {

    public GameObject m_SubjugationObjects;
    public GameObject m_ScrollViewObject;
    public GameObject m_GridObject;
    public GameObject m_SubjugationListObject;

    public NetworkManager m_NetworkManager;
    public GamePopupManager m_PopupManager;
    public CharacterManager m_CharacterManager;
    public UIManager m_UiManager;

    /// <summary>
    /// Rows are keyed by their position in the server list (0, 1, 2, ...), so lookups by int and
    /// the tab filter both index by position.
    /// </summary>
    private Dictionary<int, GameSubjugationList> m_SubjugationUIList = new Dictionary<int, GameSubjugationList>();
	
    public float m_CoroutineDelay;
    /// <summary>
    /// One costume entry per equip slot, with StoragePos set to the slot's enum value minus one.
    /// CreateListAvatar overwrites ItemIdx on every avatar build, so these entries are shared
    /// across all rows.
    /// </summary>
    private List<ACostumeItem> m_CostumeItem = new List<ACostumeItem>();
    public SubjugationTabType m_SubjugationTabType;
    public List<GameObject> m_SubjugationTabList;
    /// <summary>
    /// Starts true and is changed only by SetSubjugationPush; while false, CreateSubjugationList
    /// schedules no pushes.
    /// </summary>
    private bool m_SubjugationPush = true;
    /// <summary>
    /// CostumeSlotSetting must run before any avatar is built, because CreateListAvatar matches
    /// slots against the entries it creates.
    /// </summary>
    void Start() {
        CostumeSlotSetting();
        StartCoroutine(CheckSubjugation());
    }

    private void CostumeSlotSetting() {
        for (int i = 0; i < m_CharacterManager.m_EquipSlotTypes.Length; i++)
        {
            ACostumeItem item = ACostumeItem.NEW();
            // Example: a slot whose enum value is 3 gets StoragePos 2, and CreateListAvatar
            // applies the same minus-one mapping when it matches slots.
            item.StoragePos = (int)m_CharacterManager.m_EquipSlotTypes[i] - 1;
            item.ItemIdx = 0;
            m_CostumeItem.Add(item);
        }
    }

    /// <summary>
    /// Rows that are destroyed, have no data, or have OnOff equal to 0 are skipped, so only
    /// switched-on rows get ListUpdate each physics step.
    /// </summary>
    void FixedUpdate() {
        if (m_SubjugationUIList.Count == 0) { return; }

        GameSubjugationList subjuList = null;
        foreach(KeyValuePair<int, GameSubjugationList> it in m_SubjugationUIList) {
            subjuList = it.Value;
            // Unity's overloaded comparison makes a destroyed object compare equal to null.
            if(subjuList.gameObject == null)
                continue;

            if (subjuList.m_MyASubjugationData == null)
                continue;

            if (subjuList.m_MyASubjugationData.OnOff == 0) { continue; }
            subjuList.ListUpdate();
        }
    }

    IEnumerator CheckSubjugation()
    {
        // Nothing sets the flag to false, so the loop repeats until Unity stops the coroutine, for
        // example when the GameObject is deactivated or destroyed.
        bool isBool = true;
        while (isBool)
        {
            yield return new WaitForSeconds(m_CoroutineDelay);
            if (m_SubjugationUIList.Count == 0) { continue; }
            foreach (KeyValuePair<int, GameSubjugationList> it in m_SubjugationUIList)
            {
                // A row whose flag is already set is skipped entirely, so a started row is handed
                // to AutoSubjugationStart once until something clears the flag.
                if (it.Value.m_IsAutoSubjugation) { continue; }
                if (it.Value.m_MySubjugationType == SubjugationType.Type_NULL || it.Value.m_MySubjugationType == SubjugationType.Type_SubjugationRubyEnd) { continue; }

                if (it.Value.m_MySubjugationType == SubjugationType.Type_SubjugationStart) {
                    it.Value.m_IsAutoSubjugation = true;
                    m_PopupManager.AutoSubjugationStart(it.Value);
                    // The break limits each wait to one transition. If rows A and B are both in
                    // Start, A is handled now and B after the next m_CoroutineDelay.
                    break;
                }
                else if (it.Value.m_MySubjugationType == SubjugationType.Type_SubjugationEnd) {
                    it.Value.m_IsAutoSubjugation = false;
                    m_PopupManager.AutoSubjugationEnd(it.Value);
                    break;
                }                
            }//end-foreach
        }
        yield return null;
    }

    /// <summary>
    /// Destroys every row object and empties the map, so the next CreateSubjugationList builds
    /// fresh rows from position 0 with new avatars.
    /// </summary>
    public void SubjugationListInit() {
        if (m_SubjugationUIList.Count == 0) { return; }

        foreach(KeyValuePair<int, GameSubjugationList> it in m_SubjugationUIList) {
            if(it.Value.gameObject == null)
                continue;

            Destroy(it.Value.gameObject);
        }//end-foreach

        m_SubjugationUIList.Clear();
    }

    /// <summary>
    /// Hides any reward object left showing on a row.
    /// </summary>
    public void PopupOpenBeforeListCheck() {
        if (m_SubjugationUIList.Count == 0) { return; }

        GameSubjugationList subList = null;
        for(int i = 0; i < m_SubjugationUIList.Count; i++) {
            subList = GetSubjugationList(i);
            if (subList == null)
                continue;

            if(subList.m_RewardObject.activeSelf) {
                subList.m_RewardObject.SetActive(false);
            }
        }//end-for
    }

    /// <summary>
    /// Entry i of the server list is written into row i. The auto-start and auto-end checks read
    /// the row's old m_MyASubjugationData, which still holds the previous data because
    /// SubjugationData is only called further down the loop.
    /// </summary>
    public void CreateSubjugationList(List<ASubjugation> subjugationList) {
        if (subjugationList.Count == 0) { return; }

        bool isAutoOn = false;
        bool isAutoOff = false;
        string autoSubName = string.Empty;
        GameSubjugationList subList = null;
		
        for (int i = 0; i < subjugationList.Count; i++) {

            // An existing row at this position is reused; a missing one is created from the prefab
            // under the grid. Its button is wired to the popup manager's SubjugationListClick only
            // at creation, so it is never wired twice.
            subList = GetSubjugationList(i);
            if(subList == null) {
                GameObject obj = NGUITools.AddChild (m_GridObject, m_SubjugationListObject);
                if(obj == null)
                    continue;

                subList = obj.GetComponent<GameSubjugationList>();
                if(subList == null)
                continue;

                this.SetButton(subList.m_MainButton, "SubjugationListClick");
                m_SubjugationUIList.Add(i, subList);
            }

            // A new row gets an avatar. An existing row's avatar is rebuilt only when the monster
            // index changes, and RewardEvent runs on the old data first.
            if (subList.m_MonstarAvatar == null) {
                subList.m_MonstarAvatar = CreateListAvatar(subjugationList[i].MonsterIdx, subList.m_AvatarParent);
            } else {
                if(subList.m_MyASubjugationData.MonsterIdx != subjugationList[i].MonsterIdx) {
                    //보상여부체크
                    subList.RewardEvent();
                    Destroy(subList.m_MonstarAvatar);                
                    subList.m_MonstarAvatar = CreateListAvatar(subjugationList[i].MonsterIdx, subList.m_AvatarParent);
                }
            }

            // A row that was just created has no previous data, so the first fill never reports a
            // transition.
            if (subList.m_MyASubjugationData != null) {
                // Auto-start means the old data was on, the row is in Start, and the new entry has
                // a nonzero StartTime. No start checks run once an auto-off has been found. For
                // rarer monster grades a push is scheduled WorkTime seconds ahead, with the
                // position i as its id.
                if (!isAutoOff) {
                    if (subList.m_MyASubjugationData.OnOff == 1) {
                        if (subList.m_MySubjugationType == SubjugationType.Type_SubjugationStart) {
                            if(subjugationList[i].StartTime != 0) {
                                isAutoOn = true;
                                autoSubName = subList.m_MyNpcName.Name;
                                if (m_SubjugationPush) {
                                    DB_NPC_STATUS npcData = null;
                                    if (m_NetworkManager.m_GameData.m_NpcStatus.TryGetValue(subList.m_MyASubjugationData.MonsterIdx, out npcData)) {
                                        if(npcData.Quality == (int)NpcRarity.Elite || npcData.Quality == (int)NpcRarity.BOSS
                                           || npcData.Quality == (int)NpcRarity.BOSS_special ||npcData.Quality == (int)NpcRarity.Invaded) {
                                            CreateSubjugationPush(subList.m_MyNpcName.Name, subList.m_MyASubjugationData.WorkTime, i);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Auto-end means the old data was on, the row is in End or RubyEnd, and StartTime
                // went from nonzero to zero. Example: old StartTime 5000 and new StartTime 0 sets
                // isAutoOff. This check runs only while no auto-start has been found.
                if (!isAutoOn) {
                    if (subList.m_MyASubjugationData.OnOff == 1) {
                        if (subList.m_MySubjugationType == SubjugationType.Type_SubjugationRubyEnd || subList.m_MySubjugationType == SubjugationType.Type_SubjugationEnd) {
                            if(subList.m_MyASubjugationData.StartTime != 0) {
                                if(subjugationList[i].StartTime == 0) {
                                    isAutoOff = true;
                                    autoSubName = subList.m_MyNpcName.Name;
                                }
                            }
                        }
                    }
                }
            }

            // The new entry is stored only after the comparisons above, because they depend on the
            // row still holding its old data.
            subList.SubjugationData(i, subjugationList[i], GetListAvatarName(subjugationList[i].MonsterIdx));
            // Rows at positions 6 and up belong to the non-Free tab and are hidden here. Rows 0–5
            // keep their current visibility.
            if (i > 5) {
                if (subList.gameObject.activeSelf) {
                    subList.gameObject.SetActive(false);
                }
            }
        }//end-for

        // Each flag blocks detection of the other, so at most one of these notices is sent per
        // call. autoSubName holds the last row that matched.
        if (isAutoOn) {
            m_UiManager.SystemMentClient(ClientLogType.Type_SubjugationAutoStart);
            m_UiManager.SetSubjugationSectionEvent(true, autoSubName);
            isAutoOn = false;
        }

        if (isAutoOff) {
            m_UiManager.SystemMentClient(ClientLogType.Type_SubjugationAutoEnd);
            m_UiManager.SetSubjugationSectionEvent(false, autoSubName);
            isAutoOff = false;
        }
    }

    /// <summary>
    /// When enabled, schedules a push for each of the first 12 positions whose row has a name, data
    /// and a qualifying monster grade. The delay is the row's m_AllSeconds and the id is its
    /// position. When disabled, cancels ids 0–11, the same range of ids used for scheduling.
    /// </summary>
    public void SetSubjugationPush(bool _push) {
        m_SubjugationPush = _push;
        if (_push) {
            GameSubjugationList subList = null;
            for (int i = 0; i < 12; i++) {
                subList = GetSubjugationList(i);
                if (subList == null)
                    continue;

                if (subList.m_MyNpcName == null)
                    continue;

                if (subList.m_MyNpcName.Name == null || subList.m_MyNpcName.Name == string.Empty)
                    continue;

                if (subList.m_MyASubjugationData == null)
                    continue;

                
                DB_NPC_STATUS npcData = null;
                if(!m_NetworkManager.m_GameData.m_NpcStatus.TryGetValue(subList.m_MyASubjugationData.MonsterIdx, out npcData)) {
                    continue;
                }

                if (npcData.Quality == (int)NpcRarity.Elite || npcData.Quality == (int)NpcRarity.BOSS
                    || npcData.Quality == (int)NpcRarity.BOSS_special || npcData.Quality == (int)NpcRarity.Invaded) {
                    CreateSubjugationPush(subList.m_MyNpcName.Name, subList.m_AllSeconds, i);
                }
            }//end-for
        }
        else {
            for(int i = 0; i < 12; ++i) {
                IgaworksUnityAOS.IgaworksUnityPluginAOS.LiveOps.cancelClientPushEvent(i);
            }
        }
    }


    /// <summary>
    /// Localizes the name and appends a completion phrase for language index 1 or 2; any other
    /// index sends the localized name alone. The push fires after _seconds with the given id.
    /// </summary>
    private void CreateSubjugationPush(string _name, long _seconds, int _id) {
        string str = ExtensionTools.MyLanguageString(_name);
        int parseIdx = ExtensionTools.GetAutoParseIdxFromLanguageString();
        if (parseIdx == 1) {
            //한국어
            str = str + " 토벌이 완료되었습니다";
        } else if (parseIdx == 2) {
            //영어
            str = str + " has subjugated";
        }

        IgaworksUnityAOS.IgaworksUnityPluginAOS.LiveOps.setNormalClientPushEvent (_seconds, str, _id, false);
    }

    /// <summary>
    /// Returns null when no row exists at that position yet, which is how CreateSubjugationList
    /// knows to create one.
    /// </summary>
    private GameSubjugationList GetSubjugationList(int _index) {
        foreach (KeyValuePair<int, GameSubjugationList> it in m_SubjugationUIList) {
            if (it.Key == _index) {
                return it.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// Re-applies each row's stored index, data and name so its text is redrawn in the current
    /// language.
    /// </summary>
    public void LanguageUpdate() {
        foreach (KeyValuePair<int, GameSubjugationList> it in m_SubjugationUIList) {
            if(it.Value == null)
                continue;

            it.Value.SubjugationData(it.Value.m_MyIndex, it.Value.m_MyASubjugationData, it.Value.m_MyNpcName);
        }//end-foreach
    }

    /// <summary>
    /// Maps a clicked button back to its row. It returns null when the row's data is switched off,
    /// so clicks on off rows come back empty.
    /// </summary>
    public GameSubjugationList GetSubjugationList(GameObject _obj) {
        if(_obj == null) { return null; }
        if (m_SubjugationUIList.Count == 0) { return null; }
        foreach(KeyValuePair<int, GameSubjugationList> it in m_SubjugationUIList) {
            if(it.Value.gameObject == null)
                continue;

            if(it.Value.m_MainButton == _obj) {
                //if data off -> this list doesn't work
                if(it.Value.m_MyASubjugationData.OnOff == 0) {
                    return null;
                }
                return it.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// Builds a preview model for a monster. It looks up the NPC status, fetches the prefab by
    /// model index, instantiates it and moves every renderer to the UI preview layer. It then
    /// parents the model at the origin of _parent, scales it and turns it 30 degrees. It returns
    /// null for index 0, an unknown monster or a missing prefab.
    /// </summary>
    private GameObject CreateListAvatar(int monsterIdx, Transform _parent) {
        if (monsterIdx == 0 ) { return null; }

        DB_NPC_STATUS npcData = null;
        if (!m_NetworkManager.m_GameData.m_NpcStatus.TryGetValue(monsterIdx, out npcData)) { return null; }

        AUserConstructor userCon = new AUserConstructor();
        userCon.MODELIDX = npcData.ModelIndex;

        GameObject instance = m_CharacterManager.GetModelPrefabData(userCon);
        if (instance == null) { return null; }

        instance = Instantiate(instance);
        Renderer[] rends = instance.GetComponentsInChildren<Renderer>();
        for (int i = 0, max = rends.Length; i < max; i++) {
            rends[i].gameObject.layer = (int)PhysicsLayer.UIPREVIEW;
        }
        CharacterController controller = instance.GetComponent<CharacterController>();
        controller.stepOffset = 0.0f;

        instance.transform.parent = _parent;
        instance.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);

        // The listed model indices are shown at half scale; every other model is shown at full
        // scale.
        if (userCon.MODELIDX == 1058
            || userCon.MODELIDX == 1082
            || userCon.MODELIDX == 1095
            || userCon.MODELIDX == 1096
            || userCon.MODELIDX == 1115
            || userCon.MODELIDX == 1116
            || userCon.MODELIDX == 1117
            || userCon.MODELIDX == 1118)
        {
            instance.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        }
        else
        {
            instance.transform.localScale = new Vector3(1f, 1f, 1f);
        }

        instance.transform.localEulerAngles = new Vector3(0.0f, 30.0f, 0.0f);

        // Only NPCs with a nonzero appearance index that exists in the provided-equipment table
        // are dressed. Dressing maps five slots to costume indices and fills a temporary client
        // with the NPC's class, gender, race and pilot. Then it rebinds the bones and applies the
        // costumes.
        if (npcData.AppearanceIdx != 0) {
            DB_Provide_EquipItem prEquipData = null;
            if(m_NetworkManager.m_GameData.m_ProvideEquipItem.TryGetValue(npcData.AppearanceIdx, out prEquipData)) {
                Dictionary<EquipSlotType, int> slotEquipDic = new Dictionary<EquipSlotType, int>();
                slotEquipDic.Add(EquipSlotType.EquipSlotType_Head,      ItemIndexToCostumeIndex(prEquipData.Head));
                slotEquipDic.Add(EquipSlotType.EquipSlotType_Chest,     ItemIndexToCostumeIndex(prEquipData.Chest));
                slotEquipDic.Add(EquipSlotType.EquipSlotType_Shoulder,  ItemIndexToCostumeIndex(prEquipData.Shoulder));        
                slotEquipDic.Add(EquipSlotType.EquipSlotType_RightHand, ItemIndexToCostumeIndex(prEquipData.RightHand));
                slotEquipDic.Add(EquipSlotType.EquipSlotType_LeftHand,  ItemIndexToCostumeIndex(prEquipData.LeftHand));

                AClient user = new AClient();
                user.m_UserCon = userCon;
                user.m_UserCon.ACLASS   = (int)(AClassType)npcData.Aclass;
                user.m_UserCon.GENDER   = (int)(ASex)npcData.Gender;
                user.m_UserCon.RACE     = (int)(ARace)npcData.Race;
                user.m_UserCon.PILOT    = (int)(APilotType)npcData.Pilot;

                CharacterPart charPart = instance.GetComponent<CharacterPart>();
                // Clearing the bone list first makes SetBones build it from this instance alone.
                if(charPart.m_AllBones.Count != 0) {
                    charPart.m_AllBones.Clear();
                }

                user.m_CharPart = charPart;
                user.m_CharPart.SetBones(user);

                if (slotEquipDic.Count != 0) {
                    // Each shared costume entry is reset to 0 and then takes the costume of the
                    // slot whose enum value minus one equals its StoragePos. Slots outside the
                    // five mapped here stay 0, so costumes from an earlier avatar do not carry
                    // over.
                    for (int i = 0; i < m_CostumeItem.Count; i++) {
                        m_CostumeItem[i].ItemIdx = 0;
                        foreach (KeyValuePair<EquipSlotType, int> it in slotEquipDic) {
                            if(m_CostumeItem[i].StoragePos == (int)it.Key - 1) {
                                m_CostumeItem[i].ItemIdx = it.Value;
                            }
                        }
                    }

                    user.m_ChangeEquips = m_CostumeItem;
                    m_CharacterManager.CheckAppearance(user);
                }
            }
        }

        return instance;
    }

    /// <summary>
    /// Returns the costume index of the item, or 0 when the item is not found.
    /// </summary>
    private int ItemIndexToCostumeIndex(int _itemIndex) {
        DB_GamePropertyItemData itemData = m_UiManager.GetDBPropertyItemInfo(_itemIndex);
        if (itemData != null)
            return itemData.CostumeIdx;
        return 0;
    }

    /// <summary>
    /// Scans every name record for one whose NameIdx equals the monster's NameIndex. Returns null
    /// for index 0, an unknown monster or no match.
    /// </summary>
    private DB_NPC_NAME GetListAvatarName(int monsterIdx) {
        if (monsterIdx == 0) { return null; }

        DB_NPC_STATUS npcData = null;
        if (!m_NetworkManager.m_GameData.m_NpcStatus.TryGetValue(monsterIdx, out npcData)) { return null; }

        foreach (KeyValuePair<int, DB_NPC_NAME> it in m_NetworkManager.m_GameData.m_NpcName) {
            if (it.Value == null)
                continue;

            if (it.Value.NameIdx == npcData.NameIndex) {
                return it.Value;
            }
        }
        return null;
    }

    /// <summary>
    /// Repositions the grid and then resets the scroll view, so that after rows are shown or hidden
    /// the visible ones are packed together and scrolled back to the start.
    /// </summary>
    public void UIScrollViewReset() {
        m_GridObject.GetComponent<UIGrid>().Reposition();
        m_ScrollViewObject.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// Registers an NGUI click delegate that calls the named method on the popup manager, with the
    /// button object as its first parameter.
    /// </summary>
    private void SetButton(GameObject _ob, string _fnucName) {
        if(_ob == null) { return; }
        EventDelegate eventDe = new EventDelegate(this.m_PopupManager, _fnucName);
        EventDelegate.Parameter eventP = new EventDelegate.Parameter();
        eventP.obj = _ob;
        eventP.expectedType = typeof(GameObject);
        eventDe.parameters[0] = eventP;
        EventDelegate.Add(_ob.GetComponent<UIButton>().onClick, eventDe);
    }

    /// <summary>
    /// Deactivates every tab marker, reactivates the clicked one and filters rows by its position
    /// cast to SubjugationTabType. The order of the tab list must therefore match the enum order.
    /// </summary>
    public void TopTabButton(GameObject _Obj) {
        if(_Obj == null) { return; }

        for(int i = 0; i < m_SubjugationTabList.Count; i++) {
            m_SubjugationTabList[i].SetActive(false);
            if(m_SubjugationTabList[i] == _Obj) {
                m_SubjugationTabList[i].SetActive(true);
                SubjugationList((SubjugationTabType)i);
            }
        }//end-for

        UIScrollViewReset();
    }

    /// <summary>
    /// Free shows positions 0–5 and hides 6 and up; every other tab does the reverse. Rows are read
    /// by key from 0 to Count - 1, so the keys must be contiguous. The chosen tab is stored at the
    /// end.
    /// </summary>
    private void SubjugationList(SubjugationTabType _type) {
        if(m_SubjugationUIList.Count == 0) { return; }

        for(int i = 0; i < m_SubjugationUIList.Count; i++) {
            if(_type == SubjugationTabType.Free) {
                if (i < 6) {
                    if(m_SubjugationUIList[i].gameObject.activeSelf == false) {
                        m_SubjugationUIList[i].gameObject.SetActive(true);
                    }
                }
                else {
                    if(m_SubjugationUIList[i].gameObject.activeSelf) {
                        m_SubjugationUIList[i].gameObject.SetActive(false);
                    }
                }
            }
            else {
                if (i > 5) {
                    if(m_SubjugationUIList[i].gameObject.activeSelf == false) {
                        m_SubjugationUIList[i].gameObject.SetActive(true);
                    }
                }
                else {
                    if(m_SubjugationUIList[i].gameObject.activeSelf) {
                        m_SubjugationUIList[i].gameObject.SetActive(false);
                    }
                }
            }
        }//end-for
        m_SubjugationTabType = _type;
    }
}
