/*
 * Fills the panel for buying a plain cash item, such as an inventory extension, from its item and
 * property data. It shows the localized name, an icon and a quality frame chosen by sprite name,
 * the count text and the price. NormalItemData clears the previous values with CashDataInit first
 * and shows the object last.
 */
using UnityEngine.UI;
using UnityEngine;
using SyncClient;

// 일반 캐쉬 아이템 구매용(예:인벤토리 확장)
public class GameNormalItemBuyFunc : MonoBehaviour
{
    public GamePopupCashShop m_CashPopupFunc;
    public GamePopupManager m_PopupManager;
    public UILabel m_BuyItemName;
    public UISprite m_BuyItemSprite;
    public UILabel m_BuyPriceLabel; 
    public UISprite m_BuyItemQuality;
    public UILabel m_BuyItemCount;

    public DB_GameItemData m_GameItemData = null;
    public DB_GamePropertyItemData m_GamePropertyItemData = null;

    //아이형명, 아이템 설명, 지급 재화
    public void CashDataInit()
    {
        m_GameItemData = null;
        m_GamePropertyItemData = null;

        m_BuyItemName.text = string.Empty;
        m_BuyPriceLabel.text = string.Empty;
        m_BuyItemCount.text = string.Empty;
    }

    //캐쉬 데이터 셋팅
    public void NormalItemData(DB_GameItemData _GameItemData, DB_GamePropertyItemData _GamePropertyItemData)
    {
        CashDataInit();
        m_GameItemData = _GameItemData;
        m_GamePropertyItemData = _GamePropertyItemData;
        m_BuyItemName.text = _GameItemData.name.MyLanguageString();

        m_BuyItemSprite.spriteName = "cash_" + _GamePropertyItemData.Index;

        if (_GamePropertyItemData.Quality > 100)
            _GamePropertyItemData.Quality -= 100;

        // The frame suffix is one less than the quality after the 100 reduction above, so quality
        // 103 and quality 3 both pick the sprite ending in 2.
        m_BuyItemQuality.spriteName = "ui_popup_cashquality" + (_GamePropertyItemData.Quality - 1);
        m_BuyItemName.color = m_PopupManager.GetColor(_GamePropertyItemData.Quality);
        m_BuyItemCount.text = _GamePropertyItemData.CashItemCountInfo;
        m_BuyPriceLabel.text = m_CashPopupFunc.GetPriceStr(_GamePropertyItemData);
        this.gameObject.SetActive(true);
    }

}
