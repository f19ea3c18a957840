/*
 * Binds one waypoint entry in a list to its labels and sprite. WayPointDataInit clears and hides
 * the entry. SetName fills it either with a localized map name for the default branch type, or
 * with a statue image and level for any other type, and then shows it. m_isUse marks whether the
 * entry currently holds data.
 */
using UnityEngine;
using SyncClient;

public class GameWaypoint : MonoBehaviour 
{
	public UILabel		m_NameLabel			= null;
	public UILabel		m_QuestLevelLabel	= null;
	public UISprite		m_IamgeSprite		= null;

	public DB_WayPointPosition	m_WaypointData	= null;

	public bool		m_isUse = false;

	public void WayPointDataInit()
	{
		m_isUse					= false;
		m_NameLabel.text		= string.Empty;
		m_QuestLevelLabel.text	= string.Empty;
		m_WaypointData			= null;
		gameObject.SetActive(false);
	}

	public void SetName(WayPointBranchType _type , DB_WayPointPosition _data , StatueWayPoint _statueData )
	{
		if(m_NameLabel == null)
		{
			return;
		}

		m_isUse					= true;

		m_WaypointData			= _data;

		// Default entries show only the map name, so the level label is hidden. Other types show a
		// statue icon and level with an empty name.
		if(_type == WayPointBranchType.WayPointBranchType_Default)
		{
			m_NameLabel.text		= ExtensionTools.MyLanguageString(_data.MapName);

			if(m_QuestLevelLabel.gameObject.activeSelf)
			{
				m_QuestLevelLabel.gameObject.SetActive(false);
			}
		}
		else
		{
			if(_statueData == null)
			{
				this.gameObject.SetActive(false);
				return;
			}

			m_IamgeSprite.atlas			= _statueData.m_Atlas;
			m_IamgeSprite.spriteName	= _statueData.m_ImageIndex;

			// The entry is hidden when the sprite name is not found in the assigned atlas. m_isUse
			// and m_WaypointData stay set in that case.
			UISpriteData data = m_IamgeSprite.GetAtlasSprite();
			if(data == null)
			{
				this.gameObject.SetActive(false);
				return;
			}

			// Human-monster statues are sized 50x50, and all others 65x65.
			if(_statueData.m_IsHumanMonster)
			{
				m_IamgeSprite.width = 50;
				m_IamgeSprite.height = 50;
			}
			else
			{
				m_IamgeSprite.width = 65;
				m_IamgeSprite.height = 65;
			}

			m_NameLabel.text		= string.Empty;
			m_QuestLevelLabel.text	= _statueData.m_StatueUseLevel.ToString();

			if(!m_QuestLevelLabel.gameObject.activeSelf)
			{
				m_QuestLevelLabel.gameObject.SetActive(true);
			}
		}

		gameObject.SetActive(true);
	}
}
