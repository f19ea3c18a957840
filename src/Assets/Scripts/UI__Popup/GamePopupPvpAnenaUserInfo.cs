/*
 * Shows one arena participant: a face sprite chosen from race and gender, a Lv. and name line, a
 * cleared score label and a point line. Each label is optional and is skipped when unassigned.
 */
using UnityEngine;
using SyncClient;

public class GamePopupPvpAnenaUserInfo : MonoBehaviour {
	
	public UISprite m_CharacterSprite;
	
	public UILabel m_NickNameLabel;
	
	public UILabel m_EquipScoreLabel;
	
	public UILabel m_PointLabel;
	
	public void SetUserInfo(AClient _client, int _equipScore, int _point)
	{
		SetUserCharacter((Race)_client.m_UserCon.RACE, (GENDER)_client.m_UserCon.GENDER);

		if(m_NickNameLabel != null)
		{
			m_NickNameLabel.text = "Lv."+_client.m_UserCon.LEVEL.GetLeftValue() + " " + _client.m_UserCon.NAME;	
		}
		
		if(m_EquipScoreLabel != null)
		{
			m_EquipScoreLabel.text = string.Empty;	
		}
		
		if(m_PointLabel != null)
		{
			m_PointLabel.text = "평점 : " + _point.ToString();		
		}
		
	}
	
	
	void SetUserCharacter(Race _race, GENDER _gender)
	{
		if(m_CharacterSprite == null) return;
		
		// Haroo maps to faces 0–1 and Human to faces 2–3 by gender. Any other race or gender keeps
		// -1, which is then clamped to face 0.
		int tmpNum = -1;
		
		switch(_race)
		{
		case Race.Race_Haroo:
		{
			switch(_gender)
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
			switch(_gender)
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
		}
		
		
		if(tmpNum<0)
		{
			tmpNum = 0;
		}
		
		
		
		m_CharacterSprite.spriteName = "ui_main_characterface"+tmpNum;
	}
}
