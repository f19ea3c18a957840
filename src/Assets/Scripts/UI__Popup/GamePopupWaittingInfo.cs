/*
 * One row of a waiting list. SetWaittinData stores the standby entry and name, returning false for
 * a zero room kind. WaitTimeUpdate shows the time elapsed since the entry's WaitAddTime.
 */
using UnityEngine;
using SyncClient;

public class GamePopupWaittingInfo : MonoBehaviour {
	
	public UILabel m_NameLabel;
	
	public UILabel m_WaitTimeLabel;
	
	public UILabel m_ButtonLabel;
	
	public UIDragScrollView m_ScrollView;
	
	public GameObject m_CancelButton;
	
	public AStandbyPartyBase m_MyData;
	
	public bool SetWaittinData(AStandbyPartyBase _data, string _name)
	{
		if(_data.GameRoomMinorKind == 0)
		{
			return false;
		}
		
		m_MyData = _data;
	
		if(m_NameLabel != null)
		{
			m_NameLabel.text = _name;	
		}
		
		return true;
	}
	
	public void WaitTimeUpdate()
	{
		if(m_WaitTimeLabel == null)
		{
			return;
		}
		
		int hour = 0;
		int minute = 0;
		int second = 0;
		
		// Needs m_MyData from a successful SetWaittinData. For example, 3725 elapsed seconds
		// displays 01:02:05.
		long distanceTimeSecond = JTimer.GetNowTime()-m_MyData.WaitAddTime;
		
		hour = (int)distanceTimeSecond/3600;
		minute = (int)((distanceTimeSecond%3600)/60);
		second = (int)((distanceTimeSecond%3600)%60);
		m_WaitTimeLabel.text = "&1대기 시간 &&2Wait Time &".MyLanguageString()+string.Format(" {0:00}:{1:00}:{2:00}",hour, minute,second);
	}
}
