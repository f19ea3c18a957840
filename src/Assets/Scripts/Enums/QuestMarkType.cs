/// <summary>
/// Quest mark colors numbered 1 to 5, where None aliases Type_None at 0.
/// </summary>
public enum QuestMarkType
{
	Type_None = 0,
	Type_Red = 1,
	Type_Orange = 2,
	Type_yellow = 3,
	Type_Green = 4,
	Type_gray = 5,
	None = Type_None
}
