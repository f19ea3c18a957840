/*
 * Drives the server selection screen. ServerListInit hides every row and forgets the recent
 * server. SetServerList then fills the pooled row objects in order from the received list and
 * records the last server tagged 2 as the recent one. That server sets the connect button caption
 * and is what RecentServerConnect sends to NetworkManager. ChoiceServer sends the server of a
 * clicked row.
 */
using UnityEngine;

using SyncClient;
using System.Collections.Generic;

public class GameServerListManager : MonoBehaviour 
{
	public NetworkManager			m_NetWorkmanager	= null;
	public List<GameObject>			m_ServerList		= null;
	public GameObject				m_AddObejct			= null;
	public UILabel					m_ConnectButtonLabel = null;

	public AServerChoiceInfo		m_RecentConnectServer = null;

	/// <summary>
	/// Index of the single server shown when the login IP matches the fixed address checked in
	/// SetServerList.
	/// </summary>
	public int m_ServerLimit = 0;

//==========================================================
//	서버 리스트 초기화
//==========================================================
	public void ServerListInit()
	{
		for(int i=0; i<m_ServerList.Count; ++i)
		{
			if(m_ServerList[i].activeInHierarchy)
			{
				m_ServerList[i].SetActive(false);
			}
		}

		m_RecentConnectServer = null;
	}
	

//==========================================================
//	서버 리스트 셋팅
//==========================================================
	public void SetServerList(List<AServerChoiceInfo> _list)
	{
		if (_list.Count == 0)
		{
			return ;
		}

		GameServerList list = null;
		// index counts filled rows separately from i, so servers that are filtered out leave no
		// gaps. For example, if only the third server passes the filter, it goes into row 0.
		int index = 0;

		for(int i=0; i<_list.Count; ++i)
		{
			if( string.Compare(m_NetWorkmanager.m_LoginServerIP, "203.0.113.45") == 0)
			{
				if(m_ServerLimit != _list[i].ServerIdx)
				{
					continue;	
				}
			}

			// A null or component-less row is skipped without advancing index, so the next server
			// tries the same row.
			if ( m_ServerList[index] == null)
			{
				continue;
			}

			list = m_ServerList[index].GetComponent<GameServerList>();
			
			if(list == null)
			{
				continue;
			}

			list.SetServerData(_list[i]);

			if(!m_ServerList[index].activeInHierarchy)
			{
				m_ServerList[index].SetActive(true);
			}

			// If several servers carry tag 2, the last one in list order wins.
			if(_list[i].ServerTag == 2)
			{
				m_RecentConnectServer = _list[i];
			}

			index++;
		}

		if(m_RecentConnectServer == null)
		{
			m_ConnectButtonLabel.text = ExtensionTools.MyLanguageString("&1서버를 선택해 주세요&&2Please Select a Server&");
		}
		else
		{
			m_ConnectButtonLabel.text = ExtensionTools.MyLanguageString("&1최근 접속한 서버로 접속하기 ( &&2Accessing recently accessed servers ( &") + ExtensionTools.MyLanguageString(m_RecentConnectServer.ServerName) + " )";
		}
	}

//==========================================================
//	서버 선택
//==========================================================
	public void ChoiceServer(GameObject _object)
	{
		if(_object == null)
		{
			return;
		}

		for(int i=0; i<m_ServerList.Count ;++i)
		{
			// Rows are matched by object identity against the clicked object, and the first match
			// ends the search.
			if(m_ServerList[i] == _object)
			{
				GameServerList list = m_ServerList[i].GetComponent<GameServerList>();

				if(list == null)
				{
					continue;
				}

				m_NetWorkmanager.C2LChoiceServer(list.m_MyData.ServerIdx);

				break;
			}
		}
	}

//==========================================================
//	최근 접속 서버 접속
//==========================================================
	public void RecentServerConnect()
	{
		if(m_RecentConnectServer == null)
		{
			return ;
		}

		// The tag is checked again before the server choice is sent.
		if(m_RecentConnectServer.ServerTag != 2)
		{
			return ;
		}

		m_NetWorkmanager.C2LChoiceServer(m_RecentConnectServer.ServerIdx);
	}
}
