/*
 * Drives the race change purchase panel: it shows the item's name, quality color and price, grays
 * out the player's current race, and records which of the three races the player picks.
 * RaceChangeItemData has to run CashDataInit before MyRaceCheck, or the grayscale reset would undo
 * the current-race marking. Each index in m_RaceButtons lines up with the same index in
 * m_RaceButtonsSprite: 0 Human, 1 Haroo, 2 Turk.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using SyncClient;

public class RaceChangeItemBuyFunc : MonoBehaviour
{
    public GamePopupCashShop m_CashPopupFunc;
    public NetworkManager m_NetworkManager;
    public GamePopupManager m_PopupManager;
    public List<UISprite> m_RaceButtonsSprite = new List<UISprite>();
    public List<GameObject> m_RaceButtons = new List<GameObject>();
    public UILabel m_BuyItemName;
    public UILabel m_BuyPriceLabel;
    public UILabel m_ItemInfoMent;
    public DB_GameItemData m_GameItemData = null;
    public DB_GamePropertyItemData m_GamePropertyItemData = null;
    /// <summary>
    /// Race_None means no valid pick. It is restored on reset and when the player clicks their own
    /// race.
    /// </summary>
    public Race m_CurrentClickRace = Race.Race_None;

    //캐쉬 데이터 초기화
    public void CashDataInit()
    {
        m_GameItemData = null;
        m_GamePropertyItemData = null;

        m_BuyItemName.text = string.Empty;
        m_BuyPriceLabel.text = string.Empty;
        m_CurrentClickRace = Race.Race_None;

        // The loop runs over m_RaceButtons and uses the same index into m_RaceButtonsSprite, so
        // the sprite list needs at least as many entries.
        for (int i = 0; i < m_RaceButtons.Count; i++)
        {
            m_RaceButtons[i].SetActive(false);
            m_RaceButtonsSprite[i].GrayScale(false);
        }
    }

    //종족 변경권 데이터 셋팅
    public void RaceChangeItemData(DB_GameItemData _GameItemData, DB_GamePropertyItemData _GamePropertyItemData)
    {
        CashDataInit();
        MyRaceCheck();

        m_GameItemData = _GameItemData;
        m_GamePropertyItemData = _GamePropertyItemData;
        m_BuyItemName.text = _GameItemData.name.MyLanguageString();
        
        if (_GamePropertyItemData.Quality > 100)
            _GamePropertyItemData.Quality -= 100;
        m_BuyItemName.color = m_PopupManager.GetColor(_GamePropertyItemData.Quality);

        m_ItemInfoMent.text ="&1원하는 종족을 선택해 주세요.&&2Please choose the race you want.&".MyLanguageString();
        m_BuyPriceLabel.text = m_CashPopupFunc.GetPriceStr(_GamePropertyItemData);


        this.gameObject.SetActive(true);
    }

    //현재 종족 흑백
    void MyRaceCheck()
    {
        if (m_NetworkManager == null)
            return;

        // The stored race is an int cast to Race. Any value other than the three listed grays
        // nothing.
        switch ((Race)m_NetworkManager.m_MyClient.m_UserCon.RACE)
        {
            case Race.Race_Human: m_RaceButtonsSprite[0].GrayScale(true); break;
            case Race.Race_Haroo: m_RaceButtonsSprite[1].GrayScale(true); break;
            case Race.Race_Turk: m_RaceButtonsSprite[2].GrayScale(true); break;
            default: break;
        }
    }

    //종족 선택 버튼 클릭
    public void RaceButtonClick(GameObject _obj)
    {
        // Every button object is switched off and only the clicked one is switched back on, so at
        // most one stays active as the current choice.
        for (int i = 0; i < m_RaceButtons.Count; i++)
        {
            m_RaceButtons[i].SetActive(false);
            if (m_RaceButtons[i] == _obj)
            {
                switch (i)
                {
                    case 0: m_CurrentClickRace = Race.Race_Human; break;
                    case 1: m_CurrentClickRace = Race.Race_Haroo; break;
                    case 2: m_CurrentClickRace = Race.Race_Turk; break;
                }

                // Picking the race the player already has clears the choice and leaves the loop
                // without re-enabling the clicked button.
                if (m_NetworkManager.m_MyClient.m_UserCon.RACE == (int)m_CurrentClickRace)
                {
                    m_CurrentClickRace = Race.Race_None;
                    break;
                }


                m_RaceButtons[i].SetActive(true);
            }
        }
    }
}
