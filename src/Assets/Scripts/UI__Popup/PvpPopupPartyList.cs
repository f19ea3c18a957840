/*
 * Fills one party member row with a face sprite chosen by race and gender, a Lv. and name line,
 * and the class name.
 */
using UnityEngine;

public class PvpPopupPartyList : MonoBehaviour {

	public UISprite m_CharacterImage;
	
	public UILabel m_NameLabel;
	
	public UILabel m_ClassLabel;
	
	public void PartyMemberData(SyncClient.AClient _client)
	{
		// Faces run 0–5 in race/gender pairs: Haroo, then Human, then Turk. An unmatched race or
		// gender stays on face 0.
		int tmpNum = 0;
		switch((Race)_client.m_UserCon.RACE)
		{
		case Race.Race_Haroo:
		{
			switch((GENDER)_client.m_UserCon.GENDER)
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
			switch((GENDER)_client.m_UserCon.GENDER)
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
			switch((GENDER)_client.m_UserCon.GENDER)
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
		
		m_CharacterImage.spriteName = "ui_main_characterface"+tmpNum;	
		
		// Only the left value of LEVEL is shown.
		m_NameLabel.text = "Lv."+_client.m_UserCon.LEVEL.GetLeftValue() + " " + _client.m_UserCon.NAME;
	
		m_ClassLabel.text = _client.m_UserCon.ACLASS.ClassString();	
	}
}
