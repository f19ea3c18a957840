/// <summary>
/// Byte-backed item popup click actions, wear through magic insert, numbered 1 to 7 with None at 0.
/// </summary>
public enum PopupClickType : byte
{
	None = 0,
	ClickItem_Wear = 1,
	ClickItem_Clear = 2,
	ClickItem_Use = 3,
	ClickItem_Polish = 4,
	ClickItem_Identified = 5,
	ClickItem_Upgrade = 6,
	ClickItem_MagicInsert = 7
}
