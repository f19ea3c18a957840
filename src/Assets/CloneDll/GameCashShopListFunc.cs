/*
 * Fills one entry of the cash shop list from an item's base and property data. CashDataInit clears
 * the texts, hides the item image and deactivates the whole entry. SetCashData then fills in the
 * name, image, description, quality badge and color, count text and price, and shows the image.
 * SetCashData does not reactivate the entry object itself.
 */
using UnityEngine;
using DynamicLoadingKit;

public class GameCashShopListFunc : MonoBehaviour
{
    public UILabel m_BuyItemName;
    public UISprite m_BuyItemSprite;
    public UISprite m_BuyItemQuality;
    public UILabel m_BuyItemCount;
    public UILabel m_BuyItemInfo;
    public UILabel m_BuyPriceLabel;
    public GameObject m_BuyButton;


    public DB_GameItemData m_GameItemData;
    public DB_GamePropertyItemData m_GamePropertyItemData;

    public UILabel m_ItemBuyGetItemsLabel;



    public void CashDataInit()
    {
        m_GameItemData = null;
        m_GamePropertyItemData = null;

        m_BuyItemName.text = string.Empty;
        if( m_BuyItemSprite.gameObject.activeSelf )
            m_BuyItemSprite.gameObject.SetActive(false);

        m_BuyItemInfo.text = string.Empty;
        m_ItemBuyGetItemsLabel.text = string.Empty;
        m_BuyItemCount.text = string.Empty;
        // A cleared slot stays hidden until its game object is turned on again, since SetCashData
        // does not do this.
        gameObject.SetActive(false);
    }


    public void SetCashData( GamePopupManager _popupmanager, GamePopupCashShop _cashPopup, DB_GameItemData _GameItemData, DB_GamePropertyItemData _GamePropertyItemData)
    {
        // A null item leaves the entry exactly as CashDataInit left it.
        if (_GameItemData == null)
            return;

        m_GameItemData = _GameItemData;
        m_GamePropertyItemData = _GamePropertyItemData;

        m_BuyItemName.text          = _GameItemData.name.MyLanguageString();
        // The image name is built from the property index, e.g. index 12 gives cash_12.
        m_BuyItemSprite.spriteName  = "cash_" + _GamePropertyItemData.Index;

        if( !m_BuyItemSprite.gameObject.activeSelf )
            m_BuyItemSprite.gameObject.SetActive(true);

        m_BuyItemInfo.text          = _GameItemData.comment.MyLanguageString();

        // Folding must come before the badge and color are set. A stored 103 becomes 3, which
        // gives the badge sprite ui_popup_cashquality2 because badges are numbered from 0.
        if( _GamePropertyItemData.Quality > 100)
            _GamePropertyItemData.Quality -= 100;

        m_BuyItemQuality.spriteName = "ui_popup_cashquality" + (_GamePropertyItemData.Quality-1);
        m_BuyItemName.color         = _popupmanager.GetColor(_GamePropertyItemData.Quality);
        // CashItemCountInfo is shown as it is, without the localization applied to the name and
        // description.
        m_BuyItemCount.text         = _GamePropertyItemData.CashItemCountInfo;
        m_BuyPriceLabel.text        = _cashPopup.GetPriceStr(_GamePropertyItemData);


        long _Price = 0;
        switch ( (MinusPlusPriceWorkType)_GamePropertyItemData.PlusPriceKind)
        {
            case MinusPlusPriceWorkType.MinusPlusPriceWorkType_BasisPrice:
                _Price = new SyncClient.JInt(_GamePropertyItemData.BasisPrice, true).GetLeftValue();
            break;

            case MinusPlusPriceWorkType.MinusPlusPriceWorkType_RyugePrice:
                _Price = new SyncClient.JInt(_GamePropertyItemData.RyugenPrice, true).GetLeftValue();
            break;

            case MinusPlusPriceWorkType.MinusPlusPriceWorkType_RubyPrice:
                _Price = new SyncClient.JInt(_GamePropertyItemData.RubyPrice, true).GetLeftValue();
            break;

            case MinusPlusPriceWorkType.MinusPlusPriceWorkType_Dollar:
                _Price = new SyncClient.JInt(_GamePropertyItemData.Dollar, true).GetLeftValue();
            break;

        }



    }
}
