/*
 * Fills the nickname change purchase panel from a game item and its property data, shows its
 * localized name, quality color and price, and passes the typed nickname through the network
 * manager's IsSpecialString. NickNameChangeItemData clears the panel with CashDataInit before it
 * stores the new data, and shows the object last.
 */
using UnityEngine.UI;
using UnityEngine;
using SyncClient;

//닉네임 변경권 구매용
public class NickNameChangeItemBuyFunc : MonoBehaviour
{
    public GamePopupCashShop m_CashPopupFunc;
    
    public NetworkManager m_NetworkManager;
    public GamePopupManager m_PopupManager;
    public UILabel m_BuyItemName;
    public UILabel m_BuyItemInfo;
    public UILabel m_BuyPriceLabel;
    public UIInput m_NickNameInput;

    public DB_GameItemData m_GameItemData = null;
    public DB_GamePropertyItemData m_GamePropertyItemData = null;

    //캐쉬 데이터 초기화
    public void CashDataInit()
    {
        m_GameItemData = null;
        m_GamePropertyItemData = null;

        m_BuyItemName.text = string.Empty;
        m_BuyPriceLabel.text = string.Empty;
        m_NickNameInput.value = string.Empty;
    }

    //닉네임 변경권 데이터 셋팅
    public void NickNameChangeItemData(DB_GameItemData _GameItemData, DB_GamePropertyItemData _GamePropertyItemData)
    {
        CashDataInit();
        m_GameItemData = _GameItemData;
        m_GamePropertyItemData = _GamePropertyItemData;
        m_BuyItemName.text = _GameItemData.name.MyLanguageString();

        m_BuyItemInfo.text = "&1변경할 닉네임 입력&&2Enter nickname to change&".MyLanguageString();


        // Quality values above 100 are lowered by 100, so 103 becomes 3, before the color lookup.
        // This changes the passed object itself, so a second call on the same data does not
        // subtract again.
        if (_GamePropertyItemData.Quality > 100)
            _GamePropertyItemData.Quality -= 100;
        m_BuyItemName.color = m_PopupManager.GetColor(_GamePropertyItemData.Quality);

        m_BuyPriceLabel.text = m_CashPopupFunc.GetPriceStr(_GamePropertyItemData);


        this.gameObject.SetActive(true);
    }

    //Input
    public void NickNameUIInput()
    {
        if (m_NickNameInput.value == string.Empty || m_NickNameInput.value == null)
            return;

        // Empty input is left alone; otherwise the field takes whatever IsSpecialString returns
        // for the current text.
        m_NickNameInput.value = m_NetworkManager.IsSpecialString(m_NickNameInput.value);
    }

}
