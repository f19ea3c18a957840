/*
 * Shows a player's profession progress in three panels: the left and right panels each show one
 * profession picked by a tab, and the center panel shows every profession at once. SetDBDate must
 * supply the game and text tables before master data arrives, because every refresh reads them.
 * SetMasterData replaces the whole profession list and redraws all panels. UpdateMasterData swaps
 * one entry and redraws only the side it belongs to, and a tab click redraws one side. Professions
 * turns table thresholds into each level's experience cap, a bar fill fraction and a progress
 * string.
 */
using UnityEngine;
using System.Collections.Generic;

public class GamePopupMaster : MonoBehaviour
{
    [Header("Tab Buttons")]
    public List<GameObject> m_LeftTabButtons;
    public List<GameObject> m_LeftTabSprite;
    public List<UILabel> m_LeftTabLabel;

    public List<GameObject> m_RightTabButtons;
    public List<GameObject> m_RightTabSprite;
    public List<UILabel> m_RightTabLabel;
    /// <summary>
    /// Selected tab for each side. Both start at the enum default, value 0, so the first tab counts
    /// as selected before any click.
    /// </summary>
    private LeftTab m_LeftCurrentTab;
    private RightTab m_RightCurrentTab;

    [Header("Left Text Info")]
    public UILabel m_LeftTopNameLabel;
    public UILabel m_LeftMiddleNameLabel;
    public UILabel m_LeftDownNameLabel;
    public UILabel m_LeftExpLabel;
    public UILabel m_LeftLevelLabel;
    public UISprite m_LeftSprite;

    [Header("Center Text Info")]
    public List<UILabel> m_CenterExpLabel;
    public List<UILabel> m_CenterLevelLabel;
    public List<UISprite> m_CenterSprite;

    [Header("Right Text Info")]
    public UILabel m_RightTopNameLabel;
    public UILabel m_RightMiddleNameLabel;
    public UILabel m_RightDownNameLabel;
    public UILabel m_RightExpLabel;
    public UILabel m_RightLevelLabel;
    public UISprite m_RightSprite;

    private CSVGameData m_GameData;
    private GameTextData m_TextData;

    /// <summary>
    /// Profession entries from the sync client. They are looked up by ProfessionsKind for the side
    /// panels and by list position for the center panel.
    /// </summary>
    public List<SyncClient.AProfessionsInfo> m_MyMasterData = new List<SyncClient.AProfessionsInfo>();

    private Professions m_Professions = new Professions();

    /// <summary>
    /// Finds the clicked object's index and ignores a click on the tab already shown. Otherwise it
    /// restyles the tabs and redraws the left panel before recording the new tab. An object not in
    /// the list changes nothing.
    /// </summary>
    public void LeftTopButtons(GameObject _obj)
    {
        if (_obj == null)
        {
            return;
        }

        for (int i = 0; i < m_LeftTabButtons.Count; ++i)
        {
            if (m_LeftTabButtons[i] == _obj)
            {
                if ((byte)m_LeftCurrentTab == i)
                {
                    break;
                }

                SetLeftTabButtonSetting(i);
                LeftChangeText(i);

                m_LeftCurrentTab = (LeftTab)(byte)i;
                break;
            }
        }
    }

    /// <summary>
    /// Works like LeftTopButtons for the right-hand tabs, where tab index i shows profession kind i
    /// + 4.
    /// </summary>
    public void RightTopButtons(GameObject _obj)
    {
        if (_obj == null)
        {
            return;
        }

        for (int i = 0; i < m_RightTabButtons.Count; ++i)
        {
            if (m_RightTabButtons[i] == _obj)
            {
                if ((byte)m_RightCurrentTab == i)
                {
                    break;
                }

                SetRightTabButtonSetting(i);
                RightChangeText(i);

                m_RightCurrentTab = (RightTab)(byte)i;
                break;
            }
        }
    }

    /// <summary>
    /// Shows tab _index in white with its sprite on and greys out the rest. The label and sprite
    /// lists are indexed by button position, so each needs at least as many entries as
    /// m_LeftTabButtons.
    /// </summary>
    private void SetLeftTabButtonSetting(int _index)
    {
        for (int i = 0; i < m_LeftTabButtons.Count; ++i)
        {
            if (i == _index)
            {
                m_LeftTabLabel[i].color = Color.white;
                m_LeftTabSprite[i].SetActive(true);
            }
            else
            {
                m_LeftTabLabel[i].color = Color.gray;
                m_LeftTabSprite[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Right-hand version of the same styling, with the same list length rule.
    /// </summary>
    private void SetRightTabButtonSetting(int _index)
    {
        for (int i = 0; i < m_RightTabButtons.Count; ++i)
        {
            if (i == _index)
            {
                m_RightTabLabel[i].color = Color.white;
                m_RightTabSprite[i].SetActive(true);
            }
            else
            {
                m_RightTabLabel[i].color = Color.gray;
                m_RightTabSprite[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Stores the tables every refresh reads. A null game table is rejected with false and leaves
    /// the earlier data in place, while the text table is stored even if null.
    /// </summary>
    public bool SetDBDate(CSVGameData _info, GameTextData _TextData)
    {
        if (_info == null)
        {
            return false;
        }

        m_GameData = _info;
        m_TextData = _TextData;

        return true;
    }

    /// <summary>
    /// Linear search that returns the first entry whose ProfessionsKind equals _kind, or null when
    /// none matches.
    /// </summary>
    public SyncClient.AProfessionsInfo GetMasTerData(int _kind)
    {
        if (m_MyMasterData.Count == 0)
        {
            return null;
        }

        for (int i = 0; i < m_MyMasterData.Count; ++i)
        {
            if (m_MyMasterData[i].ProfessionsKind == _kind)
            {
                return m_MyMasterData[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Keeps the caller's list by reference, so later changes to that list show up here, then
    /// redraws all three panels. A null list is ignored.
    /// </summary>
    public void SetMasterData(List<SyncClient.AProfessionsInfo> _professionsList)
    {
        if (_professionsList == null)
        {
            return;
        }

        if (m_MyMasterData.Count != 0)
        {
            m_MyMasterData.Clear();
        }

        m_MyMasterData = _professionsList;
        DataUpdate();

        LeftChangeText((byte)m_LeftCurrentTab);
        CenterChangeText();
        RightChangeText((byte)m_RightCurrentTab);
    }

    /// <summary>
    /// Replaces the entry with the same kind; a kind not already in the list is dropped, not added.
    /// Redrawing only happens while the popup is active in the hierarchy, and the center panel is
    /// not redrawn here.
    /// </summary>
    public void UpdateMasterData(SyncClient.AProfessionsInfo _professionsInfo)
    {
        if (m_MyMasterData.Count == 0)
        {
            return;
        }

        for (int i = 0; i < m_MyMasterData.Count; ++i)
        {
            if (m_MyMasterData[i].ProfessionsKind == _professionsInfo.ProfessionsKind)
            {
                m_MyMasterData[i] = _professionsInfo;

                if (this.gameObject.activeInHierarchy)
                {
                    // Kinds 1 to 3 belong to the left panel (tab index + 1); every other kind goes
                    // to the right panel (tab index + 4).
                    if (m_MyMasterData[i].ProfessionsKind > 0
                        && m_MyMasterData[i].ProfessionsKind < 4)
                    {
                        LeftChangeText((byte)m_LeftCurrentTab);
                    }
                    else
                    {
                        RightChangeText((byte)m_RightCurrentTab);
                    }
                }
                break;
            }
        }
    }

    public void DataUpdate()
    {
        LeftChangeText((byte)m_LeftCurrentTab);
        CenterChangeText();
        RightChangeText((byte)m_RightCurrentTab);
    }

    /// <summary>
    /// Looks up the table row for a kind. Both branches return the same variable, so the result is
    /// whatever the lookup left in it.
    /// </summary>
    DB_Professions GetDBMasterData(int _kind)
    {
        DB_Professions _professions = new DB_Professions();

        if (m_GameData.m_Professions.TryGetValue(_kind, out _professions))
        {
            return _professions;
        }

        return _professions;
    }

    private void LeftChangeText(int _index)
    {
        // Left tab index i shows kind i + 1, so tab 2 shows kind 3. If no entry has that kind, the
        // panel keeps its old text.
        SyncClient.AProfessionsInfo _info = GetMasTerData(_index + 1);

        if (_info != null)
        {
            var _data = GetDBMasterData(_info.ProfessionsKind);

            // Cap for the current level. The bar fill is measured from the previous level's cap up
            // to this one.
            var _maxExp = m_Professions.GetMaxExp(_data, _info.Level);

            m_LeftExpLabel.text = _info.ProfessionsExp.GetLeftValue() + "/" + _maxExp;
            // The level text table is indexed directly by the entry's level, so it must hold a row
            // for every level value received.
            m_LeftLevelLabel.text = m_TextData.m_ProfessionsLevel[_info.Level].MyLanguageString();
            
            m_LeftSprite.fillAmount = m_Professions.GetAmount(_data, _info, _maxExp);

            m_LeftMiddleNameLabel.text = "&1현재: &&2Currently&".MyLanguageString()
                                            + m_TextData.m_ProfessionsLevel[_info.Level].MyLanguageString()
                                            + "\n성공확률 " + "90" + "%" + ", 추가획득 " + "1" + "개";

            m_LeftDownNameLabel.text = _data.m_Name;
        }
    }

    /// <summary>
    /// Writes one center slot per entry in list order, so slot i shows m_MyMasterData[i] whatever
    /// its kind. The three center lists need at least as many entries as the data.
    /// </summary>
    private void CenterChangeText()
    {
        if (m_MyMasterData.Count == 0)
        {
            return;
        }

        for (int i = 0; i < m_MyMasterData.Count; ++i)
        {
            var _data = GetDBMasterData(m_MyMasterData[i].ProfessionsKind);

            var _maxExp = m_Professions.GetMaxExp(_data, m_MyMasterData[i].Level);

            m_CenterExpLabel[i].text = m_MyMasterData[i].ProfessionsExp.GetLeftValue() + "/" + _maxExp;
            m_CenterLevelLabel[i].text = m_TextData.m_ProfessionsLevel[m_MyMasterData[i].Level].MyLanguageString();

            m_CenterSprite[i].fillAmount = m_Professions.GetAmount(_data, m_MyMasterData[i], _maxExp);
        }
    }

    private void RightChangeText(int _index)
    {
        // Right tab index i shows kind i + 4, so tab 0 shows kind 4.
        SyncClient.AProfessionsInfo _info = GetMasTerData(_index + 4);

        if (_info != null)
        {
            var _data = GetDBMasterData(_info.ProfessionsKind);

            var _maxExp = m_Professions.GetMaxExp(_data, _info.Level);

            m_RightExpLabel.text = _info.ProfessionsExp.GetLeftValue() + "/" + _maxExp;
            m_RightLevelLabel.text = m_TextData.m_ProfessionsLevel[_info.Level].MyLanguageString();

            m_RightSprite.fillAmount = m_Professions.GetAmount(_data, _info, _maxExp);

            m_RightMiddleNameLabel.text = "&1현재: &&2Currently: &".MyLanguageString()
                                            + m_TextData.m_ProfessionsLevel[_info.Level].MyLanguageString()
                                            + "\n성공확률 " + "90" + "%" + ", 추가획득 " + "1" + "개";

            m_RightDownNameLabel.text = _data.m_Name;
        }
    }
}

/// <summary>
/// Stateless helpers that turn a table row's per-level values into experience caps, fill fractions
/// and progress text.
/// </summary>
public class Professions
{
    /// <summary>
    /// Computes a level's cap as that level's row value divided by 10000 with integer division,
    /// plus one; 25000 gives 2 + 1 = 3. Levels other than the five named ones use the Master value,
    /// and a row with m_Index 0 gives 0.
    /// </summary>
    public int GetMaxExp(DB_Professions _data, int _level)
    {
        if (_data.m_Index == 0)
        {
            return 0;
        }

        int _maxExp = 0;

        switch ((ProfessionsLevel)_level)
        {
            case ProfessionsLevel.ProfessionsLevel_Apprentice:
                _maxExp = _data.m_Apprentice / 10000 + 1;
                break;
            case ProfessionsLevel.ProfessionsLevel_Journeyman:
                _maxExp = _data.m_Journeyman / 10000 + 1;
                break;
            case ProfessionsLevel.ProfessionsLevel_Expert:
                _maxExp = _data.m_Expert / 10000 + 1;
                break;
            case ProfessionsLevel.ProfessionsLevel_Artisan:
                _maxExp = _data.m_Artisan / 10000 + 1;
                break;
            case ProfessionsLevel.ProfessionsLevel_Master:
                _maxExp = _data.m_Master / 10000 + 1;
                break;
            default:
                _maxExp = _data.m_Master / 10000 + 1;
                break;
        }
        return _maxExp;
    }

    /// <summary>
    /// Returns the fraction of the way from the previous level's cap to _maxValue. With previous
    /// cap 3, cap 8 and experience 5, the result is (5 - 3) / (8 - 3) = 0.4. At level 1 or below
    /// the lower bound is 0.
    /// </summary>
    public float GetAmount(DB_Professions _data, SyncClient.AProfessionsInfo _value, int _maxValue)
    {
        int _minValue = 0;
        if(_value.Level > 1)
        {
            _minValue = GetMaxExp(_data, _value.Level - 1);
        }
        return (_value.ProfessionsExp.GetLeftValue() - _minValue) / (float)(_maxValue - _minValue);
    }

    /// <summary>
    /// Formats progress within the current level as current/needed with group separators. Above
    /// level 1, both numbers are reduced by the previous level's cap: previous cap 3, cap 8 and
    /// experience 5 give 2/5. Grand master shows Max, and any other level gives an empty string.
    /// </summary>
    public string GetMyExpStr(DB_Professions _data, SyncClient.AProfessionsInfo _info)
    {
        var _exp = (int)_info.ProfessionsExp.GetLeftValue();

        string _str = string.Empty;

        switch ((ProfessionsLevel)_info.Level)
        {
            case ProfessionsLevel.ProfessionsLevel_Apprentice:
            case ProfessionsLevel.ProfessionsLevel_Journeyman:
            case ProfessionsLevel.ProfessionsLevel_Expert:
            case ProfessionsLevel.ProfessionsLevel_Artisan:
            case ProfessionsLevel.ProfessionsLevel_Master:
                {
                    var _maxExp = GetMaxExp(_data, _info.Level);

                    if (_info.Level > 1)
                    {
                        var _minExp = GetMaxExp(_data, _info.Level - 1);

                        _exp -= _minExp;
                        _maxExp -= _minExp;
                    }

                    _str = string.Format("{0:n0}", _exp) + "/" + string.Format("{0:n0}", _maxExp);
                }
                break;
            case ProfessionsLevel.ProfessionsLevel_GrandMaster:
                _str = "Max";
                break;
        }
        return _str;
    }
}
