/*
 * Keeps the player's items as lists grouped into three buckets, and shows the current tab's bucket
 * on a fixed pool of pre-built slot widgets. GameInvenObject has to run first, because it builds
 * the slots, stores the popup manager and sets the slot limits. Server changes come in through
 * GameInvenItemIn and GameInvenItemDelete, which edit m_ByTypeItems. ItemSortCheck then sorts the
 * current bucket in place, empties the slots, refills them from slot 0 and shows only as many rows
 * as needed. Slot clicks go through InventoryItemClick to an info popup, or to the identify popup
 * in scroll mode, and m_CurrentOpenPos decides which popup type those popups get.
 */
using UnityEngine;
using SyncClient;
using System.Collections.Generic;

/// <summary>
/// State is split between the model (m_ByTypeItems) and the view (m_InventorySlot). Slot contents
/// are rebuilt from the model on every ItemSortCheck, so anything written straight into a slot is
/// lost on the next redraw unless the model holds it too.
/// </summary>
public class GamePopupInventory : MonoBehaviour {

    public GamePopupManager m_PopupManager = null; //인벤토리 버튼 매니저
    [Header("Scroll Setting")]
    [Tooltip("인벤토리 스크롤 셋팅")]
	public UIScrollView m_ScrollView; //아이콘 스크롤 뷰
	public UIGrid m_Grid; //그리드
    public UILabel m_ItemCountLabel;

    /// <summary>
    /// Total number of slots built by GameInvenObject. It is the right-hand number of the count
    /// label, the capacity for the free count, and the cap on the row growth in
    /// InventorySlotActivity.
    /// </summary>
    private int m_InvenMaxCount = 0;
    /// <summary>
    /// While the filled slot count is below this value, InventorySlotActivity shows exactly this
    /// many slots.
    /// </summary>
    private int m_InvenViewMinCount = 0;
    /// <summary>
    /// Added to the computed visible count, both at creation in GameInvenObject and on every
    /// InventorySlotActivity pass.
    /// </summary>
    private int m_InvenViewPlusCount = 0;

    /// <summary>
    /// Tab_None means no tab is chosen, and ItemSortCheck does nothing then. Otherwise its integer
    /// value is used directly as the m_ByTypeItems key.
    /// </summary>
    private InventoryTabType m_CurrentTabType = InventoryTabType.Tab_None;

    public GameItemPopup m_ItemInfoPopup;
    public GameItemPopup m_IdentiFiedPopup; //감정하기 버튼 그룹
    public GameItemPopup m_MasicScrollPopup; //마법 주입 버튼 그룹

    public GameObject m_SmeltButton; //제작창 종료 버튼
    public GameObject m_BlockTradeButton; //일괄 거래창 버튼

    /// <summary>
    /// Set only for clicks on this inventory's own slots. InventoryInfoInit turns its highlight off
    /// and nulls it, and GameInvenItemModify swaps its data when the server updates the same Index.
    /// </summary>
    public GameItemInfo m_LastClickItem; //선택 아이템 정보

    /// <summary>
    /// Keys are 0..n-1 in creation order and never change after GameInvenObject. Every loop reads
    /// the slots by index with TryGetValue up to Count, so the keys must stay contiguous.
    /// </summary>
    private Dictionary<int, GameItemInfo> m_InventorySlot = new Dictionary<int, GameItemInfo>(); //건들이지 말것//기본 인벤토리 슬롯
    /// <summary>
    /// Keyed by bucket 1, 2 or 3 from GameInvenItemMajorType. A bucket is removed when its last
    /// item is deleted, so a missing key means an empty bucket and GetTypeToItems returns null for
    /// it.
    /// </summary>
    public Dictionary<int, List<AItem>> m_ByTypeItems = new Dictionary<int, List<AItem>>(); //건들이지 말것
    /// <summary>
    /// The position in this array is the tab button index used by InvenMenuClick, and it matches
    /// the positions in ButtonSprite and ButtonLabel.
    /// </summary>
    private InventoryTabType[] m_MajorType = { InventoryTabType.Tab_Equip, InventoryTabType.Tab_Use, InventoryTabType.Tab_Etc }; //대분류 아이템

    public CSVGameData m_GameData;
    public GameObject m_IdentifyPopup;
    /// <summary>
    /// True while a scroll is waiting for a target item. Clicks on own slots then go to
    /// SetSmeltCheck instead of opening the info popup.
    /// </summary>
    private bool m_ButtonTouch = false;
    /// <summary>
    /// Scroll popup type that switched targeting mode on; SetSmeltCheck chooses its messages from
    /// it. SetSmeltInfo resets it to None whenever the mode is switched off.
    /// </summary>
    private PopupEnumList m_ItemPopupType = PopupEnumList.None;
    /// <summary>
    /// Stored when a scroll item's info popup is opened, and cleared by SetSmeltQuit(false).
    /// </summary>
    public AItem m_ScrollItem = null;

    public PopupType m_CurrentPopupType = PopupType.None;

    public GameObject m_SortListObject;
    public List<GameObject> m_SortListClick;
    public InventorySortType m_CurrentSortType = InventorySortType.Sort_None;
    /// <summary>
    /// Where the inventory was opened from. It selects the popup type and the block trade label,
    /// and InventoryInfoInit and InventoryItemClick rewrite some of its values as a side effect.
    /// </summary>
    public InventoryOpenPos m_CurrentOpenPos = InventoryOpenPos.Open_None;

    [Header("Item List Swap")]
    [Tooltip("아이템 타입별 리스트 변경 버튼")]
    public GameObject[] ButtonTop = new GameObject[3];
    /// <summary>
    /// Like ButtonTop, these hold three entries parallel to m_MajorType. InvenMenuClick walks
    /// ButtonSprite and ButtonLabel with one shared index, so both arrays need the same length.
    /// </summary>
    public GameObject[] ButtonSprite = new GameObject[3];
    public UILabel[] ButtonLabel = new UILabel[3];

    public UILabel m_BlockTardeButtonLabel;
    /// <summary>
    /// One-shot flag. The next GameInvenItemIn, or a GameInvenItemDelete that finds no match,
    /// resets it and snaps the scroll view back to the start.
    /// </summary>
    public bool m_IsBlockTrade = false;
    public UILabel m_FreeInventoryCount;

    /// <summary>
    /// Works only while the object is active and the Use tab is shown. Each tick it recomputes
    /// every slot's remaining cooldown from the stored last use time instead of counting down, so
    /// skipped ticks cause no drift.
    /// </summary>
    void FixedUpdate()
    {
        if (gameObject.activeSelf == false)
        {
            return;
        }

        if(m_CurrentTabType != InventoryTabType.Tab_Use)
        {
            return;
        }

        foreach (var item_info in m_InventorySlot)
        {
            if (item_info.Value.m_MyData == null)
            {
                continue;
            }

            // A last use time of zero and a cooldown left value of zero are both treated as
            // nothing to display for that slot.
            if(item_info.Value.m_MyData.ItemLastUseTime.GetDouble() == 0.0f)
            {
                continue;
            }

            if (item_info.Value.m_MyData.Cooldown.GetLeftValue() == 0)
            {
                continue;
            }

            // Example: cooldown 10, last use 100 and now 104 give sub 4, and remaining 6 further
            // down.
            double nowTime = JTimer.GetNowMeleeTime();
            double sub = nowTime - item_info.Value.m_MyData.ItemLastUseTime.GetDouble();
            // Once the cooldown has run out, the overlay is ended once, only while its cool-time
            // object is still active, and the slot is skipped from then on.
            if (sub > item_info.Value.m_MyData.Cooldown.GetFloat())
            {
                if (item_info.Value.m_CoolTime.activeSelf == true)
                {
                    item_info.Value.CooldownEventEnd();
                }

                continue;
            }

            // A cooling AP potion copies its last use time onto every other AP potion slot, so
            // they share one cooldown. Those slots show it on their own pass of this loop or on
            // the next tick.
            if(item_info.Value.m_MyData.MinorKind == (int)ItemMinorType.ItemMinorType_APPotion)
            {
                PotionTypeItemAllCooldown(item_info.Value.m_MyData);
            }
            
            // If sub is negative, for example when the last use time is ahead of the local clock,
            // the remaining value is clamped to the full cooldown.
            float remaine = item_info.Value.m_MyData.Cooldown.GetFloat() - (float)sub;
            if(remaine > item_info.Value.m_MyData.Cooldown.GetFloat())
            {
                remaine = item_info.Value.m_MyData.Cooldown.GetFloat();
            }

            item_info.Value.CooldownUpdate(remaine);

        }
    }

    /// <summary>
    /// Skips the source item itself and any potion whose last use time already equals it. Only the
    /// ItemLastUseTime field of slot data is written, so the m_InventorySlot enumeration running in
    /// FixedUpdate is not disturbed.
    /// </summary>
    public void PotionTypeItemAllCooldown(AItem _item)
    {
        foreach (var item_info in m_InventorySlot)
        {
            if (item_info.Value.m_MyData == null)
            {
                continue;
            }

            if(item_info.Value.m_MyData.MinorKind != (int)ItemMinorType.ItemMinorType_APPotion)
            {
                continue;
            }

            if(item_info.Value.m_MyData.Index == _item.Index)
            {
                continue;
            }

            if(item_info.Value.m_MyData.ItemLastUseTime == _item.ItemLastUseTime)
            {
                continue;
            }

            item_info.Value.m_MyData.ItemLastUseTime = _item.ItemLastUseTime;
        }
    }

    /// <summary>
    /// Resets model and view to empty: buckets cleared, selection dropped, slots emptied and the
    /// free count shown as the full capacity. The slot objects themselves stay for reuse.
    /// </summary>
    public void InventoryDataDelete()
    {
        m_ByTypeItems.Clear();

        if (m_LastClickItem != null)
        {
            m_LastClickItem = null;
        }

        GameInvenListInit();
        FreeInventoryCount(0, m_InvenMaxCount);
    }

    /// <summary>
    /// The grid is repositioned before the scroll view reset, so the reset measures the new child
    /// layout.
    /// </summary>
    public void GameInventoryScrollInit()
    {
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }

    /// <summary>
    /// Maps a button index to a tab through m_MajorType. An index outside 0..2 leaves Tab_None and
    /// returns false, and so does clicking the tab already shown, which then skips the redraw.
    /// </summary>
    bool InvenMenuClick(int index)
    {
        InventoryTabType tabType = InventoryTabType.Tab_None;
        for (int i = 0; i < m_MajorType.Length; i++)
        {
            if (i == index)
            {
                tabType = m_MajorType[i];
                break;
            }
        }

        if (m_CurrentTabType == tabType || tabType == InventoryTabType.Tab_None)
        {
            return false;
        }

        // 팝업 꺼주기...
        InventoryInfoInit();

        // Popups were closed just above, which drops m_LastClickItem before its slot is refilled
        // with another tab's item. The tab is stored before ItemSortCheck because ItemSortCheck
        // reads it.
        m_CurrentTabType = tabType;
        // Every button is hidden and greyed first, then only the chosen index is lit, so exactly
        // one tab looks selected.
        for (int i = 0; i < ButtonSprite.Length; i++)
        {
            ButtonSprite[i].SetActive(false);
            ButtonLabel[i].color = Color.gray;

            if (i == index)
            {
                ButtonSprite[i].SetActive(true);
                ButtonLabel[i].color = Color.white;
            }
        }

        // Sorting again with the kept sort type also refills the slots from the new tab's bucket,
        // and the scroll reset that follows returns to the top.
        ItemSortCheck(m_CurrentSortType);
        GameInventoryScrollInit();

        return true;
    }

    public void InvenMenuOne()
    {
        InvenMenuClick(0);
    }

    public void InvenMenuTwo()
    {
        InvenMenuClick(1);
    }

    public void InvenMenuThree()
    {
        InvenMenuClick(2);
    }

    /// <summary>
    /// Resetting m_CurrentTabType to Tab_None first forces InvenMenuClick to redraw even when the
    /// requested tab is already current. Any tab value other than the three falls back to Equip.
    /// </summary>
    public void GameByTypeMenu(InventoryTabType _tab, BlockTradeButtonType _buttonType)
    {
        m_CurrentTabType = InventoryTabType.Tab_None;

        if (_tab == InventoryTabType.Tab_Equip)
        {
            InvenMenuOne();
        }
        else if(_tab == InventoryTabType.Tab_Use)
        {
            InvenMenuTwo();
        }
        else if (_tab == InventoryTabType.Tab_Etc)
        {
            InvenMenuThree();
        }
        else
        {
            InvenMenuOne();
        }

        // With no button type the block trade button is hidden. Otherwise it is shown and labelled
        // according to where the inventory was opened from; positions not listed keep the old
        // label.
        if (_buttonType == BlockTradeButtonType.Button_None)
        {
            if (m_BlockTradeButton.activeSelf == true)
            {
                m_BlockTradeButton.SetActive(false);
            }
        }
        else
        {
            if (m_BlockTradeButton.activeSelf == false)
            {
                m_BlockTradeButton.SetActive(true);
            }

            if (m_BlockTardeButtonLabel != null)
            {
                switch (m_CurrentOpenPos)
                {
                    case InventoryOpenPos.Open_StatsPopup:
                    case InventoryOpenPos.Open_MakingPopup:
                    case InventoryOpenPos.Open_PostPopup:
                    case InventoryOpenPos.Open_Fishing:
                        m_BlockTardeButtonLabel.text = ExtensionTools.MyLanguageString("&1일괄 추출&&2Extraction&");
                        break;
                    case InventoryOpenPos.Open_ShopPopupSell:
                        m_BlockTardeButtonLabel.text = ExtensionTools.MyLanguageString("&1일괄 판매&&2Sell&");
                        break;
                    // Opening from the target stats position returns here, so the sort list close
                    // below is skipped.
                    case InventoryOpenPos.Open_TargerStats:
                        return;
                }
            }
        }

        // Makes sure the sort dropdown is closed whenever a tab is set this way.
        if (m_SortListObject.activeSelf == true)
        {
            m_SortListObject.SetActive(false);
        }
    }

    /// <summary>
    /// Empties every occupied slot by index. Slot objects and their active state are kept.
    /// </summary>
    void GameInvenListInit()
    {
        GameItemInfo obj_info = null;
        for (int i = 0; i < m_InventorySlot.Count; i++)
        {
            if (m_InventorySlot.TryGetValue(i, out obj_info) && obj_info.m_MyData != null)
            {
                obj_info.DelData();
            }
        }
    }

    /// <summary>
    /// Puts the item into the lowest-keyed empty slot and applies the equip option marks; an Index
    /// of 0 is rejected. ItemSortCheck empties all slots before calling this in list order, which
    /// makes slot order equal list order.
    /// </summary>
    bool GameInvenListAdd(AItem item)
    {
        if (item.Index == 0)
        {
            return false;
        }

        GameItemInfo obj_info = null;
        for (int i = 0; i < m_InventorySlot.Count; i++)
        {
            if (m_InventorySlot.TryGetValue(i, out obj_info))
            {
                if (obj_info.m_MyData != null)
                {
                    continue;
                }

                obj_info.SetData(item, m_PopupManager.GetImageIdx(item));
                SetNewOptionCheck(obj_info, item);
                break;
            }
        }

        return true;
    }

    /// <summary>
    /// Applies a server batch: State 1 appends, State 2 replaces in place, and other states are
    /// ignored. Only an empty batch returns false.
    /// </summary>
    public bool GameInvenItemIn(List<AItem> data)
    {
        if(data.Count == 0)
        {
            return false;
        }

        for(int i = 0; i < data.Count; i++)
        {
            if(data[i].State == 1)
            {
                GameInvenItemAdd(data[i]);
            }
            else if(data[i].State == 2)
            {
                GameInvenItemModify(data[i]);
            }
        }

        // While shown, a full sort and redraw updates slots and labels. While hidden, only the
        // free count is refreshed, and the slots are rebuilt on the next tab change or sort.
        if (gameObject.activeInHierarchy == true)
        {
            ItemSortCheck(m_CurrentSortType);
        }
        else
        {
            FreeInventoryCount(GameInvenItemTotalCount(), m_InvenMaxCount);
        }

        if (m_IsBlockTrade == true)
        {
            m_IsBlockTrade = false;
            GameInventoryScrollInit();
        }

        // The use-item popup is refreshed only when an own slot is selected and still holds data.
        if (m_LastClickItem == null)
        {
            return true;
        }

        if(m_LastClickItem.m_MyData == null)
        {
            return true;
        }

        if (m_PopupManager.m_GamePopupStateFunc.m_UseItemPopupInfo.gameObject.activeSelf == true)
        {
            m_PopupManager.m_GamePopupStateFunc.UseItemView(m_PopupManager.m_GamePopupStateFunc.m_LastClickItem.m_UseItem, true);
        }

        return true;
    }

    /// <summary>
    /// Maps a major kind to a bucket: Equip, Charm and IllustratedBookPage go to 1, Use goes to 2,
    /// and everything else, unknown values included, goes to 3. Tab enum values are cast to and
    /// from these numbers elsewhere, so the two must agree.
    /// </summary>
    int GameInvenItemMajorType(int _major)
    {
        int target_type = 0;
        ItemMajorType major_type = (ItemMajorType)_major;
        if (major_type == ItemMajorType.ItemMajorType_Equip || major_type == ItemMajorType.ItemMajorType_Charm
            || major_type == ItemMajorType.ItemMajorType_IllustratedBookPage)
        {
            target_type = 1;
        }
        else if (major_type == ItemMajorType.ItemMajorType_Use)
        {
            target_type = 2;
        }
        else
        {
            target_type = 3;
        }

        return target_type;
    }
    
    /// <summary>
    /// Returns the bucket's own list, not a copy, so sorting or editing the result changes the
    /// model. Gives null when the bucket does not exist.
    /// </summary>
    public List<AItem> GetTypeToItems(int _type)
    {
        List<AItem> items = new List<AItem>();
        if (m_ByTypeItems.ContainsKey(_type) && m_ByTypeItems.TryGetValue(_type, out items))
        {
            return items;
        }

        return null;
    }

    /// <summary>
    /// Matches on Index only, across all buckets in dictionary order, and returns the first hit or
    /// null. Unlike GetEquivalentItem, it does not compare StoragePos.
    /// </summary>
    public AItem GetTypeToItem(int _index)
    {
        AItem item = null;

        foreach (KeyValuePair<int, List<AItem>> pair in m_ByTypeItems)
        {
            for (int i = 0; i < pair.Value.Count; i++)
            {
                if (pair.Value[i].Index == _index)
                {
                    return pair.Value[i];
                }
            }
        }

        return item;
    }

    /// <summary>
    /// Finds the slot currently showing the item by Index and StoragePos. Items outside the current
    /// tab have no slot and give null, which the trade and block trade marks depend on.
    /// </summary>
    public GameItemInfo GetTypeToItemFunc(AItem _item)
    {
        if(_item == null)
        {
            return null;
        }

        GameItemInfo item = null;
        for (int i = 0; i < m_InventorySlot.Count; i++)
        {
            if(m_InventorySlot.TryGetValue(i, out item) == false)
            {
                continue;
            }

            if(item.m_MyData == null)
            {
                continue;
            }

            if(item.m_MyData.Index == _item.Index && item.m_MyData.StoragePos == _item.StoragePos)
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// Model-side lookup by both Index and StoragePos across all buckets. Gives null if there is no
    /// match.
    /// </summary>
    public AItem GetEquivalentItem(AItem _item)
    {
        AItem item = null;

        foreach (KeyValuePair<int, List<AItem>> pair in m_ByTypeItems)
        {
            for (int i = 0; i < pair.Value.Count; i++)
            {
                if (pair.Value[i].Index == _item.Index && pair.Value[i].StoragePos == _item.StoragePos)
                {
                    return pair.Value[i];
                }
            }
        }

        return item;
    }

    /// <summary>
    /// Only MajorKind 1 items get a need item, fetched by a fixed index through the manager's
    /// inventory function. Every other item gives null, which is still passed on to
    /// SetNeedItemData.
    /// </summary>
    public AItem GetMaterialItem(AItem _item)
    {
        AItem item = null;
        if(_item.MajorKind == 1)
        {
            item = m_PopupManager.m_InventoryFunc.GetTypeToItem(45002);
        }

        return item;
    }

    /// <summary>
    /// Linear scan comparing the manager's unique code of every item, so its cost grows with the
    /// whole inventory, not only the current tab.
    /// </summary>
    public AItem GetHashCodeToItem(long _hashCode)
    {
        AItem item = null;

        foreach (KeyValuePair<int, List<AItem>> pair in m_ByTypeItems)
        {
            for (int i = 0; i < pair.Value.Count; i++)
            {
                long hash_code = m_PopupManager.GetItemUniqueCode(pair.Value[i]);
                if (hash_code == _hashCode)
                {
                    return pair.Value[i];
                }
            }
        }

        return item;
    }

    /// <summary>
    /// Changes only the model. Slots change when ItemSortCheck runs afterwards, which
    /// GameInvenItemIn does while the panel is visible.
    /// </summary>
    bool GameInvenItemAdd(AItem item)
    {
        int target_type = GameInvenItemMajorType(item.MajorKind);

        List<AItem> items = GetTypeToItems(target_type);
        if(items != null)
        {
            items.Add(item);
            return true;
        }

        items = new List<AItem>();
        items.Add(item);
        m_ByTypeItems.Add(target_type, items);

        return true;
    }

    /// <summary>
    /// Counts items in all buckets, not just the current tab. This is why the count label and the
    /// free count reflect the whole inventory against m_InvenMaxCount.
    /// </summary>
    int GameInvenItemTotalCount()
    {
        if(m_ByTypeItems == null)
        {
            return 0;
        }
        
        int total_count = 0;

        foreach (KeyValuePair<int, List<AItem>> pair in m_ByTypeItems)
        {
            if (pair.Value == null)
            {
                continue;
            }

            if (pair.Value.Count == 0)
            {
                continue;
            }

            total_count += pair.Value.Count;
        }

        return total_count;
    }

    /// <summary>
    /// Replaces every entry that matches Index and StoragePos. If the selected slot shows an item
    /// with the same Index, its data is swapped and its popup opened again, so the shown values
    /// follow the server.
    /// </summary>
    bool GameInvenItemModify(AItem item)
    {
        int target_type = GameInvenItemMajorType(item.MajorKind);
        List<AItem> items = GetTypeToItems(target_type);
        if(items != null)
        {
            for(int i = 0; i < items.Count; i++)
            {
                if(items[i].Index == item.Index && items[i].StoragePos == item.StoragePos)
                {
                    items[i] = item;

                    if (m_LastClickItem != null && m_LastClickItem.m_MyData.Index == items[i].Index)
                    {
                        m_LastClickItem.m_MyData = item;
                        InventoryItemToPopup(m_LastClickItem);
                    }
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Removes the first match, drops the bucket once it is empty, clears that item's slot, closes
    /// the popups and redraws. Returns true whether or not a match was found.
    /// </summary>
    public bool GameInvenItemDelete(AItem item)
    {
        int target_type = GameInvenItemMajorType(item.MajorKind);
        List<AItem> items = GetTypeToItems(target_type);
        if (items != null)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].Index == item.Index && items[i].StoragePos == item.StoragePos)
                {
                    items.RemoveAt(i);
                    if (items.Count == 0)
                    {
                        m_ByTypeItems.Remove(target_type);
                    }

                    GameInvenSlotDel(item);

                    InventoryInfoInit();
                    ItemSortCheck(m_CurrentSortType);
                    
                    return true;
                }
            }
        }

        // Reached only when nothing matched, because a match returns above.
        if (m_IsBlockTrade == true)
        {
            m_IsBlockTrade = false;
            GameInventoryScrollInit();
        }

        return true;
    }

    /// <summary>
    /// Clears the slot showing the item. Gives false for an Index of 0, or when the item has no
    /// slot because it belongs to another tab.
    /// </summary>
    bool GameInvenSlotDel(AItem item)
    {
        if(item.Index == 0)
        {
            return false;
        }

        GameItemInfo item_info = GetTypeToItemFunc(item);
        if(item_info == null)
        {
            return false;
        }

        item_info.DelData();

        return true;
    }

    // 미리 생성을 해준다...
    public bool GameInvenObject(int _slotCount, int _viewCount, int _viewPlusCount, GameObject _obj, GamePopupManager _popupManager)
    {
        // Builds _slotCount slot objects under the grid, binds their clicks, clears them and shows
        // the first _viewCount + _viewPlusCount. It has to run before the other methods; a
        // negative count or a null manager returns false, and 0 builds nothing.
        if(_slotCount < 0)
        {
            return false;
        }

        m_PopupManager = _popupManager;
        if(m_PopupManager == null)
        {
            return false;
        }

        for (int i = 0; i < _slotCount; i++)
        {
            GameObject grid_child = NGUITools.AddChild(m_Grid.gameObject, _obj);
            if (grid_child != null)
            {
                SetButton(grid_child, m_PopupManager);
                GameItemInfo item_info = grid_child.GetComponent<GameItemInfo>();
                item_info.SetGameOjbect(grid_child);
                item_info.DelData();

                // Example: view 24 and plus 4 activate slots 0..27, and the rest stay hidden until
                // InventorySlotActivity widens the view.
                if (i < _viewCount + _viewPlusCount)
                {
                    if (item_info.gameObject.activeSelf == false)
                    {
                        item_info.gameObject.SetActive(true);
                    }
                }
                else
                {
                    if (item_info.gameObject.activeSelf == true)
                    {
                        item_info.gameObject.SetActive(false);
                    }
                }

                // The key equals the loop index, which gives the contiguous 0..n-1 keys the other
                // loops depend on.
                m_InventorySlot.Add(i, item_info);
            }
        }

        // The limits are stored after the slots exist, and InventorySlotActivity reads them on
        // every redraw.
        m_InvenMaxCount = _slotCount;
        m_InvenViewMinCount = _viewCount;
        m_InvenViewPlusCount = _viewPlusCount;

        FreeInventoryCount(0, m_InvenMaxCount);

        return true;
    }

    /// <summary>
    /// Stores the item table used by InventoryDBItemInfo. Null is rejected and leaves the previous
    /// table in place.
    /// </summary>
    public bool GameDBItem(CSVGameData _GameData)
    {
        if(_GameData == null)
        {
            return false;
        }

        m_GameData = _GameData;
        return true;
    }
    
    /// <summary>
    /// Binds the slot button to the manager's InventoryItemClick by method name, with the slot
    /// GameObject as its single argument. Because the name is a string, renaming that method breaks
    /// the binding only at run time.
    /// </summary>
    void SetButton(GameObject _ob, GamePopupManager _manager)
    {
        if(_ob == null)
        {
            return;
        }

        EventDelegate ev = new EventDelegate(_manager, "InventoryItemClick");
        EventDelegate.Parameter parm = new EventDelegate.Parameter();
        parm.obj = _ob;
        parm.expectedType = typeof(GameObject);
        ev.parameters[0] = parm;

        EventDelegate.Add(_ob.GetComponent<UIButton>().onClick, ev);
    }

    /// <summary>
    /// Drops the selection and hides the three item popups. Fishing and quest reward positions are
    /// one-shot and revert to None, while the two trade popup positions become TradePopupInventory,
    /// so later clicks get the TradeItemIn popup type.
    /// </summary>
    public void InventoryInfoInit()
    {
        if (m_LastClickItem != null)
        {
            m_LastClickItem.SetItemClickOnOff(false);
            m_LastClickItem = null;
        }

        if (m_ItemInfoPopup.gameObject.activeSelf == true)
        {
            m_ItemInfoPopup.gameObject.SetActive(false);
        }

        if (m_IdentiFiedPopup.gameObject.activeSelf == true)
        {
            m_IdentiFiedPopup.gameObject.SetActive(false);
        }

        if (m_MasicScrollPopup.gameObject.activeSelf == true)
        {
            m_MasicScrollPopup.gameObject.SetActive(false);
        }

        if (m_CurrentOpenPos == InventoryOpenPos.Open_Fishing || m_CurrentOpenPos == InventoryOpenPos.Open_NpcQuestRewardItem
            || m_CurrentOpenPos == InventoryOpenPos.Open_PopupQuestRewardItem)
        {
            m_CurrentOpenPos = InventoryOpenPos.Open_None;
        }

        if(m_CurrentOpenPos == InventoryOpenPos.Open_TradePopup || m_CurrentOpenPos == InventoryOpenPos.Open_TradeUserPopup)
        {
            m_CurrentOpenPos = InventoryOpenPos.Open_TradePopupInventory;
        }
    }

    /// <summary>
    /// DB 정보 가지고 옵니다.
    /// </summary>
    public DB_GameItemData InventoryDBItemInfo(int _index)
    {
        // Gives null when the index is missing. Callers pass the manager's image index of an item
        // here, not the item's own Index.
        DB_GameItemData item = null;
        if (m_GameData.m_ItamData.ContainsKey(_index) && m_GameData.m_ItamData.TryGetValue(_index, out item))
        {
            return item;
        }

        return item;
    }

    /// <summary>
    /// Rejects MajorKind 0, items with no table row, and major kinds that do not fit their bucket.
    /// The open position picks the popup type first; the per-tab defaults below apply only when it
    /// gives None.
    /// </summary>
    bool InventoryItemTypeToPopup(AItem _item, EventDelegate _event)
    {
        if (_item.MajorKind == 0)
        {
            return false;
        }

        InventoryTabType target_type = InventoryTabType.Tab_None;
        // The bucket number is cast to the tab enum, so tab values 1, 2 and 3 must be Equip, Use
        // and Etc.
        target_type = (InventoryTabType)GameInvenItemMajorType(_item.MajorKind);

        DB_GameItemData item = InventoryDBItemInfo(m_PopupManager.GetImageIdx(_item));
        if (item == null)
        {
            return false;
        }

        GameItemPopup set_popup = null;
        PopupEnumList popup_type = PopupEnumList.None;
        ItemMajorType major_type = (ItemMajorType)_item.MajorKind;
        switch (target_type)
        {
            case InventoryTabType.Tab_Equip:
                if (major_type != ItemMajorType.ItemMajorType_Equip && major_type != ItemMajorType.ItemMajorType_Charm
                    && major_type != ItemMajorType.ItemMajorType_IllustratedBookPage)
                {
                    return false;
                }

                set_popup = m_ItemInfoPopup;

                // Example: from the stats popup an IllustratedBookPage gets ItemRegister, while
                // other equipment gets None there and falls back to ItemWear.
                popup_type = GetOpenTypeToButtonType(m_CurrentOpenPos, major_type);
                if(popup_type == PopupEnumList.None)
                {
                    popup_type = PopupEnumList.ItemWear;
                }

                break;
            case InventoryTabType.Tab_Use:
                if (major_type != ItemMajorType.ItemMajorType_Use)
                {
                    return false;
                }

                set_popup = m_ItemInfoPopup;

                popup_type = GetOpenTypeToButtonType(m_CurrentOpenPos, major_type);
                if (popup_type == PopupEnumList.None)
                {
                    // Each of the four scroll kinds gets its own popup type and is stored in
                    // m_ScrollItem; every other use item gets ItemUse.
                    if (_item.MinorKind == (int)ItemMinorType.ItemMinorType_EquipmentScroll)
                    {
                        popup_type = PopupEnumList.ItemEquipmentScroll;
                        m_ScrollItem = _item;
                    }
                    else if (_item.MinorKind == (int)ItemMinorType.ItemMinorType_WeaponScroll
                        || _item.MinorKind == (int)ItemMinorType.ItemMinorType_ArmorScroll
                        || _item.MinorKind == (int)ItemMinorType.ItemMinorType_AccessoryScroll)
                    {
                        if (_item.MinorKind == (int)ItemMinorType.ItemMinorType_WeaponScroll)
                        {
                            popup_type = PopupEnumList.ItemEnchantWeaponScroll;
                        }
                        else if(_item.MinorKind == (int)ItemMinorType.ItemMinorType_ArmorScroll)
                        {
                            popup_type = PopupEnumList.ItemEnchantArmorScroll;
                        }
                        else
                        {
                            popup_type = PopupEnumList.ItemEnchantAccessoryScroll;
                        }

                        m_ScrollItem = _item;
                    }
                    else
                    {
                        popup_type = PopupEnumList.ItemUse;
                    }
                }

                break;
            case InventoryTabType.Tab_Etc:
                if (major_type != ItemMajorType.ItemMajorType_EnhanceMaterial && 
                    major_type != ItemMajorType.ItemMajorType_CookMaterial &&
                    major_type != ItemMajorType.ItemMajorType_AlchemyMaterial &&
                    major_type != ItemMajorType.ItemMajorType_Fishing &&
                    major_type != ItemMajorType.ItemMajorType_Trash)
                {
                    return false;
                }

                set_popup = m_ItemInfoPopup;

                popup_type = GetOpenTypeToButtonType(m_CurrentOpenPos, major_type);
                if (popup_type == PopupEnumList.None)
                {
                    if (_item.MinorKind == (int)ItemMinorType.ItemMinorType_Fish ||
                        _item.MinorKind == (int)ItemMinorType.ItemMinorType_FishMaterial)
                    {
                        // Fish and fish material with AgingStep 1 get ItemBase while fishing and
                        // ItemClear anywhere else; any other aging step gets ItemUse.
                        if (_item.AgingStep == 1)
                        {
                            if (m_CurrentOpenPos == InventoryOpenPos.Open_Fishing)
                            {
                                popup_type = PopupEnumList.ItemBase;
                            }
                            else
                            {
                                popup_type = PopupEnumList.ItemClear;
                            }
                        }
                        else
                        {
                            popup_type = PopupEnumList.ItemUse;
                        }
                    }
                    else
                    {
                        popup_type = PopupEnumList.ItemBase;
                    }
                }

                break;
        }

        // The need item is set before the item data, and the popup is switched on last.
        set_popup.SetNeedItemData(GetMaterialItem(_item));
        set_popup.SetItemData(_item, item, null, popup_type, StorageType.StorageType_Inventory, m_CurrentOpenPos);
        set_popup.PopupActive(true);

        return true;
    }

    /// <summary>
    /// Turns the open position into a forced popup type, with None meaning no override. The stats
    /// popup overrides only for IllustratedBookPage.
    /// </summary>
    PopupEnumList GetOpenTypeToButtonType(InventoryOpenPos _type, ItemMajorType _MajorType)
    {
        PopupEnumList popup_type = PopupEnumList.None;
        switch (_type)
        {
            case InventoryOpenPos.Open_StatsPopup:
                if(_MajorType == ItemMajorType.ItemMajorType_IllustratedBookPage)
                {
                    popup_type = PopupEnumList.ItemRegister;
                }
                break;
            case InventoryOpenPos.Open_NpcQuestRewardItem:
            case InventoryOpenPos.Open_TradeUserPopup:
            case InventoryOpenPos.Open_SocialUserStatus:
            case InventoryOpenPos.Open_PopupQuestRewardItem:
                popup_type = PopupEnumList.ItemBase;
                break;
            case InventoryOpenPos.Open_TradePopupInventory:
                popup_type = PopupEnumList.TradeItemIn;
                break;
            case InventoryOpenPos.Open_TradePopup:
                popup_type = PopupEnumList.TradeItemOut;
                break;
        }

        return popup_type;
    }

    /// <summary>
    /// Highlights the slot only when a popup actually opened. An item Index of 0 gives false.
    /// </summary>
    bool InventoryItemToPopup(GameItemInfo _item)
    {
        if(_item.m_MyData.Index == 0)
        {
            return false;
        }

        EventDelegate ev = new EventDelegate(GetComponent<GamePopupInventory>(), "InventoryInfoInit");

        if (InventoryItemTypeToPopup(_item.m_MyData, ev) == false)
        {
            return false;
        }

        _item.SetItemClickOnOff(true);

        return true;
    }

    /// <summary>
    /// For own slots it opens the info popup, or hands the item to SetSmeltCheck in targeting mode,
    /// and records the selection either way. Slots from other windows never become m_LastClickItem.
    /// </summary>
    public bool InventoryItemClick(GameItemInfo _item)
    {
        if (_item.m_MyData == null)
        {
            return false;
        }

        if (m_InventorySlot.ContainsValue(_item))
        {
            if (m_ButtonTouch == false)
            {
                // A click in the inventory while buying switches the position to selling, so the
                // popup set-up that follows uses the sell position.
                if(m_CurrentOpenPos == InventoryOpenPos.Open_ShopPopupBuy)
                {
                    m_CurrentOpenPos = InventoryOpenPos.Open_ShopPopupSell;
                }

                InventoryItemToPopup(_item);
            }
            else
            {
                SetSmeltCheck(_item.m_MyData);
            }

            m_LastClickItem = _item;
        }
        else
        {
            // Reward, shop buy and trade positions open the popup for any foreign slot, and the
            // social user status position ignores the click. Otherwise the popup opens only if
            // this inventory's model holds the same Index and StoragePos.
            if(m_CurrentOpenPos == InventoryOpenPos.Open_NpcQuestRewardItem ||
                m_CurrentOpenPos == InventoryOpenPos.Open_PopupQuestRewardItem)
            {
                InventoryItemToPopup(_item);
                return true;
            }

            if (m_CurrentOpenPos == InventoryOpenPos.Open_ShopPopupBuy)
            {
                InventoryItemToPopup(_item);
                return true;
            }

            if(m_CurrentOpenPos == InventoryOpenPos.Open_TradePopup || m_CurrentOpenPos == InventoryOpenPos.Open_TradeUserPopup)
            {
                InventoryItemToPopup(_item);
                return true;
            }

            if(m_CurrentOpenPos == InventoryOpenPos.Open_SocialUserStatus)
            {
                return true;
            }

            int target_type = GameInvenItemMajorType(_item.m_MyData.MajorKind);
            List<AItem> tap_item = GetTypeToItems(target_type);
            if (tap_item != null)
            {
                for (int i = 0; i < tap_item.Count; i++)
                {
                    if (tap_item[i].Index == _item.m_MyData.Index && tap_item[i].StoragePos == _item.m_MyData.StoragePos)
                    {
                        InventoryItemToPopup(_item);
                    }
                }
            }
        }

        return true;
    }
    
    /// <summary>
    /// true shows the quit button and hides block trade; false clears m_ScrollItem and shows block
    /// trade again. Nothing happens while m_SmeltButton is unassigned.
    /// </summary>
    public void SetSmeltQuit(bool _isbool)
    {
        if(m_SmeltButton != null)
        {
            if(_isbool)
            {
                if (m_BlockTradeButton.activeSelf == true)
                {
                    m_BlockTradeButton.SetActive(false);
                }
            }
            else
            {
                m_ScrollItem = null;
                if (m_BlockTradeButton.activeSelf == false)
                {
                    m_BlockTradeButton.SetActive(true);
                }
            }

            m_SmeltButton.SetActive(_isbool);
        }
    }

    /// <summary>
    /// Switches targeting mode on or off. Passing true with None still sets m_ButtonTouch, leaving
    /// the type at None.
    /// </summary>
    public void SetSmeltInfo(PopupEnumList _type, bool _isBool)
    {
        if (_isBool == true && _type != PopupEnumList.None)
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
    /// Checks whether the clicked item is a valid target for the active scroll, then shows either a
    /// two-button confirm or a no-button message in the identify popup. Example: an armor scroll on
    /// a ring fails GetSlotType, msg_type stays None, and the fallback below picks ItemNoArmor.
    /// </summary>
    void SetSmeltCheck(AItem _item)
    {
        if (m_ButtonTouch == true && m_IdentifyPopup != null)
        {
            DB_GameItemData data = InventoryDBItemInfo(m_PopupManager.GetImageIdx(_item));
            if (data == null)
            {
                return;
            }

            GameIdentifyPopup pop = m_IdentifyPopup.GetComponent<GameIdentifyPopup>();

            int target_type = GameInvenItemMajorType(_item.MajorKind);

            bool is_button = false;
            PopupEnumList msg_type = PopupEnumList.None;

            // Bucket 1 covers Equip, Charm and IllustratedBookPage. The equipment scroll accepts
            // any of them, while enchant scrolls check the item's minor kind against their slot
            // list.
            if (target_type == 1)
            {
                switch (m_ItemPopupType)
                {
                    case PopupEnumList.ItemEquipmentScroll:
                        msg_type = PopupEnumList.ItemEquipment;
                        is_button = true;
                        break;
                    case PopupEnumList.ItemEnchantWeaponScroll:
                        EquipSlotType[] weapons = { EquipSlotType.EquipSlotType_RightHand
                            , EquipSlotType.EquipSlotType_Head, EquipSlotType.EquipSlotTyp_StanceOneCommonHand
                            , EquipSlotType.EquipSlotTyp_StanceTwoCommonHand};

                        if(GetSlotType(_item, weapons) == true)
                        {
                            msg_type = PopupEnumList.ItemEnchant;
                            is_button = true;
                        }

                        break;

                    case PopupEnumList.ItemEnchantArmorScroll:
                        EquipSlotType[] armors = {EquipSlotType.EquipSlotType_Head, EquipSlotType.EquipSlotType_Chest
                            , EquipSlotType.EquipSlotType_Shoulder };

                        if (GetSlotType(_item, armors) == true)
                        {
                            msg_type = PopupEnumList.ItemEnchant;
                            is_button = true;
                        }

                        break;
                    case PopupEnumList.ItemEnchantAccessoryScroll:
                        EquipSlotType[] accessorys = { EquipSlotType.EquipSlotType_Finger
                            , EquipSlotType.EquipSlotType_Neck};

                        if (GetSlotType(_item, accessorys) == true)
                        {
                            msg_type = PopupEnumList.ItemEnchant;
                            is_button = true;
                        }

                        break;
                }
            }
            else
            {
                // Items outside bucket 1 never get a confirm; they get a no-item message instead.
                switch (m_ItemPopupType)
                {
                    case PopupEnumList.ItemEquipmentScroll:
                        msg_type = PopupEnumList.ItemUpgradeNoItem;
                        break;
                    case PopupEnumList.ItemEnchantWeaponScroll:
                    case PopupEnumList.ItemEnchantArmorScroll:
                    case PopupEnumList.ItemEnchantAccessoryScroll:
                        msg_type = PopupEnumList.ItemMagicInsertNoItem;
                        break;
                }
            }

            if (is_button == true)
            {
                pop.SetPopUpdate(StorageType.StorageType_Inventory, PopButtonType.PopTypeTwoButton,
                    msg_type, ExtensionTools.MyLanguageString(data.name), false);
            }
            else
            {
                // Fallback for items that stayed at None, mainly bucket 1 items rejected by the
                // slot check.
                if (msg_type == PopupEnumList.None)
                {
                    switch (m_ItemPopupType)
                    {
                        case PopupEnumList.ItemEquipmentScroll:
                            msg_type = PopupEnumList.ItemUpgradeNoItem;
                            break;
                        case PopupEnumList.ItemEnchantWeaponScroll:
                            msg_type = PopupEnumList.ItemNoWeapon;
                            break;
                        case PopupEnumList.ItemEnchantArmorScroll:
                            msg_type = PopupEnumList.ItemNoArmor;
                            break;
                        case PopupEnumList.ItemEnchantAccessoryScroll:
                            msg_type = PopupEnumList.ItemNoAccessory;
                            break;
                    }
                }

                pop.SetPopUpdate(StorageType.StorageType_Inventory, PopButtonType.PopTypeNoButton,
                    msg_type, ExtensionTools.MyLanguageString(data.name), true);
            }
        }
    }

    /// <summary>
    /// Lights the entry whose list index equals the enum value, so m_SortListClick must be in enum
    /// order. It only stores the type and does not sort.
    /// </summary>
    public void InventorySortInit(InventorySortType _type)
    {
        for(int i = 0; i < m_SortListClick.Count; i++)
        {
            if(m_SortListClick[i] == null)
            {
                continue;
            }

            m_SortListClick[i].SetActive(false);

            if((int)_type == i)
            {
                m_SortListClick[i].SetActive(true);
            }
        }

        m_CurrentSortType = _type;
    }

    /// <summary>
    /// Toggles the dropdown based on its hierarchy state.
    /// </summary>
    public void InventorySortListButton()
    {
        if (m_SortListObject.activeInHierarchy == true)
        {
            m_SortListObject.SetActive(false);
        }
        else
        {
            m_SortListObject.SetActive(true);
        }
    }

    /// <summary>
    /// The clicked entry's list index becomes the sort type; popups are closed, the entry
    /// highlighted, the tab sorted and the dropdown closed. Returns the new type as an int, or -1
    /// for a null or unknown object.
    /// </summary>
    public int InventorySortButton(GameObject _obj)
    {
        if (_obj == null)
        {
            return -1;
        }

        for (int i = 0; i < m_SortListClick.Count; i++)
        {
            if (_obj == m_SortListClick[i])
            {
                InventoryInfoInit();
                InventorySortInit((InventorySortType)i);

                ItemSortCheck((InventorySortType)i);

                if (m_SortListObject.activeInHierarchy == true)
                {
                    m_SortListObject.SetActive(false);
                }

                return (int)m_CurrentSortType;
            }
        }

        return -1;
    }

    /// <summary>
    /// Sorts the current bucket in place in descending order, then empties and refills the slots
    /// from slot 0, resizes the visible area and updates both labels. Sort_None skips the sorting
    /// but still redraws.
    /// </summary>
    void ItemSortCheck(InventorySortType _type)
    {
        if(m_CurrentTabType == InventoryTabType.Tab_None)
        {
            return;
        }

        List<AItem> tap_item = GetTypeToItems((int)m_CurrentTabType);
        if(_type != InventorySortType.Sort_None && tap_item != null && tap_item.Count != 0)
        {
            int begin_value = 0;
            int next_value = 0;
            AItem temp_Item = null;
            // Exchange sort: position i is swapped with every later j that scores higher, so after
            // pass i it holds the highest remaining value. Equal values never swap, and the cost
            // is quadratic in the bucket size.
            for(int i = 0; i < tap_item.Count; i++)
            {
                if(i + 1 >= tap_item.Count)
                {
                    break;
                }
                
                for (int j = i + 1; j < tap_item.Count; j++)
                {
                    if (_type == InventorySortType.Sort_Quality)
                    {
                        begin_value = tap_item[i].Quality;
                        next_value = tap_item[j].Quality;

                        // Quality above 100 is reduced by 100 before comparing. Example: 103
                        // compares as 3, so it ranks below a 5.
                        if(begin_value > 100)
                        {
                            begin_value -= 100;
                        }

                        if(next_value > 100)
                        {
                            next_value -= 100;
                        }
                    }
                    else if (_type == InventorySortType.Sort_Aging)
                    {
                        begin_value = tap_item[i].AgingStep;
                        next_value = tap_item[j].AgingStep;
                    }
                    else if(_type == InventorySortType.Sort_Equip)
                    {
                        begin_value = tap_item[i].MinorKind;
                        next_value = tap_item[j].MinorKind;
                    }

                    // Only Quality, Aging and Equip assign these values. For any other sort type
                    // both stay at zero, so nothing swaps.
                    if (begin_value < next_value)
                    {
                        temp_Item = tap_item[i];

                        tap_item[i] = tap_item[j];
                        tap_item[j] = temp_Item;
                    }
                }
            }
        }

        // Slots are emptied first, so GameInvenListAdd fills them from slot 0 in list order.
        GameInvenListInit();

        if(tap_item != null)
        {
            for (int i = 0; i < tap_item.Count; i++)
            {
                GameInvenListAdd(tap_item[i]);
            }
        }

        InventorySlotActivity();
        // The label counts every bucket, not only this tab.
        int item_count = GameInvenItemTotalCount();
        m_ItemCountLabel.text = item_count + " / " + m_InvenMaxCount;
        FreeInventoryCount(item_count, m_InvenMaxCount);
    }

    /// <summary>
    /// Colours the free count: below 5 red, 5 to 9 orange, 10 or more green. Example: capacity 100
    /// with 93 items gives 7 in orange; a negative free count is red.
    /// </summary>
    public void FreeInventoryCount(int _currentCount, int _maxCount)
    {
        int free_count = _maxCount - _currentCount;

        if(free_count < 5)
        {
            m_FreeInventoryCount.color = Color.red;
        }
        else if(free_count < 10)
        {
            m_FreeInventoryCount.color = new Color(1.0f, 0.5215f, 0.0f); // 주황색
        }
        else
        {
            m_FreeInventoryCount.color = Color.green;
        }

        m_FreeInventoryCount.text = "(" + free_count + ")";
    }

    /// <summary>
    /// Sizes the visible area from the filled slot count. Below m_InvenViewMinCount it uses that
    /// minimum; otherwise it grows in steps of 4 from 24 until the items fit or the step passes
    /// m_InvenMaxCount, and m_InvenViewPlusCount is added on top.
    /// </summary>
    void InventorySlotActivity()
    {
        int item_total_count = 0;
        foreach (KeyValuePair<int, GameItemInfo> pair in m_InventorySlot)
        {
            if(pair.Value == null)
            {
                continue;
            }

            if(pair.Value.m_MyData == null)
            {
                continue;
            }

            item_total_count += 1;
        }

        int max_slot_count = 0;

        if (item_total_count < m_InvenViewMinCount)
        {
            max_slot_count = m_InvenViewMinCount;
        }
        else
        {
            // Example: 30 items with capacity 40 try 24 and 28, which are too small, then stop at
            // 32. With capacity 30 and 35 items it also stops at 32, past the capacity.
            bool is_roop = true;
            int roop_cnt = 6;
            while (is_roop == true)
            {
                max_slot_count = 4 * roop_cnt; // 24, 28, 32

                if(max_slot_count > m_InvenMaxCount)
                {
                    is_roop = false;
                }

                if(item_total_count <= max_slot_count)
                {
                    is_roop = false;
                }

                roop_cnt++;
            }
        }

        GameItemInfo item = null;
        for (int i = 0; i < m_InventorySlot.Count; i++)
        {
			if (m_InventorySlot.TryGetValue(i, out item))
			{
                if(item == null)
                {
                    continue;
                }

                // Slots at or beyond the limit are hidden. A limit above the slot count simply
                // shows every slot.
                if (i < max_slot_count + m_InvenViewPlusCount)
                {
                    if (item.gameObject.activeSelf == false)
                    {
                        item.gameObject.SetActive(true);
                    }
                }
                else
                {
                    if (item.gameObject.activeSelf == true)
                    {
                        item.gameObject.SetActive(false);
                    }
                }
			}
		}
    }

    /// <summary>
    /// True if the item's minor kind belongs to any listed slot group, and all hand slots share one
    /// weapon list. A null item or an empty list gives false.
    /// </summary>
    public bool GetSlotType(AItem _item, EquipSlotType[] _type)
    {
        if (_item == null)
        {
            return false;
        }

        if(_type.Length == 0)
        {
            return false;
        }

        for (int i = 0; i < _type.Length; i++)
        {
            switch (_type[i])
            {
                case EquipSlotType.EquipSlotType_Head:
                    switch (_item.MinorKind)
                    {
                        case (int)ItemMinorType.ItemMinorType_WarriorHead:
                        case (int)ItemMinorType.ItemMinorType_HunterHead:
                        case (int)ItemMinorType.ItemMinorType_NecromancerHead:
                        case (int)ItemMinorType.ItemMinorType_PaladinHead:
                        case (int)ItemMinorType.ItemMinorType_RogueHead:
                        case (int)ItemMinorType.ItemMinorType_MageHead:
                            return true;
                    }
                    break;
                case EquipSlotType.EquipSlotType_Chest:
                    switch (_item.MinorKind)
                    {
                        case (int)ItemMinorType.ItemMinorType_WarriorChest:
                        case (int)ItemMinorType.ItemMinorType_HunterChest:
                        case (int)ItemMinorType.ItemMinorType_NecromancerChest:
                        case (int)ItemMinorType.ItemMinorType_PaladinChest:
                        case (int)ItemMinorType.ItemMinorType_RogueChest:
                        case (int)ItemMinorType.ItemMinorType_MageChest:
                            return true;
                    }
                    break;
                case EquipSlotType.EquipSlotType_Shoulder:
                    switch (_item.MinorKind)
                    {
                        case (int)ItemMinorType.ItemMinorType_WarriorShoulder:
                        case (int)ItemMinorType.ItemMinorType_HunterShoulder:
                        case (int)ItemMinorType.ItemMinorType_NecromancerShoulder:
                        case (int)ItemMinorType.ItemMinorType_PaladinShoulder:
                        case (int)ItemMinorType.ItemMinorType_RogueShoulder:
                        case (int)ItemMinorType.ItemMinorType_MageShoulder:
                            return true;
                    }
                    break;
                case EquipSlotType.EquipSlotType_RightHand:
                case EquipSlotType.EquipSlotType_LeftHand:
                case EquipSlotType.EquipSlotType_SecRightHand:
                case EquipSlotType.EquipSlotType_SecLeftHand:
                case EquipSlotType.EquipSlotTyp_StanceOneCommonHand:
                case EquipSlotType.EquipSlotTyp_StanceTwoCommonHand:
                    switch (_item.MinorKind)
                    {
                        case (int)ItemMinorType.ItemMinorType_OneHandedDagger:
                        case (int)ItemMinorType.ItemMinorType_OneHandedAxe:
                        case (int)ItemMinorType.ItemMinorType_OneHandedSword:
                        case (int)ItemMinorType.ItemMinorType_Bows:
                        case (int)ItemMinorType.ItemMinorType_OneHandedWand:
                        case (int)ItemMinorType.ItemMinorType_TwoHandedSword:
                        case (int)ItemMinorType.ItemMinorType_TwoHandedAxe:
                        case (int)ItemMinorType.ItemMinorType_Polearm:
                        case (int)ItemMinorType.ItemMinorType_Stave:
                        case (int)ItemMinorType.ItemMinorType_Book:
                        case (int)ItemMinorType.ItemMinorType_Arrow:
                        case (int)ItemMinorType.ItemMinorType_Shield:
                        case (int)ItemMinorType.ItemMinorType_TwoHandedBlunt:
                        case (int)ItemMinorType.ItemMinorType_OneHandedBlunt:
                        case (int)ItemMinorType.ItemMinorType_FistWeapon:
                        case (int)ItemMinorType.ItemMinorType_Plume:
                        case (int)ItemMinorType.ItemMinorType_MagicSphere:
                        case (int)ItemMinorType.ItemMinorType_Scythe:
                        case (int)ItemMinorType.ItemMinorType_GodShield:
                            return true;
                    }
                    break;
                case EquipSlotType.EquipSlotType_Neck:
                    switch (_item.MinorKind)
                    {
                        case (int)ItemMinorType.ItemMinorType_Neck:
                            return true;
                    }
                    break;
                case EquipSlotType.EquipSlotType_Finger:
                    switch (_item.MinorKind)
                    {
                        case (int)ItemMinorType.ItemMinorType_Ring:
                            return true;
                    }
                    break;
                case EquipSlotType.EquipSlotType_Back:
                    switch (_item.MinorKind)
                    {
                        case (int)ItemMinorType.ItemMinorType_Wing:
                        case (int)ItemMinorType.ItemMinorType_Back:
                            return true;
                    }
                    break;
            }
        }

        return false;
    }

    /// <summary>
    /// Builds a class-to-slot map from the item's per-class slot indices; a 0 index means that
    /// class has no slot and is skipped.
    /// </summary>
    public System.Collections.Generic.Dictionary<Class, EquipSlotType> GetItemSlotType(AItem _item)
    {
        System.Collections.Generic.Dictionary<Class, EquipSlotType> itemSlotType = new System.Collections.Generic.Dictionary<Class, EquipSlotType>();
        if (_item.WarriorSlotIdx != 0)
        {
            itemSlotType.Add(Class.Class_Warrior, (EquipSlotType)_item.WarriorSlotIdx);
        }

        if (_item.HunterSlotIdx != 0)
        {
            itemSlotType.Add(Class.Class_Hunter, (EquipSlotType)_item.HunterSlotIdx);
        }

        if (_item.NecromancerSlotIdx != 0)
        {
            itemSlotType.Add(Class.Class_Necromancer, (EquipSlotType)_item.NecromancerSlotIdx);
        }

        if (_item.PaladinSlotIdx != 0)
        {
            itemSlotType.Add(Class.Class_Paladin, (EquipSlotType)_item.PaladinSlotIdx);
        }

        if (_item.RogueSlotIdx != 0)
        {
            itemSlotType.Add(Class.Class_Rogue, (EquipSlotType)_item.RogueSlotIdx);
        }

        if (_item.MageSlotIdx != 0)
        {
            itemSlotType.Add(Class.Class_Mage, (EquipSlotType)_item.MageSlotIdx);
        }

        return itemSlotType;
    }
    

    /// <summary>
    /// Returns the slots the item may use for the local player's class. Hand slots also list their
    /// stance common slot, and stance slots list their two hands. Gives null with no client or no
    /// slot data, an empty list when the class has no entry, and None for any other slot value.
    /// </summary>
    public System.Collections.Generic.List<EquipSlotType> NewGetSlotType(AItem _item)
    {
        if (_item == null)
        {
            return null;
        }

        if (m_PopupManager.m_NetWorkManager.m_MyClient == null)
        {
            return null;
        }

        System.Collections.Generic.Dictionary<Class, EquipSlotType> itemSlotType = GetItemSlotType(_item);

        if(itemSlotType.Count == 0)
        {
            return null;
        }

        System.Collections.Generic.List<EquipSlotType> checkSlot = new List<EquipSlotType>();

        foreach (System.Collections.Generic.KeyValuePair<Class, EquipSlotType> pair in itemSlotType)
        {
            if(m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.ACLASS == (int)pair.Key)
            {
                switch (pair.Value)
                {
                    case EquipSlotType.EquipSlotType_Head:
                        checkSlot.Add(EquipSlotType.EquipSlotType_Head);
                        break;
                    case EquipSlotType.EquipSlotType_Chest:
                        checkSlot.Add(EquipSlotType.EquipSlotType_Chest);
                        break;
                    case EquipSlotType.EquipSlotType_Shoulder:
                        checkSlot.Add(EquipSlotType.EquipSlotType_Shoulder);
                        break;
                    case EquipSlotType.EquipSlotType_RightHand:
                        checkSlot.Add(EquipSlotType.EquipSlotType_RightHand);
                        checkSlot.Add(EquipSlotType.EquipSlotTyp_StanceOneCommonHand);
                        break;
                    case EquipSlotType.EquipSlotType_LeftHand:
                        checkSlot.Add(EquipSlotType.EquipSlotType_LeftHand);
                        checkSlot.Add(EquipSlotType.EquipSlotTyp_StanceOneCommonHand);
                        break;
                    case EquipSlotType.EquipSlotType_Neck:
                        checkSlot.Add(EquipSlotType.EquipSlotType_Neck);
                        break;
                    case EquipSlotType.EquipSlotType_Finger:
                        checkSlot.Add(EquipSlotType.EquipSlotType_Finger);
                        break;
                    case EquipSlotType.EquipSlotType_SecRightHand:
                        checkSlot.Add(EquipSlotType.EquipSlotType_SecRightHand);
                        checkSlot.Add(EquipSlotType.EquipSlotTyp_StanceTwoCommonHand);
                        break;
                    case EquipSlotType.EquipSlotType_SecLeftHand:
                        checkSlot.Add(EquipSlotType.EquipSlotType_SecLeftHand);
                        checkSlot.Add(EquipSlotType.EquipSlotTyp_StanceTwoCommonHand);
                        break;
                    case EquipSlotType.EquipSlotType_Back:
                        checkSlot.Add(EquipSlotType.EquipSlotType_Back);
                        break;
                    case EquipSlotType.EquipSlotTyp_StanceOneCommonHand:
                        checkSlot.Add(EquipSlotType.EquipSlotTyp_StanceOneCommonHand);
                        checkSlot.Add(EquipSlotType.EquipSlotType_RightHand);
                        checkSlot.Add(EquipSlotType.EquipSlotType_LeftHand);
                        break;
                    case EquipSlotType.EquipSlotTyp_StanceTwoCommonHand:
                        checkSlot.Add(EquipSlotType.EquipSlotTyp_StanceTwoCommonHand);
                        checkSlot.Add(EquipSlotType.EquipSlotType_SecRightHand);
                        checkSlot.Add(EquipSlotType.EquipSlotType_SecLeftHand);
                        break;
                    default:
                        checkSlot.Add(EquipSlotType.EquipSlotType_None);
                        break;
                }

                // Dictionary keys are unique, so at most one entry can match and the scan ends
                // here.
                break;
            }
        }

        return checkSlot;
    }

    /// <summary>
    /// Applies the equip option marks again slot by slot and stops at the first empty slot. This
    /// depends on ItemSortCheck filling slots contiguously from slot 0.
    /// </summary>
    public void SetInventoryOptionUpdate()
    {
        GameItemInfo obj_info = null;
        for (int i = 0; i < m_InventorySlot.Count; i++)
        {
            if (m_InventorySlot.TryGetValue(i, out obj_info))
            {
                if(obj_info.m_MyData == null)
                {
                    break;
                }

                SetNewOptionCheck(obj_info, obj_info.m_MyData);

            }
        }
    }
    
    /// <summary>
    /// Handles only Equip items. Usability always comes from the manager, but the quality mark is
    /// worked out only in the stats popup for usable items, and becomes Change_Total when
    /// MyEquipSlotCheck is true; everywhere else it stays Change_None.
    /// </summary>
    void SetNewOptionCheck(GameItemInfo _info, AItem _item)
    {
        if(_info == null)
        {
            return;
        }

        if(_item.MajorKind != (int)ItemMajorType.ItemMajorType_Equip)
        {
            return;
        }

        bool is_usecheck = m_PopupManager.EquipItemUseCheck(_item);

        InventoryChangeItemType isQuality = InventoryChangeItemType.Change_None;

        if(m_CurrentOpenPos == InventoryOpenPos.Open_StatsPopup)
        {
            if(_item.MajorKind == (int)ItemMajorType.ItemMajorType_Equip && is_usecheck == true)
            {
                isQuality = m_PopupManager.GetItemQualityCheck(_item);

                if (isQuality != InventoryChangeItemType.Change_Total)
                {
                    if (m_PopupManager.MyEquipSlotCheck(_item) == true)
                    {
                        isQuality = InventoryChangeItemType.Change_Total;
                    }
                }
            }
        }

        _info.SetInventoryItem(_item, is_usecheck, isQuality);
    }

    /// <summary>
    /// Marks a slot as in trade and shows its count minus the traded amount, or removes the mark
    /// and shows the full count. Example: 10 held and 3 traded shows 7. Items with no visible slot
    /// are ignored.
    /// </summary>
    public void TradeItemCheck(AItem _item, TradeItemType _onoff)
    {
        if(_item == null)
        {
            return;
        }

        GameItemInfo getItem = GetTypeToItemFunc(_item);
        if(getItem == null)
        {
            return;
        }

        if(_onoff == TradeItemType.Type_On)
        {
            getItem.SetTradeMark(true);
            getItem.SetItemCount(getItem.m_MyData.Count - _item.Count);
        }
        else
        {
            getItem.SetTradeMark(false);
            getItem.SetItemCount(getItem.m_MyData.Count);
        }
    }

    /// <summary>
    /// Clears the block trade background on every equip-bucket item that currently has a slot.
    /// </summary>
    public void ExtractionSalesCheckInit()
    {
        List<AItem> tap_item = GetTypeToItems((int)InventoryTabType.Tab_Equip);
        if (tap_item == null)
        {
            return;
        }

        if (tap_item.Count == 0)
        {
            return;
        }

        GameItemInfo getItem = null;

        for (int i = 0; i < tap_item.Count; i++)
        {
            getItem = GetTypeToItemFunc(tap_item[i]);
            if(getItem == null)
            {
                continue;
            }

            getItem.BlockTradeCheck(false); // 배경 X
        }
    }

    /// <summary>
    /// Marks unlocked Equip items whose Quality, TierLevel and AgingStep are each at or below the
    /// limits, and clears the mark on every other one that has a slot. Quality is compared as
    /// stored, without the above-100 reduction the sort applies. Example: limits 3, 2, 0 clear an
    /// item at 2, 2, 1, because its aging is above 0.
    /// </summary>
    public void ExtractionSalesitemCheck(int _quality, int _tier, int _upgrade)
    {
        List<AItem> tap_item = GetTypeToItems((int)InventoryTabType.Tab_Equip);
        if (tap_item == null)
        {
            return;
        }

        if (tap_item.Count == 0)
        {
            return;
        }
        
        for (int i = 0; i < tap_item.Count; i++)
        {
            if(tap_item[i].MajorKind != (int)ItemMajorType.ItemMajorType_Equip)
            {
                continue;
            }

            bool is_set = false;
            GameItemInfo getItem = GetTypeToItemFunc(tap_item[i]);
            if (getItem == null)
            {
                continue;
            }

            if (tap_item[i].Locked != (int)ItemLockType.ItemLockType_Lock)
            {
                if (tap_item[i].Quality <= _quality)
                {
                    if (tap_item[i].TierLevel <= _tier)
                    {
                        if (tap_item[i].AgingStep <= _upgrade)
                        {
                            getItem.BlockTradeCheck(true); // 배경 O
                            is_set = true;
                        }
                    }
                }
            }

            if(is_set == false)
            {
                getItem.BlockTradeCheck(false); // 배경 X
            }
        }
    }

    /// <summary>
    /// Sets or clears the mark on Etc-bucket alchemy materials of the six sea shell, turban shell,
    /// tongs, shark teeth, whale bone and pearl minor kinds. Disassemble mode returns at once and
    /// leaves these marks unchanged.
    /// </summary>
    public void MiscellaneousItemCheck(BlockTradeType _type, bool _isbool)
    {
        if(_type == BlockTradeType.Type_ItemDisassemble)
        {
            return;
        }

        List<AItem> tap_item = GetTypeToItems((int)InventoryTabType.Tab_Etc);
        if (tap_item == null)
        {
            return;
        }

        if (tap_item.Count == 0)
        {
            return;
        }

        GameItemInfo getItem = null;

        for (int i = 0; i < tap_item.Count; i++)
        {
            if(tap_item[i].MajorKind != (int)ItemMajorType.ItemMajorType_AlchemyMaterial)
            {
                continue;
            }

            if(tap_item[i].MinorKind != (int)ItemMinorType.ItemMinorType_SeaShell &&
                tap_item[i].MinorKind != (int)ItemMinorType.ItemMinorType_TurbanShell &&
                tap_item[i].MinorKind != (int)ItemMinorType.ItemMinorType_KingTongs &&
                tap_item[i].MinorKind != (int)ItemMinorType.ItemMinorType_SharkTeeth &&
                tap_item[i].MinorKind != (int)ItemMinorType.ItemMinorType_WhaleBone &&
                tap_item[i].MinorKind != (int)ItemMinorType.ItemMinorType_Pearl)
            {
                continue;
            }

            getItem = GetTypeToItemFunc(tap_item[i]);
            if (getItem == null)
            {
                continue;
            }

            getItem.BlockTradeCheck(_isbool);
        }
    }
}
