/// <summary>
/// Byte-backed shadow quality: Off 0, Low 1 and High 2.
/// </summary>
public enum ShadowOption : byte
{
	Off,
	Low,
	High
}
