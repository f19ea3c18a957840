/// <summary>
/// Byte-backed index of three right-side tab buttons, implicitly numbered 0 to 2.
/// </summary>
public enum RightTab : byte
{
	Button_One,
	Button_Two,
	Button_Three
}
