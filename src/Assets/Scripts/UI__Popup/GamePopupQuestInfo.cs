/*
 * One entry in a quest list. SetQuestData writes the quest name and a complete or in-progress tag,
 * then stores the quest, parchment and class. SetClickButton toggles the selection highlight.
 */
using UnityEngine;

public class GamePopupQuestInfo : MonoBehaviour {
	
	public UILabel m_TitleName;
	
	public UILabel m_QuestFinish;
	
	public GameObject m_ClickImage;
	
	public QuestInfo m_MyQuest;
	public QuestParchMent m_MyParchMent;
	public UIDragScrollView m_ScrollView;
	public Class m_MyClass;
	
	public QuestType m_MyQusetType;
	public NpcTalkStatus m_MyQuestStatus;
	
	public void SetQuestData(QuestType _type, QuestInfo _quset, QuestParchMent _parch, Class _class, bool _isComplete)
	{
		// A zero index on either the quest or the parchment leaves the entry untouched, including
		// its stored data.
		if(_quset.m_Idx == 0 || _parch.m_Idx == 0) return;
		
		SetQusetName(_type, _parch.m_Name);
		
		SetQusetLimit(_isComplete);
		
		m_MyQuest = _quset;
		m_MyParchMent = _parch;
		m_MyClass = _class;
	}
	
	private void SetQusetName (QuestType _type, string _name)
	{
		if(m_TitleName != null)
		{
			m_TitleName.text = _name.MyLanguageString();
		}
	}
	
	private void SetQusetLimit (bool _isComplete)
	{
		if(m_QuestFinish != null)
		{
			if(_isComplete)
			{
				m_QuestFinish.text = "&1[완료]&&2[Complete]&".MyLanguageString();
				// Colour components are written as 0–255 values divided by 255 because Color takes
				// values from 0 to 1.
				m_QuestFinish.color = new Color(255.0f/255.0f, 216.0f/255.0f, 0.0f/255.0f);
			}
			else
			{
				m_QuestFinish.text = "&1[진행중]&&2[Doing]&".MyLanguageString();
				m_QuestFinish.color = new Color(189.0f/255.0f,189.0f/255.0f, 189.0f/255.0f);
			}
		}
	}

	public void SetClickButton(bool _isBool)
	{
		m_ClickImage.SetActive(_isBool);
	}
}
