/*
 * Shows the current guild's details and manages the exit, dissolution and invite buttons in the
 * guild popup. GuildData fills the labels, and the OnOff methods toggle the buttons.
 * CreateDataInit hides all three buttons and clears the ID input. GuildInviteNameCheck filters
 * typed IDs through NetworkManager.IsSpecialString. Turning dissolution on hides exit, but not the
 * other way round.
 */
using UnityEngine;

public class PopupGuildInviteFunc : MonoBehaviour
{
    public NetworkManager m_NetworkManager;
    public GamePopupSocial m_PopupSocialFunc;

    public UILabel m_GuildNameLabel;
    public UILabel m_GuildMasterNameLabel;
    public UILabel m_GuiildLevelLabel;
    public UILabel m_GuiildScoreLabel;
    public UILabel m_GuildMemberCountLabel;
    public UILabel m_GuildCreateTimeLabel;
    public UILabel m_MyGuildJoinTimeLabel;
    public UILabel m_GuildMyRankLabel;

    public UIInput m_IDInput;
    public UILabel m_InputLabel;

    public GameObject m_GuildExitButton;
    public GameObject m_GuildDissolutionButton;

    public UILabel m_GuilExitButtoLabel;
    public UILabel m_GuilDissolutionButtoLabel;

    public GameObject m_InviteButton;

    /// <summary>
    /// GuildIdx 0 leaves every label untouched. A null master shows an empty master name. guildInfo
    /// and _mySocialData are read directly, so they must be non-null. Both dates are formatted by
    /// GamePopupSocial.GetCreateTime.
    /// </summary>
    public void GuildData(SyncClient.AGuildInfo guildInfo, SyncClient.ASocial _mySocialData, SyncClient.ASocial _masterData, int _memberCount, string _myRankName)
    {
        if (guildInfo.GuildIdx == 0)
            return;

        string _master = string.Empty;
        if (_masterData != null)
            _master = _masterData.NAME;

        m_GuildNameLabel.text = ExtensionTools.MyLanguageString("&1길드명 : &&2Guild Name : &") + guildInfo.Name;
        m_GuildMasterNameLabel.text = ExtensionTools.MyLanguageString("&1길드장 : &&2Guild Master : &") + _master;
        m_GuiildLevelLabel.text = ExtensionTools.MyLanguageString("&1길드 레벨 : &&2Guild Level : &") + guildInfo.Level.GetLeftValue() + ExtensionTools.MyLanguageString("&1레벨&&2Level&");
        m_GuiildScoreLabel.text = ExtensionTools.MyLanguageString("&1길드 점수 : &&2Guild Score : &") + guildInfo.Score;
        m_GuildMemberCountLabel.text = ExtensionTools.MyLanguageString("&1길드 인원 : &&2Guild MemberCount : &") + _memberCount + ExtensionTools.MyLanguageString("&1명&&2person&");
        m_GuildCreateTimeLabel.text = ExtensionTools.MyLanguageString("&1길드 생성일 : &&2Guild creation : &") + m_PopupSocialFunc.GetCreateTime(guildInfo.CreateTime.GetRealValue());

        m_MyGuildJoinTimeLabel.text = ExtensionTools.MyLanguageString("&1길드 가입 : &&2Join the guild : &") + m_PopupSocialFunc.GetCreateTime(_mySocialData.GuildSignUpTime.GetRealValue());        
        m_GuildMyRankLabel.text = ExtensionTools.MyLanguageString("&1내 등급 : &&2My rating : &") + _myRankName;
    }

    /// <summary>
    /// The label text is set only when showing the button; hiding just deactivates it.
    /// </summary>
    public void GuildExitButtonOnOff(bool _isbool)
    {
        if(_isbool)
            m_GuilExitButtoLabel.text = ExtensionTools.MyLanguageString("&1길드 탈퇴&&2Quit&");

        m_GuildExitButton.SetActive(_isbool);
    }

    /// <summary>
    /// Showing dissolution hides exit, so order matters: calling GuildExitButtonOnOff(true)
    /// afterwards leaves both buttons visible.
    /// </summary>
    public void GuildGuildDissolutionButtonOnOff(bool _isbool)
    {
        if (_isbool)
        {
            if(m_GuildExitButton.activeSelf == true)
                m_GuildExitButton.SetActive(false);

            m_GuilDissolutionButtoLabel.text = ExtensionTools.MyLanguageString("&1길드 해체&&2Dismantling&");
        }

        m_GuildDissolutionButton.SetActive(_isbool);
    }

    public void GuildInviteButtonOnOff(bool _isbool)
    {
        m_InviteButton.SetActive(_isbool);
    }

    /// <summary>
    /// Resets to no buttons and an empty ID field with a prompt; any OnOff calls must come after
    /// this to take effect.
    /// </summary>
    public void CreateDataInit()
    {
        m_GuildExitButton.SetActive(false);
        m_GuildDissolutionButton.SetActive(false);
        m_InviteButton.SetActive(false);

        m_IDInput.value = string.Empty;
        m_InputLabel.text = ExtensionTools.MyLanguageString("&1아이디를 입력하세요&&2Please enter your ID&");
    }

    public string GetIDInputValue()
    {
        return m_IDInput.value;
    }

    /// <summary>
    /// Empty or null input is left alone; any other value is replaced by IsSpecialString's result.
    /// </summary>
    public void GuildInviteNameCheck()
    {
        if (m_IDInput.value == string.Empty || m_IDInput.value == null)
            return;

        m_IDInput.value = m_NetworkManager.IsSpecialString(m_IDInput.value);
    }
}
