/*
 * Moves an event icon in its parent's local space toward m_EndPosition and tells its manager when
 * it arrives. SetIconMoveEventData sets the image and starts the move. FixedUpdate then advances
 * the icon each physics step until it is within m_LengthLimit, and calls EventIconActionEnd, which
 * destroys it.
 */
using UnityEngine;
using DynamicLoadingKit;


public class SectionEventMoveIcon : MonoBehaviour {

    public GameObject m_EventSpriteObject;
    public UISprite m_ImageSprite;

    public SectionEventManager m_SectionManager;


    public Vector3 m_EndPosition;

    private float m_StartTime;
    private float m_JourneyLength;
    public float m_LengthLimit;
    public float m_MoveSpeed = 10;
    public bool m_IsMoveAction = false;

    Vector3 prevVecroe = Vector3.zero;
    
    public void SetIconMoveEventData(SectionEventManager _manager, DB_SectionEvent _eventData, UIAtlas _atlas)
	{
        // Without event data the icon destroys itself at once.
        if (_eventData == null)
        {
            Destroy(gameObject);
            return;
        }

        if ( _manager != null )
            m_SectionManager = _manager;

        m_ImageSprite.atlas = _atlas;
        m_ImageSprite.spriteName = _eventData.ImageName;

        m_StartTime = Time.time;
        m_JourneyLength = Vector3.Distance(gameObject.transform.localPosition, m_EndPosition);

        m_IsMoveAction = true;
	}

    Vector3 GetTypeToIconMovePos(SectionEventType _type)
    {
        Vector3 endPos = Vector3.zero;



        return endPos;
    }


    void FixedUpdate()
    {
        if (!m_IsMoveAction)
            return;

        float _length;

        _length = Vector3.Distance(gameObject.transform.localPosition, m_EndPosition);

        // Arrival can only be detected when m_LengthLimit is above zero, because MoveTowards stops
        // exactly on the end point and the distance then stays 0.
        if ( m_LengthLimit > _length)
        {
            m_IsMoveAction = false;
            m_SectionManager.EventIconActionEnd(gameObject.GetComponent<SectionEventMoveIcon>());

            return;
        }

        float _distCovered = (Time.time - m_StartTime) * m_MoveSpeed;
        float fracJourney = _distCovered / m_JourneyLength;

        // Moves at most m_MoveSpeed units per fixed step without overshooting, e.g. a distance of
        // 35 at speed 10 takes steps of 10, 10, 10 and 5.
        gameObject.transform.localPosition = Vector3.MoveTowards(gameObject.transform.localPosition, m_EndPosition, m_MoveSpeed);
    }




}
