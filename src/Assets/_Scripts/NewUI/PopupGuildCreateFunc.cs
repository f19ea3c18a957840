/*
 * Drives the guild creation popup. GuildCreateButtonOnOff stores the level, friend-count and gold
 * terms, shows or hides the create button, and calls CreateDataInit. CreateDataInit resets the
 * input and writes the benefit texts with those terms filled in. GetIDInputValue returns the typed
 * name, and GuildNameCheck filters it through NetworkManager.IsSpecialString.
 */
using UnityEngine;

public class PopupGuildCreateFunc : MonoBehaviour
{
    public NetworkManager m_NetworkManager;

    public int GuildCreateLevelLimit;            // 길드를 생성하기 위한 최소 레벨제한
    public int GuildCreateFriendCountLimit;      // 길드를 생성하기 위한 친구가 최소 몇명 이상이면 가능한지
    public int GuildCreateGoldLimit;             // 길드를 생성하기 위한 골드

    public GameObject m_GuildCreateButton;
    public UIInput m_IDInput;
    public UILabel m_InputLabel;

    public UILabel m_LeftGuildBenefitInfo;
    public UILabel m_CenterGuildBenefitInfo;
    public UILabel m_CenterGuildBenefitInfo1;
    public UILabel m_CenterGuildBenefitInfo2;

    /// <summary>
    /// The displayed terms come from these fields, set by GuildCreateButtonOnOff, and not from the
    /// three public limit fields above.
    /// </summary>
    private int m_CreateTermsLevel;
    private int m_CreateTermsFriendCount;
    private int m_CreateTermsGold;

    public void GuildCreateButtonOnOff(int createTermsLevel, int createTermsFriendCount, int createTermsGold, bool _isOnOff)
    {
        m_GuildCreateButton.SetActive(_isOnOff);

        m_CreateTermsLevel = createTermsLevel;
        m_CreateTermsFriendCount = createTermsFriendCount;
        m_CreateTermsGold = createTermsGold;

        CreateDataInit();
    }

    /// <summary>
    /// Called before GuildCreateButtonOnOff, it shows every term as 0, because the fields start at
    /// 0. Gold is formatted with n0 before being placed at {2}: 100000 becomes "100,000".
    /// </summary>
    public void CreateDataInit()
    {
        m_IDInput.value = string.Empty;
        m_InputLabel.text = ExtensionTools.MyLanguageString("&1길드명을 입력하세요&&2Enter your guild name&");
        m_LeftGuildBenefitInfo.text = ExtensionTools.MyLanguageString("&1길드에 가입하면 더욱 다양한\n효과를 얻을 수 있습니다.\n \n길드의 전당\n길드 던전\n길드 레이드&&2If you join the guild more variety\nYou can get the effect.\n \nGuild Hall\nGuild Dungeon\nGuild Raid&");
        
        m_CenterGuildBenefitInfo.text = ExtensionTools.MyLanguageString("&1길드 정보&&2Guild Information&");
        m_CenterGuildBenefitInfo1.text = ExtensionTools.MyLanguageString("&1가입한 길드가 없습니다.&&2There are no guilds to join.&");

        string _contentText = ExtensionTools.MyLanguageString("&1길드를 생성해 보세요.\n길드 생성 조건\n레벨 {0}이상\n친구 {1}명 이상\n비용 {2}골드&&2Create a guild.\nGuild creation condition\nLevel {0} or higher More than {1} friends\nCost {2} gold&");
        m_CenterGuildBenefitInfo2.text = string.Format(_contentText, m_CreateTermsLevel, m_CreateTermsFriendCount, string.Format("{0:n0}", m_CreateTermsGold));
    }

    public string GetIDInputValue()
    {
        return m_IDInput.value;
    }

    /// <summary>
    /// Empty or null input is left alone; any other value is replaced by IsSpecialString's result.
    /// </summary>
    public void GuildNameCheck()
    {
        if (m_IDInput.value == string.Empty || m_IDInput.value == null)
            return;

        m_IDInput.value =  m_NetworkManager.IsSpecialString(m_IDInput.value);
    }
}
