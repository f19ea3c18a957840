/*
 * Runs a store popup. SetShopInventorySetting clones a slot prefab into the grid and keys each
 * clone by its creation index. ShopItemList then empties those slots, fills free ones from a
 * sorted item list, and shows only as many slots as a computed capacity. m_ShopStoreItem links
 * each filled slot's GameObject to its store item, so clicks routed to the popup manager can be
 * traced back to the item. The slots must exist and GameDBItem must have supplied game data before
 * ShopItemList runs. The same file also holds SpellTree and SpellTreeSubData, plain holders for
 * one skill-tree type's data.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class GamePopupShop : MonoBehaviour 
{
    // --------- Dic Key Value ------------
    private Dictionary<int, GameItemInfo> m_ShopInventorySlot = new Dictionary<int, GameItemInfo>();
    // 상점아이템 게임오브젝트와 스토어아이템 데이터를 매칭시켜주기 위해서 추가
    private Dictionary<GameObject, SyncClient.AStoreItem> m_ShopStoreItem = new Dictionary<GameObject, SyncClient.AStoreItem>(); 
    //------------------------------
    // MANAGER CLASS/DATA
    //------------------------------    
    public GamePopupManager m_PopupManager;

    [Header("Item Popup")]
    public GameItemPopup m_ItemPopupInfo;
    
    //------------ UI 관련 -------------
    public UILabel m_NpcNameLabel;
    public UIScrollView m_ScrollView;
    public UIGrid m_Grid;
    public UILabel m_ItemCountLabel;
    //------------ 데이터 관련 -------------
    public CSVGameData m_GameData;
    private GameTextData m_TextData;
    /// <summary>
    /// Holds the slot count requested in SetShopInventorySetting. It is the upper bound for the
    /// capacity computed in ShopItemList.
    /// </summary>
    private int m_InvenMaxCount;

    public StoreType m_CurrentStoreType;

    [Tooltip("아이템 타입별 리스트 변경 버튼")]
    public UnityEngine.GameObject[] m_ButtonTop = new UnityEngine.GameObject[3];
    public UnityEngine.GameObject[] m_ButtonSprite = new UnityEngine.GameObject[3];
    public UILabel[] m_ButtonLabel = new UILabel[3];

    public bool GameDBItem(CSVGameData _GameData, GameTextData _TextData)
    {
        // Only null game data is rejected. Text data is stored even when it is null.
        if(_GameData == null)
        {
            return false;
        }
        m_GameData = _GameData;        
        m_TextData = _TextData;
        return true;
    }

    public bool SetShopInventorySetting(int _count, GameObject _obj, GamePopupManager _popupManager)
    {
        // A count of 0 is allowed and creates no slots. A second call would throw from
        // Dictionary.Add, because keys start again at 0.
        if(_count < 0)
        {
            return false;
        }
        // The field is overwritten before the null check, so a null manager is still stored when
        // the method returns false.
        m_PopupManager = _popupManager;
        if(m_PopupManager == null)
        {
            return false;
        }
        for(int i = 0; i < _count; ++i)
        {
            GameObject shopObj = NGUITools.AddChild(m_Grid.gameObject, _obj);
            if(shopObj != null)
            {
                // 슬롯 클릭
                SetButton(shopObj, m_PopupManager);
                GameItemInfo item = shopObj.GetComponent<GameItemInfo>();
                // The prefab must carry GameItemInfo, because the result of GetComponent is used
                // without a check.
                item.SetGameOjbect(shopObj);
                m_ShopInventorySlot.Add(i, item);
            }
        }
        // The requested count is recorded even if some clones came back null.
        m_InvenMaxCount = _count;
        return true;
    }

    private void SetButton(GameObject _ob, GamePopupManager _manager)
    {
        if(_ob == null)
        {
            return;
        }

        // The target method is bound by its name string, so the manager's method must keep exactly
        // that name.
        EventDelegate ed = new EventDelegate(_manager, "ShopIventoryItemClick");
        
        EventDelegate.Parameter param = new EventDelegate.Parameter();
        param.obj = _ob;
        param.expectedType = typeof(GameObject); 

        // Filling parameters[0] relies on the named method taking one parameter, which receives
        // the slot's GameObject. The slot also needs a UIButton for the onClick list.
        ed.parameters[0] = param;
        
        EventDelegate.Add(_ob.GetComponent<UIButton>().onClick, ed);
    }

	/// <summary>
    /// 상점 창에서 상단부 무기, 
    /// </summary>
    public StoreType GetTabButtoType(GameObject _obj)
    {
        // Button i maps to StoreType i + 1, so the second button gives (StoreType)2. Null entries
        // are skipped, and an unknown object gives StoreType_None.
        StoreType type = StoreType.StoreType_None;

        for (int i = 0; i < m_ButtonTop.Length; i++)
        {
            if (m_ButtonTop[i] == null)
                continue;

            if (m_ButtonTop[i] == _obj)
            {
                // default 0부터니까
                type = (StoreType)(i + 1) ;
                break;
            }
        }

        return type;
    }

    public void SetTabButtonUI(int _storeType)
    {
        // 세 개의 탭 버튼 UI 초기화
        m_PopupManager.TypeToItemInit();


        // Loops over m_ButtonTop's length, so m_ButtonSprite and m_ButtonLabel must be at least as
        // long. _storeType is one-based, and only index _storeType - 1 is highlighted.
        for (int i = 0; i < m_ButtonTop.Length; i++)
        {
            m_ButtonSprite[i].SetActive(false);
            m_ButtonLabel[i].color = Color.gray;

            if (i + 1 == _storeType)
            {
                m_ButtonSprite[i].SetActive(true);
                m_ButtonLabel[i].color = Color.white;
            }
        }
    }

    public void ShopItemList(int _storeType, List<SyncClient.AStoreItem> itemList)
    {
        // StoreType_None returns before any slot, label or field is touched.
        if(_storeType == (int)StoreType.StoreType_None)
        {
            return;
        }
        // Clears the slots first so GetShopSlot can find free ones and m_ShopStoreItem is empty
        // before the Add calls below.
        ShopInventoryInit();
        GameItemInfo item = null;

        if(m_NpcNameLabel != null)
        {            
            m_NpcNameLabel.text = GetStoreType(_storeType);
        }
        m_CurrentStoreType = (StoreType)_storeType;
        // An empty list shows "0 / 0" and returns before slot visibility or the grid is updated.
        if (itemList.Count == 0)
        {
            SetShopSellItemCount(0, 0);
            return;
        }
        

        itemList.Sort((SyncClient.AStoreItem i, SyncClient.AStoreItem r)=> { return i.MinorKind.CompareTo(r.MinorKind); });
        // Sorts the caller's list in place by MinorKind, then by TierLevel within the same
        // MinorKind.
        itemList.Sort((SyncClient.AStoreItem i, SyncClient.AStoreItem r) =>
        {
            if (i.MinorKind != r.MinorKind)
                return i.MinorKind.CompareTo(r.MinorKind);
            return i.TierLevel.CompareTo(r.TierLevel);
        }
        );

        for(int i = 0; i < itemList.Count; i++)
        {
            if (itemList[i] == null)
            {
                continue;
            }

            // An item with no game-data entry takes no slot, but it still counts in itemList.Count
            // for the label below.
            DB_GameItemData dbItem = GetDBItemInfo(itemList[i].Index);
            if(dbItem == null)
            {
                continue;
            }
            // Takes the first empty slot in key order. Once every slot is filled this returns
            // null, and the remaining items are dropped.
            item = GetShopSlot();
            if(item == null)
            {
                continue;
            }
            SyncClient.AItem itemData = itemList[i];

            item.SetData(itemData, m_PopupManager.GetImageIdx(itemData));
            item.SetInventoryItem(itemData, m_PopupManager.EquipItemUseCheck(itemData), InventoryChangeItemType.Change_None);
            // Dictionary.Add throws if a slot is already mapped. ShopInventoryInit clears the map,
            // so each slot appears once per refresh.
            m_ShopStoreItem.Add(item.gameObject, itemList[i]);
        }

        
        //---------------------------------------------
        // 상점 주머니 갯수
        int InventorysCount = 0;
        // Twenty or fewer items always give a capacity of 20, even when fewer slots exist. Larger
        // lists grow the capacity in steps of 4 up to m_InvenMaxCount.
        if(itemList.Count <= 20)
        {
            InventorysCount = 20;
        }
        else
        {
            bool isCheck = true;
            int incnt = 1;
            // For example, 27 items with 40 slots stop at incnt 7, giving 28. With 24 slots, step
            // 28 exceeds the limit, so the capacity is capped at 24.
            while(isCheck)
            {
                InventorysCount = 4 * incnt;
                if(InventorysCount > m_InvenMaxCount)
                {
                    InventorysCount = m_InvenMaxCount;
                    isCheck = false;
                }
                if(itemList.Count <= InventorysCount)
                {
                    isCheck = false;
                }
                ++incnt;
            }
        }
        //------------------------------
        // 상점 주머니 활성화
        for(int i = 0; i < m_ShopInventorySlot.Count; i++)
        {
            if(m_ShopInventorySlot.TryGetValue(i, out item))
            {
                if(item == null)
                {
                    continue;
                }
                if(i < InventorysCount)
                {
                    if(!item.gameObject.activeSelf)
                    {
                        item.gameObject.SetActive(true);
                    }
                }
                else
                {
                    if(item.gameObject.activeSelf)
                    {
                        item.gameObject.SetActive(false);
                    }
                }
            }
        }

        
        // The label shows the raw item count over the capacity, for example "27 / 28".
        SetShopSellItemCount(itemList.Count, InventorysCount);
        // The grid is laid out again after slot visibility changes, then the scroll view position
        // is reset.
        m_Grid.Reposition();
        m_ScrollView.ResetPosition();
    }


    public void SetShopSellItemCount(int _count, int _maxCount)
    {
        m_ItemCountLabel.text = _count + " / " + _maxCount;
    }

    public void ShopInventoryInit()
    {
        // A slot counts as filled while m_MyData is non-null. Only filled slots are emptied with
        // DelData.
        GameItemInfo item = null;
        for(int i = 0; i < m_ShopInventorySlot.Count; i++)
        {

            if(m_ShopInventorySlot.TryGetValue(i, out item))
            {
                if(item.m_MyData != null)
                {
                    item.DelData();
                }
            }
        }
        m_ShopStoreItem.Clear();
    }

    public GameItemInfo GetShopSlot()
    {
        // A slot is free when m_MyData is null. The search runs in key order, so filling is front
        // to back.
        GameItemInfo item = null;
        for(int i = 0; i < m_ShopInventorySlot.Count; i++)
        {
            if(m_ShopInventorySlot.TryGetValue(i, out item))
            {
                if(item.m_MyData == null)
                {
                    return item;
                }
            }
        }

        return null;
    }
    //------------------
    // 아이템 정보
    public DB_GameItemData GetDBItemInfo(int _index)
    {
        DB_GameItemData dbItem = null;
        // Returns null when the index is missing from m_ItamData.
        if(m_GameData.m_ItamData.ContainsKey(_index))
        {
            if(m_GameData.m_ItamData.TryGetValue(_index, out dbItem))
            {
                return dbItem;
            }
        }
        return dbItem;
    }

    //-----------------------------
    // 리스트에 들어있는 오브젝트와 ItemInfo 가 매칭된 값을 찾아준다.
    public GameObject GetSellItemListObject(GameObject _obj)
    {
        // Returns _obj itself when it is a key of m_ShopStoreItem and null otherwise, so it acts
        // as a membership test on the filled slots.
        if(_obj == null)
        {
            return null;
        }

        if(m_ShopStoreItem.Count == 0)
        {
            return null;
        }
        foreach(KeyValuePair<GameObject, SyncClient.AStoreItem> item in m_ShopStoreItem)
        {
            if(item.Key == null)
            {
                continue;
            }
            if(item.Key == _obj)
            {
                return item.Key;
            }
        }
        
        return null;
    }

    public SyncClient.AStoreItem GetSellItemListStoreItem(GameObject _obj)
    {
        // Returns null for a null object, an empty map, or a slot that holds no store item.
        if(_obj == null)
        {
            return null;
        }
        if(m_ShopStoreItem.Count == 0)
        {
            return null;
        }        
        SyncClient.AStoreItem storeItem = null;
        if(m_ShopStoreItem.TryGetValue(_obj, out storeItem))
        {
            return storeItem;
        }
        return null;
    }

    public void ShopItemListClickInit()
    {
        // Turns off the click highlight only on filled slots whose m_ClickImage is active. Empty
        // slots are skipped.
        GameItemInfo item = null;
        for(int i = 0; i < m_ShopInventorySlot.Count; i++)
        {
            if(m_ShopInventorySlot.TryGetValue(i, out item))
            {
                if(item.m_MyData == null)
                {
                    continue;
                }

                if(!item.m_ClickImage.activeSelf)
                {
                    continue;
                }
                item.SetItemClickOnOff(false);
            }
        }
    }

    private string GetStoreType(int _type)
    {
        // Returns the localized store title. Unlisted types, including StoreType_None, fall
        // through to the generic title.
        string storeName = string.Empty;
        switch((StoreType)_type)
        {
            case StoreType.StoreType_Weapon:
                storeName = ExtensionTools.MyLanguageString("&1무기 상점&&2Weapon Store&");
                break;

            case StoreType.StoreType_Armor:
                storeName = ExtensionTools.MyLanguageString("&1방어구 상점&&2Armor Store&");
                break;

            case StoreType.StoreType_Accesory:
                storeName = ExtensionTools.MyLanguageString("&1악세사리 상점&&2Accesory Store&");
                break;

            case StoreType.StoreType_AlchemyMaterial:
                storeName = ExtensionTools.MyLanguageString("&1연금용품 상점&&2AlchemyMaterial Store&");
                break;

            case StoreType.StoreType_EnchantMaterial:
                storeName = ExtensionTools.MyLanguageString("&1제작용품 상점&&2Making Store&");
                break;

            case StoreType.StoreType_CookMaterial:
                storeName = ExtensionTools.MyLanguageString("&1요리양념 상점&&2CookMaterial Store&");
                break;

            default:
                storeName = ExtensionTools.MyLanguageString("&1상점&&2Store&");
                break;
        }
        return storeName;
    }

}

//---------------------------------------------------------------------------------------------------
// 스킬트리의 하나의 타입의 스킬 데이터값과 아이템 강화에 따른 데이터값들을 관리해주는 클래스
public class SpellTree
{
    public SyncClient.AClient m_MyClient;
    public GamePopupSkill m_PopupSkillManager;

    public UIAtlas[] m_Atlas;         // 3개의스킬

    public DB_Spell_Tree m_DBCurrentSpellTree;       // 보여지는 스킬트리타입의 스킬데이터
    public DB_Spell_Tree m_DBNextSpellTree;          // 다음 레벨의 스킬데이터
    public int m_PreviousSpellsLevel;

    public DB_SpellOption[] m_DBSpellOption;   // 각각의 스킬 , 현재 보여지는 스킬트리와 하위 스킬가지 들어간다


    // 현재 보여지는 스킬트리의 스킬 idx, level, 아이템 강화에 따른 스킬 강화 level 값
    public int[] m_CurrentSpellIdx;
    public int[] m_CurrentSpellLevel;
  
    public int[] m_ItemTypeSpellLevel;     // 아이템 타입에 따라 연동되는 스킬 타입의 스킬 강화 레벨
    public int[] m_PrecedeSpellLevel;      // 상위 스킬 레벨

    public SpellLearnType[] m_SpellLearnType;  // 스킬을 배울수 있는지 타입

    /// <summary>
    /// Returns an instance with Init applied. A plain constructor leaves every array null.
    /// </summary>
    public static SpellTree NEW()
    {
        SpellTree tmp = new SpellTree();
        tmp.Init();

        return tmp;
    }

    /// <summary>
    /// Clears the references and allocates fresh three-element arrays, one element per skill.
    /// Calling it again discards everything stored earlier.
    /// </summary>
    public void Init()
    {
        m_MyClient = null;
        m_PopupSkillManager = null;

        m_DBCurrentSpellTree = null;
        m_DBNextSpellTree = null;
        m_PreviousSpellsLevel = 0;

        m_DBSpellOption = new DB_SpellOption[3];
        m_Atlas = new UIAtlas[3];

        m_CurrentSpellIdx = new int[3];
        m_CurrentSpellLevel = new int[3];       
        m_ItemTypeSpellLevel = new int[3];
        m_PrecedeSpellLevel = new int[3];

        m_SpellLearnType = new SpellLearnType[3];
        
    }
}

public struct SpellTreeSubData
{
    public DB_SpellOption m_SubSpellOptionData;
    public DB_Spell_Tree m_SubSpellTree;
    public int m_SubPrecedeIdx;
    public int m_SubPrecedeValue;
    public SpellLearnType m_SubSpellLearnType;
    /// <summary>
    /// Because this is a struct, Init changes only the value it is called on. Here that is the
    /// local, which is then returned as a copy.
    /// </summary>
    public static SpellTreeSubData NEW()
    {
        SpellTreeSubData tmp;
        tmp = new SpellTreeSubData();
        tmp.Init();

        return tmp;
    }

    /// <summary>
    /// Sets references and numbers to their defaults and the learn type to Type_None.
    /// </summary>
    public void Init()
    {
        m_SubSpellOptionData = null;
        m_SubSpellTree = null;
        m_SubPrecedeIdx = 0;
        m_SubPrecedeValue = 0;
        m_SubSpellLearnType = SpellLearnType.Type_None;
    }
}
