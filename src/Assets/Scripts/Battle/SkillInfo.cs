/*
 * Plain timing and index fields for one skill, with no behaviour of its own.
 */
using UnityEngine;

public class SkillInfo {
	public float m_CoolTime = 0.0f;
	public float m_StartTime  = 0.0f;
	public float m_EndTime = 0.0f;
	public float m_UpdateAmount = 0.0f;
	
	public int m_CCSpellIdx = 0;
	
	public float m_PacketSendPossibleTime = 0.0f;
}
