/*
 * Fills the family info panel with the partner's name, affection, elapsed days and start date. It
 * then shows a summon cost and enables the right button only when the given gold covers that cost.
 */
using UnityEngine;

public class PopupFamilyInfoFunc : MonoBehaviour
{
    public CharacterManager m_CharacterManager;
    public GamePopupSocial m_SocialManager;

    public UILabel m_CenterFamilyName;
    public UILabel m_CenterFamilyLoverExp;
    public UILabel m_CenterFamilyLoverStage;
    public UILabel m_CenterFamilyLoverPeriod;
    public UILabel m_CenterFamilyStartTime;

    public GameObject m_RightButton;
    public UILabel m_SummonCost;

    /// <summary>
    /// Returns with the panel unchanged if either argument is null.
    /// </summary>
    public void SetFamilyData(SyncClient.AFamilyInfo _famil, SyncClient.ASocial _social, long _myGold)
    {
        if (_famil == null)
            return;

        if (_social == null)
            return;

        m_CenterFamilyName.text = ExtensionTools.MyLanguageString("&1대상 : &&2Opponent : &") + _social.NAME;
        m_CenterFamilyLoverExp.text = ExtensionTools.MyLanguageString("&1애정도 : &&2Affection : &") + _famil.Exp.GetRealValue();
        m_CenterFamilyLoverStage.text = ExtensionTools.MyLanguageString("&1단계 : &&2Step : &") + "";

        // Adds one to GetTimePeriod's result, so a period of 0 is shown as day 1.
        int _day = m_SocialManager.GetTimePeriod(_famil.CreateTime.GetRealValue()) + 1;
        m_CenterFamilyLoverPeriod.text = ExtensionTools.MyLanguageString("&1진행 : &&2Ongoing : &") + _day + ExtensionTools.MyLanguageString("&1일&&2Day&");
        m_CenterFamilyStartTime.text = ExtensionTools.MyLanguageString("&1시작일 : &&2Start date : &") + m_SocialManager.GetCreateTime(_famil.CreateTime.GetRealValue());


        // The cost is 100 gold per level value. A value of 25 gives 2500, which the n0 format
        // shows as "2,500" under a comma-grouping culture.
        long _gold = _social.Level.GetLeftValue() * 100;


        m_SummonCost.text = ExtensionTools.MyLanguageString("&1소환 비용 : &&2Summon Cost : &") + string.Format("{0:n0}", _gold);

        // Equal gold counts as enough; only strictly less gold turns the cost red and hides the
        // button.
        if (_myGold < _gold)
        {
            m_SummonCost.color = Color.red;
            m_RightButton.SetActive(false);
        }
        else
        {
            m_SummonCost.color = Color.white;
            m_RightButton.SetActive(true);
        }
    }
}
