/// <summary>
/// Byte-backed on/off setting where On is 0, so the default value is On.
/// </summary>
public enum PartOption : byte
{
	On,
	Off
}
