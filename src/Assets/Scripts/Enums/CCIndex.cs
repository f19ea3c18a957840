// CharacterState.m_CCArray 의 번호 (CharacterState.AddCC)
public enum CCIndex
{
	KnockBack = 0,
	Stun = 1,
	Sleep = 2,
	Fear = 3,
	Freeze = 4,
	Slow = 5,
	Silence = 6,
	Restrict = 7
}
