/*
 * Fills one server row in the server selection list from an AServerChoiceInfo. SetServerData
 * stores the info and then fills each label in turn, and each setter skips its label when it is
 * not assigned. The status gets both a localized text and a color from the server's status code.
 */
using UnityEngine;

using SyncClient;

public class GameServerList : MonoBehaviour 
{
	public UILabel		m_ServerInfo			= null;
	public UILabel		m_ServerName			= null;
	public UILabel		m_ServerCharacterCount	= null;
	public UILabel		m_ServerStatus			= null;

	public AServerChoiceInfo			m_MyData			= null;

	public void SetServerData(AServerChoiceInfo _info)
	{
		if(_info == null)
		{
			return;
		}

		if(m_MyData != null)
		{
			m_MyData = null;
		}
		m_MyData = _info;

		SetInfo();
		SetName();
		SetCharacterCount();
		SetStatus();
	}

	private void SetInfo()
	{
		if(m_ServerInfo == null)
		{
			return ;
		}

		// A tag of 0 leaves whatever text the label already had.
		if(m_MyData.ServerTag == 0)
		{
			return ;
		}

		m_ServerInfo.text = GetTagType(m_MyData.ServerTag);
	}

	private void SetName()
	{
		if(m_ServerName == null)
		{
			return ;
		}

		m_ServerName.text = ExtensionTools.MyLanguageString(m_MyData.ServerName);
	}

	private void SetCharacterCount()
	{
		if(m_ServerCharacterCount == null)
		{
			return ;
		}

		m_ServerCharacterCount.text = m_MyData.CharacterCount.ToString();
	}

	private void SetStatus()
	{
		if(m_ServerStatus == null)
		{
			return ;
		}

		m_ServerStatus.text = GetText(m_MyData.ServerStatus);
		m_ServerStatus.color = GetColor(m_MyData.ServerStatus);
	}

	/// <summary>
	/// Tag values other than the two cases below yield null.
	/// </summary>
	private string GetTagType(int _index)
	{
		string str = null;

		switch((ServerTagType)_index)
		{
		case ServerTagType.ServerTagType_New: 
			{
				str = "New";
			}
			break;
		case ServerTagType.ServerTagType_RecentConnect: 
			{
				str = ExtensionTools.MyLanguageString("&1최근&&2Latest&");
			}
			break;
		}

		return str;
	}

	private string GetText(int _index)
	{
		string str = null;

		ServerStatusType test = (ServerStatusType)_index;

		switch(test)
		{
		case ServerStatusType.ServerStatusType_Low: 
			{
				str = ExtensionTools.MyLanguageString("&1원활&&2Smooth&");
			}
			break;
		case ServerStatusType.ServerStatusType_Medium: 
			{	
				str = ExtensionTools.MyLanguageString("&1보통&&2usually&");
			}
			break;
		case ServerStatusType.ServerStatusType_Full: 
			{
				str = ExtensionTools.MyLanguageString("&1혼잡&&2Crowded&");
			}
			break;
		}

		return str;
	}

	private Color GetColor(int _index)
	{
		// White is the default and is kept for Low and any unknown status. Medium becomes green
		// and Full becomes red.
		Color color = Color.white;

		switch((ServerStatusType)_index)
		{
		case ServerStatusType.ServerStatusType_Low: 
			{
				/// 원활
			}
			break;
		case ServerStatusType.ServerStatusType_Medium:
			{
				///보통
				color = Color.green;
			}
			break;
		case ServerStatusType.ServerStatusType_Full:
			{
				///혼잡
				color = Color.red;
			}
			break;
		}

		return color;
	}

}
