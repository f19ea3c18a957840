/// <summary>
/// PvP leaderboard categories: battle point 0, then arena points for 2v2, 3v3 and 5v5.
/// </summary>
public enum LeaderBoardPvpType
{
	Type_BattlePoint = 0,
	Type_Arena2VS2Point = 1,
	Type_Arena3VS3Point = 2,
	Type_Arena5VS5Point = 3
}
