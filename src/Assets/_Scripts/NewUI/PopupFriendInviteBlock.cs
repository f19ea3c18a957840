/*
 * Sets up a popup shared by adding friends and adding blocks: the type picks the title texts and a
 * "count / max" line. NickNameCheck passes the typed ID through NetworkManager.IsSpecialString and
 * replaces the input with the result.
 */
using UnityEngine;

public class PopupFriendInviteBlock : MonoBehaviour
{
    public NetworkManager m_NetworkManager;

    public UILabel m_PopupMainName;
    public UILabel m_PopupTopFriendBlockCount;    

    public UILabel m_PopupCenterName;
    public UILabel m_NickNameInputLabel;
    public UIInput m_IDInput;
    public UILabel m_InputLabel;

    public UILabel m_PopupDownButtonName;

    /// <summary>
    /// Clears only the typed value; the labels keep their previous text.
    /// </summary>
    public void DataInit()
    {
        m_IDInput.value = string.Empty;
    }

    /// <summary>
    /// For any type other than Friend or Block the three texts stay empty, which blanks the title,
    /// count and both center labels. Example: Friend with 3 and 50 gives the friend-count text,
    /// then "3 / 50", then the person suffix.
    /// </summary>
    public void FriendBlockPopupData(SocialPopupType _type, int _count, int _maxCount)
    {
        string _mainName = string.Empty;
        string _topCount = string.Empty;
        string _popupCenter = string.Empty;


        switch (_type)
        {
            case SocialPopupType.Type_Friend:
            _mainName = ExtensionTools.MyLanguageString("&1친구&&2Friend&");
            _topCount = ExtensionTools.MyLanguageString("&1친구 수 &&2Friend Count &") + _count + " / " + _maxCount + ExtensionTools.MyLanguageString("&1명&&2person&");
            _popupCenter = ExtensionTools.MyLanguageString("&1친구 추가&&2Add Friends&");
            
            break;

            case SocialPopupType.Type_Block:
            _mainName = ExtensionTools.MyLanguageString("&1차단&&2Block&");
            _topCount = ExtensionTools.MyLanguageString("&1차단 수 &&2Block Count &") + _count + " / " + _maxCount + ExtensionTools.MyLanguageString("&1명&&2person&");
            _popupCenter = ExtensionTools.MyLanguageString("&1차단 추가&&2Add Block&");
            break;
        }

        m_PopupMainName.text = _mainName;
        m_PopupTopFriendBlockCount.text = _topCount;
        m_PopupCenterName.text = _popupCenter;
        m_PopupDownButtonName.text = _popupCenter;
        m_NickNameInputLabel.text = ExtensionTools.MyLanguageString("&1아이디를 입력하세요&&2Please enter your ID&");       
    }

    /// <summary>
    /// Empty or null input is left alone; any other value is overwritten by IsSpecialString's
    /// return value.
    /// </summary>
    public void NickNameCheck()
    {
        if (m_IDInput.value == string.Empty || m_IDInput.value == null)
            return;

        m_IDInput.value = m_NetworkManager.IsSpecialString(m_IDInput.value);
    }
}
