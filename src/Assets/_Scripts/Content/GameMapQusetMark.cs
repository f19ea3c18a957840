/*
 * Displays one quest mark on the minimap. The mark is either an accept marker, or a numbered
 * marker for in-progress or complete quests, with an optional location overlay shaped by quest
 * location data. QuestDataInit clears the labels, markers, location data and m_IsUse, then hides
 * the object. SetQusetData fills the mark according to the quest status and shows it. SetQuestName
 * and SetQuestKind set the name label and the accept sprite. The two OnOff methods change only
 * visibility and leave the quest data as it is.
 */
using UnityEngine;

//미니맵의 퀘스트 마크정보
public class GameMapQusetMark : MonoBehaviour
{
    public GameObject m_QuestBackGround;
    public UILabel m_QuestIndexLabel;
    public UILabel m_QuestNameLabel;
    public GameObject m_QuestAcceptMark;
    public UISprite m_QuestAcceptSprite;
    public GameObject m_QuestDoingCompleteMark;

    public GameObject m_DistanceLineObject;
    public UISprite m_DistanceLine;
    public GameObject m_QuestLocationObject;
    public NpcTalkStatus m_QuestStatus;
    /// <summary>
    /// Set only for QuestDoing with a non-null location and cleared only by QuestDataInit; other
    /// statuses leave any earlier value in place.
    /// </summary>
    public DB_QuestLocation m_MyLocationData = null;
    public string m_QuestName = string.Empty;
    /// <summary>
    /// True from a successful SetQusetData until the next QuestDataInit.
    /// </summary>
    public bool m_IsUse = false;

    
    /// <summary>
    /// Returns the mark to its unused state and hides it; SetQusetData shows it again.
    /// </summary>
    public void QuestDataInit()
    {
        m_IsUse = false;
        m_QuestStatus = NpcTalkStatus.QuestNone;
        m_QuestIndexLabel.text = string.Empty;
        m_QuestNameLabel.text = string.Empty;

        if (m_QuestAcceptMark != null)
            m_QuestAcceptMark.SetActive(false);
        if (m_QuestDoingCompleteMark != null)
            m_QuestDoingCompleteMark.SetActive(false);
        if (m_QuestLocationObject != null)
            m_QuestLocationObject.SetActive(false);

        m_MyLocationData = null;
        this.gameObject.SetActive(false);
        
    }        



    // quest의 인덱스 넘버
    public void SetQusetData(int _index, NpcTalkStatus _status,DB_QuestLocation _location)
    {
        // Returning here leaves the status, m_IsUse and the active state as they were.
        if (m_QuestIndexLabel == null)
        {
            return;
        }

        m_QuestStatus = _status;
        // Accept clears the index text and shows only the accept marker, with the overlay hidden.
        if (_status == NpcTalkStatus.QuestAccept)
        {
            m_QuestIndexLabel.text = string.Empty;
            m_QuestAcceptMark.SetActive(true);
            m_QuestDoingCompleteMark.SetActive(false);
            if (m_QuestLocationObject != null)
                m_QuestLocationObject.SetActive(false);
        }
        else
        {
            // Every status other than Accept reaches the shared marker code below, but only Doing
            // and Complete change the index label.
            if (_status == NpcTalkStatus.QuestDoing)
            {
                m_QuestIndexLabel.text = _index.ToString();
                if (_location != null)
                {
                    // Applies the location's x and y scale and its z angle; the Vector2 converts
                    // to a Vector3 with z 0. For example, scale (2, 0.5) and angle 45 give
                    // localScale (2, 0.5, 0) and a 45° turn.
                    m_QuestLocationObject.transform.localScale = new Vector2(_location.m_Scale.x, _location.m_Scale.y);
                    m_QuestLocationObject.transform.localEulerAngles = new Vector3(0.0f, 0.0f, _location.m_Angle);
                    m_MyLocationData = _location;
                }

                if (m_QuestLocationObject != null)
                    m_QuestLocationObject.SetActive(true);
            }
            else if (_status == NpcTalkStatus.QuestComplete)
            {
                // Complete shows "?" in place of the index and hides the overlay.
                m_QuestIndexLabel.text = "?";
                if (m_QuestLocationObject != null)
                    m_QuestLocationObject.SetActive(false);
            }
            
            m_QuestDoingCompleteMark.SetActive(true);
            m_QuestAcceptMark.SetActive(false);
        }
        
        // Reached by every status, so the mark is always marked in use and shown.
        m_IsUse = true;
        this.gameObject.SetActive(true);
    }

    // 퀘스트 이름
    public void SetQuestName(string _name)
    {
        if (m_QuestNameLabel == null)
        {
            return;
        }
        // For example, a name that MyLanguageString turns into X is shown as "<X>".
        m_QuestNameLabel.text = "<" + _name.MyLanguageString() + ">";
    }

    //퀘스트 종류
    public void SetQuestKind(QuestType _questType, QuestMarkType _markType)
    {
        if (m_QuestAcceptSprite == null)
            return;
        
        //반복 퀘는 Normal로 표시
        if (_questType == QuestType.QuestType_Repeat)
        {
            // Repeat quests skip the _markType check, so even None keeps the sprite shown.
            m_QuestAcceptSprite.spriteName = "ui_main_npcmark5";
        }
        else
        {
            if (_markType == QuestMarkType.None)
            {
                // Returns before the re-activation below, so the sprite stays hidden until a later
                // call with another mark type.
                m_QuestAcceptSprite.gameObject.SetActive(false);
                return;
            }

            switch (_markType)
            {
                case QuestMarkType.Type_Red:
                    m_QuestAcceptSprite.spriteName = "ui_main_npcmark11";
                    break;
                case QuestMarkType.Type_Orange:
                    m_QuestAcceptSprite.spriteName = "ui_main_npcmark9";
                    break;
                case QuestMarkType.Type_yellow:
                    m_QuestAcceptSprite.spriteName = "ui_main_npcmark0";
                    break;
                case QuestMarkType.Type_Green:
                    m_QuestAcceptSprite.spriteName = "ui_main_npcmark7";
                    break;
                case QuestMarkType.Type_gray:
                    m_QuestAcceptSprite.spriteName = "ui_main_npcmark3";
                    break;
                default:
                    // Any mark type not listed uses the same sprite as Type_yellow.
                    m_QuestAcceptSprite.spriteName = "ui_main_npcmark0";
                    break;
            }
        }

        
        // Re-shows a sprite hidden by an earlier None call.
        if (!m_QuestAcceptSprite.gameObject.activeSelf)
            m_QuestAcceptSprite.gameObject.SetActive(true);

    }

    /// <summary>
    /// Changes only the active state; the quest data and m_IsUse are kept.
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

    /// <summary>
    /// Toggles only the background; the markers and labels keep their state.
    /// </summary>
    public void QuestPositionOnOff(bool _isbool)
    {
        if (_isbool == true)
        {
            if (m_QuestBackGround.activeSelf == false)
            {
                m_QuestBackGround.SetActive(true);
            }
        }
        else
        {
            if (m_QuestBackGround.activeSelf == true)
            {
                m_QuestBackGround.SetActive(false);
            }
        }
    }

   
}
