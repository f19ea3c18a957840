/*
 * Displays one row of a spell tree with up to three slots. SetSpellTreeData takes a shared
 * SpellTree, shows each slot's icon or not-usable marker, works out whether the spell can be
 * learned and writes that result back into the SpellTree's m_SpellLearnType. GetMyTreeDataInfo and
 * ClickImageOn later match a clicked slot GameObject against m_SpellSlotObjects and read those
 * stored results, so SetSpellTreeData must run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameSkillTreeIconInfo : MonoBehaviour
{
    public GameObject m_MyObject;

    public List<GameObject> m_SpellSlotObjects;

    public List<GameObject> m_SpellIconObjects;
    public List<UISprite> m_SpellIconSprites;

    public List<GameObject> m_SpellLevelObjects;
    public List<UILabel> m_SpellGradeLevelLabel;
    public UILabel m_SpellLevelLabel = null;

    public List<GameObject> m_SpellIconClickImages;

    public List<GameObject> m_NotUseIconObjects;

    public List<GameObject> m_NextUseIconObjects;

    #region Calc SpellTree List
    public SpellTree m_MySpellTreeData = null;
    #endregion
    public StanceType m_MyStanceType;

    public SpellLearnType m_MySpellLearnType;

    public void Delete()
    {
        Destroy(m_MyObject);
    }

    /// <summary>
    /// Drops the tree data and hides the row; SetSpellTreeData shows it again.
    /// </summary>
    public void SpellTreeInit()
    {
        m_MySpellTreeData = null;
        m_MyObject.SetActive(false);
    }

    public void SetSpellTreeData(SpellTree _spellTreeData, StanceType _type)
    {
        m_MySpellTreeData = _spellTreeData;
        m_MyStanceType = _type;

        // Every per-slot list must have at least as many entries as SpellKind; all slot visuals
        // are hidden first and re-enabled below as needed.
        for(int i=0; i<m_MySpellTreeData.m_DBCurrentSpellTree.SpellKind.Length; i++)
        {
            if(m_SpellIconObjects[i] != null)
            {
                m_SpellIconObjects[i].SetActive(false);
            }

            if(m_NotUseIconObjects[i] != null)
            {
                m_NotUseIconObjects[i].SetActive(false);
            }

            if(m_NextUseIconObjects[i] != null)
            {
                m_NextUseIconObjects[i].SetActive(false);
            }

            if(m_SpellLevelObjects[i] != null)
            {
                m_SpellLevelObjects[i].SetActive(false);
            }

            int kind = m_MySpellTreeData.m_DBCurrentSpellTree.SpellKind[i];

            // Kind 1 shows the spell icon, kind 2 the not-usable marker; kind 0 and any other
            // value leave the slot empty.
            switch(kind)
            {
                case 0:
                    break;
                case 1:
                    if(m_SpellIconObjects[i] != null)
                    {
                        m_SpellIconObjects[i].SetActive(true);
                    }
                    break;
                case 2:
                    if(m_NotUseIconObjects[i] != null)
                    {
                        m_NotUseIconObjects[i].SetActive(true);
                    }
                    break;

            }

            // Only kind 1 slots get a learn state; all others are marked Type_None.
            if (kind != 1)
            {
                m_MySpellTreeData.m_SpellLearnType[i] = SpellLearnType.Type_None;
            }
            else
            {
                m_SpellIconSprites[i].atlas = m_MySpellTreeData.m_Atlas[i];
                m_SpellIconSprites[i].spriteName = m_MySpellTreeData.m_DBSpellOption[i].ImageName;

                if(m_SpellLevelLabel != null)
                {
                    // The shared label shows the row's level, so every kind 1 slot writes the same
                    // text.
                    m_SpellLevelLabel.text = "Lv." + m_MySpellTreeData.m_DBCurrentSpellTree.Level.ToString();
                }

                bool m_MyChecked = true;

                // A row above the player's level blocks learning before any prerequisite is
                // checked.
                if (m_MySpellTreeData.m_DBCurrentSpellTree.Level > m_MySpellTreeData.m_MyClient.m_UserCon.LEVEL.GetLeftValue())
                {
                    m_MySpellTreeData.m_SpellLearnType[i] = SpellLearnType.Type_LevelLimit;
                    m_MyChecked = false;
                }
                else
                {
                    // Blocked when a required preceding spell level is set and not reached, e.g.
                    // requirement 3 with preceding level 2.
                    if (m_MySpellTreeData.m_DBCurrentSpellTree.SpellTermsValue[i] != 0 && m_MySpellTreeData.m_PrecedeSpellLevel[i] < m_MySpellTreeData.m_DBCurrentSpellTree.SpellTermsValue[i])
                    {
                        m_MySpellTreeData.m_SpellLearnType[i] = SpellLearnType.Type_PrecedeSpellLimit;
                        m_MyChecked = false;
                    }

                    // A nonzero total-score requirement over previous spells blocks too, with the
                    // same Type_PrecedeSpellLimit result.
                    if (m_MySpellTreeData.m_DBCurrentSpellTree.PreviousSpellTotalScore != 0 && m_MySpellTreeData.m_PreviousSpellsLevel < m_MySpellTreeData.m_DBCurrentSpellTree.PreviousSpellTotalScore)
                    {
                        m_MySpellTreeData.m_SpellLearnType[i] = SpellLearnType.Type_PrecedeSpellLimit;
                        m_MyChecked = false;
                    }
                }

                // Blocked slots are grayed and keep their level badge hidden.
                if (!m_MyChecked)
                {
                    m_SpellIconSprites[i].GrayScale(true);
                    if (m_SpellLevelObjects[i] != null) m_SpellLevelObjects[i].SetActive(false);
                    continue;
                }

                m_MySpellTreeData.m_SpellLearnType[i] = SpellLearnType.Type_Learn;
                m_SpellIconSprites[i].GrayScale(false);

                // Displayed level adds the item bonus to the learned level, e.g. 3 learned plus 2
                // from items shows 5; a total of 0 leaves the badge hidden.
                int l_SpellLevel = m_MySpellTreeData.m_CurrentSpellLevel[i] + m_MySpellTreeData.m_ItemTypeSpellLevel[i];

                if (l_SpellLevel == 0)
                {
                    continue;
                }

                if(m_SpellGradeLevelLabel[i] != null)
                {
                    m_SpellGradeLevelLabel[i].text = "" + l_SpellLevel;
                }

                // Yellow only when the learned level itself is 10, regardless of the item bonus.
                if(m_MySpellTreeData.m_CurrentSpellLevel[i] == 10)
                {
                    if(m_SpellGradeLevelLabel[i] != null)
                    {
                        m_SpellGradeLevelLabel[i].color = Color.yellow;
                    }
                }
                else
                {
                    if(m_SpellGradeLevelLabel[i] != null)
                    {
                        m_SpellGradeLevelLabel[i].color = Color.green;
                    }
                }

                if(m_SpellLevelObjects[i] != null)
                {
                    m_SpellLevelObjects[i].SetActive(true);
                }
            }            
        }

        if(!m_MyObject.activeSelf)
        {
            m_MyObject.SetActive(true);
        }
    }

    /// <summary>
    /// Looks only at the three active slot objects; a match copies the slot's spell option, the
    /// row, its preceding-spell index and value, and its learn type. Without a match the empty
    /// sub-data from SpellTreeSubData.NEW is returned.
    /// </summary>
    public SpellTreeSubData GetMyTreeDataInfo(GameObject _object)
    {
        SpellTreeSubData m_SubData = SpellTreeSubData.NEW();

        for (int i = 0; i < 3; i++)
        {
            if (m_SpellSlotObjects[i].activeSelf)
            {
                if (m_SpellSlotObjects[i] == _object)
                {
                    if (m_MySpellTreeData.m_DBSpellOption[i] != null)
                    {
                        m_SubData.m_SubSpellOptionData = m_MySpellTreeData.m_DBSpellOption[i];
                    }

                    if (m_MySpellTreeData.m_DBCurrentSpellTree != null)
                    {
                        m_SubData.m_SubSpellTree = m_MySpellTreeData.m_DBCurrentSpellTree;
                    }

                    // A zero index means no preceding spell, so index and value are left as NEW
                    // set them.
                    if(m_MySpellTreeData.m_DBCurrentSpellTree.SpellTermsIndex[i] != 0)
                    {
                        m_SubData.m_SubPrecedeIdx = m_MySpellTreeData.m_DBCurrentSpellTree.SpellTermsIndex[i];
                        m_SubData.m_SubPrecedeValue = m_MySpellTreeData.m_DBCurrentSpellTree.SpellTermsValue[i];
                    }

                    m_SubData.m_SubSpellLearnType = m_MySpellTreeData.m_SpellLearnType[i];

                    return m_SubData;
                }
            }
        }

        return m_SubData;
    }

    public void ClickImageInit()
    {
        for(int i=0; i<3; i++)
        {
            if(m_SpellIconClickImages[i] != null)
            {
                m_SpellIconClickImages[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Shows the highlight of the matching active slot only and does not hide others;
    /// ClickImageInit hides all three.
    /// </summary>
    public void ClickImageOn(GameObject _obj)
    {
        for (int i = 0; i < 3; i++)
        {
            if (m_SpellSlotObjects[i].activeSelf)
            {
                if (m_SpellSlotObjects[i] == _obj)
                {
                    if(m_SpellIconClickImages[i] != null)
                    {
                        m_SpellIconClickImages[i].SetActive(true);
                    }
                    break;
                }
            }
        }
    }
}
