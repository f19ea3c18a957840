/*
 * Colors a minimap point marker by its point type and, for monster types, by whether the unit is
 * dead. It can also show or hide the marker. SetPointSetting records the type and resets the party
 * and guild flags, then sets one of them for Party or Guild. It applies the chosen color to
 * m_Mark. Elite and high monsters also take m_HighMonsterScale when it is non-zero.
 */
using UnityEngine;

public class GameMiniMapPointMark : MonoBehaviour {

    public MiniMapPointType m_MyPointType;
    public UISprite m_Mark;
    public bool m_IsParty = false;
    public bool m_IsGuild = false;
    /// <summary>
    /// A zero value means the scale is left unchanged; only the elite and high monster types read
    /// this field.
    /// </summary>
    public Vector3 m_HighMonsterScale = Vector3.zero;

    //미니맵의 유저정보 마크 세팅
    public void SetPointSetting(MiniMapPointType _type, bool _isDie)
    {
        // None returns before anything changes, so the earlier type, flags and color stay.
        if (_type == MiniMapPointType.None)
            return;

        m_MyPointType = _type;
        // Resetting both flags on each call keeps a reused marker from holding a flag from its
        // previous type.
        m_IsParty = false;
        m_IsGuild = false;

        // White is the fallback: Guild and any type not listed keep it.
        Color _color = Color.white;

        switch (_type)
        {
            //일반적으로 사용자 자신 
            case MiniMapPointType.Type_Friendly:    //녹색
                _color = Color.green;
                break;
            //npc
            case MiniMapPointType.Type_Friendly_Npc: //노란
                _color = new Color(0.709f, 0.901f, 0.113f);
                break;
            case MiniMapPointType.Type_Monster:   //주황
            case MiniMapPointType.Type_NoneTargerMonster:
                // Dead monsters get dark gray, with 0.235 in each channel, in place of orange.
                if (_isDie == true)
                    _color = new Color(0.235f, 0.235f, 0.235f);
                else
                    _color = new Color(1f, 0.498f, 0.152f);
                break;
            case MiniMapPointType.Type_Enemy:     //빨강
                _color = Color.red;
                break;
            case MiniMapPointType.Type_Party:
                _color = new Color(0f, 0.784f, 1f);
                m_IsParty = true;
                break;
            case MiniMapPointType.Type_Guild:
                m_IsGuild = true;
                break;
            case MiniMapPointType.Type_Etc:
                _color = Color.yellow;
                break;
            case MiniMapPointType.Type_EliteMonster:
                if (_isDie == true)
                    _color = new Color(0.235f, 0.235f, 0.235f);
                else
                    _color = new Color(1f, 0.498f, 0.152f);

                // No other case changes the scale here, so it stays at whatever it was last set
                // to.
                if (m_HighMonsterScale != Vector3.zero)
                {
                    gameObject.transform.localScale = m_HighMonsterScale;
                }
                break;
            case MiniMapPointType.Type_HighMonster:
                // High monsters use purple (0.698, 0, 1) when alive and the same gray and scale as
                // elite monsters otherwise.
                if (_isDie == true)
                    _color = new Color(0.235f, 0.235f, 0.235f);
                else
                    _color = new Color(0.698f, 0f, 1f);

                if (m_HighMonsterScale != Vector3.zero)
                {
                    gameObject.transform.localScale = m_HighMonsterScale;
                }
                break;
        }
        // Applied after every listed or unlisted type, so m_Mark must be assigned.
        m_Mark.color = _color;

    }

    /// <summary>
    /// Changes only the active state; the type, flags and color are kept.
    /// </summary>
    public void MarkViewOnOff(bool _isbool)
    {
        if (_isbool == true)
        {
            if (this.gameObject.activeSelf == false)
            {
                this.gameObject.SetActive(true);
            }           
        }
        else
        {
            if (this.gameObject.activeSelf == true)
            {
                this.gameObject.SetActive(false);
            }
        }
    }
}
