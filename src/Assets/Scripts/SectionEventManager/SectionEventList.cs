/*
 * Shows one timed section-event banner with a title, image and name, then ends it after the data's
 * EndTime. SetEventData fills the UI and starts the timer, FixedUpdate advances it, and the end
 * either hides m_EventObject or calls back to SectionEventManager.EventActionEnd depending on the
 * event kind. EventEndButton ends the banner early through the same callback.
 */
using UnityEngine;

public class SectionEventList : MonoBehaviour
{
    public GameObject m_EventObject;
    
    public UILabel m_TitleNameLabel;
    public UISprite m_ImageSprite;
    public UILabel m_NameLabel;
    
    private bool m_IsAction;
    private float m_ActionDoingTime;

    public SectionEventManager m_SectionManager;
    public DB_SectionEvent m_MySectionData;
    public UIAtlas m_MyAtlas;
    
    public void SetEventData(SectionEventManager _manager, DB_SectionEvent _eventData, UIAtlas _atlas)
    {
        if (_eventData == null)
            return;

        m_TitleNameLabel.text = _eventData.TitleName.MyLanguageString();
        m_ImageSprite.atlas = _atlas;
        m_ImageSprite.spriteName = _eventData.ImageName;
        
        string _name = _eventData.Name.MyLanguageString();

        // Level 0 shows the bare name, and other levels are prefixed, for example "Lv.5 " followed
        // by the name.
        if (_eventData.Level == 0)
        {
            m_NameLabel.text = _name;
        }
        else
        {
            m_NameLabel.text = "Lv." + _eventData.Level + " " + _name;
        }

        m_SectionManager = _manager;
        m_MySectionData = _eventData;
        m_MyAtlas = _atlas;

        // Resetting the timer lets the same component be reused for a new event.
        m_ActionDoingTime = 0f;
        m_IsAction = true;
    }

    private void FixedUpdate()
    {
        if (!m_IsAction)
            return;

        if (m_MySectionData == null)
            return;

        // The timer uses a strict greater-than, so with EndTime 3 and a 0.02 fixed step it ends
        // after about 150 steps. m_IsAction is cleared first so the end runs only once.
        if (m_ActionDoingTime > m_MySectionData.EndTime)
        {
            m_IsAction = false;
            
            switch ((SectionEventType)m_MySectionData.EventKind)
            {
            case SectionEventType.Type_SpellLearn:
                
                // 배우기창
                m_SectionManager.EventActionEnd(GetComponent<SectionEventList>());
                break;

            // Quest and subjugation events only hide the object and do not notify the manager.
            // Spell-learn and all other kinds notify it.
            case SectionEventType.Type_Quest:
                
                m_EventObject.SetActive(false);
                break;

            case SectionEventType.Type_SubjugationStartEnd:
                
                m_EventObject.SetActive(false);
                break;

            default:
                m_SectionManager.EventActionEnd(GetComponent<SectionEventList>());
                break;
            }

            return;
        }

        m_ActionDoingTime += Time.deltaTime;
    }

    public void EventEndButton()
    {
        // Without a manager there is nothing to notify, so a press before SetEventData does
        // nothing.
        if (m_SectionManager == null)
            return;

        m_IsAction = false;
        m_SectionManager.EventActionEnd(GetComponent<SectionEventList>());
    }
}
