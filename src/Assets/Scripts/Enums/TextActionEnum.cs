// 떠오르는 글자의 움직임
public enum TextActionEnum
{
	/// <summary>
	/// Action_None is 0; the five movement kinds take 1 to 5.
	/// </summary>
	Action_None = 0,
	Action_MoveTop = 1,
	Action_MoveSize = 2,
	Action_MoveDown = 3,
	Action_MoveLeftUp = 4,
	Action_MoveRightUp = 5
}
