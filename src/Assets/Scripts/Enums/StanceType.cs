/// <summary>
/// Byte-backed stance kinds numbered 0 to 5, where StanceType_Mounted aliases StanceType_Third at
/// 3, so mounted and third stance compare equal.
/// </summary>
public enum StanceType : byte
{
	StanceType_None,
	StanceType_First,
	StanceType_Second,
	StanceType_Third,
	StanceType_Common,
	StanceType_End,
	StanceType_Mounted = StanceType_Third
}
