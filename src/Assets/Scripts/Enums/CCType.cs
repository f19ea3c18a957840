// CC 번호 (m_CC_Effect 의 키). CharacterState.m_CCArray 의 번호 + 1
public enum CCType
{
	CCType_KnockBack = 1,
	CCType_Stun = 2,
	CCType_Sleep = 3,
	CCType_Fear = 4,
	CCType_Freeze = 5,	// 빙결
	CCType_Slow = 6,
	CCType_Silence = 7,
	CCType_Restrict = 8	// 속박
}
