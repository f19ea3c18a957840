/*
 * Tracks crowd-control effects on a character as counters: AddCC raises and EndCC lowers the
 * counters that block movement, casting and turning, and the CN properties report a block while a
 * counter is above zero. Each effect type also counts in its own slot of m_CCArray, and Slow
 * scales m_SlowRate instead of blocking anything. Calls are meant in pairs, with EndCC given the
 * same type and value as the matching AddCC, so every counter returns to zero.
 */
using UnityEngine;

public class CharacterState
{
	public bool m_Move ;
	public int m_CNmove ;
	/// <summary>
	/// Counters rather than flags let effects overlap: two stuns give 2, and movement stays blocked
	/// until both have ended.
	/// </summary>
	public bool CNmove {get{return m_CNmove > 0;}}
	public int m_CNcast ;
	public bool CNcast {get{return m_CNcast > 0;}}
	public int m_CNturn ;
	public bool CNturn {get{return m_CNturn > 0;}}
	/// <summary>
	/// Working or Not
	/// </summary>
	public bool m_Working;
	public WorkType m_WorkType;
	
	/// <summary>
	/// One slot per effect type, in the order used by AddCC and EndCC: KnockBack 0, Stun 1, Sleep
	/// 2, Fear 3, Freeze 4, Slow 5, Silence 6, Restrict 7.
	/// </summary>
	public int[] m_CCArray = new int[8] ;
	public bool isFeared;
	public float m_SlowRate = 1f ;
	
	public bool m_IsBattle ;
	public bool m_MountOnTransform ;
	public bool m_Standing ;
	public bool m_ChangeHide ;
	public bool m_IsHide ;
	public bool m_IsFly ;

	public bool[] m_CCBoolArray = new bool[8]
	{
		true , true , true , true , true , true , true , true
	};

	/// <summary>
	/// 무장인가
	/// </summary>
	public bool m_isArmed = true ;

	public CharacterState ( )
	{
		for ( int i = 0 ; i < m_CCBoolArray . Length ; ++ i )
			m_CCBoolArray [ i ] = true ;
	}
	
	public void AddCC ( CCType _CC , float _value )
	{
		switch ( _CC )
		{
		case CCType.CCType_KnockBack :
			{
				m_CNcast ++ ;
				m_CNturn ++ ;
				
				m_CCArray [ 0 ] ++ ;
			}
			break ;
		case CCType.CCType_Stun :
			{
				m_CNmove ++ ;
				m_CNcast ++ ;
				m_CNturn ++ ;
				
				m_CCArray [ 1 ] ++ ;
			}
			break ;
		case CCType.CCType_Sleep :
			{
				m_CNmove ++ ;
				m_CNcast ++ ;
				m_CNturn ++ ;
				
				m_CCArray [ 2 ] ++ ;
			}
			break ;
		case CCType.CCType_Fear :
			{
				m_CNcast ++ ;
				
				m_CCArray [ 3 ] ++ ;
			}
			break ;
		case CCType.CCType_Freeze :
			{
				m_CNmove ++ ;
				
				m_CCArray [ 4 ] ++ ;						
			}
			break ;
		case CCType.CCType_Slow :
			{
				
				// Slows multiply, so two slows of 0.5 give 0.25; EndCC divides by the same value
				// to undo one of them.
				m_SlowRate *= _value ;
				
				m_CCArray [ 5 ] ++ ;
			}
			break ;
		case CCType.CCType_Silence :
			{
				m_CNcast ++ ;
				
				m_CCArray [ 6 ] ++ ;
			}
			break ;
		case CCType.CCType_Restrict :
			{
				m_CNmove ++ ;
				
				m_CCArray [ 7 ] ++ ;
			}
			break ;
		}
	}
	
	public void EndCC ( CCType _CC , float _value )
	{
		switch ( _CC )
		{
		case CCType.CCType_KnockBack :
			{
				m_CNcast -- ;
				m_CNturn -- ;
				
				m_CCArray [ 0 ] -- ;						
			}
			break ;
		case CCType.CCType_Stun :
			{
				m_CNmove -- ;
				m_CNcast -- ;
				m_CNturn -- ;
				
				m_CCArray [ 1 ] -- ;						
			}
			break ;
		case CCType.CCType_Sleep :
			{
				m_CNmove -- ;
				m_CNcast -- ;
				m_CNturn -- ;
				
				m_CCArray [ 2 ] -- ;						
			}
			break ;
		case CCType.CCType_Fear :
			{
				m_CNcast -- ;
				
				m_CCArray [ 3 ] -- ;						
			}
			break ;
		case CCType.CCType_Freeze :
			{
				m_CNmove -- ;
				
				m_CCArray [ 4 ] -- ;						
			}
			break ;
		case CCType.CCType_Slow :
			{
				
				
				m_SlowRate /= _value ;
				
				m_CCArray [ 5 ] -- ;						
			}
			break ;
		case CCType.CCType_Silence :
			{
				m_CNcast -- ;
				
				m_CCArray [ 6 ] -- ;						
			}
			break ;
		case CCType.CCType_Restrict :
			{
				m_CNmove -- ;
				
				m_CCArray [ 7 ] -- ;						
			}
			break ;
		}
	}
}
