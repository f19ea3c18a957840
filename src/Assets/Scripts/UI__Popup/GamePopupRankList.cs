/*
 * Renders one leaderboard row. MyObjectInit blanks the text and drops the stored entry. RankData
 * stores the entry, fills in the rank, the level and class, the name and a type-specific value
 * caption, sets or hides the country flag, and then picks the race and class images. RaceImage and
 * ClassImage read the stored m_MyLeaderBoardData, so they rely on RankData storing it first. A
 * null entry returns early and leaves the row as it was.
 */
using UnityEngine;

public class GamePopupRankList : MonoBehaviour {
	public UILabel m_LeaderBoardRank;
	public UILabel m_ClassInfoLabel;
	public UILabel m_NickNameInfoLabel;
	public UILabel m_OtherValueLabel;
	
	public UISprite m_RaceImage;
	public UISprite m_CountrySprite;
	public UISprite m_ClassImage;
	
	/// <summary>
	/// Set by RankData and read by RaceImage and ClassImage.
	/// </summary>
	public SyncClient.ALeaderBoard m_MyLeaderBoardData = null;
	
	public void MyObjectInit()
	{
		m_MyLeaderBoardData = null;
		m_LeaderBoardRank.text = string.Empty;
		m_ClassInfoLabel.text = string.Empty;
		m_NickNameInfoLabel.text = string.Empty;
		m_OtherValueLabel.text = string.Empty;
	}
	
	public void RankData(LeaderBoardType _leaderBoardType, SyncClient.ALeaderBoard _leaderBoard)
	{
		if(_leaderBoard==null)
		{
			return;
		}
		
		m_MyLeaderBoardData = _leaderBoard;
		
		// The stored rank is zero-based, so rank 0 is shown as 1.
		m_LeaderBoardRank.text = (_leaderBoard.LeaderBoardRank + 1).ToString();
		
		m_ClassInfoLabel.text = "Lv."+_leaderBoard.Level.GetLeftValue() + " " + m_MyLeaderBoardData.ACLASS.ClassString();
		
		m_NickNameInfoLabel.text = _leaderBoard.Name;
		
		// The value follows the caption and is grouped with no decimals, so 1234567 becomes
		// 1,234,567 in a culture that uses comma separators.
		m_OtherValueLabel.text = OtherValueCheck(_leaderBoardType) + " " + string.Format("{0:n0}", _leaderBoard.Value.GetLeftValue());
		
		if(m_CountrySprite != null)
		{
			// An empty country code hides the flag. Otherwise the code is lowercased to form the
			// sprite name, so KR uses sprite kr.
			if(_leaderBoard.COUNTRYCODE == string.Empty)
			{
				m_CountrySprite.gameObject.SetActive(false);
			}
			else
			{
				m_CountrySprite.spriteName = _leaderBoard.COUNTRYCODE.ToLower();	
				m_CountrySprite.gameObject.SetActive(true);
			}
		}
		
		RaceImage();
		
		ClassImage();
	}
	
	string OtherValueCheck(LeaderBoardType _leaderBoardType)
	{
		// Types not listed return an empty caption, which leaves only a leading space before the
		// number.
		string tmpStr = string.Empty;
		switch(_leaderBoardType)
		{
		case LeaderBoardType.LeaderBoardType_Level:
			tmpStr = "&1경험치&&2Exp&".MyLanguageString();
			break;
		case LeaderBoardType.LeaderBoardType_ItemLevel:
			tmpStr = "&1점수&&2Score&".MyLanguageString();
			break;
		case LeaderBoardType.LeaderBoardType_Achievement:
			tmpStr = "&1점수&&2Score&".MyLanguageString();
			break;
		case LeaderBoardType.LeaderBoardType_AttackPower:
			tmpStr = "&1전투력&&2AttackPower&".MyLanguageString();
			break;
		case LeaderBoardType.LeaderBoardType_DefencePower:
			tmpStr = "&1인내력&&2DefencePower&".MyLanguageString();
			break;
		case LeaderBoardType.LeaderBoardType_BattlePoint:
			tmpStr = "&1점수&&2BattlePoint&".MyLanguageString();
			break;
		case LeaderBoardType.LeaderBoardType_Arena2VS2Point:
			tmpStr = "&1평점&&2ArenaPoint&".MyLanguageString();
			break;
		case LeaderBoardType.LeaderBoardType_Arena3VS3Point:
			tmpStr = "&1평점&&2ArenaPoint&".MyLanguageString();
			break;
		case LeaderBoardType.LeaderBoardType_Arena5VS5Point:
			tmpStr = "&1평점&&2ArenaPoint&".MyLanguageString();
			break;
		}
		
		return tmpStr;
	}
	
	void RaceImage()
	{
		// Face index runs 0–5 in race/gender pairs: Haroo 0–1, Human 2–3, Turk 4–5. An unmatched
		// race or gender keeps 0.
		int tmpNum = 0;
		switch((Race)m_MyLeaderBoardData.RACE)
		{
		case Race.Race_Haroo:
		{
			switch((GENDER)m_MyLeaderBoardData.Gender)
			{
			case GENDER.GENDER_Male:
				tmpNum = 0;
				break;
			case GENDER.GENDER_Female:
				tmpNum = 1;
				break;
			
			}
			break;
		}
		case Race.Race_Human:
		{
			switch((GENDER)m_MyLeaderBoardData.Gender)
			{
			case GENDER.GENDER_Male:
				tmpNum = 2;
				break;
			case GENDER.GENDER_Female:
				tmpNum = 3;
				break;
			
			}
			break;
		}
		case Race.Race_Turk:
		{
			switch((GENDER)m_MyLeaderBoardData.Gender)
			{
			case GENDER.GENDER_Male:
				tmpNum = 4;
				break;
			case GENDER.GENDER_Female:
				tmpNum = 5;
				break;
			
			}
			break;
		}
		}
		
		m_RaceImage.spriteName = "ui_main_characterface"+tmpNum;
	}
	
	void ClassImage()
	{
		// An unlisted class leaves the sprite name empty.
		string tmpStr = string.Empty;
		switch((Class)m_MyLeaderBoardData.ACLASS)
		{
		case Class.Class_Warrior:
			tmpStr = "icon_10401";
			break;
		case Class.Class_Hunter:
			tmpStr = "icon_11601";
			break;
		case Class.Class_Necromancer:
			tmpStr = "icon_12701";
			break;
		case Class.Class_Paladin:
			tmpStr = "icon_11001";
			break;
		case Class.Class_Rogue:
			tmpStr = "icon_12201";
			break;
		case Class.Class_Mage:
			tmpStr = "icon_13301";
			break;
		}
		
		m_ClassImage.spriteName = tmpStr;	
	}
}
