/*
 * Drives a revive popup: SetRevivePopupOpen sets both button labels, their revive types and the
 * countdown text from the network manager's order type, then shows m_MyObject. While the popup is
 * visible, FixedUpdate advances a timer each tick. In some instance rooms it reveals the left
 * button after a delay. When the whole-second countdown reaches zero, it forces the left type to
 * the mode's start-style revive and calls CharacterManager.RevivePopupLeftButton.
 * SetRevivePopupClose clears both flags and hides the popup, which stops the countdown.
 */
using UnityEngine;

public class GamePopupDie : MonoBehaviour {

    public NetworkManager m_NetworkManager = null;
    public CharacterManager m_CharacterManager = null;

    public GameObject m_MyObject = null;
    public UILabel m_AutoReviveLabel = null;
    public UILabel m_LeftButtonLabel = null;
    public UILabel m_RightButtonLabel = null;
    public UILabel m_ReviveMoney = null;

    public GameObject m_LeftReviveButton = null;
    public GameObject m_RightReviveButton = null;

    /// <summary>
    /// Arms the countdown in FixedUpdate; cleared when the auto revive fires or the popup closes,
    /// so it fires once per opening.
    /// </summary>
    private bool m_AutoPopupOpen = false;
    /// <summary>
    /// Set only for instance rooms outside the arena and flag-domination types, so FixedUpdate
    /// shows the hidden left button after m_AutoButtonOpenTime seconds.
    /// </summary>
    private bool m_AutoButtonOpen = false;
    public float m_AutoButtonOpenTime = 0f;
    /// <summary>
    /// Countdown length in seconds; m_ReviveCheck counts the seconds elapsed since the last
    /// opening.
    /// </summary>
    private float m_ReviveTime = 0;
    private float m_ReviveCheck = 0f;

    /// <summary>
    /// The countdown may overwrite the left type before it triggers that button's action.
    /// </summary>
    public ClientReviveType m_LeftButtonType;
    public ClientReviveType m_RightButtonType;

    /// <summary>
    /// Localized format string whose {0} slot receives the seconds left.
    /// </summary>
    private string m_AutoReviveMent = string.Empty;

    public void SetRevivePopupOpen(float _autoTime, long _level)
    {
        // Resetting here restarts the countdown on every opening, even if the popup was already
        // shown.
        m_ReviveCheck = 0f;
        m_ReviveTime = _autoTime;

        if (m_NetworkManager.m_OrderType == ClientOrderType.Order_Game)
        {

            if (m_LeftButtonLabel != null)
            {
                m_LeftButtonLabel.text = ExtensionTools.MyLanguageString("&1시작위치에서 부활&&2Revived as a starting position&");
            }

            if (m_RightButtonLabel != null)
            {
                // The cost is _level * 100 with thousands separators, e.g. level 25 shows 2,500.
                m_RightButtonLabel.text = ExtensionTools.MyLanguageString("&1즉시 부활&&2Now Revive&") + "\n( " + string.Format("{0:n0}", _level * 100) + ExtensionTools.MyLanguageString("&1 골드 )&&2 Gold )&");
            }

            m_LeftButtonType = ClientReviveType.Type_WayPointIdx;
            m_RightButtonType = ClientReviveType.Type_NowPos;

            m_AutoReviveMent = ExtensionTools.MyLanguageString("&1{0} 초 후 시작위치에서 부활&&2Resurrected from the starting position after {0} second&");

            m_LeftReviveButton.transform.localPosition = new Vector3(-170f, -250f, 0f);
            m_RightReviveButton.transform.localPosition = new Vector3(170f, -250f, 0f);
            
            if(m_LeftReviveButton.activeSelf == false)
            {
                m_LeftReviveButton.SetActive(true);
            }

            if (m_RightReviveButton.activeSelf == false)
            {
                m_RightReviveButton.SetActive(true);
            }
        }
        else if (m_NetworkManager.m_OrderType == ClientOrderType.Order_Instance)
        {

            // In instance rooms the sides swap: left is the paid immediate revive, right the
            // start-position one.
            if (m_LeftButtonLabel != null)
            {
                m_LeftButtonLabel.text = ExtensionTools.MyLanguageString("&1즉시 부활&&2Now Revive&") + "\n( " + string.Format("{0:n0}", _level * 100) + ExtensionTools.MyLanguageString("&1 골드 )&&2 Gold )&");
            }

            if(m_RightButtonLabel != null)
            {
                m_RightButtonLabel.text = ExtensionTools.MyLanguageString("&1시작위치에서 부활&&2Revived as a starting position&");
            }

            m_LeftButtonType = ClientReviveType.Type_NowPos;
            m_RightButtonType = ClientReviveType.Type_StartPosition;
            m_AutoReviveMent = ExtensionTools.MyLanguageString("&1{0} 초 후 시작위치에서 부활&&2Resurrected from the starting position after {0} second&");
            // Only the left button is recentred; both are hidden here, and the right one stays
            // hidden.
            m_LeftReviveButton.transform.localPosition = new Vector3(0f, -250f, 0f);

            if (m_LeftReviveButton.activeSelf == true)
            {
                m_LeftReviveButton.SetActive(false);
            }

            if (m_RightReviveButton.activeSelf == true)
            {
                m_RightReviveButton.SetActive(false);
            }

            // Arena and flag-domination rooms never reveal a button, so the player waits for the
            // countdown; other instance types show the left button after the delay.
            switch (m_NetworkManager.m_InstanceType)
            {
                case GameRoomMinorType.GameRoomMinorType_Arena1:
                case GameRoomMinorType.GameRoomMinorType_Arena2:
                case GameRoomMinorType.GameRoomMinorType_Arena3:
                case GameRoomMinorType.GameRoomMinorType_Arena5:
                case GameRoomMinorType.GameRoomMinorType_Arena10:
                case GameRoomMinorType.GameRoomMinorType_FlagDomination:
                    { }
                    break;
                default:
                    m_AutoButtonOpen = true;
                    break;
            }
        }
        else
        {
            // Other order types get regular-game labels and types, but button positions and
            // visibility are left as they were.
            if (m_LeftButtonLabel != null)
            {
                m_LeftButtonLabel.text = ExtensionTools.MyLanguageString("&1시작위치에서 부활&&2Revived as a starting position&");
            }

            if (m_RightButtonLabel != null)
            {
                m_RightButtonLabel.text = ExtensionTools.MyLanguageString("&1즉시 부활&&2Now Revive&") + "\n( " + string.Format("{0:n0}", _level * 100) + ExtensionTools.MyLanguageString("&1 골드 )&&2 Gold )&");
            }

            m_LeftButtonType = ClientReviveType.Type_WayPointIdx;
            m_RightButtonType = ClientReviveType.Type_NowPos;
            m_AutoReviveMent = ExtensionTools.MyLanguageString("&1{0} 초 후 시작위치에서 부활&&2Resurrected from the starting position after {0} second&");
        }

        m_AutoPopupOpen = true;

        if (m_MyObject.activeSelf == false)
        {
            m_MyObject.SetActive(true);
        }
    }

    public void SetRevivePopupClose()
    {
        m_AutoPopupOpen = false;
        m_AutoButtonOpen = false;

        if (m_MyObject.activeSelf == true)
        {
            m_MyObject.SetActive(false);
        }
    }

	void FixedUpdate ()
    {
        // Nothing advances while the popup is hidden, so the timer pauses.
        if (m_MyObject.activeSelf == false)
        {
            return;
        }

        if (m_AutoPopupOpen == true)
        {

            m_ReviveCheck += Time.deltaTime;

            if(m_AutoButtonOpen == true)
            {
                if(m_ReviveCheck > m_AutoButtonOpenTime)
                {
                    if(m_LeftReviveButton.activeSelf == false)
                    {
                        m_LeftReviveButton.SetActive(true);
                    }

                    m_AutoButtonOpen = false;
                }
            }

            // The countdown and the auto revive both depend on this label; without it, only a
            // button press revives.
            if (m_AutoReviveLabel != null)
            {
                // Both values are truncated before subtracting: with 10 seconds, 9.4 elapsed gives
                // 1 and 10.3 gives 0, which triggers the revive; a zero _autoTime triggers on the
                // first tick.
                int checkTime = (int)m_ReviveTime - (int)m_ReviveCheck;

                // Negative remainders display as 0.
                m_AutoReviveLabel.text = string.Format(m_AutoReviveMent, checkTime <= 0 ? 0 : checkTime);

                if (checkTime == 0)
                {
                    // The auto revive reuses the left button's action, so its type is first forced
                    // to start position in instances (where it was NowPos) and to the waypoint
                    // type in regular games.
                    switch (m_NetworkManager.m_OrderType)
                    {
                        case ClientOrderType.Order_Instance:
                            {
                                if (m_LeftButtonType != ClientReviveType.Type_StartPosition)
                                {
                                    m_LeftButtonType = ClientReviveType.Type_StartPosition;
                                }
                            }
                            break;
                        case ClientOrderType.Order_Game:
                            {
                                if (m_LeftButtonType != ClientReviveType.Type_WayPointIdx)
                                {
                                    m_LeftButtonType = ClientReviveType.Type_WayPointIdx;
                                }
                            }
                            break;
                    }

                    // Cleared before the call so later ticks that still compute zero do not revive
                    // again.
                    m_AutoPopupOpen = false;
                    m_CharacterManager.RevivePopupLeftButton();
                }
            }
        }
	}
}
