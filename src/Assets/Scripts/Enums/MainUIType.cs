/// <summary>
/// Main UI kinds: level 1, sub 2 and hunt 3, with None at 0.
/// </summary>
public enum MainUIType
{
	UIType_None = 0,
	UIType_Level = 1,
	UIType_Sub = 2,
	UIType_Hunt = 3
}
