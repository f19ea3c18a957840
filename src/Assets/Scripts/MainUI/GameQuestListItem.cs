/*
 * Sets up one row in an NPC's talk list. The label holds an optional quest type and level prefix
 * before the localized name, and a single status icon is switched on by NpcTalkStatus. Quest rows
 * choose sprites by event kind and mark colour, while NPC service rows (trade, waypoint, trainer,
 * dialog) just show their own icon.
 */
using UnityEngine;

public class GameQuestListItem : MonoBehaviour
{
    public GameObject m_QuestComplete;
    public GameObject m_QuestAccept;
    public UISprite m_QuestCompleteSprite;
    public UISprite m_QuestAcceptSprite; 
    public GameObject m_QuestDoing;
    public GameObject m_QuestNotAccept;
    public GameObject m_NpcTrade;
    public GameObject m_NpcWayPoint;
    public GameObject m_NpcClassTrainer;
    public GameObject m_NpcTalk;
    public UILabel m_QuestLavel;

    public int m_QusetIndex;
    public NpcTalkStatus m_TalkStatus;

    public QuestParchMent m_ParchMent = new QuestParchMent();

    public void SetQusetUI(QuestParchMent _ment, NpcTalkStatus _status, QuestInfo _quest, QuestMarkType _markType)
    {
        // Idx, Name, Kind, Status, Goal 
        if (_status == NpcTalkStatus.QuestNone)
            return;

        // The index, status and scroll are kept on the row for later use by whoever reads the row.
        m_QusetIndex = _ment.m_Idx;
        m_TalkStatus = _status;
        m_ParchMent = _ment;
        string _name = _ment.m_Name.MyLanguageString();

        // 퀘스트는 퀘스트 이외에 것과는 분리하여 추가하자.
        if (_quest != null)
        {
            // For example, a main quest with required level 10 gets the localized main prefix,
            // then "[Lv.10]", then the name. A type with no prefix adds nothing, because
            // concatenating null yields an empty string.
            m_QuestLavel.text = GetQusetType(_quest.m_QuestKind) + "[Lv." + _quest.m_RequireLevel + "]" + _name;
        }
        else
        {
            m_QuestLavel.text = _name;
        }
  

        switch (_status)
        {
        // The complete and accept cases read _quest.m_QuestKind, so _quest must be non-null for
        // those statuses.
        case NpcTalkStatus.QuestComplete:
		
                if(_quest.m_QuestKind == (int)QuestType.QuestType_Event)
                    m_QuestCompleteSprite.spriteName = "ui_main_quest5";
                else
                    m_QuestCompleteSprite.spriteName = "ui_main_quest2";

                m_QuestComplete.SetActive(true);
                break;

        case NpcTalkStatus.QuestAccept:
            
            if(_quest.m_QuestKind == (int)QuestType.QuestType_Event)
            {
                m_QuestAcceptSprite.spriteName = "ui_main_quest4";
            }
            else
            {
                // With no mark the accept icon is hidden, and the break skips the activation after
                // the colour switch.
                if (_markType == QuestMarkType.Type_None)
                {
                    m_QuestAccept.gameObject.SetActive(false);
                    break;
                }

                switch (_markType)
                {
                case QuestMarkType.Type_Red:
                    m_QuestAcceptSprite.spriteName = "ui_main_quest10";
                    break;
                    
                case QuestMarkType.Type_Orange:
                    m_QuestAcceptSprite.spriteName = "ui_main_quest8";
                    break;
                    
                case QuestMarkType.Type_yellow:
                    m_QuestAcceptSprite.spriteName = "ui_main_quest0";
                    break;
                    
                case QuestMarkType.Type_Green:
                    m_QuestAcceptSprite.spriteName = "ui_main_quest6";
                    break;
                    
                case QuestMarkType.Type_gray:
                    m_QuestAcceptSprite.spriteName = "ui_main_quest0";
                    break;
                    
                default:
                    m_QuestAcceptSprite.spriteName = "ui_main_quest0";
                    break;
                }
            }

            m_QuestAccept.SetActive(true);
            break;

        case NpcTalkStatus.QuestDoing:
            m_QuestDoing.SetActive(true);
            break;

        case NpcTalkStatus.QuestNotAccept:
            m_QuestNotAccept.SetActive(true);
            break;

        case NpcTalkStatus.NpcTrade:
            m_NpcTrade.SetActive(true);
            break;
		
		case NpcTalkStatus.WayPoint:
            m_NpcWayPoint.SetActive(true);
            break;

        case NpcTalkStatus.ClassTrainer:
            m_NpcClassTrainer.SetActive(true);
            break;

        case NpcTalkStatus.QuestDialog:
            m_NpcTalk.SetActive(true);
            break;
        }
    }

    /// <summary>
    /// Returns the localized prefix for main, sub, daily and repeat quests, and null for any other
    /// type.
    /// </summary>
    private string GetQusetType(int _type)
    {
        switch ((QuestType)_type)
        {
        case QuestType.QuestType_Main:
            return "&1[메인] &&2[Main] &".MyLanguageString();

        case QuestType.QuestType_Sub:
            return "&1[서브] &&2[Sub] &".MyLanguageString();
            
        case QuestType.QuestType_Day:
            return "&1[일일] &&2[Day] &".MyLanguageString();
            
        case QuestType.QuestType_Repeat:
            return "&1[반복] &&2[Repeat] &".MyLanguageString();
        }

        return null;
    }
}
