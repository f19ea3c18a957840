/*
 * Holds up to two trait bonuses tied to a stance and sums those matching a requested stat:
 * GetOptionValue returns zero unless isCanApplyVOTByStance passes, then adds each trait value
 * whose type equals the stat.
 */
using UnityEngine;
using System . Collections ;
using System . Collections . Generic ;
using SyncClient ;

public class VotStatusValue
{
	public long m_KeyIdex ;
	public int m_Index ; // rowindex
	public StanceType m_Stance;

	public int m_TraitType1;
	public JInt m_TraitValue1;

	public int m_TraitType2;
	public JInt m_TraitValue2;

	public bool isCanApplyVOTByStance (StanceType _nowStance)
	{
		// First, Second and Third apply only when equal to the current stance; Common applies in
		// every stance; any other value never applies.
		switch ( ( StanceType ) m_Stance )
		{
		case StanceType . StanceType_First :
		case StanceType . StanceType_Second :
		case StanceType . StanceType_Third :
			{
				
				if ( ( StanceType ) m_Stance == _nowStance )
					return true ;
				
				return false ;
			}
			

		case StanceType . StanceType_Common:
		    {
			    return true ;
		    }
		}


		return false ;
	}

	public SyncClient . JInt GetOptionValue ( TOType _TOType , StanceType _nowStance )
	{
		SyncClient . JInt tTemp = new SyncClient . JInt () ;

		// 현재 보정 적용 가능한가?
		if ( isCanApplyVOTByStance ( _nowStance ) == false )
			return tTemp ;
	
		// 특성 1 보정을 받는 스텟 종류인가?
		if ( m_TraitType1 == ( int ) _TOType )
		{
			tTemp += m_TraitValue1 ;
		}

		// 특성 2 보정을 받는 스텟 종류인가?
		if ( m_TraitType2 == ( int ) _TOType )
		{
			tTemp += m_TraitValue2 ;
		}

		return tTemp ;
	}
}
