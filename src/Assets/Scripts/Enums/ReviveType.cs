/// <summary>
/// Revive location choices: start position 1, waypoint index 2 and current position 3, bounded by
/// None 0 and End 4.
/// </summary>
public enum ReviveType
{
	ReviveType_None = 0,
	ReviveType_StartPosition = 1,
	ReviveType_WayPointIdx = 2,
	ReviveType_NowPos = 3,
	ReviveType_End = 4
}
