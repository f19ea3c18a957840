/*
 * Shows the quest marker above an NPC. The marker's status and quest kind are recorded, and the
 * matching icon is switched on with a sprite chosen by whether the quest is an event quest and by
 * the mark colour. SetIcon only activates icons, apart from hiding the accept icon for Type_None,
 * so icons switched on by an earlier call stay as they were.
 */
using UnityEngine;

public class GameQuestIconInfo : MonoBehaviour
{
    public GameObject m_ThisObject;

    public GameObject m_QuestAcceptIcon;
    public GameObject m_QuestDoingIcon;
    public GameObject m_QuestCompleteIcon;
    public GameObject m_QuestNotAcceptIcon;

    public NpcTalkStatus m_NpcQuestStatus;
    public int m_NpcQuestKind;

    public void SetIcon(NpcTalkStatus _info, int _questKind, QuestMarkType _markType)
    {
        // QuestNone changes nothing, including the stored status.
        if (_info == NpcTalkStatus.QuestNone)
            return;

        m_NpcQuestStatus = _info;
        m_NpcQuestKind = _questKind;

        switch (_info)
        {
        case NpcTalkStatus.QuestAccept:

            UISprite sprite = m_QuestAcceptIcon.GetComponent<UISprite>();

            // Event quests use one accept sprite regardless of mark colour. Other quests pick a
            // sprite by colour, and unknown colours fall back to the yellow sprite.
            if (_questKind == (int)QuestType.QuestType_Event)
            {
                sprite.spriteName = "ui_main_npcmark5";
            }
            else
            {
                // With no mark the accept icon is hidden, and the break skips the activation
                // below.
                if (_markType == QuestMarkType.Type_None)
                {
                    m_QuestAcceptIcon.SetActive(false);
                    break;
                }

                switch (_markType)
                {
                case QuestMarkType.Type_Red:
                    sprite.spriteName = "ui_main_npcmark11";
                    break;
                    
                case QuestMarkType.Type_Orange:
                    sprite.spriteName = "ui_main_npcmark9";
                    break;
                    
                case QuestMarkType.Type_yellow:
                    sprite.spriteName = "ui_main_npcmark0";
                    break;
                    
                case QuestMarkType.Type_Green:
                    sprite.spriteName = "ui_main_npcmark7";
                    break;
                    
                case QuestMarkType.Type_gray:
                    sprite.spriteName = "ui_main_npcmark3";
                    break;
                    
                default:
                    sprite.spriteName = "ui_main_npcmark0";
                    break;
                }
            }

            m_QuestAcceptIcon.SetActive(true);
            break;

        case NpcTalkStatus.QuestDoing:

            m_QuestDoingIcon.SetActive(true);
            break;

        case NpcTalkStatus.QuestComplete:

            UISprite spriteComplete = m_QuestCompleteIcon.GetComponent<UISprite>();
                        
            if (_questKind == (int)QuestType.QuestType_Event)
                spriteComplete.spriteName = "ui_main_npcmark6";
            else
                spriteComplete.spriteName = "ui_main_npcmark2";

            m_QuestCompleteIcon.SetActive(true);
            break;

        // QuestNotAccept only records the status and shows no icon.
        case NpcTalkStatus.QuestNotAccept:

            break;
        }
    }
}
