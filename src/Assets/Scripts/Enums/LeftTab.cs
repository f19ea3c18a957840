/// <summary>
/// Byte-backed index of three left-side tab buttons, numbered 0 to 2.
/// </summary>
public enum LeftTab : byte
{
	Button_One = 0,
	Button_Two = 1,
	Button_Three = 2
}
