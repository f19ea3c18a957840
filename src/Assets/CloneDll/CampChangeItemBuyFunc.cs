/*
 * Shows a purchase popup for a faction-change item and tracks which of two faction buttons the
 * player picks. CampChangeItemData first resets the popup through CashDataInit and grays out the
 * button for the player's current faction. It then fills in the name, quality color, prompt and
 * price and shows the object. CampButtonClick later records the chosen faction in
 * m_CurrentClickCamp, which stays CampType_None until the player clicks a faction other than their
 * own.
 */
using UnityEngine;
using System.Collections.Generic;

public class CampChangeItemBuyFunc : MonoBehaviour
{

    public GamePopupCashShop m_CashPopupFunc;
    public NetworkManager m_NetworkManager;
    public GamePopupManager m_PopupManager;

    public UILabel m_BuyItemName;
    public UILabel m_BuyPriceLabel;
    public UILabel m_ItemInfoMent;

    public DB_GameItemData m_GameItemData;
    public DB_GamePropertyItemData m_GamePropertyItemData;


    /// <summary>
    /// Read in parallel with m_CampButtons: index 0 is Birr and index 1 is Phemina. CashDataInit
    /// reads one sprite per button, so this list must be at least as long as m_CampButtons.
    /// </summary>
    public List<UISprite> m_CampButtonsSprite = new List<UISprite>();
    public List<GameObject> m_CampButtons = new List<GameObject>();
    public CampType m_CurrentClickCamp;


    public void CashDataInit()
    {
        m_GameItemData = null;
        m_GamePropertyItemData = null;

        m_BuyItemName.text = string.Empty;
        m_BuyPriceLabel.text = string.Empty;

        // Clearing the choice means a reopened popup starts with no faction selected. The loop
        // hides every selection marker and removes any graying left by an earlier call.
        m_CurrentClickCamp = CampType.CampType_None;
        for (int i = 0; i < m_CampButtons.Count;i++)
        {
            m_CampButtons[i].SetActive(false);
            m_CampButtonsSprite[i].GrayScale(false);
        }
    }


    public void CampChangeItemData(DB_GameItemData _GameItemData, DB_GamePropertyItemData _GamePropertyItemData)
    {
        // Order matters: the reset removes all graying, so MyCampCheck must run after it to gray
        // the player's current faction.
        CashDataInit();
        MyCampCheck();

        m_GameItemData               =  _GameItemData;
            m_GamePropertyItemData   =  _GamePropertyItemData;

        m_BuyItemName.text          = _GameItemData.name.MyLanguageString();

        // Qualities above 100 are folded back before the name color is chosen, e.g. 103 becomes 3.
        // This changes the passed-in object itself, so anything that reads it later sees the
        // folded value.
        if( _GamePropertyItemData.Quality > 100)
            _GamePropertyItemData.Quality -= 100;

        m_BuyItemName.color         = m_PopupManager.GetColor( _GamePropertyItemData.Quality );
        m_ItemInfoMent.text = "&1원하는 진영을 선택해 주세요.&&2Please select the desired faction.&".MyLanguageString();

        m_BuyPriceLabel.text        = m_CashPopupFunc.GetPriceStr(_GamePropertyItemData);

        gameObject.SetActive(true);
    }

    void MyCampCheck()
    {
        if ( m_NetworkManager == null )
            return;

        // CAMPKIND holds the player's faction as an int; any value other than the two listed
        // leaves both buttons ungrayed.
        switch ((CampType)m_NetworkManager.m_MyClient.m_UserCon.CAMPKIND)
        {
            case CampType.CampType_Birr:
                m_CampButtonsSprite[0].GrayScale(true);
            break;

            case CampType.CampType_Phemina:
                m_CampButtonsSprite[1].GrayScale(true);
                break;
        }
    }

    public void CampButtonClick(GameObject _obj)
    {
        // Every marker is hidden first, so at most one stays active after a click. The clicked
        // button's index maps to a faction the same way as in MyCampCheck.
        for (int i = 0; i < m_CampButtons.Count; i++ )
        {
            m_CampButtons[i].SetActive(false);

            if ( m_CampButtons[i] == _obj )
            {
                switch (i)
                {
                    case 0:
                        m_CurrentClickCamp = CampType.CampType_Birr;
                    break;

                    case 1:
                        m_CurrentClickCamp = CampType.CampType_Phemina;
                    break;
     
                }

                // Picking the faction the player already has is rejected: the choice goes back to
                // none and no marker is shown.
                if (m_NetworkManager.m_MyClient.m_UserCon.CAMPKIND == (int)m_CurrentClickCamp)
                {
                    m_CurrentClickCamp = CampType.CampType_None;
                    break;
                }
                else
                {
                    m_CampButtons[i].SetActive(true);
                }
               
            }
        }
    }
}
