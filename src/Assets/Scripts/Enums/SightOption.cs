/// <summary>
/// Byte-backed sight range option: Low 0, Medium 1 and High 2.
/// </summary>
public enum SightOption : byte
{
	Low,
	Medium,
	High
}
