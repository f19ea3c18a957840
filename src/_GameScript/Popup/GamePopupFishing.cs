/*
 * Manages the fishing popup's gear slots and inventory view. It shows a reel and a bait in their
 * slots through each slot's GameItemInfo, clears them, and swaps the main buttons with the
 * inventory background. Each setter ignores items of the wrong subkind, and an item with AgingStep
 * 0 empties its slot instead of being shown.
 */
using UnityEngine.UI;
using UnityEngine;
using SyncClient;

public class GameFishingManager : MonoBehaviour
{
    public GamePopupManager m_PopupManager;
    public GameObject m_ReelItem;       // 릴
    public GameObject m_BaitItem;       // 떡밥
    public bool m_IsInventory = false;
    public GameObject m_MainButtons;
    public GameObject m_InventoryBackGround;
    public FishingState m_IsFishing = FishingState.NoFishing;
    public bool m_IsAutoFishingCheck = false;
    public bool m_IsAutoFishing = false;
    public CSVGameData m_GameData = null;

    // 데이터 넣어주기
    public void SetCSVFile(CSVGameData _data)
    {
        // A null argument keeps the data already stored.
        if (_data == null)
            return;

        m_GameData = _data;

    }

    public DB_GameItemData DBItemInfo(int _index)
    {
        DB_GameItemData MyItem = new DB_GameItemData();
        // Returns the stored entry for _index, or a new empty DB_GameItemData when the key is
        // missing, so an unknown index yields an object, not null. TryGetValue runs only after
        // ContainsKey succeeds, so its out value never replaces that empty default.
        if (m_GameData.m_ItamData.ContainsKey(_index) && m_GameData.m_ItamData.TryGetValue(_index, out MyItem))
            return MyItem;
        else
            return MyItem;
    }


    // 릴 셋팅
    public void SetReelData(AItem _item)
    {

        if (m_ReelItem == null)
            return;

        if (_item.MinorKind != (int)ItemSubKind.Item_Reel)
            return;
        GameItemInfo itemComponent = m_ReelItem.GetComponent<GameItemInfo>();
        if (itemComponent == null)
            return;

        if (_item.AgingStep == 0)
        {
            if (itemComponent.m_MyData != null)
                itemComponent.DelData();
            return;
        }
        // The slot's image index comes from the popup manager for this item.
        itemComponent.SetData(_item, m_PopupManager.GetImageIdx(_item));
    }
    // 떡밥 셋팅
    public void SetBaitData(AItem _item)
    {
        if (m_BaitItem == null)
            return;
        if (_item.MinorKind != (int)ItemSubKind.Item_Bait)
            return;
        GameItemInfo itemComponent = m_BaitItem.GetComponent<GameItemInfo>();
        if (itemComponent == null)
            return;

        if (_item.AgingStep == 0)
        {
            
            if (itemComponent.m_MyData != null)
                itemComponent.DelData();
            return;
        }
        itemComponent.SetData(_item, m_PopupManager.GetImageIdx(_item));
    }

    //사용 낚시 아이템 삭제
    public void DelUsefishingItem()
    {
        // Each slot is cleared only when its component exists and holds data.
        GameItemInfo reelitemComponent = m_ReelItem.GetComponent<GameItemInfo>();
        if (reelitemComponent != null)
        {
            if(reelitemComponent.m_MyData != null)
            reelitemComponent.DelData();
        }

        GameItemInfo bairitemComponent = m_BaitItem.GetComponent<GameItemInfo>();
        if (bairitemComponent != null)
        {
            if (bairitemComponent.m_MyData != null)
            bairitemComponent.DelData();
        }
    }

    // UI 끄고 켜기
    public void SetInventoryOnOff(bool isBool)
    {

        if (isBool)
        {
            m_MainButtons.SetActive(false);
            m_InventoryBackGround.SetActive(true);
        }
        else
        {
            m_MainButtons.SetActive(true);
            m_InventoryBackGround.SetActive(false);
        }
        // Records which of the two views is showing.
        m_IsInventory = isBool;

    }
}
