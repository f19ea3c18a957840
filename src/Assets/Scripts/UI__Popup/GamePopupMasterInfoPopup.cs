/*
 * Fills a two-part mastery panel. Each part shows name, level, bonus and experience text and a
 * fill bar, and the top part also has a description. SetTopData first clears both parts through
 * dataInit, so SetDownData must be called after it or its values are wiped. SetTopData rejects a
 * null name or experience string and then changes nothing.
 */
using UnityEngine;

public class GamePopupMasterInfoPopup : MonoBehaviour {
	public UILabel m_TopNameLabel;
	public UILabel m_TopMasterInfo;
	public UILabel m_TopCurrentLevel;
	public UILabel m_TopMasterName;
	public UISprite m_TopMasterSprite;
	public UILabel m_TopMasterExp;
	
	public UILabel m_DownNameLabel;
	public UILabel m_DownCurrentLevel;
	public UILabel m_DownMasterName;
	public UISprite m_DownMasterSprite;
	public UILabel m_DownMasterExp;
	
	void dataInit()
	{
		m_TopNameLabel.text = string.Empty;
		m_TopMasterInfo.text = string.Empty;
		m_TopCurrentLevel.text = string.Empty;
		m_TopMasterName.text = string.Empty;
		// fillAmount is the bar's fraction from 0 to 1, so 0 shows an empty bar.
		m_TopMasterSprite.fillAmount = 0.0f;
		m_TopMasterExp.text = string.Empty;
		
		m_DownNameLabel.text = string.Empty;
		m_DownCurrentLevel.text = string.Empty;
		m_DownMasterName.text = string.Empty;
		m_DownMasterSprite.fillAmount = 0.0f;
		m_DownMasterExp.text = string.Empty;
	}
	
	public bool SetTopData(string _name, string _exp, int _level, float _amount, string _bonus)
	{
		if(_name == null || _exp == null) return false;
		
		dataInit();
		
		m_TopNameLabel.text = _name;
		
		
		// The description is the raw name followed by the suffix text passed through
		// MyLanguageString.
		m_TopMasterInfo.text = _name +
		("&1 할 때마다 숙련이 증가합니다. 숙련이 높아지면 부가 효과를 받을 수 있습니다.&&2Each time you cook, skill increases. Increased proficiency can provide additional benefits.&").MyLanguageString();;
		
		m_TopCurrentLevel.text = "&1현재 숙련 : 레벨 &&2Now Mastery : Level &".MyLanguageString() + _level;
		m_TopMasterName.text = "&1보너스 : &&2Bonus : &".MyLanguageString() + _bonus;
		m_TopMasterExp.text = _exp;
		m_TopMasterSprite.fillAmount = _amount;
		
		return true;
	}
	
	public void SetDownData(string _name, string _exp, int _level, float _amount, string _bonus)
	{
		m_DownNameLabel.text = _name;
		m_DownCurrentLevel.text = "&1현재 숙련 : 레벨 &&2Now Mastery : Level &".MyLanguageString() + _level;
		m_DownMasterName.text = "&1보너스 : &&2Bonus : &".MyLanguageString() + _bonus;
		m_DownMasterExp.text = _exp;
		m_DownMasterSprite.fillAmount = _amount;
	}
}
