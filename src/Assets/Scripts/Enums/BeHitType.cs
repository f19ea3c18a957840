// 피격 동작
public enum BeHitType
{
	/// <summary>
	/// BeHitType_Block is 0 and BEHIT_BLOCK is 3, two separate values.
	/// </summary>
	BeHitType_Block = 0,
	BeHitType_Block_Second = 1,
	BEHIT_DODGE = 2,
	BEHIT_BLOCK = 3,
	BEHIT_CRITICAL = 4,
	BEHIT_ATTACK = 5
}
