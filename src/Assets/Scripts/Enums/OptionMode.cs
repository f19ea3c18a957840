/// <summary>
/// Byte-backed option modes, implicitly Save 0, Standard 1, Hyper 2 and None 3, so the default
/// value 0 is Save, not None.
/// </summary>
public enum OptionMode : byte
{
	Save,
	Standard,
	Hyper,
	None
}
