/// <summary>
/// Byte-backed PvP on/off setting with On at 0, which makes On the default value.
/// </summary>
public enum PvpOption : byte
{
	On,
	Off
}
