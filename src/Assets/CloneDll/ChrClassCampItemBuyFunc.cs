/*
 * Fills and shows the purchase popup for two account-wide cash items: an extra character slot or
 * unlocking all classes. ChrClassCampItemItemData resets the labels through CashDataInit and
 * writes the name, quality color and price. It picks the description text from the item's minor
 * type, then activates the object.
 */
using UnityEngine;

public class ChrClassCampItemBuyFunc : MonoBehaviour
{

    public GamePopupCashShop m_CashPopupFunc;
    public GamePopupManager m_PopupManager;

    public UILabel m_BuyItemName;
    public UILabel m_BuyPriceLabel;
    public UILabel m_ItemInfoMent;

    public DB_GameItemData m_GameItemData;
    public DB_GamePropertyItemData m_GamePropertyItemData;


    public void CashDataInit()
    {
        m_GameItemData = null;
        m_GamePropertyItemData = null;

        m_BuyItemName.text = string.Empty;
        m_BuyPriceLabel.text = string.Empty;
        m_ItemInfoMent.text = string.Empty;
    }


    public void ChrClassCampItemItemData(ItemMinorType _minorType, DB_GameItemData _GameItemData, DB_GamePropertyItemData _GamePropertyItemData)
    {
        CashDataInit();

        m_GameItemData = _GameItemData;
        m_GamePropertyItemData = _GamePropertyItemData;

        m_BuyItemName.text = _GameItemData.name.MyLanguageString();

        // Same fold as the other purchase popups: a quality of 104 becomes 4 on the shared data
        // object before the color is picked.
        if (_GamePropertyItemData.Quality > 100)
            _GamePropertyItemData.Quality -= 100;
        m_BuyItemName.color = m_PopupManager.GetColor(_GamePropertyItemData.Quality);

        // Minor types other than these two leave the description empty, because CashDataInit
        // cleared it.
        switch (_minorType)
        {
            case ItemMinorType.ItemMinorType_CashOpenCharacterSlot:
                m_ItemInfoMent.text = "&1구매하면 캐릭터 슬롯이 1개 추가됩니다.\n계정당 최대 3개까지만 구매할 수 있습니다.&&2Once purchased, one character slot will be added.\nYou can only purchase up to 3 per account.&".MyLanguageString();
            break;

            case ItemMinorType.ItemMinorType_CashOpenClass:
                m_ItemInfoMent.text = "&1모든 클래스를 선택할 수 있게 됩니다.\n계정당 1번만 사용 가능합니다.&&2All classes will be selectable.\nOnly available once per account.&".MyLanguageString();
            break;
        }

        m_BuyPriceLabel.text = m_CashPopupFunc.GetPriceStr(_GamePropertyItemData);

        gameObject.SetActive(true);
    }

}
