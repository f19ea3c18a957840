// 애니메이션 상태
public enum AnimType
{
	/// <summary>
	/// Values run 0 to 9 with no gaps; AnimType_Attack (2) and Attack (8) are different values.
	/// </summary>
	AnimType_Die = 0,
	AnimType_Jump = 1,
	AnimType_Attack = 2,
	AnimType_SecondEffect = 3,
	AnimType_ForceFinish = 4,
	AnimType_KnockBack = 5,
	AnimType_Stuned = 6,
	Work = 7,
	Attack = 8,
	Defense = 9
}
