/*
 * Fills one entry of a spell list: stores the spell data and base option, sets the icon and
 * localized name, and shows either the required level or the current spell level.
 */
using UnityEngine;

public class GameSkillIconInfo : MonoBehaviour
{
    public GameObject m_MyObject;
    public UISprite m_MySprite;
    public GameObject m_ListClickSprite;

    public UILabel m_MyNameLabel;
    public UILabel m_MyUseLevelLabel;

    public DB_SpellData m_MyData = null;
    public DB_SpellOption m_MySpellBaseOption = null;

    public void SetInfo(SyncClient.AClient _myClient, UIAtlas _atlas, DB_SpellData _data, DB_SpellOption _baseOption, int _spellLevel, int _equipSpellLevel, StanceType _type)
    {
        // Only a null atlas together with a null name stops setup; a null atlas alone is still
        // assigned.
        if (_atlas == null)
        {
            if (_data.Name == null)
            {
                return;
            }
        }

        m_MyData = _data;
        m_MySpellBaseOption = _baseOption;

        m_MySprite.atlas = _atlas;

        SetSpriteInfo((int)_myClient.m_UserCon.LEVEL.GetLeftValue(), _data, _spellLevel, _equipSpellLevel, _type);
    }

    public void Delete()
    {
        Destroy(m_MyObject);
    }

    void SetSpriteInfo(int _myLevel, DB_SpellData _data, int _spellv, int _equipSpellLevel, StanceType _type)
    {
        m_MySprite.spriteName = m_MySpellBaseOption.ImageName;
        m_MyNameLabel.text = ExtensionTools.MyLanguageString(m_MySpellBaseOption.BaseName);

        // The player level from the user connection is compared with the spell's required level.
        if (_myLevel >= _data.RequiredLevel)
        {
            SpellLevelUpdate(_spellv, _equipSpellLevel);
        }
        else
        {
            m_MyUseLevelLabel.text = ExtensionTools.MyLanguageString("&1사용가능 레벨&&2Usable level&") + ": Lv." + _data.RequiredLevel;
        }
    }

    public void SpellLevelUpdate(int _spellLevel, int _equipSpellLevel)
    {
        if (m_MyUseLevelLabel == null) return;

        string cLevel = ExtensionTools.MyLanguageString("&1현재 레벨: Lv.&&2Current level: Lv.&");

        if (_equipSpellLevel == 0)
        {
            cLevel += _spellLevel;
        }
        else
        {
            // A nonzero equipment bonus is appended inside NGUI color tags, e.g. level 3 with
            // bonus 2 shows 3 followed by a green +2.
            cLevel += _spellLevel + "[33FF00]" + "  +" + _equipSpellLevel + "[-]";
        }

        m_MyUseLevelLabel.text = cLevel;
    }

    public void ListClick(bool _isbool)
    {
        if (m_ListClickSprite == null) return;

        m_ListClickSprite.SetActive(_isbool);
    }
}
