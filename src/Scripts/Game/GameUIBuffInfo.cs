/*
 * Draws one buff or debuff icon with a countdown and a description popup. The timed SetBuffData
 * overload records the owner, keys, image and duration, and starts the countdown. Each FixedUpdate
 * then lowers the remaining time, formats the label, and starts a blink tween near the end. Once
 * time runs out, it asks UIManager.BuffAutoDelete to remove the icon, unless the buff is flagged
 * unlimited. GetMyBuffInfo opens the popup and TweenAlphaEnd closes it.
 */
using UnityEngine;

public class GameUIBuffInfo : MonoBehaviour {
    public GameObject m_BuffTypeLine;
    public GameObject m_DeBuffTypeLine;

    public GameObject m_BuffIamgeSprite;

    public UILabel				m_BuffTimeLabel;
    public TweenAlpha			m_BuffTimeEvent;

    public GameObject		  m_BuffInfoObject;
    public UILabel				m_BuffInfoBackGround;
    public UILabel				m_BuffInfo;
    public TweenAlpha			m_AlphaEvent;


    public bool						m_IsMyClient			= false;
    public SyncClient.AClient		m_UseClient				= null;
    public long						m_MyKeyIndex			= 0;	// 유니크 Index
    public int						m_MyVOTIndex			= 0;	// 실제 버프에 관한 Index
    bool							m_IsAction				= false;
    /// <summary>
    /// -1 means no countdown is running; SetBuffTime and SetDeleyCheck keep this value in sync with
    /// the clock.
    /// </summary>
    public float					m_BuffTime				= -1;
    public float					m_TotalBuffTime			= 0f;
    public float					m_BuffEndActionTime		= 0f;		// 몇초전에 깜빡거리게 하는가
    public float					m_BuffStartTime			= 0f;	

    public UIAtlas					m_MyAtlas;
    public string					m_MyImageName			= null;

    public BuffAttachType			m_AttachType			= BuffAttachType.BUFF_Buff;

    public bool						m_IsBuffMiniPopup		= false;
    public string				    m_BuffInfoString		= string.Empty;

    /// <summary>
    /// Used only when m_MyKeyIndex is 0. The object destroys itself once m_ExtinctionCheckTime
    /// passes this value.
    /// </summary>
    public float					m_ExtinctionTime		= 0;
    private float					m_ExtinctionCheckTime	= 0;

    UIManager						m_UImanager				= null;
    bool							m_SpellUnLimitTime		= false;		//지속시간이 무제한인 시약스킬인가를 판단하는 bool값

    private float					m_NotDeleteTimeCheck	= 0f;

    
    /// <summary>
    /// Always returns true. m_BuffStartTime is stored before SetBuffTime runs, and SetDeleyCheck
    /// later measures the end time from that start.
    /// </summary>
    public bool SetBuffData(UIManager _manager, bool _isMyClient, SyncClient.AClient _client, long _keyIndex, int _votIndex, BuffType _type, BuffAttachType _AttachType,  UIAtlas _atlas, float _time, string _resourceName,string _memo,bool _isUnlimite)
    {
        m_UImanager				= _manager;							//BuffAutoDelete를 위한 UImanager
        m_IsMyClient			= _isMyClient;
        m_UseClient				= _client;
        m_MyKeyIndex			= _keyIndex;
        m_MyVOTIndex			= _votIndex;

        SetBuffType(_AttachType);
        SetBuffImage(_atlas, _resourceName);

        m_BuffInfoString		= _memo;
        m_AttachType			= _AttachType;
        m_BuffStartTime			= Time.time;

        m_SpellUnLimitTime		= _isUnlimite;
        
        SetBuffTime(_type, _time);

        return true;
    }

    /// <summary>
    /// Sets only identity and image. m_BuffTime keeps its current value, which is -1 on a fresh
    /// component.
    /// </summary>
    public void SetBuffData(UIManager _manager, SyncClient.AClient _client, long _keyIndex, int _votIndex,  BuffAttachType _AttachType, UIAtlas _atlas, string _resourceName)
    {
        m_UImanager				= _manager;							// BuffAutoDelete를 위한 UImanager
        m_UseClient				= _client;
        m_MyKeyIndex			= _keyIndex;
        m_MyVOTIndex			= _votIndex;

        SetBuffType(_AttachType);
        SetBuffImage(_atlas, _resourceName);

        m_AttachType			= _AttachType;

    }

    /// <summary>
    /// Only switches lines on; neither line is turned off here. Attach types other than buff and
    /// debuff show no line.
    /// </summary>
    void SetBuffType(BuffAttachType _type)
    {
        if(_type == BuffAttachType.BUFF_Buff)
        {
            m_BuffTypeLine.SetActive(true);
        }
        else if(_type == BuffAttachType.BUFF_DeBuff)
        {
            m_DeBuffTypeLine.SetActive(true);
        }
    }

    void SetBuffImage(UIAtlas _atlas, string _resource)
    {
        // A missing atlas or sprite name hides the icon and keeps the previously stored m_MyAtlas
        // and m_MyImageName.
        if(_atlas == null || _resource == null)
        {
            m_BuffIamgeSprite.SetActive(false);
            return;
        }

        UISprite buffImageSprite	= m_BuffIamgeSprite.GetComponent<UISprite>();
        buffImageSprite.atlas		= _atlas;
        buffImageSprite.spriteName	= _resource;

        m_MyAtlas						 = _atlas;
        m_MyImageName					 = _resource;
    }
  
    void SetBuffTime(BuffType _type, float _onceTick)
    {
        m_BuffTimeLabel.text			= string.Empty;

        // A negative duration marks the buff as untimed. A duration of 0 starts a countdown that
        // goes below zero on the next FixedUpdate and is then removed.
        if(_onceTick < 0)	 
        {
            m_BuffTime					= -1f;
            return;
        }


        m_TotalBuffTime					= _onceTick;
        m_BuffTime						= m_TotalBuffTime;
        m_IsAction						= true;
    }

    // 항상 체크 되는 버프를 체크하려고 한다.(obj가 죽었다고 supper쪽에서 판단하여도 검사한다)
    public bool SetDeleyCheck()
    {
        // The -1 marker together with a zero total means the buff was never timed, so it never
        // counts as expired.
        if(m_BuffTime == -1 && m_TotalBuffTime == 0f)
        {
            return false;
        }


        float timeCheck		= Time.time;
        // Recomputes the remaining time from the clock, correcting drift from the per-step
        // decrements. Example: start 100 and total 30 give an end of 130. At time 120, m_BuffTime
        // becomes 10. After 130 the method returns true and leaves m_BuffTime unchanged.
        float totalElapTime	= m_BuffStartTime + m_TotalBuffTime;
        if(timeCheck > totalElapTime)
        {
            return true;
        }



        m_BuffTime			= totalElapTime - timeCheck;

        return false;
    }


    void FixedUpdate()
    {
        // Unity defers Destroy until the end of the frame, so the rest of this step still runs
        // once after the call.
        if(m_MyKeyIndex == 0 )
        {
            if(m_ExtinctionCheckTime > m_ExtinctionTime)
            {
                Destroy(this.gameObject);
            }

            m_ExtinctionCheckTime += Time.deltaTime;

        }

        if(m_BuffTime < 0)
        {
            if (m_IsAction == true)
                m_IsAction = false;

            // 시간이 끝나는 버프들 제거함수 호출문
            if( m_SpellUnLimitTime == false )
            {
                if(m_UImanager != null)
					m_UImanager.BuffAutoDelete(m_UseClient, this.gameObject.GetComponent<GameUIBuffInfo>() );
            }

            return;		
        }

        if(m_IsAction == false)
            return;

        m_BuffTime				-= Time.deltaTime;

        string strCategory		= null;
		
        // Shows whole hours, minutes or seconds, or tenths under one second. Examples: 3725 gives
        // 1 hour, 125 gives 2 minutes, 5.7 gives 5 seconds, 0.46 gives 0.5 seconds. Exactly 3600
        // falls through to the minutes branch and shows 60.
        if (m_BuffTime > 3600)
                strCategory		= ((int)m_BuffTime/3600).ToString() + ExtensionTools.MyLanguageString("&1시간&&2h&");
        else if (m_BuffTime > 60)
                strCategory		= ((int)(m_BuffTime / 60)).ToString() + ExtensionTools.MyLanguageString("&1분&&2m&");
		else if(m_BuffTime > 1)
				strCategory		= ((int)(m_BuffTime / 1)).ToString() + ExtensionTools.MyLanguageString("&1초&&2s&");
        else
                strCategory		= m_BuffTime.ToString("N1") + ExtensionTools.MyLanguageString("&1초&&2s&");

        m_BuffTimeLabel.text	= strCategory;

        // 버프가 몇초 남았을 동안에 이벤트어쩌고 저쩌고 하는 스크립트
		if (!(m_BuffTime < m_BuffEndActionTime))
			return;
		// The tween is enabled once and is not turned off here, so the blink runs until the buff
		// is removed.
		if (m_BuffTimeEvent.enabled)
			return;
		m_BuffTimeEvent.enabled = true;
    }

    public void GetMyBuffInfo()
    {
        // 미니 팝업 예약
        m_IsBuffMiniPopup								= true;
        
        m_BuffInfoBackGround.color						= new Color(m_BuffInfoBackGround.color.r,m_BuffInfoBackGround.color.g,m_BuffInfoBackGround.color.b,255);

        // The popup flag above stays set even when there is no text to show.
        if(m_BuffInfoString == string.Empty || m_BuffInfoString == null)
        {
            return;
        }

        m_BuffInfo.text									= m_BuffInfoString.MyLanguageString();

        if(m_BuffInfoObject.activeSelf == false)
        {   
            // The position is changed only while the popup is hidden, and only for other clients.
            // The local client's popup keeps its layout position.
            if(m_IsMyClient == false)
            {
                  m_BuffInfoObject.transform.localPosition	= new Vector3(0,-10,0);
            }

            m_BuffInfoObject.SetActive(true);
        }

        if(m_AlphaEvent.enabled == false)
        {   
            m_AlphaEvent.enabled						= true;
        }

    }

    /// <summary>
    /// Counterpart of GetMyBuffInfo: it hides the popup and clears the pending flag.
    /// </summary>
    public void TweenAlphaEnd()
    {
        if(m_BuffInfoObject.activeSelf == true)
        {
            m_BuffInfoObject.SetActive(false);
        }
        
        m_IsBuffMiniPopup			= false;
    }



}
