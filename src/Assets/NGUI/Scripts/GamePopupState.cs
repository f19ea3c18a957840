/*
 * Drives the character stats popup, which has main tabs for equipment, the summon book and looks,
 * each with sub-tabs, plus stat, PvP and item-detail panels. GameDBItem has to run first, because
 * it stores the data tables and the popup manager that nearly every other method reaches through.
 * Initalize then registers the equipment slot widgets in m_EquipItemSlot and builds the book slot
 * grid, whose clicks call back into the manager. Item batches, book data and user data come in
 * through GameStateItemIn, IllustratedBook and SetUserInfo, which fill slots and labels. Tab and
 * slot clicks reset the view through InventoryInfoInit and then show the chosen panel, and the
 * equipment score label is recomputed from m_EquipItemSlot after equipment changes.
 */
using SyncClient;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GamePopupState : MonoBehaviour
{
    /// <summary>
    /// Kept in step with the tab button index: SetTabButtonSetting stores button i as tab type i +
    /// 1, so the type's integer value is always one more than the index of the highlighted button.
    /// </summary>
    public StatsPopupTabType m_CurrentTabType = StatsPopupTabType.Tab_Equip;

    /// <summary>
    /// Tab content roots, read at the same index as m_TabButtons; SetTabButtonSetting activates
    /// only the entry at the chosen index and deactivates all others.
    /// </summary>
    public List<GameObject> mTabObjects;

    /// <summary>
    /// Tab buttons matched by reference in TopButtons; their order fixes each tab's type.
    /// m_TabSprite, m_TabLabel and mTabObjects are read at the same indices, so each must be at
    /// least as long as this list.
    /// </summary>
    public List<GameObject> m_TabButtons;

    public List<GameObject> m_TabSprite;

    public List<UILabel> m_TabLabel;

    public UILabel m_LeftStanceLabel;

    public UILabel m_RightStanceLabel;

    public GameObject m_LeftStanceOn;

    public GameObject m_RightStanceOn;

    public UILabel m_EquipScore;

    public UILabel m_EquipRebornCount;

    /// <summary>
    /// Object carrying the UILabel that shows active over total book entries; it is hidden on the
    /// equipment tab and by InventoryInfoInit while that tab is current.
    /// </summary>
    public GameObject m_ItemCount;

    public UIAtlas m_PopupAtlas;

    public UIAtlas m_IConAtlas;

    /// <summary>
    /// Class whose stance slot set is currently registered in m_EquipItemSlot; GameSetStance swaps
    /// slot sets only when the incoming class differs from it, and SetStanceChange uses it to pick
    /// the stance name pair.
    /// </summary>
    public Class m_MyClass;

    [Header("My Stat info")]
    public GameObject m_MyEquipPopup;

    public GameObject m_MyEquipObjects;

    public GameObject m_MyEquipSlots;

    public GameObject m_MyHandEquipSlots;

    public GameObject m_MyNameActive;

    public GameObject m_MyStatPopup;

    public GameObject m_LeftStatPopup;

    public GameObject m_RightStatPopup;

    public UILabel m_LeftStateName;

    public UILabel m_CenterStateName;

    public UISprite m_CountrySprite;

    public UILabel m_GuildName;

    public UILabel m_StatPoint;

    public UILabel[] m_StatePvpLabel;

    /// <summary>
    /// Added-stat labels in StatType order: UpdateView writes entry i for the stat whose enum value
    /// is i + 1.
    /// </summary>
    public UILabel[] m_StatInfo = new UILabel[4];

    public UILabel[] m_StateTopLabel = new UILabel[3];

    public UILabel[] m_StateLeftLabel = new UILabel[8];

    public UILabel[] m_StateRightLabel = new UILabel[5];

    public UILabel m_MainStatusAPLabel;

    public UILabel m_MainStatusDPLabel;

    public Transform m_CharaterAnchor;

    /// <summary>
    /// The character model shown beside the stats; not serialized, so code must assign it before
    /// InventoryInfoInit or the use-item views run, since they toggle it directly.
    /// </summary>
    [NonSerialized]
    public GameObject m_MyCharacter;

    [Header("My Use Item")]
    public GameObject[] m_UseItemsPos = new GameObject[6];

    public GameItemPopup m_ItemPopupInfo;

    public GameItemPopup m_IdentiFiedPopup;

    public GameItemPopup m_MasicScrollPopup;

    /// <summary>
    /// Slot whose item popup is open. InventoryInfoInit turns its highlight off and clears it;
    /// GameEquipModify uses it to refresh an open popup when that item changes.
    /// </summary>
    public GameUseItemInfo m_LastClickItem;

    public GameItemPopup m_UseItemPopupInfo;

    /// <summary>
    /// How far the use-item view has paged through m_UseItemList: GetUseItem resets it to 0,
    /// UseItemView sets it to 1, and the next and previous methods move it up and down.
    /// </summary>
    private int m_UseItemViewCount;

    public CSVGameData m_GameData;

    public GameObject m_IdentifyPopup;

    /// <summary>
    /// Scroll mode flag set by SetSmeltInfo; while true, a slot click runs the scroll target check
    /// instead of opening item details, and UseItemView does nothing.
    /// </summary>
    private bool m_ButtonTouch;

    /// <summary>
    /// Scroll popup type chosen with SetSmeltInfo; SetSmeltCheckPopup switches on it to decide
    /// which slots an item must occupy.
    /// </summary>
    private PopupEnumList m_ItemPopupType;

    private GameTextData m_TextData;

    public AUserConstructor m_AUserConstr;

    /// <summary>
    /// Divisor for the run speed percentage shown on the left stat panel.
    /// </summary>
    private float m_StandardSpeed;

    private GamePopupManager m_PopupManager;

    [Header("My Job Stance")]
    public GameObject[] m_WarriorInfo = new GameObject[] { null, null, null, null, null };

    public GameObject[] m_HunterInfo = new GameObject[] { null, null, null, null, null };

    public GameObject[] m_WarlockInfo = new GameObject[] { null, null, null, null, null };

    public GameObject[] m_PaladinInfo = new GameObject[] { null, null, null, null, null };

    public GameObject[] m_RougeInfo = new GameObject[] { null, null, null, null, null };

    public GameObject[] m_MageInfo = new GameObject[] { null, null, null, null, null };

    /// <summary>
    /// The class set currently registered; it starts as all nulls, so the first GameSetStance has
    /// nothing to unregister or hide.
    /// </summary>
    private GameObject[] m_CurrentMyStance = new GameObject[] { null, null, null, null, null };

    /// <summary>
    /// Keyed by each slot's m_ItemType as an int, while equipment lookups use AItem.StoragePos, so
    /// both must number slots the same way. Dictionary.Add throws on a repeated key, so no two
    /// registered slots may share a type.
    /// </summary>
    public Dictionary<int, GameUseItemInfo> m_EquipItemSlot = new Dictionary<int, GameUseItemInfo>();

    /// <summary>
    /// Slots matching the slot type asked for in GetUseItem; the next and previous views page
    /// through it.
    /// </summary>
    public List<GameUseItemInfo> m_UseItemList = new List<GameUseItemInfo>();

    public GameObject m_IllustratedBookItemObject;

    public GameObject m_SummonsGrid;

    public UIScrollView m_IllustratedBookUIScrollView;

    public UIGrid m_IllustratedBookUIGrid;

    public UILabel m_IllustratedBookSortLabel;

    /// <summary>
    /// Number of book slots CreateSlotList instantiates; book keys above this count have no slot.
    /// </summary>
    public int m_BaseSlotCount = 20;

    /// <summary>
    /// Book grid slots in display order; a book entry with key k fills slot k − 1.
    /// </summary>
    public List<GameIllustratedBookItem> m_IllustratedBookSlotList = new List<GameIllustratedBookItem>();

    /// <summary>
    /// Book display mode; anything other than Type_All sorts active entries first and hides the
    /// rest when the grid is filled.
    /// </summary>
    private IllustratedBookSortType m_BookSortType = IllustratedBookSortType.Type_Usable;

    public List<UISprite> m_EquipTabSubTabSprite;

    public List<UILabel> m_EquipTabSubTabTabLabel;

    public List<UISprite> m_MountPetTabSubTabSprite;

    public List<UILabel> m_MountPetTabSubTabLabel;

    public List<UISprite> m_CostumeTabSubTabSprite;

    public List<UILabel> m_CostumeTabSubTabLabel;

    /// <summary>
    /// Equipment sub-tab as a set type, stored as the sub-tab index plus one.
    /// </summary>
    public EquipSetType m_EquipTabSubType;

    /// <summary>
    /// Reset to false by StateDataDelete along with m_EquipReleaseCount.
    /// </summary>
    public bool m_EquipSetChange;

    public int m_EquipReleaseCount;

    /// <summary>
    /// Look sub-tab; Costume shows the hand slots, Show shows the name object instead.
    /// </summary>
    public LookSubType m_LookTabSubType;

    /// <summary>
    /// Book sub-tab, stored as the sub-tab index itself.
    /// </summary>
    public IllustratedBookSubType m_BookSubType;

    public GameObject m_PvpInfoPopup;

    public GameObject m_PvpInfoButtonClick;

    public List<GameObject> m_BaseInfoList;

    /// <summary>
    /// How the current item popup was opened: Open_ClickItem for a slot click, Open_TypeToItem for
    /// the type-filtered use-item view, Open_None after a reset. GameEquipModify picks which popup
    /// to refresh from it.
    /// </summary>
    private ItemPopupOpenType m_ItemPopupOpenType;

    /// <summary>
    /// Which side panel is shown: Type_Status shows the two stat popups, Type_Pvp shows the PvP
    /// popup and its button.
    /// </summary>
    private CharacterInfoType m_CharacterInfoType;

    /// <summary>
    /// Runs both slot set-ups even if the first fails and returns false if either did. Book slot
    /// buttons only receive click handlers if GameDBItem has already stored the popup manager.
    /// </summary>
    public bool Initalize()
    {
        bool flag = true;
        if (!GameEquipSlotInit())
        {
            flag = false;
        }
        if (!GameSummonsSlotInit())
        {
            flag = false;
        }
        return flag;
    }

    /// <summary>
    /// Clears per-character state: empties each filled equipment slot and every book slot, returns
    /// to the first tab, drops the selection and the paged list, blanks the score and reborn
    /// labels, and puts the book sort back to Usable.
    /// </summary>
    public void StateDataDelete()
    {
        foreach (var item in m_EquipItemSlot)
        {
            if (item.Value != null &&
                item.Value.m_UseItem != null)
            {
                item.Value.DelItem();
            }
        }
        for (int i = 0; i < m_IllustratedBookSlotList.Count; i++)
        {
            if (m_IllustratedBookSlotList[i] == null)
            {
                continue;
            }
            m_IllustratedBookSlotList[i].DataInit();
        }
        // TopButtons only switches when the first tab is not already current, and then resets the
        // view through InventoryInfoInit.
        if (m_TabButtons.Count != 0)
        {
            TopButtons(m_TabButtons[0]);
        }
        if (m_LastClickItem != null)
        {
            m_LastClickItem = null;
        }
        if (m_UseItemList != null)
        {
            m_UseItemList.Clear();
        }
        if (m_EquipScore != null)
        {
            m_EquipScore.text = string.Empty;
        }
        if (m_EquipRebornCount != null)
        {
            m_EquipRebornCount.text = string.Empty;
        }
        // Reopened here because the use-item view and the Summons tab hide these objects.
        if (!m_MyEquipPopup.activeSelf)
        {
            m_MyEquipPopup.SetActive(true);
        }
        if (!m_MyEquipSlots.activeSelf)
        {
            m_MyEquipSlots.SetActive(true);
        }
        m_UseItemViewCount = 0;
        m_EquipSetChange = false;
        m_EquipReleaseCount = 0;
        m_BookSortType = IllustratedBookSortType.Type_Usable;
        // Keeps the sort button text in step with the mode just reset.
        IllustratedBookSortLabelUpdate(m_BookSortType);
    }

    /// <summary>
    /// Drag handler that spins the character model about the vertical axis. delta.x is clamped to
    /// plus or minus 30 per event and negated, so a drag of 45 becomes 30 and the yaw drops by 30
    /// degrees; pitch and roll are forced to 0.
    /// </summary>
    private void OnDrag(Vector2 delta)
    {
        if (m_MyCharacter != null)
        {
            if (delta.x < -30f)
            {
                delta.x = -30f;
            }
            if (delta.x > 30f)
            {
                delta.x = 30f;
            }
            m_MyCharacter.transform.rotation = Quaternion.Euler(0f, m_MyCharacter.transform.eulerAngles.y + delta.x * -1f, 0f);
        }
    }

    /// <summary>
    /// Stores the data tables, the text table and the GamePopupManager found on _manager, and
    /// returns false without storing anything when _GameData is null. It must precede Initalize and
    /// any display call, since they all reach through m_PopupManager or m_GameData.
    /// </summary>
    public bool GameDBItem(CSVGameData _GameData, GameTextData _TextData, GameObject _manager)
    {
        if (_GameData == null)
            return false;


        m_GameData = _GameData;
        m_TextData = _TextData;
        m_PopupManager = _manager.GetComponent<GamePopupManager>();
        return true;
    }

    /// <summary>
    /// Main tab click handler. Button i maps to tab type i + 1; a click on the current tab does
    /// nothing, otherwise the view is reset, the tab visuals switch and the tab's default sub-tab
    /// is applied. An object not found in the list is ignored.
    /// </summary>
    public void TopButtons(GameObject _obj)
    {
        if (_obj == null)
        {
            return;
        }
        for (int i = 0; i < m_TabButtons.Count; i++)
        {
            if (m_TabButtons[i] == _obj)
            {
                if (m_CurrentTabType == (StatsPopupTabType)(i + 1))
                {
                    break;
                }

                InventoryInfoInit();
                SetTabButtonSetting(i);
                SetMainTabToSubTabInit((StatsPopupTabType)(i + 1));
                break;
            }
        }
    }

    /// <summary>
    /// Whitens the label and shows the marker and content of tab _index, greys and hides every
    /// other tab, and records the new current type. An index outside the list hides all tabs and
    /// leaves the type unchanged.
    /// </summary>
    private void SetTabButtonSetting(int _index)
    {
        for (int i = 0; i < m_TabButtons.Count; i++)
        {
            if (i == _index)
            {
                m_TabLabel[i].color = Color.white;
                m_TabSprite[i].SetActive(true);
                mTabObjects[i].SetActive(true);
                m_CurrentTabType = (StatsPopupTabType)(i + 1);
                }
            else
            {
                m_TabLabel[i].color = Color.gray;
                m_TabSprite[i].SetActive(false);
                mTabObjects[i].SetActive(false);
            }
        }
    }
    


    /// <summary>
    /// Forces the equipment tab without InventoryInfoInit, hides the item counter and applies the
    /// equipment sub-tab. If the PvP popup was open, it is closed and each object in m_BaseInfoList
    /// is shown again.
    /// </summary>
    public void CharacterStateMainTab()
    {
        SetTabButtonSetting(0);
        SetItemCount(StatsPopupTabType.Tab_Equip);
        SetMainTabToSubTabInit(StatsPopupTabType.Tab_Equip);
        if (m_PvpInfoPopup.activeSelf)
        {
            m_PvpInfoPopup.SetActive(false);
            if (m_BaseInfoList.Count == 0)
            {
                return;
            }
            for (int i = 0; i < m_BaseInfoList.Count; i++)
            {
                m_BaseInfoList[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Equipment sub-tab handler. Sub-tab index n is stored as set type n + 1; a click that matches
    /// no sub-tab returns −1 and the old set type stays.
    /// </summary>
    public void SetEquipSubButton(GameObject _obj)
    {
        if (_obj == null)
        {
            return;
        }

        int num = SetStatusSubTabCheck((int)m_EquipTabSubType, m_EquipTabSubTabSprite, m_EquipTabSubTabTabLabel, _obj.GetComponent<UISprite>());
        if (num >= 0)
        {
            m_EquipTabSubType = (EquipSetType)(num + 1);
        }
    }

    /// <summary>
    /// Book sub-tab handler; the matched index is stored as the sub type directly. The grid itself
    /// is not refilled here; that happens through IllustratedBook.
    /// </summary>
    public void SetIllustratedBookSubButton(GameObject _obj)
    {
        if (_obj == null)
        {
            return;
        }

        int num = SetStatusSubTabCheck((int)m_BookSubType, m_MountPetTabSubTabSprite, m_MountPetTabSubTabLabel, _obj.GetComponent<UISprite>());
        if (num >= 0)
        {
            m_BookSubType = (IllustratedBookSubType)num;
        }
    }

    /// <summary>
    /// Look sub-tab handler. Costume shows the hand slots and hides the name object, Show does the
    /// reverse; a click matching no sub-tab changes nothing.
    /// </summary>
    public void SetLookSubButton(GameObject _obj)
    {
        if (_obj == null)
        {
            return;
        }

        int num = SetStatusSubTabCheck((int)m_LookTabSubType, m_CostumeTabSubTabSprite, m_CostumeTabSubTabLabel, _obj.GetComponent<UISprite>());
        if (num < 0)
        {
            return;
        }
        m_LookTabSubType = (LookSubType)num;
        switch (m_LookTabSubType)
        {
            case LookSubType.m_Costume:
                if (!m_MyHandEquipSlots.activeSelf)
                {
                    m_MyHandEquipSlots.SetActive(true);
                }
                if (m_MyNameActive.activeSelf)
                {
                    m_MyNameActive.SetActive(false);
                }
                break;

            case LookSubType.m_Show:
                if (m_MyHandEquipSlots.activeSelf)
                {
                    m_MyHandEquipSlots.SetActive(false);
                }
                if (!m_MyNameActive.activeSelf)
                {
                    m_MyNameActive.SetActive(true);
                }
                break;
        }
    }

    /// <summary>
    /// Shared sub-tab selector: turns on the sprite and whitens the label of the entry equal to
    /// _clickObject, greys and hides all others, and returns the matched index or −1.
    /// InventoryInfoInit runs only on a match, so a click matching nothing still deselects every
    /// sub-tab. _labelList must be at least as long as _spriteList.
    /// </summary>
    private int SetStatusSubTabCheck(int _prevIdx, List<UISprite> _spriteList, List<UILabel> _labelList, UISprite _clickObject)
    {
        if (_spriteList.Count == 0 || _labelList.Count == 0)
        {
            return -1;
        }

        int active_num = -1;
        for (int i = 0; i<_spriteList.Count;i++)
        {
            if (_spriteList[i] == _clickObject)
            {
                InventoryInfoInit();
                _spriteList[i].gameObject.SetActive(true);
                _labelList[i].color = Color.white;
                active_num = i;
            }
            else
            {
                _spriteList[i].gameObject.SetActive(false);
                _labelList[i].color = Color.gray;
            }
        }
        return active_num;
    }

    /// <summary>
    /// Applies the default sub-tab and panel visibility for a main tab. Equipment selects the last
    /// changed set from the option manager's data file and shows the character and slots; Summons
    /// selects book sub-tab 0 and hides the character, slots and left name; Look selects costume
    /// sub-tab 0 and shows the character but not the equipment slots.
    /// </summary>
    private void SetMainTabToSubTabInit(StatsPopupTabType _type)
    {
        switch (_type)
        {
            case StatsPopupTabType.Tab_Equip:
                switch ((EquipSetType)m_PopupManager.m_OptionManager.m_MyDataFile.LastChangeEquipSet)
                {
                    case EquipSetType.Type_None:
                        // A fresh object has no UISprite, so it matches no assigned sub-tab
                        // sprite: every equipment sub-tab is greyed and m_EquipTabSubType keeps
                        // its value.
                        SetEquipSubButton(new GameObject());
                        break;

                    case EquipSetType.Type_ASet:
                        // Set A or B picks sub-tab 0 or 1, which SetEquipSubButton stores back as
                        // index plus one.
                        if (m_EquipTabSubTabSprite[0] != null)
                        {
                            SetEquipSubButton(m_EquipTabSubTabSprite[0].gameObject);
                        }
                        break;

                    case EquipSetType.Type_BSet:
                        if (m_EquipTabSubTabSprite[1] != null)
                        {
                            SetEquipSubButton(m_EquipTabSubTabSprite[1].gameObject);
                        }
                        break;
                }
                if (!m_CharaterAnchor.gameObject.activeSelf)
                {
                    m_CharaterAnchor.gameObject.SetActive(true);
                }
                if (!m_MyEquipObjects.activeSelf)
                {
                    m_MyEquipObjects.SetActive(true);
                }
                if (!m_MyEquipSlots.activeSelf)
                {
                    m_MyEquipSlots.SetActive(true);
                }
                if (!m_MyHandEquipSlots.activeSelf)
                {
                    m_MyHandEquipSlots.SetActive(true);
                }
                if (!m_LeftStateName.gameObject.activeSelf)
                {
                    m_LeftStateName.gameObject.SetActive(true);
                }
                // The counter belongs to the book tab, so it is hidden whenever equipment is
                // shown.
                if (m_ItemCount.activeSelf)
                {
                    m_ItemCount.SetActive(false);
                }
                break;

            case StatsPopupTabType.Tab_Summons:
                // Selecting sub-tab 0 only records the sub type; the slots keep whatever data they
                // held until IllustratedBook refills them.
                if (m_MountPetTabSubTabSprite[0] != null)
                {
                    SetIllustratedBookSubButton(m_MountPetTabSubTabSprite[0].gameObject);
                }
                if (m_CharaterAnchor.gameObject.activeSelf)
                {
                    m_CharaterAnchor.gameObject.SetActive(false);
                }
                if (m_MyEquipObjects.activeSelf)
                {
                    m_MyEquipObjects.SetActive(false);
                }
                if (m_MyEquipSlots.activeSelf)
                {
                    m_MyEquipSlots.SetActive(false);
                }
                if (m_MyHandEquipSlots.activeSelf)
                {
                    m_MyHandEquipSlots.SetActive(false);
                }
                if (m_LeftStateName.gameObject.activeSelf)
                {
                    m_LeftStateName.gameObject.SetActive(false);
                }
                break;

            case StatsPopupTabType.Tab_Look:
                if (m_CostumeTabSubTabSprite[0] != null)
                {
                    SetLookSubButton(m_CostumeTabSubTabSprite[0].gameObject);
                }
                if (!m_CharaterAnchor.gameObject.activeSelf)
                {
                    m_CharaterAnchor.gameObject.SetActive(true);
                }
                if (!m_MyEquipObjects.activeSelf)
                {
                    m_MyEquipObjects.SetActive(true);
                }
                if (m_MyEquipSlots.activeSelf)
                {
                    m_MyEquipSlots.SetActive(false);
                }
                // Repeats the hand slot and name visibility for the current look sub type, so it
                // holds even when costume sub-tab 0 is unassigned and SetLookSubButton was not
                // called.
                switch (m_LookTabSubType)
                {
                    case LookSubType.m_Costume:
                        if (!m_MyHandEquipSlots.activeSelf)
                        {
                            m_MyHandEquipSlots.SetActive(true);
                        }
                        if (m_MyNameActive.activeSelf)
                        {
                            m_MyNameActive.SetActive(false);
                        }
                        break;

                    case LookSubType.m_Show:
                        if (m_MyHandEquipSlots.activeSelf)
                        {
                            m_MyHandEquipSlots.SetActive(false);
                        }
                        if (!m_MyNameActive.activeSelf)
                        {
                            m_MyNameActive.SetActive(true);
                        }
                        break;
                }
                if (!m_LeftStateName.gameObject.activeSelf)
                {
                    m_LeftStateName.gameObject.SetActive(true);
                }
                if (m_ItemCount.activeSelf)
                {
                    m_ItemCount.SetActive(false);
                }
                break;
        }
    }

    /// <summary>
    /// Resets every book slot through DataInit so data from a previous sub type does not linger
    /// when the grid is refilled; an empty list does nothing.
    /// </summary>
    private void SetSacredMountPetSlotInit(List<GameIllustratedBookItem> _list)
    {
        if (_list.Count == 0)
        {
            return;
        }
        for (int i = 0; i < _list.Count; i++)
        {
            _list[i].DataInit();
        }
    }

    /// <summary>
    /// Refills the book grid for one sub type: clears all slots, fills one slot per book entry that
    /// has property and item rows, marks the entry currently in use, hides the unused slots,
    /// optionally sorts, then repositions the grid and updates the counter. An unknown sub type or
    /// empty slot list returns after the slots are cleared.
    /// </summary>
    private void SetMountPetTabSwap(IllustratedBookSubType _subTypeIdx, AIllustratedBook _bookData)
    {
        if (_subTypeIdx < 0)
        {
            return;
        }
        SetSacredMountPetSlotInit(m_IllustratedBookSlotList);

        Dictionary<int, DB_IllustratedBook_Data> dicBookData = null;
        // ItemInfoIndex
        int itemInfoIndex = 0;
        IllustratedBookType bookType = IllustratedBookType.IllustratedBookType_None;

        switch (_subTypeIdx)
        {
            case IllustratedBookSubType.m_MountTab:
                dicBookData = m_GameData.m_IllustratedBookMount;
                // The offset plus the entry's ModelIdx forms the property table key: a mount with
                // ModelIdx 5 looks up 1000005, a pet with ModelIdx 12 looks up 2000012.
                itemInfoIndex = 1000000;
                bookType = IllustratedBookType.IllustratedBookType_Mount;
                break;

            case IllustratedBookSubType.m_petTab:
                dicBookData = m_GameData.m_IllustratedBookPet;
                itemInfoIndex = 2000000;
                bookType = IllustratedBookType.IllustratedBookType_Pet;
                break;

            case IllustratedBookSubType.m_TransformScroll:
                dicBookData = m_GameData.m_IllustratedBookTransform;
                itemInfoIndex = 3000000;
                bookType = IllustratedBookType.IllustratedBookType_Transform;
                break;
        }
        // Only the three listed sub types have a table; any other value leaves this null.
        if (dicBookData == null)
        {
            return;
        }

        if (m_IllustratedBookSlotList.Count == 0)
        {
            return;
        }
        // Book keys are 1-based slot numbers: key 1 fills slot 0, and key − 1 also indexes the
        // registration flags, so each key has to be between 1 and the slot count.
        foreach (KeyValuePair<int, DB_IllustratedBook_Data> item in dicBookData)
        {
            if (item.Value == null) continue;
            if (m_IllustratedBookSlotList[item.Key - 1] == null) continue;        

            GameIllustratedBookItem itemSlot = m_IllustratedBookSlotList[item.Key - 1];
            if (itemSlot == null) continue;

            DB_GamePropertyItemData propertyItemData = null;
            // Two lookups: property data by offset plus ModelIdx, then item data by the property
            // row's InfoIdx. An entry missing either is skipped and its slot stays hidden by the
            // pass below.
            if (!m_GameData.m_PropertyItamData.TryGetValue(itemInfoIndex + item.Value.ModelIdx, out propertyItemData)) continue;

            //DB데이타 가져오기
            DB_GameItemData itemData = null;
            if (!m_GameData.m_ItamData.TryGetValue(propertyItemData.InfoIdx, out itemData)) continue;

            // Registration flag for this entry, passed to the slot as its active state.
            bool isReg = _bookData.GetFlag(item.Key - 1);

            // 아이콘 & 이름 & 설명 적용!
            itemSlot.SetBookData(item.Value, bookType, itemData, propertyItemData, isReg);

            // 아이콘 Use 표시
            switch (bookType)
            {
                // Puts the use mark on the entry whose model index equals the player's current
                // mount, pet or model index, depending on the book type.
                case IllustratedBookType.IllustratedBookType_Mount:
                    if (m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.Mount == item.Value.ModelIdx)
                    {
                        itemSlot.SetBookUseMarkOnOff(true);
                    }
                    break;

                case IllustratedBookType.IllustratedBookType_Pet:
                    if (m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.Pet == item.Value.ModelIdx)
                    {
                        itemSlot.SetBookUseMarkOnOff(true);
                    }
                    break;

                case IllustratedBookType.IllustratedBookType_Transform:
                    if (m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.MODELIDX == item.Value.ModelIdx)
                    {
                        itemSlot.SetBookUseMarkOnOff(true);
                    }
                    break;
            }
            itemSlot.gameObject.SetActive(true);
        }

        // Hides every slot the refill did not mark as used, so the grid only lays out filled
        // entries.
        for (int i = 0; i < m_IllustratedBookSlotList.Count; i++)
        {
            if (m_IllustratedBookSlotList[i].m_IsSlotUse == false)
            {
                if (m_IllustratedBookSlotList[i].gameObject)
                {
                    m_IllustratedBookSlotList[i].gameObject.SetActive(false);
                }
            }
        }

        // In Usable mode the sort pulls active entries forward and hides inactive ones; in All
        // mode the key order stays and every filled slot shows.
        if (m_BookSortType != IllustratedBookSortType.Type_All)
        {
            m_IllustratedBookSort();
        }
        // Repositions after the visibility changes so hidden slots leave no gaps, then resets the
        // scroll view to its start.
        m_IllustratedBookUIGrid.Reposition();
        m_IllustratedBookUIScrollView.ResetPosition();
        // Updates the active over total counter for the new data.
        SetItemCount(StatsPopupTabType.Tab_Summons);
    }

    /// <summary>
    /// For each used but inactive slot i, finds the next used active slot j after it and swaps
    /// their book data, moving the use mark along. Example with used slots A off, B off, C on: i =
    /// 0 swaps with C, giving C, B, A; i = 1 finds no later active slot. The second pass hides
    /// every slot that is unused or inactive, so only active entries stay visible, grouped at the
    /// front.
    /// </summary>
    private void m_IllustratedBookSort()
    {
        if (m_IllustratedBookSlotList.Count == 0)
        {
            return;
        }
        GameIllustratedBookItem itemSlot = null;
        for (int i = 0; i < m_IllustratedBookSlotList.Count; i++)
        {
            if (m_IllustratedBookSlotList[i].m_IsSlotUse == false)
            {
                continue;
            }
            if (m_IllustratedBookSlotList[i].m_IsActivateBook == false)
            {
                for (int j = i + 1; j < m_IllustratedBookSlotList.Count; j++)
                {
                    if (j >= m_IllustratedBookSlotList.Count)
                    {
                        continue;
                    }
                    if (m_IllustratedBookSlotList[j].m_IsSlotUse == false)
                    {
                        continue;
                    }
                    if (m_IllustratedBookSlotList[j].m_IsActivateBook == true)
                    {
                        // A copy of j's data is needed because j is overwritten with i's data
                        // before i takes j's old values.
                        itemSlot = m_IllustratedBookSlotList[j].Copy();
                        m_IllustratedBookSlotList[j].SetBookData(m_IllustratedBookSlotList[i].m_ItemBookInfo, m_IllustratedBookSlotList[i].m_BookType, m_IllustratedBookSlotList[i].m_ItemInfo, m_IllustratedBookSlotList[i].m_PropertyItemInfo, m_IllustratedBookSlotList[i].m_IsActivateBook);
                        m_IllustratedBookSlotList[i].SetBookData(itemSlot.m_ItemBookInfo, itemSlot.m_BookType, itemSlot.m_ItemInfo, itemSlot.m_PropertyItemInfo, itemSlot.m_IsActivateBook);
                        // When the moved active entry carried the use mark, the mark follows it
                        // from j to i.
                        if (itemSlot.m_isUseBook)
                        {
                            m_IllustratedBookSlotList[j].SetBookUseMarkOnOff(false);
                            m_IllustratedBookSlotList[i].SetBookUseMarkOnOff(true);
                        }
                        break;
                    }
                }
            }
        }
        // Per-slot scratch flag: set false for an unused or inactive slot, which is then hidden,
        // and reset to true for the next slot.
        bool isNotActive = true;
        for (int k = 0; k < m_IllustratedBookSlotList.Count; k++)
        {
            if (!m_IllustratedBookSlotList[k].m_IsSlotUse)
            {
                isNotActive = false;
            }
            else if (!m_IllustratedBookSlotList[k].m_IsActivateBook)
            {
                isNotActive = false;
            }
            if (isNotActive == false)
            {
                m_IllustratedBookSlotList[k].gameObject.SetActive(false);
                isNotActive = true;
            }
        }
    }

    /// <summary>
    /// Flips the book mode between All and Usable and relabels the button; the slots are only
    /// re-sorted the next time the grid is filled.
    /// </summary>
    public void IllustratedBookSortButtonChange()
    {
        switch(m_BookSortType)
        {
            case IllustratedBookSortType.Type_All:
                m_BookSortType = IllustratedBookSortType.Type_Usable;
                IllustratedBookSortLabelUpdate(m_BookSortType);
                break;
            case IllustratedBookSortType.Type_Usable:
                m_BookSortType = IllustratedBookSortType.Type_All;
                IllustratedBookSortLabelUpdate(m_BookSortType);
                break;
        }
    }
    
    /// <summary>
    /// The label names the mode the next click switches to: in All mode it shows the Usable text,
    /// in Usable mode the All text.
    /// </summary>
    private void IllustratedBookSortLabelUpdate(IllustratedBookSortType _type)
    {
        switch(_type)
        {
            case IllustratedBookSortType.Type_All:
                m_IllustratedBookSortLabel.text = ExtensionTools.MyLanguageString("&1사용가능&&2Usable&");
                break;
            case IllustratedBookSortType.Type_Usable:
                m_IllustratedBookSortLabel.text = ExtensionTools.MyLanguageString("&1모두&&2All&");
                break;
        }
    }

    /// <summary>
    /// Registers a slot object's GameUseItemInfo under its item type and gives it both atlases;
    /// objects without the component are skipped.
    /// </summary>
    private void GameEquipPosSave(GameObject obj)
    {
        // slot별 데이터 세팅
        GameUseItemInfo item = obj.GetComponent<GameUseItemInfo>();
        if (item != null)
        {
            m_EquipItemSlot.Add((int)item.m_ItemType, item);
            item.SetAtlasInfo(m_PopupAtlas, m_IConAtlas);
        }
    }

    /// <summary>
    /// Returns false only for an empty array; null entries are skipped. A second call would add the
    /// same keys again, and Dictionary.Add throws on a repeated key.
    /// </summary>
    private bool GameEquipSlotInit()
    {
        if (m_UseItemsPos.Length == 0)
            return false;


        for (int i = 0; i < m_UseItemsPos.Length; i++)
        {
            if (m_UseItemsPos[i] != null)
            {
                GameEquipPosSave(m_UseItemsPos[i]);
            }
        }
        return true;
    }

    /// <summary>
    /// Updates the stance markers, then, when the class differs from m_MyClass, unregisters the old
    /// class's stance slots 1 to 4 and hides its root, registers the new class's set and records
    /// the class. Returns false when the class is unchanged, leaving the slot map as it was.
    /// </summary>
    public bool GameSetStance(AUserConstructor _userCons)
    {
        SetStanceChange((StanceType)_userCons.STANCE);
        if (_userCons == null || (int)m_MyClass == _userCons.ACLASS)
        {
            return false;
        }
        if ((int)m_MyClass != _userCons.ACLASS)
        {
            GameUseItemInfo itemSlot;
            // Removal by item type has to happen before GameEquipPosSave below, otherwise Add
            // would meet keys that are still present.
            for (int j = 1; j < m_CurrentMyStance.Length; j++)
            {
                if (m_CurrentMyStance[j] == null)
                {
                    continue;
                }
                GameUseItemInfo item = m_CurrentMyStance[j].GetComponent<GameUseItemInfo>();
                if (m_EquipItemSlot.TryGetValue((int)item.m_ItemType, out itemSlot))
                {
                    m_EquipItemSlot.Remove((int)item.m_ItemType);
                }
            }
            if (m_CurrentMyStance[0] != null)
            {
                m_CurrentMyStance[0].SetActive(false);
            }
        }
        // A class with no case keeps the previous array, which is then registered again under the
        // keys just removed.
        switch ((Class)_userCons.ACLASS)
        {
            case Class.Class_Warrior:
                m_CurrentMyStance = m_WarriorInfo;
                break;

            case Class.Class_Hunter:
                m_CurrentMyStance = m_HunterInfo;
                break;

            case Class.Class_Necromancer:
                m_CurrentMyStance = m_WarlockInfo;
                break;

            case Class.Class_Paladin:
                m_CurrentMyStance = m_PaladinInfo;
                break;

            case Class.Class_Rogue:
                m_CurrentMyStance = m_RougeInfo;
                break;

            case Class.Class_Mage:
                m_CurrentMyStance = m_MageInfo;
                break;
        }

        for (int i = 0; i < m_CurrentMyStance.Length; i++)
        {
            if (i == 0)
            {
                // Element 0 is the set's root and is activated directly, so each class array needs
                // it assigned.
                m_CurrentMyStance[i].SetActive(true);
            }
            else if (m_CurrentMyStance[i] != null)
            {
                GameEquipPosSave(m_CurrentMyStance[i]);
            }
        }
        m_MyClass = (Class)_userCons.ACLASS;
        return true;
    }

    /// <summary>
    /// Sets the two stance name labels from the text table and lights the marker of the current
    /// stance. Names are stored two per class at 2 × (class − 1) and the entry after it: a class
    /// value of 3 reads entries 4 and 5. StanceType_None changes nothing; any stance other than
    /// First or Second turns both markers off. The class used is m_MyClass as stored at call time.
    /// </summary>
    public void SetStanceChange(StanceType _type)
    {
        if (_type == StanceType.StanceType_None)
        {
            return;
        }
        // The scan only matches when class − 1 is below the table length; otherwise the labels
        // keep their text.
        for (int i = 0; i < m_TextData.m_CharacterStance.Length; i++)
        {
            if ((int)m_MyClass - 1 == i)
            {
                m_LeftStanceLabel.text = ExtensionTools.MyLanguageString(m_TextData.m_CharacterStance[i * 2]);
                m_RightStanceLabel.text = ExtensionTools.MyLanguageString(m_TextData.m_CharacterStance[i * 2 + 1]);
                break;
            }
        }
        m_LeftStanceOn.SetActive(false);
        m_RightStanceOn.SetActive(false);
        if (_type == StanceType.StanceType_First)
        {
            m_LeftStanceOn.SetActive(true);
        }

        if (_type == StanceType.StanceType_Second)
        {
            m_RightStanceOn.SetActive(true);
        }
    }

    /// <summary>
    /// Builds the book slot grid under m_SummonsGrid; each slot's click calls the manager's
    /// IllustratedBookClick method with the slot object.
    /// </summary>
    private bool GameSummonsSlotInit()
    {
        if (!CreateSlotList(StatsPopupTabType.Tab_Summons, m_IllustratedBookItemObject, m_SummonsGrid, "IllustratedBookClick"))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Instantiates m_BaseSlotCount copies of _object under _parent, wires each button, resets its
    /// data and collects its GameIllustratedBookItem, then replaces m_IllustratedBookSlotList with
    /// the new list. A slot NGUITools fails to create is skipped, so the list can be shorter than
    /// the count.
    /// </summary>
    private bool CreateSlotList(StatsPopupTabType _type, GameObject _object, GameObject _parent, string _clickFunc)
    {
        List<GameIllustratedBookItem> itemList = new List<GameIllustratedBookItem>();

        for (int i = 0; i < m_BaseSlotCount; i++)
        {
            GameObject slot = NGUITools.AddChild(_parent, _object);
            if (slot == null)
            {
                continue;
            }
            SetButtonCreate(slot, _clickFunc);

            GameIllustratedBookItem item = slot.GetComponent<GameIllustratedBookItem>();
            item.DataInit();
            itemList.Add(item);
        }
        if (itemList == null)
        {
            return false;
        }

        m_IllustratedBookSlotList = itemList;
        return true;
    }

    /// <summary>
    /// Adds an onClick delegate that calls the popup manager method named _funcName with _object as
    /// its GameObject argument, so one handler can tell which slot was clicked. Without a popup
    /// manager no handler is added; the object has to carry a UIButton.
    /// </summary>
    private void SetButtonCreate(GameObject _object, string _funcName)
    {
        if (m_PopupManager == null)
        {
            return;
        }
        EventDelegate eventDelegate = new EventDelegate(m_PopupManager, _funcName);
        EventDelegate.Parameter param = new EventDelegate.Parameter();
        param.obj = _object;
        param.expectedType = typeof(GameObject);
        eventDelegate.parameters[0] = param;
        EventDelegate.Add(_object.GetComponent<UIButton>().onClick, eventDelegate);
    }

    /// <summary>
    /// Returns the equipped item with the same Index and StoragePos as _item, or null. The slot
    /// type lookup only gates the search: a null list means null is returned without scanning.
    /// </summary>
    public AItem GetEqipItem(AItem _item)
    {
        List<EquipSlotType> slotType = m_PopupManager.m_InventoryFunc.NewGetSlotType(_item);
        if (slotType == null)
        {
            return null;
        }

        foreach (KeyValuePair<int, GameUseItemInfo> item in m_EquipItemSlot)
        {
            if (item.Value.m_UseItem == null)
            {
                continue;
            }


            if (item.Value.m_UseItem.Index == _item.Index && item.Value.m_UseItem.StoragePos == _item.StoragePos)
            {
                return item.Value.m_UseItem;
            }
        }
        return null;
    }

    /// <summary>
    /// Puts an item into the slot keyed by its StoragePos, clearing any previous item first, and
    /// refreshes its option state. An unknown position is ignored; the result is always true.
    /// </summary>
    private bool GameEquipAddItem(AItem item)
    {
        GameUseItemInfo target = null;
        if (m_EquipItemSlot.TryGetValue(item.StoragePos, out target))
        {
            if (target.m_UseItem != null)
            {
                target.DelItem();
            }

            target.SetItem(item, StorageType.StorageType_Equipment, m_PopupManager.GetImageIdx(item));
            SetNewOptionCheck(target, item);
        }
        return true;
    }

    /// <summary>
    /// Replaces a slot's item data only when the same item index already sits at that position. If
    /// that item's popup is open, it is refreshed along the path it was opened by: the type view
    /// refreshes the use-item popup and re-clicks the inventory's last item, a direct click
    /// refreshes the item popup for the stats view.
    /// </summary>
    private bool GameEquipModify(AItem item)
    {
        GameUseItemInfo target = null;
        if (m_EquipItemSlot.TryGetValue(item.StoragePos, out target) &&
            target.m_UseItem != null &&
            target.m_UseItem.Index == item.Index &&
            target.m_UseItem.StoragePos == item.StoragePos)
        {
            target.SetItem(item, StorageType.StorageType_Equipment, m_PopupManager.GetImageIdx(item));

            // NewOption Check
            SetNewOptionCheck(target, item);

            if (m_LastClickItem != null && m_LastClickItem.m_UseItem.Index == target.m_UseItem.Index)
            {
                m_LastClickItem.m_UseItem = item;
                if (m_ItemPopupOpenType == ItemPopupOpenType.Open_TypeToItem)
                {
                    EquipItemTypeToPopup(m_LastClickItem);
                    if (m_PopupManager.m_InventoryFunc.m_ItemInfoPopup.gameObject)
                    {
                        m_PopupManager.m_InventoryFunc.InventoryItemClick(m_PopupManager.m_InventoryFunc.m_LastClickItem);
                    }
                }
                else
                {
                    EquipItemToPopup(m_LastClickItem, InventoryOpenPos.Open_StatsPopup);
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Clears the slot at the item's StoragePos when it holds the same item index. Returns false
    /// for non-equipment storage, a null slot type list, a missing slot or an empty slot. The score
    /// label is recomputed whenever the slot holds an item, even if the index differed.
    /// </summary>
    public bool GameEquipDelItem(StorageType _type, AItem item)
    {
        GameUseItemInfo target = null;
        if (_type == StorageType.StorageType_Equipment)
        {
            List<EquipSlotType> slotType = m_PopupManager.m_InventoryFunc.NewGetSlotType(item);
            if (slotType != null)
            {
                m_EquipItemSlot.TryGetValue(item.StoragePos, out target);
            }
        }
        if (target == null)
        {
            return false;
        }
        if (target.m_UseItem == null)
        {
            return false;
        }
        if (target.m_UseItem.Index == item.Index)
        {
            target.DelItem();
        }
        m_EquipScore.text = ((int)GetEquipScore()).ToString();
        return true;
    }

    /// <summary>
    /// None or Equipment hides the counter. Otherwise used book slots are counted, and among them
    /// the active ones, while unused slots are hidden on the way: 12 used with 7 active shows 7 /
    /// 12.
    /// </summary>
    public void SetItemCount(StatsPopupTabType _type)
    {
        if (_type == StatsPopupTabType.None || _type == StatsPopupTabType.Tab_Equip)
        {
            if (m_ItemCount.activeSelf)
            {
                m_ItemCount.SetActive(false);
            }
            return;
        }

        int realActive = 0;
        int realAllActive = 0;

        for (int i = 0; i < m_IllustratedBookSlotList.Count; i++)
        {
            if (m_IllustratedBookSlotList[i].m_IsSlotUse == true)
            {
                if (m_IllustratedBookSlotList[i].m_IsActivateBook == true)
                {
                    realActive++;
                }
                realAllActive++;
            }
            else
            {
                if (m_IllustratedBookSlotList[i].gameObject)
                {
                    m_IllustratedBookSlotList[i].gameObject.SetActive(false);
                }
            }
        }

        if (m_ItemCount == null)
        {
            return;
        }
        m_ItemCount.GetComponent<UILabel>().text = realActive + " / " + realAllActive;
        m_ItemCount.SetActive(true);
    }

    /// <summary>
    /// Applies a batch of item updates for one storage. Only equipment storage is handled: State 1
    /// items with known slot types go through GameEquipAddItem, State 2 items with MajorKind 1
    /// through GameEquipModify, and anything else is skipped. An empty batch returns false;
    /// otherwise the score label is recomputed and true returned.
    /// </summary>
    public bool GameStateItemIn(StorageType _type, List<AItem> data)
    {
        if (data.Count == 0)
        {
            return false;
        }

        for (int i = 0; i < data.Count; i++)
        {
            // 상태가 1이면 새로받아온 템이고
            if (data[i].State == 1)
            {
                if (_type != StorageType.StorageType_Equipment) { }
                else
                {
                    List<EquipSlotType> slotType = m_PopupManager.m_InventoryFunc.NewGetSlotType(data[i]);
                    if (slotType == null)
                        continue;

                    GameEquipAddItem(data[i]);
                }
            }
            // 상태가 2이면 정보수정이 탐
            else if (data[i].State == 2)
            {
                if (_type != StorageType.StorageType_Equipment) { }
                else
                {
                    if (data[i].MajorKind == 1)
                    {
                        GameEquipModify(data[i]);
                    }

                }
            }
        }


        //Item에 변경된 내용이 있으면 전투력을 갱신한다
        if (data.Count != 0)
        {
            m_EquipScore.text = ((int)GetEquipScore()).ToString();
        }

        return true;
    }

    // 반영구 정보창 NGUI 오픈
    public void IllustratedBook(int _illustratedBookType, AIllustratedBook _illustratedBook)
    {
        if (_illustratedBook == null)
        {
            return;
        }
        // Maps a book type number to the matching sub type and refills the grid; unknown types and
        // a null book do nothing.
        switch ((IllustratedBookType)_illustratedBookType)
        {
                case IllustratedBookType.IllustratedBookType_Mount:
                    SetMountPetTabSwap(IllustratedBookSubType.m_MountTab, _illustratedBook);
                    break;

                case IllustratedBookType.IllustratedBookType_Pet:
                    SetMountPetTabSwap(IllustratedBookSubType.m_petTab, _illustratedBook);
                    break;

                case IllustratedBookType.IllustratedBookType_Transform:
                    SetMountPetTabSwap(IllustratedBookSubType.m_TransformScroll, _illustratedBook);
                    break;
        }

    }

    /// <summary>
    /// Caches the GameItemPopup on obj as m_ItemPopupInfo; returns false when obj is null or has
    /// none, and in that case the field is left null.
    /// </summary>
    public bool ItemClickPopupinfo(GameObject obj)
    {
        if (null == obj)
            return false;

        m_ItemPopupInfo = obj.GetComponent<GameItemPopup>();


        if (null == m_ItemPopupInfo)
            return false;


        return true;
    }

    /// <summary>
    /// Resets the stats view before a tab or sub-tab change: shows the character, equipment and
    /// stat panels, closes both item popups, clears the highlighted slot, recomputes the score and
    /// reborn count, resets the popup open type and sort label, and returns the side panel to
    /// Status. The popup fields and m_MyCharacter are used directly, so they must be assigned.
    /// </summary>
    public void InventoryInfoInit()
    {
        if (!m_MyCharacter.activeSelf)
        {
            m_MyCharacter.SetActive(true);
        }
        if (!m_MyEquipPopup.activeSelf)
        {
            m_MyEquipPopup.SetActive(true);
        }
        if (!m_MyStatPopup.activeSelf)
        {
            m_MyStatPopup.SetActive(true);
        }
        if (m_UseItemPopupInfo.gameObject.activeSelf)
        {
            m_UseItemPopupInfo.PopupActive(false);
        }
        if (m_ItemPopupInfo.gameObject.activeSelf)
        {
            m_ItemPopupInfo.gameObject.SetActive(false);
        }
        if (m_LastClickItem != null)
        {
            m_LastClickItem.SetItemClickOnOff(false);
            m_LastClickItem = null;
        }

        if (m_CurrentTabType == StatsPopupTabType.Tab_Equip)
        {
            m_ItemCount.SetActive(false);
        }

        m_EquipScore.text = ((int)GetEquipScore()).ToString();
        // Without stored user data the reborn label falls back to 0 and the name labels are not
        // refreshed.
        if (m_AUserConstr == null)
        {
            SetEquipReBornCount(0);
        }
        else
        {
            SetUserName();
            SetEquipReBornCount(m_AUserConstr.REBORNCOUNT);
        }

        m_ItemPopupOpenType = ItemPopupOpenType.Open_None;
        IllustratedBookSortLabelUpdate(m_BookSortType);

        CharacterInfoInit();
    }

    /// <summary>
    /// Returns the item row for _index, or a fresh blank row when it is missing; callers treat a
    /// row whose Index is 0 as not found. ContainsKey comes first because TryGetValue would
    /// overwrite item with the default on a miss.
    /// </summary>
    private DB_GameItemData InventoryDBItemInfo(int _index)
    {
        DB_GameItemData item = new DB_GameItemData();
        if (m_GameData.m_ItamData.ContainsKey(_index) &&
            m_GameData.m_ItamData.TryGetValue(_index,out item))
        {
            return item;
        }
        return item;
    }

    /// <summary>
    /// Opens the item detail popup for a slot and highlights the slot. An item with Index 0 returns
    /// false; a missing data row opens nothing but still returns true. Equipment items use the
    /// ItemClear layout, or ItemBase when opened from Open_TargerStats or Open_SocialUserStatus;
    /// other storages use None.
    /// </summary>
    private bool EquipItemToPopup(GameUseItemInfo _item, InventoryOpenPos _openPos)
    {
        if (_item.m_UseItem.Index == 0)
        {
            return false;
        }

        // The data row is looked up by the manager's image index for the item, not by the item's
        // own Index.
        DB_GameItemData dbItemInfo = InventoryDBItemInfo(m_PopupManager.GetImageIdx(_item.m_UseItem));
        if (dbItemInfo.Index != 0)
        {
            PopupEnumList popEnum = PopupEnumList.None;
            if (_item.m_StorgeType == StorageType.StorageType_Equipment)
            {
                popEnum = PopupEnumList.ItemClear;
                switch (_openPos)
                {
                    case InventoryOpenPos.Open_TargerStats:
                    case InventoryOpenPos.Open_SocialUserStatus:
                        popEnum = PopupEnumList.ItemBase;
                        break;
                }
            }
            m_ItemPopupInfo.SetNeedItemData(m_PopupManager.m_InventoryFunc.GetMaterialItem(_item.m_UseItem));
            m_ItemPopupInfo.SetItemData(_item.m_UseItem, dbItemInfo, null, popEnum, _item.m_StorgeType, _openPos);
            m_ItemPopupInfo.PopupActive(true);
            _item.SetItemClickOnOff(true);
        }
        return true;
    }

    /// <summary>
    /// Slot click handler; returns false for a missing object, component or item. In scroll mode
    /// the item goes to the scroll target check, otherwise its detail popup opens; either way the
    /// slot becomes the last clicked one with open type ClickItem.
    /// </summary>
    public bool UseItemClick(GameObject _obj, InventoryOpenPos _openPos)
    {
        if (_obj == null)
        {
            return false;
        }
        GameUseItemInfo _info = _obj.GetComponent<GameUseItemInfo>();
        if (_info == null)
        {
            return false;
        }
        if (_info.m_UseItem == null)
        {
            return false;
        }
        if (!m_ButtonTouch)
        {
            EquipItemToPopup(_info, _openPos);
        }
        else
        {
            SetSmeltCheckPopup(_info.m_UseItem);
        }
        m_ItemPopupOpenType = ItemPopupOpenType.Open_ClickItem;
        m_LastClickItem = _info;
        return true;
    }

    /// <summary>
    /// Collects equipped slots whose item lists _type[0] among its slot types and resets the paging
    /// count. Only the first element of _type is compared; an empty list or None matches nothing. A
    /// slot is added once per matching entry, a null slot type list for any equipped item makes the
    /// call return null, and the returned list is m_UseItemList itself.
    /// </summary>
    public List<GameUseItemInfo> GetUseItem(List<EquipSlotType> _type)
    {
        m_UseItemList.Clear();
        m_UseItemViewCount = 0;
        foreach (var item in m_EquipItemSlot)
        {
            if (item.Value.m_UseItem == null)
            {
                continue;
            }

            List<EquipSlotType> slotType = m_PopupManager.m_InventoryFunc.NewGetSlotType(item.Value.m_UseItem);
            if (slotType == null)
            {
                return null;
            }

            for (int i = 0; i < slotType.Count; i++)
            {
                if (_type.Count == 0) { continue; }
                if (_type[0] == EquipSlotType.EquipSlotType_None) { continue; }
                if (slotType[i] != _type[0]) { continue; }
                m_UseItemList.Add(item.Value);
            }
        }
        return m_UseItemList;
    }

    /// <summary>
    /// Fills the use-item popup for the stats view without showing it; returns false when no data
    /// row exists, leaving the popup's previous content.
    /// </summary>
    private bool EquipItemTypeToPopup(GameUseItemInfo _item)
    {
        DB_GameItemData dbItemInfo = InventoryDBItemInfo(m_PopupManager.GetImageIdx(_item.m_UseItem));
        if (dbItemInfo.Index == 0)
        {
            return false;
        }

        m_UseItemPopupInfo.SetNeedItemData(m_PopupManager.m_InventoryFunc.GetMaterialItem(_item.m_UseItem));
        m_UseItemPopupInfo.SetItemData(_item.m_UseItem, dbItemInfo, null, PopupEnumList.ItemClear, StorageType.StorageType_Equipment, InventoryOpenPos.Open_StatsPopup);
        return true;
    }

    /// <summary>
    /// Shows the first equipped item that shares _item's slot type in the use-item popup, hiding
    /// the character, stat and equipment panels, and enables the next button when there are more
    /// matches. No match closes the popup and reopens the equipment panel. Nothing happens in
    /// scroll mode or for a null slot type list.
    /// </summary>
    public void UseItemView(AItem _item, bool _isUse)
    {
        if (_item == null)
        {
            return;
        }

        if(m_ButtonTouch)
        {
            return;
        }

        List<EquipSlotType> slotType = m_PopupManager.m_InventoryFunc.NewGetSlotType(_item);
        if (slotType == null)
        {
            return;
        }

        List<GameUseItemInfo> item = GetUseItem(slotType);
        if (item.Count == 0)
        {
            if (m_UseItemPopupInfo.gameObject.activeInHierarchy)
            {
                m_UseItemPopupInfo.PopupActive(false);
            }
            if (!m_MyEquipPopup.activeSelf)
            {
                m_MyEquipPopup.SetActive(true);
            }
            return;
        }

        GameUseItemInfo tmpItem = null;
        // Takes the first non-null match and counts it as viewed, so the count is 1 before any
        // paging.
        for (int i = 0; i < item.Count; i++)
        {
            tmpItem = item[i];
            if (tmpItem != null)
            {
                m_UseItemViewCount++;
                break;
            }
        }

        // The panels only switch when the popup could be filled; otherwise the view stays as it
        // was.
        if (EquipItemTypeToPopup(tmpItem))
        {
            m_ItemPopupOpenType = ItemPopupOpenType.Open_TypeToItem;
            m_LastClickItem = tmpItem;
            if (m_MyCharacter.activeInHierarchy)
            {
                m_MyCharacter.SetActive(false);
            }
            if (m_MyStatPopup.activeSelf)
            {
                m_MyStatPopup.SetActive(false);
            }
            if (m_MyEquipPopup.activeSelf)
            {
                m_MyEquipPopup.SetActive(false);
            }
            if (!m_UseItemPopupInfo.gameObject.activeInHierarchy)
            {
                m_UseItemPopupInfo.PopupActive(true);
            }
            if (item.Count > 1)
            {
                m_UseItemPopupInfo.UseItemNextButton(true);
            }
        }
    }

    /// <summary>
    /// Shows the entry at index m_UseItemViewCount and advances the count. With 3 entries and a
    /// count of 1, i = 1 is the first index with i + 1 above 1, so the second entry shows and the
    /// count becomes 2. Once the count equals the list size, next turns off and previous on. A list
    /// of one or none does nothing.
    /// </summary>
    public void NextUseItemView()
    {
        if (m_UseItemList.Count <= 1)
        {
            return;
        }
        for (int i = 0; i < m_UseItemList.Count; i++)
        {
            if (i + 1 > m_UseItemViewCount)
            {
                m_UseItemViewCount++;
                if (EquipItemTypeToPopup(m_UseItemList[i]))
                {
                    m_ItemPopupOpenType = ItemPopupOpenType.Open_TypeToItem;
                    m_LastClickItem = m_UseItemList[i];
                    if (m_MyCharacter.activeInHierarchy)
                    {
                        m_MyCharacter.SetActive(false);
                    }
                    if (m_MyEquipPopup.activeSelf)
                    {
                        m_MyEquipPopup.SetActive(false);
                    }
                    if (!m_UseItemPopupInfo.gameObject.activeInHierarchy)
                    {
                        m_UseItemPopupInfo.PopupActive(true);
                    }
                }
                break;
            }
        }
        if (m_UseItemList.Count == m_UseItemViewCount)
        {
            m_UseItemPopupInfo.UseItemNextButton(false);
            m_UseItemPopupInfo.UseItemPreviousButton(true);
        }
    }

    /// <summary>
    /// Shows the entry at index 0 when it is not null and lowers the count by one; while the count
    /// stays below the list size, next is enabled and previous disabled. A list of one or none does
    /// nothing.
    /// </summary>
    public void PrevUseItemView()
    {
        if (m_UseItemList.Count <= 1)
        {
            return;
        }

        for (int i = 0; i < m_UseItemList.Count; i++)
        {
            if (m_UseItemList[i] == null)
            {
                continue;
            }
            if (i == 0)
            {
                if (EquipItemTypeToPopup(m_UseItemList[i]))
                {
                    m_UseItemViewCount--;
                    m_ItemPopupOpenType = ItemPopupOpenType.Open_TypeToItem;
                    m_LastClickItem = m_UseItemList[i];
                    if (m_MyCharacter.activeInHierarchy)
                    {
                        m_MyCharacter.SetActive(false);
                    }
                    if (m_MyEquipPopup.activeSelf)
                    {
                        m_MyEquipPopup.SetActive(false);
                    }
                    if (!m_UseItemPopupInfo.gameObject.activeInHierarchy)
                    {
                        m_UseItemPopupInfo.PopupActive(true);
                    }
                }
                break;
            }
        }

        if (m_UseItemList.Count > m_UseItemViewCount)
        {
            m_UseItemPopupInfo.UseItemNextButton(true);
            m_UseItemPopupInfo.UseItemPreviousButton(false);
        }
    }

    /// <summary>
    /// Closes the use-item view: brings back the character and equipment panel and hides the
    /// use-item popup.
    /// </summary>
    public void UseItemPopupExit()
    {
        if (!m_MyCharacter.activeInHierarchy)
        {
            m_MyCharacter.SetActive(true);
        }
        if (!m_MyEquipPopup.activeSelf)
        {
            m_MyEquipPopup.SetActive(true);
        }
        if (m_UseItemPopupInfo.gameObject.activeInHierarchy)
        {
            m_UseItemPopupInfo.PopupActive(false);
        }
    }

    /// <summary>
    /// Turns scroll mode on with the given popup type, or off. With _isBool true and a None type,
    /// m_ButtonTouch is still set but the type is cleared, so a later check matches no case and
    /// shows a no-button notice with a None popup type.
    /// </summary>
    public void SetSmeltInfo(PopupEnumList _type, bool _isBool)
    {
        if (_isBool && _type != PopupEnumList.None)
        {
            m_ItemPopupType = _type;
            m_ButtonTouch = _isBool;
        }
        else
        {
            m_ItemPopupType = PopupEnumList.None;
            m_ButtonTouch = _isBool;
        }
    }

    /// <summary>
    /// Checks whether the clicked equipped item can take the active scroll. Equipment scrolls
    /// accept any item; weapon, armor and accessory enchant scrolls accept only items whose slot
    /// types include one listed in their case. A match opens a two-button prompt with the item's
    /// name; otherwise a no-button notice of the matching no-item kind opens. Does nothing outside
    /// scroll mode or without m_IdentifyPopup.
    /// </summary>
    private void SetSmeltCheckPopup(AItem _item)
    {
        if (m_ButtonTouch && m_IdentifyPopup != null)
        {
            DB_GameItemData dbItemInfo = InventoryDBItemInfo(m_PopupManager.GetImageIdx(_item));
            GameIdentifyPopup idenPop = m_IdentifyPopup.GetComponent<GameIdentifyPopup>();
            bool isCheck = false;
            PopupEnumList setPop = PopupEnumList.None;
            switch (m_ItemPopupType)
            {
                case PopupEnumList.ItemEquipmentScroll:
                    setPop = PopupEnumList.ItemEquipment;
                    isCheck = true;
                    break;

                case PopupEnumList.ItemEnchantWeaponScroll:
                    {
                        EquipSlotType[] slotType = new EquipSlotType[]
                        {
                        EquipSlotType.EquipSlotType_RightHand,
                        EquipSlotType.EquipSlotType_SecRightHand,
                        EquipSlotType.EquipSlotTyp_StanceOneCommonHand,
                        EquipSlotType.EquipSlotTyp_StanceTwoCommonHand
                        };
                        if (m_PopupManager.m_InventoryFunc.GetSlotType(_item, slotType))
                        {
                            setPop = PopupEnumList.ItemEnchant;
                            isCheck = true;
                        }
                    }
                    break;

                case PopupEnumList.ItemEnchantArmorScroll:
                    {
                        EquipSlotType[] slotType = new EquipSlotType[]
                        {
                            EquipSlotType.EquipSlotType_Head,
                            EquipSlotType.EquipSlotType_Chest,
                            EquipSlotType.EquipSlotType_Shoulder,
                            EquipSlotType.EquipSlotType_Back
                        };
                        if (m_PopupManager.m_InventoryFunc.GetSlotType(_item, slotType))
                        {
                            setPop = PopupEnumList.ItemEnchant;
                            isCheck = true;
                        }
                    }
                    break;
                case PopupEnumList.ItemEnchantAccessoryScroll:
                    {
                        EquipSlotType[] slotType = new EquipSlotType[]
                        {
                            EquipSlotType.EquipSlotType_Finger,
                            EquipSlotType.EquipSlotType_Neck
                        };
                        if (m_PopupManager.m_InventoryFunc.GetSlotType(_item, slotType))
                        {
                            setPop = PopupEnumList.ItemEnchant;
                            isCheck = true;
                        }
                    }
                    break;
            }

            if (isCheck)
            {
                // The popup gets the localized item name and false for its last argument on the
                // prompt path, true on the notice path below.
                idenPop.SetPopUpdate(StorageType.StorageType_Equipment, PopButtonType.PopTypeTwoButton, setPop, ExtensionTools.MyLanguageString(dbItemInfo.name), false);
            }
            else
            {
                switch (m_ItemPopupType)
                {
                    case PopupEnumList.ItemEquipmentScroll:
                        setPop = PopupEnumList.ItemUpgradeNoItem;
                        break;
                    case PopupEnumList.ItemEnchantWeaponScroll:
                        setPop = PopupEnumList.ItemNoWeapon;
                        break;
                    case PopupEnumList.ItemEnchantArmorScroll:
                        setPop = PopupEnumList.ItemNoArmor;
                        break;
                    case PopupEnumList.ItemEnchantAccessoryScroll:
                        setPop = PopupEnumList.ItemNoAccessory;
                        break;
                }
                idenPop.SetPopUpdate(StorageType.StorageType_Equipment, PopButtonType.PopTypeNoButton, setPop, ExtensionTools.MyLanguageString(dbItemInfo.name), true);
            }
        }
    }

    /// <summary>
    /// Stores the user data and run speed divisor, then refreshes the name, top, left, right, PvP
    /// and stat labels in one pass. The reborn label reads the client's own user record rather than
    /// _userCon. Nothing happens without a client.
    /// </summary>
    public void SetUserInfo(AUserConstructor _userCon, float _standardSpeed)
    {
        if (m_PopupManager.m_NetWorkManager.m_MyClient == null)
        {
            return;
        }

        m_AUserConstr = _userCon;
        m_StandardSpeed = _standardSpeed;
        SetUserName();
        SetUserInfoTop();
        SetUserInfoleft();
        SetUserInfoRight();
        SetUserPvpInfo();
        SetUserStat();
        SetEquipReBornCount(m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.REBORNCOUNT);
    }

    /// <summary>
    /// Fills the left name with level and class text, the centre name with the player name and
    /// country flag, and the guild label; each label is skipped when unassigned. The client and its
    /// user record must exist.
    /// </summary>
    private void SetUserName()
    {
        if (m_PopupManager.m_NetWorkManager.m_MyClient == null)
        {
            return;
        }
        if (m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon == null)
        {
            return;
        }
        if (m_LeftStateName != null)
        {
            // The class text is looked up in m_ClassString by the raw class number, so the table
            // needs an entry at every class value used.
            m_LeftStateName.text = m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue() + ExtensionTools.MyLanguageString("&1레벨 &&2Level &") + ExtensionTools.MyLanguageString(m_TextData.m_ClassString[m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.ACLASS]);
        }

        if (m_CenterStateName != null)
        {
            m_CenterStateName.text = m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.NAME;
            // An empty country code hides the flag; otherwise the lower-cased code is used as the
            // sprite name.
            if (m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.COUNTRYCODE == string.Empty)
            {
                m_CountrySprite.gameObject.SetActive(false);
            }
            else
            {
                // Places the flag left of the name label: a label 200 wide gives x = −(100 + 25) =
                // −125, keeping the flag's y and zeroing z.
                float cPosX = (m_CenterStateName.width * 0.5f);
                m_CountrySprite.spriteName = m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.COUNTRYCODE.ToLower();
                m_CountrySprite.transform.localPosition = new Vector3(-(cPosX + 25f), m_CountrySprite.transform.localPosition.y, 0f);
                if (!m_CountrySprite.gameObject.activeSelf)
                {
                    m_CountrySprite.gameObject.SetActive(true);
                }
            }
        }

        if (m_GuildName != null)
        {
            // An empty title shows the localized no-guild text; otherwise the title is passed
            // through the language lookup.
            if (m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.NORMALTITLE == string.Empty)
            {
                m_GuildName.text = ExtensionTools.MyLanguageString("&1<가입된 길드 없음>&&2<No joined guilds>&");
            }
            else
            {
                m_GuildName.text = ExtensionTools.MyLanguageString(m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.NORMALTITLE);
            }
        }
    }

    /// <summary>
    /// Top block: level with reborn count, current and maximum health, current and maximum
    /// experience with the percentage, and expected and diminished damage, the last two mirrored on
    /// the main status AP and DP labels.
    /// </summary>
    public void SetUserInfoTop()
    {
        if (m_PopupManager.m_NetWorkManager.m_MyClient == null)
        {
            return;
        }

        if (m_StateTopLabel[0] != null)
        {
            m_StateTopLabel[0].text = m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue().ToString() +
                ExtensionTools.MyLanguageString("&1 (환생 &&2 (Reborn &") +
                m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.REBORNCOUNT +
                ExtensionTools.MyLanguageString("&1회)&&2)&");
        }

        if (m_StateTopLabel[1] != null)
        {
            m_StateTopLabel[1].text = m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.HEALTH.AbsoluteValue.GetLeftValue() + "/" + m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.HEALTH.AbsoluteMax.GetLeftValue();
        }

        if (m_StateTopLabel[2] != null)
        {
            // Percent is formatted with two decimals inside brackets: 45.678 shows (45.68).
            m_StateTopLabel[2].text = m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.EXP.GetLeftValue() + "/" + m_PopupManager.m_CharacterManager.m_MaxEXP + string.Format(" ({0:f2})", m_PopupManager.m_CharacterManager.m_ExpPercnet);
        }
        // Both damage values are computed from m_AUserConstr, so SetUserInfo must store it before
        // this runs.
        float expactDmg = m_PopupManager.GetExpactDamage(m_AUserConstr);
        float diminishDamg = m_PopupManager.GetDiminishDamage(m_AUserConstr);

        if (m_StateTopLabel[3] != null)
        {
            m_StateTopLabel[3].text = string.Format(" {0:f1}", expactDmg);
        }

        if (m_StateTopLabel[4] != null)
        {
            m_StateTopLabel[4].text = string.Format(" {0:f1}", diminishDamg) + "%";
        }

        if (m_MainStatusAPLabel != null)
        {
            m_MainStatusAPLabel.text = string.Empty + string.Format(" {0:f1}", expactDmg);
        }

        if (m_MainStatusDPLabel != null)
        {
            m_MainStatusDPLabel.text = string.Empty + string.Format(" {0:f1}", diminishDamg) + "%";
        }
    }

    /// <summary>
    /// Left stat labels from m_AUserConstr: damage and sub-defence as plain one-decimal values, the
    /// other ratings through GetPercentTwo with a percent sign, and run speed relative to the
    /// standard speed.
    /// </summary>
    private void SetUserInfoleft()
    {
        if (m_PopupManager.m_NetWorkManager.m_MyClient == null)
        {
            return;
        }

        if (m_StateLeftLabel[0] != null)
        {
            m_StateLeftLabel[0].text = GetPercent(m_AUserConstr.DMG);
        }

        if (m_StateLeftLabel[1] != null)
        {
            m_StateLeftLabel[1].text = GetPercentTwo(m_AUserConstr.CRTRATING) + "%";
        }

        if (m_StateLeftLabel[2] != null)
        {
            m_StateLeftLabel[2].text = GetPercentTwo(m_AUserConstr.PVPPOWER) + "%";
        }
        if (m_StateLeftLabel[3] != null)
        {
            m_StateLeftLabel[3].text = GetPercentTwo(m_AUserConstr.ACCURACY) + "%";
        }
        if (m_StateLeftLabel[4] != null)
        {
            m_StateLeftLabel[4].text = GetPercentTwo(m_AUserConstr.HASTE) + "%";
        }
        if (m_StateLeftLabel[5] != null)
        {
            m_StateLeftLabel[5].text = GetPercentTwo(m_AUserConstr.CRTDAMAGE) + "%";
        }
        if (m_StateLeftLabel[6] != null)
        {
            m_StateLeftLabel[6].text = GetPercentTwo(m_AUserConstr.TENACITYRATING) + "%";
        }
        if (m_StateLeftLabel[7] != null)
        {
            m_StateLeftLabel[7].text = GetPercentTwo(m_AUserConstr.GOLD) + "%";
        }
        if (m_StateLeftLabel[8] != null)
        {
            m_StateLeftLabel[8].text = GetPercentTwo(m_AUserConstr.EXPERIENCE) + "%";
        }
        if (m_StateLeftLabel[9] != null)
        {
            // Run speed as a percentage of m_StandardSpeed: a speed of 6 with a standard of 5
            // shows 120.0%.
            m_StateLeftLabel[9].text = string.Format("{0:f1}", ((float)m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.RUNSPEED.GetFloat() / m_StandardSpeed) * 100f) + "%";
        }
        if (m_StateLeftLabel[10] != null)
        {
            m_StateLeftLabel[10].text = GetPercent(m_AUserConstr.SUBDEF);
        }
    }

    /// <summary>
    /// Right stat labels from m_AUserConstr: defence and base health as plain one-decimal values,
    /// the rest through GetPercentTwo with a percent sign.
    /// </summary>
    private void SetUserInfoRight()
    {
        if (m_PopupManager.m_NetWorkManager.m_MyClient == null)
        {
            return;
        }
        if (m_StateRightLabel[0] != null)
        {
            m_StateRightLabel[0].text = GetPercent(m_AUserConstr.DEF);
        }
        if (m_StateRightLabel[1] != null)
        {
            m_StateRightLabel[1].text = GetPercentTwo(m_AUserConstr.ELSRATING) + "%";
        }

        if (m_StateRightLabel[2] != null)
        {
            m_StateRightLabel[2].text = GetPercentTwo(m_AUserConstr.PVPRESILIENCE) + "%";
        }

        if (m_StateRightLabel[3] != null)
        {
            m_StateRightLabel[3].text = GetPercentTwo(m_AUserConstr.DODGE) + "%";
        }
        if (m_StateRightLabel[4] != null)
        {
            m_StateRightLabel[4].text = GetPercentTwo(m_AUserConstr.BLOCK) + "%";
        }

        if (m_StateRightLabel[5] != null)
        {
            m_StateRightLabel[5].text = GetPercentTwo(m_AUserConstr.PARRY) + "%";
        }

        if (m_StateRightLabel[6] != null)
        {
            m_StateRightLabel[6].text = GetPercentTwo(m_AUserConstr.REDUCEALLDMG) + "%";
        }

        if (m_StateRightLabel[7] != null)
        {
            m_StateRightLabel[7].text = GetPercent(m_AUserConstr.BASEHEALTH);
        }

        if (m_StateRightLabel[8] != null)
        {
            m_StateRightLabel[8].text = GetPercentTwo(m_AUserConstr.HPPercent) + "%";
        }

        if (m_StateRightLabel[9] != null)
        {
            m_StateRightLabel[9].text = GetPercentTwo(m_AUserConstr.POTION) + "%";
        }

        if (m_StateRightLabel[10] != null)
        {
            m_StateRightLabel[10].text = GetPercentTwo(m_AUserConstr.ENHHP) + "%";
        }

        if (m_StateRightLabel[11] != null)
        {
            m_StateRightLabel[11].text = GetPercentTwo(m_AUserConstr.ENHSHIELDREDUCE) + "%";
        }
    }

    /// <summary>
    /// PvP block: tier text, points over the tier threshold with progress percent, and the tier's
    /// PvP power and resilience come from the battle table row for the current BattlePoint; the
    /// arena point labels fill in any case. Without a row only the arena labels change.
    /// </summary>
    private void SetUserPvpInfo()
    {
        if (m_PopupManager.m_NetWorkManager.m_MyClient == null)
        {
            return;
        }
        DB_BattlePoint battleInfo = m_PopupManager.GetBattleInfo(m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.BattlePoint);
        if (battleInfo != null)
        {
            if (m_StatePvpLabel[0] != null)
            {
                m_StatePvpLabel[0].text = ExtensionTools.MyLanguageString(battleInfo.Info);
            }

            if (m_StatePvpLabel[1] != null)
            {
                // The tier threshold is divided by 10000 as a long, dropping the remainder: 255000
                // shows 25.
                m_StatePvpLabel[1].text = string.Concat(new object[]
                {
                m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.BattlePoint.GetLeftValue(),
                "/",
                battleInfo.BattlePoint / 10000L,
                " (",
                m_PopupManager.GetBattleExp(battleInfo, m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.BattlePoint),
                "%)"
                });
            }

            if (m_StatePvpLabel[2] != null)
            {
                m_StatePvpLabel[2].text = GetPercentTwo(new JInt(battleInfo.PvpPower, true)) + "%";
            }

            if (m_StatePvpLabel[3] != null)
            {
                m_StatePvpLabel[3].text = GetPercentTwo(new JInt(battleInfo.PvpResilience, true)) + "%";
            }

            if (m_StatePvpLabel[4] != null)
            {
                m_StatePvpLabel[4].text = string.Empty + m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.BattlePoint.GetLeftValue();
            }
        }

        if (m_StatePvpLabel[5] != null)
        {
            m_StatePvpLabel[5].text = m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.ARENA1VS1POINT.ToString();
        }

        if (m_StatePvpLabel[6] != null)
        {
            m_StatePvpLabel[6].text = m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.ARENA2VS2POINT.ToString();
        }

        if (m_StatePvpLabel[7] != null)
        {
            m_StatePvpLabel[7].text = string.Empty + m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.ARENA3VS3POINT;
        }

        if (m_StatePvpLabel[8] != null)
        {
            m_StatePvpLabel[8].text = m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.ARENA5VS5POINT.ToString();
        }

        if (m_StatePvpLabel[9] != null)
        {
            m_StatePvpLabel[9].text = string.Empty + m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.ARENA10VS10POINT;
        }
    }

    /// <summary>
    /// Real value scaled down by 100 and shown with one decimal: 1234 becomes 12.34, shown as 12.3.
    /// </summary>
    private string GetPercentTwo(JInt _value)
    {
        float realValue = _value.GetRealValue() / 100f;
        return string.Format("{0:f1}", realValue);
    }

    /// <summary>
    /// The value's float form, unscaled, with one decimal: 12.34 shows 12.3.
    /// </summary>
    private string GetPercent(JInt _value)
    {
        float percent = _value.GetFloat();
        return string.Format("{0:f1}", percent);
    }

    /// <summary>
    /// Float form times 100 with one decimal: 0.255 shows 25.5.
    /// </summary>
    private string GetCrtDamgePercent(JInt _value)
    {
        float floatValue = _value.GetFloat();
        return string.Format("{0:f1}", floatValue * 100);
    }
    /// <summary>
    /// Float form divided by 10 with one decimal: 155 shows 15.5.
    /// </summary>
    private string GetHealthPercont(JInt _value)
    {
        float floatValue = _value.GetFloat();
        return string.Format("{0:f1}", floatValue / 10f);
    }

    /// <summary>
    /// Fills the remaining stat points and the four added-stat labels from the client's user
    /// record; unassigned labels are skipped.
    /// </summary>
    private void SetUserStat()
    {
        if (m_PopupManager.m_NetWorkManager.m_MyClient == null)
        {
            return;
        }


        if (m_StatPoint != null)
        {
            m_StatPoint.text = string.Empty + m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.RemainSTAT.GetLeftValue();
        }

        if (m_StatInfo[0] != null)
        {
            m_StatInfo[0].text = string.Empty + m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.AddSTATCRTR.GetLeftValue();
        }

        if (m_StatInfo[1] != null)
        {
            m_StatInfo[1].text = string.Empty + m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.AddSTATELS.GetLeftValue();
        }

        if (m_StatInfo[2] != null)
        {
            m_StatInfo[2].text = string.Empty + m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.AddSTATACC.GetLeftValue();
        }

        if (m_StatInfo[3] != null)
        {
            m_StatInfo[3].text = string.Empty + m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.AddSTATCON.GetLeftValue();
        }
    }

    /// <summary>
    /// Stat increase buttons in the order SetStatClick reports them, 1 to 4.
    /// </summary>
    public GameObject[] m_StatObject = new GameObject[4]
    {
    null,
    null,
    null,
    null
    };
    /// <summary>
    /// Returns the 1-based position of _obj in m_StatObject, or 0 for null or an object not in the
    /// array.
    /// </summary>
    public int SetStatClick(GameObject _obj)
    {
        if (_obj == null)
        {
            return 0;
        }
        for (int i = 0; i < m_StatObject.Length; i++)
        {
            if (m_StatObject[i] == _obj)
            {
                return i + 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// Spends one remaining stat point on _stat in the locally held user data and updates that
    /// stat's label and the remaining-points label. Example: 5 points left and 3 in the DEF stat
    /// gives DEF 4 with 4 left. With 0 points nothing changes. The label updated is entry i where i
    /// + 1 equals the enum value.
    /// </summary>
    public void UpdateView(StatType _stat)
    {
        int m_StatCount = (int)m_AUserConstr.RemainSTAT.GetLeftValue();
        if (m_StatCount == 0)
        {
            return;
        }

        int num = 0;
        switch (_stat)
        {
            case StatType.StatType_DMG:
                num = (int)m_AUserConstr.AddSTATCRTR.GetLeftValue();
                m_AUserConstr.AddSTATCRTR.SetValue(num + 1);
                break;

            case StatType.StatType_DEF:
                num = (int)m_AUserConstr.AddSTATELS.GetLeftValue();
                m_AUserConstr.AddSTATELS.SetValue(num + 1);
                break;

            case StatType.StatType_MST:
                num = (int)m_AUserConstr.AddSTATACC.GetLeftValue();
                m_AUserConstr.AddSTATACC.SetValue(num + 1);
                break;

            case StatType.StatType_CON:
                num = (int)m_AUserConstr.AddSTATCON.GetLeftValue();
                m_AUserConstr.AddSTATCON.SetValue(num + 1);
                break;
        }
        for (int i = 0; i < m_StatInfo.Length; i++)
        {
            if (i + 1 == (int)_stat)
            {
                m_StatInfo[i].text = string.Empty + (num + 1);
                m_StatPoint.text = string.Empty + (m_StatCount - 1);
                break;
            }
        }
        m_AUserConstr.RemainSTAT.SetValue(m_StatCount - 1);
    }

    /// <summary>
    /// Sums the per-item score over filled slots; an empty map gives 0, and a negative total is
    /// clamped to 0.
    /// </summary>
    public float GetEquipScore()
    {
        if (m_EquipItemSlot.Count == 0)
        {
            return 0f;
        }
        float num = 0f;
        foreach (var item in m_EquipItemSlot)
        {
            if (item.Value == null)
            {
                continue;
            }
            if (item.Value.m_UseItem == null)
            {
                continue;
            }
            num += GetEquipScore(item.Value.m_UseItem);
        }
        if (num < 0f)
        {
            return 0f;
        }
        return num;
    }

    /// <summary>
    /// Option types 4, 5 and 7 use the float value as it is; any other type is multiplied by 100,
    /// so 0.12 becomes 12.
    /// </summary>
    private float GetEquipValueCheck(AItemOption _value)
    {
        float val = 0f;
        if (_value.Type == 4 ||
            _value.Type == 5 ||
            _value.Type == 7)
        {
            val = _value.Value.GetFloat();
        }
        else
        {
            val = _value.Value.GetFloat() * 100f;
        }
        return val;
    }

    /// <summary>
    /// Score of the item's base option alone; a null item scores 0.
    /// </summary>
    public float GetBaseEquipScore(AItem _item)
    {
        if (_item == null)
            return 0f;

        return GetEquipValueCheck(_item.BaseOption);
    }

    /// <summary>
    /// Tier weight plus quality weight, times (7 + quality weight) / 10. With tier 10 and quality
    /// 2: (10 + 2) × 0.9 = 10.8. A missing tier row starts from 0; a missing quality row skips both
    /// the addition and the multiplier.
    /// </summary>
    public float GetTierQualityScore(AItem _item)
    {
        if (_item == null)
            return 0f;

        float num = 0f;

        // 티어
        DB_TierLevel_Weighted tier = null;
        if (m_GameData.m_TierLevelWeighted.TryGetValue(_item.TierLevel, out tier))
        {
            num = new JInt(tier.Value, true).GetFloat();
        }

        // 퀄리티별 증가량 %값
        DB_Quality_Weighted quality = null;
        if (m_GameData.m_QualityWeighted.TryGetValue(_item.Quality, out quality))
        {
            num += new JInt(quality.Value, true).GetFloat();
            num *= (7f + new JInt(quality.Value, true).GetFloat()) / 10f;
        }

        return num;
    }

    /// <summary>
    /// Tier weight plus quality weight plus an aging bonus, times the quality multiplier, times the
    /// minor type weight as a percent. With tier 10, quality 2, aging step 3 and ItemKind 1: 12 + 6
    /// = 18, times 0.9 gives 16.2, and a missing minor row leaves 16.2.
    /// </summary>
    public float GetEquipScore(AItem _item)
    {
        if (_item == null)
            return 0f;

        float num = 0f;

        // 티어
        DB_TierLevel_Weighted tier = null;
        if (m_GameData.m_TierLevelWeighted.TryGetValue(_item.TierLevel, out tier))
        {
            num = new JInt(tier.Value, true).GetFloat();
        }

        // 퀄리티별 증가량 %값
        DB_Quality_Weighted quality = null;
        if (m_GameData.m_QualityWeighted.TryGetValue(_item.Quality, out quality))
        {
            num += new JInt(quality.Value, true).GetFloat();
        }

        // 단련!
        if (_item.AgingStep != 0)
        {
            // ItemKind 1 counts the aging bonus once, any other kind twice: step 3 adds 6 or 12.
            num += NewAgingStepValue(_item.AgingStep) * (_item.ItemKind == 1 ? 1 : 2);
        }

        // 퀄리티별 증가량 %값
        if (quality != null)
        {
            // Applied after the aging bonus, so the bonus is scaled by the quality multiplier too.
            num *= (7f + new JInt(quality.Value, true).GetFloat()) / 10f;
        }

        // 값의 1%
        int m_MinerWeighted = 100;
        DB_ITEM_MINORTYPE_WEIGHTED miner = null;
        if (m_GameData.m_ItemMinorTypeWeighted.TryGetValue(_item.MinorKind, out miner))
        {
            m_MinerWeighted = miner.Value;
        }
        // Scales by the minor type weight as a percent, 100 meaning no change: a weight of 150
        // turns 16.2 into 24.3.
        num = num / 100 * m_MinerWeighted;

        return num;
    }

    /// <summary>
    /// Sum 1 + 2 + … + _step: step 3 gives 6, step 4 gives 10; zero or a negative step gives 0.
    /// </summary>
    private int NewAgingStepValue(int _step)
    {
        int num = 0;
        for (int i = 0; i < _step; i++)
        {
            num += i + 1;
        }

        return num;
    }

    /// <summary>
    /// Step-size walk: while index stays within stepLimit it adds stepSize and moves on, otherwise
    /// stepSize grows, with stepLimit multiplied by stepSize on each pass. Steps 1 to 3 add 1 each;
    /// at step 4 the limit 3 is passed, stepSize becomes 2 and the limit 6, so step 4 gives 5.
    /// Returns _step itself if stepSize reaches 100.
    /// </summary>
    private int AgingStepValue(int _step)
    {
        if (_step == 0)
            return 0;

        int stepSize = 1;
        int stepLimit = 3;
        int value = 0;
        int index = 1;
        while (index < _step + 1)
        {
            stepLimit *= stepSize;
            if (index <= stepLimit)
            {
                value += stepSize;
                ++index;
            }
            else
            {
                ++stepSize;
                if (stepSize == 100)
                    return _step;
            }
        }
        return value;
    }

    /// <summary>
    /// Writes the count to the reborn label when it is assigned.
    /// </summary>
    private void SetEquipReBornCount(int _count)
    {
        if (m_EquipRebornCount == null)
        {
            return;
        }
        m_EquipRebornCount.text = _count.ToString();
    }

    /// <summary>
    /// Only MajorKind 1 items go to SetStatusInventoryItem with true; a null slot or another kind
    /// does nothing.
    /// </summary>
    private void SetNewOptionCheck(GameUseItemInfo _info, AItem _item)
    {
        if (_info == null)
        {
            return;
        }

        if (_item.MajorKind != 1)
        {
            return;
        }

        bool tmpBool = true;
        _info.SetStatusInventoryItem(_item, tmpBool);
    }

    /// <summary>
    /// Lists equipped items, skipping empty slots; an item already in the list is not added again.
    /// </summary>
    public List<AItem> GetMyUseItemList()
    {
        if (m_EquipItemSlot == null)
        {
            return null;
        }
        List<AItem> tmpItemList = new List<AItem>();
        foreach (var item in m_EquipItemSlot)
        {
            if (item.Value == null)
            {
                continue;
            }
            if (item.Value.m_UseItem == null)
            {
                continue;
            }
            if (tmpItemList.Contains(item.Value.m_UseItem))
            {
                continue;
            }
            tmpItemList.Add(item.Value.m_UseItem);
        }
        return tmpItemList;
    }

    /**
	 * \brief Stats창을 예전 상태 보여주기창으로 초기화시킴.
	 */
    public void CharacterInfoInit()
    {
        // Toggling from any value other than Status lands on Status, so one swap restores the
        // stats view.
        if (m_CharacterInfoType != CharacterInfoType.Type_Status)
        {
            CharacterInfoSwapButton();
        }
    }
    //Toggle
    public void CharacterInfoSwapButton()
    {
        // Flips between Status and Pvp, any value other than Status going to Status, then applies
        // the visibility.
        if (m_CharacterInfoType == CharacterInfoType.Type_Status)
        {
            m_CharacterInfoType = CharacterInfoType.Type_Pvp;
        }
        else
        {
            m_CharacterInfoType = CharacterInfoType.Type_Status;
        }
        CharacterInfoChange(m_CharacterInfoType);
    }

    /// <summary>
    /// Status shows both stat popups and hides the PvP popup and its button; Pvp does the reverse.
    /// Each object is only toggled when its state differs.
    /// </summary>
    private void CharacterInfoChange(CharacterInfoType _type)
    {
        switch (m_CharacterInfoType)
        {
            case CharacterInfoType.Type_Status:
                if (!m_LeftStatPopup.activeSelf)
                {
                    m_LeftStatPopup.SetActive(true);
                }
                if (!m_RightStatPopup.activeSelf)
                {
                    m_RightStatPopup.SetActive(true);
                }
                if (m_PvpInfoPopup.activeSelf)
                {
                    m_PvpInfoPopup.SetActive(false);
                }
                if (m_PvpInfoButtonClick.activeSelf)
                {
                    m_PvpInfoButtonClick.SetActive(false);
                }
                break;

            case CharacterInfoType.Type_Pvp:
                if (m_LeftStatPopup.activeSelf)
                {
                    m_LeftStatPopup.SetActive(false);
                }
                if (m_RightStatPopup.activeSelf)
                {
                    m_RightStatPopup.SetActive(false);
                }
                if (!m_PvpInfoPopup.activeSelf)
                {
                    m_PvpInfoPopup.SetActive(true);
                }
                if (!m_PvpInfoButtonClick.activeSelf)
                {
                    m_PvpInfoButtonClick.SetActive(true);
                }
                break;
        }
    }

    /// <summary>
    /// Equipment slot positions 3 and 4 count only in the first stance, 7 and 8 only in the second;
    /// every other position always counts.
    /// </summary>
    public bool isCanApplyItemByStance(StanceType _nowStance, int _equipSlot)
    {
        switch (_equipSlot)
        {
            case 3:
            case 4:
                return _nowStance == StanceType.StanceType_First;

            case 7:
            case 8:
                return _nowStance == StanceType.StanceType_Second;
        }
        return true;
    }
    
    /// <summary>
    /// Sums one option type over the equipped items that apply in the player's current stance,
    /// using JInt addition; without a client it returns a new JInt.
    /// </summary>
    public JInt GetOptionValue(TOType _TOType)
    {
        JInt val = new JInt();
        if (m_PopupManager.m_NetWorkManager.m_MyClient == null)
        {
            return val;
        }
        AItem item;
        foreach (var equipSlot in m_EquipItemSlot)
        {
            item = equipSlot.Value.m_UseItem;
            if (item == null)
                continue;
            if (isCanApplyItemByStance((StanceType)m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.STANCE, item.StoragePos) == false) 
                continue;

            val += item.GetOptionValue(m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon, _TOType);
        }
        return val;
    }
}
