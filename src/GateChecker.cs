/*
 * Reacts when this object's CharacterController touches a layer 16 object with an ObjectTag: type
 * 1 enters the dungeon named by its first sub value, or shows a notice when that value is 0, and
 * type 2 is accepted once until a hit on another layer re-arms it.
 */
using UnityEngine;
using System . Collections . Generic ;
using DataTable;
public class GateChecker : MonoBehaviour
{
	public GamePopupManager m_Popupmanager;

	bool m_WaitTime;
	
	bool m_ReadytoWayPoint = true ;

	void OnControllerColliderHit ( ControllerColliderHit hit )
	{
		if ( hit.gameObject.layer != 16 )
		{
			m_ReadytoWayPoint = true ;
			return ;
		}

		if ( m_WaitTime )
			return ;

		ObjectTag tTag = hit . gameObject . GetComponent < ObjectTag > () ;
		if ( tTag == null )
			return ;

		m_WaitTime = true ;
		// Each handled tag blocks further handling for 3 seconds until WaitEnd clears the flag.
		Invoke ( "WaitEnd" , 3.0f ) ;

		if ( tTag.m_ObjectType == 1 )
		{
			if ( tTag.m_SubValue [ 0 ] == 0 )
			{
				m_Popupmanager.m_UIManager.SystemMentClient(ClientLogType.Type_PreparationService);
		    	return ;
			}
		    
            m_Popupmanager.FieldIndunGateIn((GameRoomMinorType)tTag.m_SubValue[0]);
		}
		else if ( tTag . m_ObjectType == 2 )
		{
			if ( m_ReadytoWayPoint == false )
				return ;

			m_ReadytoWayPoint = false ;

			int tKey = tTag . m_SubValue [ 0 ] ; 
		}

	}

	void WaitEnd()
	{
		m_WaitTime = false;
	}
}
