/// <summary>
/// Byte-backed choice of how an item popup is opened, with None at 0.
/// </summary>
public enum ItemPopupOpenType : byte
{
	Open_None = 0,
	Open_ClickItem = 1,
	Open_TypeToItem = 2
}
