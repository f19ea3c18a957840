/// <summary>
/// Byte-backed language choice: Korean 1 or English 2, with None at 0.
/// </summary>
public enum LanguageOption : byte
{
	None = 0,
	Korean = 1,
	English = 2
}
