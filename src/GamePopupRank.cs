/*
 * Drives a leaderboard popup. Top tabs choose which rank-type list is visible, a row of rank-type
 * buttons is highlighted by a one-based type number, and RankPopupData fills the visible rows from
 * one page of entries. RankPopupData stores the type, page and entry count before it calls
 * RankListOnOff and the two paging setters, because those setters read the stored fields. The tab
 * lists and the button lists are parallel, so they are indexed together and must be equally long.
 */
using UnityEngine;
using System.Collections.Generic;

public class GamePopupRank : MonoBehaviour 
{
    //------------------------------
    // MANAGER CLASS/DATA
    //------------------------------
    public List<GamePopupRankList> m_RankList;

    
    /// <summary>
    /// This list, m_RankTypeButtonLabel and m_RankTypeButtonClickSprite are parallel: index i in
    /// each belongs to rank type i + 1.
    /// </summary>
    public List<GameObject> m_RankTypeButtons;
    public List<UILabel> m_RankTypeButtonLabel;
    public List<GameObject> m_RankTypeButtonClickSprite;

    public UILabel m_MyRankLabel;

    public GameObject m_RankPrevButton;
    public UILabel m_RankPrevButtonLabel;
    public GameObject m_RankNextButton;
    public UILabel m_RankNextButtonLabel;


    private CSVGameData m_GameData;
    /// <summary>
    /// Set by TopMainTab from the tab's position, so the order of the LeaderBoardTopType values
    /// must follow the order of m_TopMainTabObject.
    /// </summary>
    public LeaderBoardTopType m_CurrentTopType;
    public List<GameObject> m_TopMainTabObject;
    public List<GameObject> m_RankTypeList;
    public List<GameObject> m_CharacterTypeList;
    public List<GameObject> m_PvpTypeList;
    public List<GameObject> m_ProfessionalTypeList;
    public List<GameObject> m_GuildTypeList;




    public LeaderBoardType m_CurrentLeaderBoardType;
    /// <summary>
    /// The page number is one-based. Only page 1 hides the Prev button.
    /// </summary>
    public int m_CurrentBoardPage;
    /// <summary>
    /// Holds the entry count of the last page. RankNextButtonSetting uses it to decide whether Next
    /// is shown.
    /// </summary>
    public int m_CurrentRankListCount;
    
    /// <summary>
    /// A null argument is rejected with false, and the data stored earlier stays in place.
    /// </summary>
    public bool SetDBDate(CSVGameData _info)
    {
        if(_info == null)
        {
            return false;
        }
        m_GameData = _info;
        return true;
    }

    public void TopMainTab(GameObject _object)
    {
        // Every tab and its rank-type list are hidden first, then only the tab matching _object is
        // shown again. If _object is not in the list, everything stays hidden and m_CurrentTopType
        // keeps its old value. m_RankTypeList must be at least as long as m_TopMainTabObject.
        for(int i = 0; i < m_TopMainTabObject.Count; ++i)
        {
            m_TopMainTabObject[i].SetActive(false);
            m_RankTypeList[i].SetActive(false);
            if(m_TopMainTabObject[i] == _object)
            {
                m_TopMainTabObject[i].SetActive(true);
                m_RankTypeList[i].SetActive(true);
                m_CurrentTopType = (LeaderBoardTopType)i;
            }
        }
    }


    public List<GameObject> GetCurrentRankTypeList()
    {
        // Any top type without a case below returns null, so callers must check the result.
        List<GameObject> typeList = null;

        switch(m_CurrentTopType)
        {
            case LeaderBoardTopType.Type_Character:
                typeList = m_CharacterTypeList;
                break;
            case LeaderBoardTopType.Type_Pvp:
                typeList = m_PvpTypeList;
                break;
            case LeaderBoardTopType.Type_Professional:
                typeList = m_ProfessionalTypeList;
                break;
            case LeaderBoardTopType.Type_Guild:
                typeList = m_GuildTypeList;
                break;
        }
        
        return typeList;
    }

    public void CurrentRankButton(int _type)
    {
        // _type is one-based: a value of 3 highlights index 2 and grays every other button. A
        // value of 0 or one past the end leaves all buttons gray.
        if(m_RankTypeButtons.Count == 0)
        {
            return;
        }

        for(int i = 0; i < m_RankTypeButtons.Count; ++i)
        {

            m_RankTypeButtonLabel[i].color = Color.gray;
            m_RankTypeButtonClickSprite[i].SetActive(false);
            if(i == _type - 1)
            {
                m_RankTypeButtonLabel[i].color = Color.white;
                m_RankTypeButtonClickSprite[i].SetActive(true);
            }
        }

    }


    /// <summary>
    /// This is the inverse of CurrentRankButton. It returns the one-based position of _obj (the
    /// third button gives 3), or -1 when the list is empty or _obj is not found.
    /// </summary>
    public int ClickButtonType(GameObject _obj)
    {
        if(m_RankTypeButtons.Count == 0)
        {
            return -1;
        }

        for(int i = 0; i < m_RankTypeButtons.Count; ++i)
        {
            if(m_RankTypeButtons[i] == _obj)
            {
                return i + 1;
            }
        }
        return -1;
    }

    //  캐릭터안의 타입
    public LeaderBoardType GetMainTypeToSubType()
    {
        // Only the character top type yields a sub type. Every other top type returns
        // LeaderBoardType_None.
        LeaderBoardType subType = LeaderBoardType.LeaderBoardType_None;

        switch(m_CurrentTopType)
        {
            case LeaderBoardTopType.Type_Character:
                {
                    int subTypeIdx = GetCharacterType(m_CharacterTypeList, m_CharacterTypeList[0]);
                    if(subTypeIdx < 0)
                    {
                        return subType;
                    }
                    // The list position is cast directly to LeaderBoardCharacterType, so the order
                    // of m_CharacterTypeList must follow that enum.
                    switch((LeaderBoardCharacterType)subTypeIdx)
                    {
                        case LeaderBoardCharacterType.Type_Level:
                            subType = LeaderBoardType.LeaderBoardType_Level;
                            break;
                        case LeaderBoardCharacterType.Type_ItemLevel:
                            subType = LeaderBoardType.LeaderBoardType_ItemLevel;
                            break;
                        case LeaderBoardCharacterType.Type_AttackPower:
                            subType = LeaderBoardType.LeaderBoardType_AttackPower;
                            break;
                        case LeaderBoardCharacterType.Type_DefencePower:
                            subType = LeaderBoardType.LeaderBoardType_DefencePower;
                            break;
                        case LeaderBoardCharacterType.Type_Achievement:
                            subType = LeaderBoardType.LeaderBoardType_Achievement;
                            break;
                        // This case maps to nothing, so the result stays LeaderBoardType_None.
                        case LeaderBoardCharacterType.Type_LoverLavel:
                            break;

                    }
                    break;
                }
        }
        return subType;
    }

    public int GetCharacterType(List<GameObject> _list, GameObject _obj)
    {
        // Returns a zero-based index, unlike ClickButtonType, which is one-based. It returns -1
        // when the list is empty or the object is absent.
        if(_list.Count == 0)
        {
            return -1;
        }

        for(int i = 0; i < _list.Count; ++i)
        {
            if(_list[i] == _obj)
            {
                return i;
            }
        }
        return -1;
    }
    //------------------------------
    public void RankListOnOff(int _count)
    {
        if(m_RankList.Count == 0)
        {
            return;
        }

        // Rows below _count are shown and the rest are hidden. For example, _count 7 with 15 rows
        // shows rows 0 to 6 and hides rows 7 to 14. The activeSelf checks avoid calling SetActive
        // when a row is already in the wanted state.
        for(int i = 0; i < m_RankList.Count; ++i)
        {
            if(i < _count)
            {
                if(!m_RankList[i].gameObject.activeSelf)
                {
                    m_RankList[i].gameObject.SetActive(true);
                }
            }
            else
            {
                if(m_RankList[i].gameObject.activeSelf)
                {
                    m_RankList[i].gameObject.SetActive(false);
                }
            }
        }
    }

    //------------------------------
    public void RankPopupData(int _leaderBoardType, int _boardPage, int _myRanking, List<SyncClient.ALeaderBoard> _leaderBoardList)
    {
        // One value serves both as the one-based button number and, in the cast below, as the
        // LeaderBoardType. Enum values must therefore line up with the button positions.
        CurrentRankButton(_leaderBoardType);

        m_CurrentLeaderBoardType = (LeaderBoardType)_leaderBoardType;
        m_CurrentBoardPage = _boardPage;
        m_CurrentRankListCount = _leaderBoardList.Count;

        // _myRanking is zero-based, so 4 is shown as rank 5. A value of -1 or lower gives myRank
        // below 1, and the label then shows no number.
        int myRank = _myRanking + 1;
        if(myRank < 1)
        {
            m_MyRankLabel.text = ExtensionTools.MyLanguageString("&1내 등수 : &&2My Rank : &");
        }
        else
        {
            m_MyRankLabel.text = ExtensionTools.MyLanguageString("&1내 등수 : &&2My Rank : &") + myRank;
        }
        // Runs after the fields above are stored, because this call and the paging setters read
        // m_CurrentRankListCount and m_CurrentBoardPage.
        RankListOnOff(m_CurrentRankListCount);
        for(int i = 0; i < _leaderBoardList.Count; ++i)
        {
            if(m_RankList[i] == null)
            {
                continue;
            }
            // A null entry is skipped. Its row has already been activated by RankListOnOff and
            // keeps its earlier content.
            if(_leaderBoardList[i] == null)
            {
                continue;
            }

            m_RankList[i].RankData((LeaderBoardType)_leaderBoardType, _leaderBoardList[i]);
        }

        RankPrevButtonSetting();
        RankNextButtonSetting();
    }

    public void RankPrevButtonSetting()
    {
        // Prev is hidden only when the page equals exactly 1. Any other value, including 0, shows
        // it.
        if(m_CurrentBoardPage == 1)
        {
            if(m_RankPrevButton.activeSelf)
            {
                m_RankPrevButton.SetActive(false);
            }
        }
        else
        {
            if(!m_RankPrevButton.activeSelf)
            {
                m_RankPrevButton.SetActive(true);
            }
        }

        // The label is re-localized on every call, whether or not the button is visible.
        m_RankPrevButtonLabel.text = ExtensionTools.MyLanguageString("&1이전&&2Previous&");
    }

    public void RankNextButtonSetting()
    {
        // Next is shown only when the stored count is 15 or more. A page of 15 entries shows it,
        // and a page of 14 hides it.
        if(m_CurrentRankListCount < 15)
        {
            if(m_RankNextButton.activeSelf)
            {
                m_RankNextButton.SetActive(false);

            }
        }
        else
        {
            if(!m_RankNextButton.activeSelf)
            {
                m_RankNextButton.SetActive(true);
            }
        }
        m_RankNextButtonLabel.text = ExtensionTools.MyLanguageString("&1다음&&2Next&");
    }

}
