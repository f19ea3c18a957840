/// <summary>
/// Byte-backed service agreement flag with On at 0, which makes On the default value.
/// </summary>
public enum ServiceAgreement : byte
{
	On,
	Off
}
