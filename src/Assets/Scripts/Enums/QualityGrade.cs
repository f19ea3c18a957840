/// <summary>
/// Byte-backed quality grade, implicitly Low 0 and High 1.
/// </summary>
public enum QualityGrade : byte
{
	Low,
	High
}
