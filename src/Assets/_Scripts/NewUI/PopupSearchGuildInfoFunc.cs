/*
 * Shows a searched guild's public summary: name, master, level, score, member count and creation
 * date. It keeps the passed info object in m_SurfaceInfo.
 */
using UnityEngine;

public class PopupSearchGuildInfoFunc : MonoBehaviour
{
    public GamePopupSocial m_PopupSocialFunc;

    public UILabel m_GuildMainName;
    public UILabel m_GuildNameLabel;
    public UILabel m_GuildMasterNameLabel;
    public UILabel m_GuiildLevelLabel;
    public UILabel m_GuiildScoreLabel;
    public UILabel m_GuildMemberCountLabel;
    public UILabel m_GuildCreateTimeLabel;

    public SyncClient.AGuildSurfaceInfo m_SurfaceInfo;

    /// <summary>
    /// _info must be non-null. Its Name appears both as the panel title and in the name label.
    /// </summary>
    public void SetSearchGuildInf(SyncClient.AGuildSurfaceInfo _info)
    {
        m_SurfaceInfo = _info;

        m_GuildMainName.text = _info.Name;
        m_GuildNameLabel.text = ExtensionTools.MyLanguageString("&1길드명 : &&2Guild name : &") + _info.Name;
        m_GuildMasterNameLabel.text = ExtensionTools.MyLanguageString("&1길드장 : &&2Guild master : &") + _info.Master;
        // The level suffix here is a fixed literal appended as is, while the other labels pass all
        // their text through MyLanguageString.
        m_GuiildLevelLabel.text = ExtensionTools.MyLanguageString("&1길드 레벨 : &&2Guild level : &") + _info.Level.GetLeftValue() + "레벨";
        m_GuiildScoreLabel.text = ExtensionTools.MyLanguageString("&1길드 점수 : &&2Guild score : &") + _info.Score;
        m_GuildMemberCountLabel.text = ExtensionTools.MyLanguageString("&1길드 인원 : &&2Guild member count : &") + _info.MemberCount + ExtensionTools.MyLanguageString("&1명&&2person&");
        // The creation date is formatted by GamePopupSocial.GetCreateTime.
        m_GuildCreateTimeLabel.text = ExtensionTools.MyLanguageString("&1길드 생성일 : &&2Guild creation : &") + m_PopupSocialFunc.GetCreateTime(_info.CreateTime.GetRealValue());
    }
}
