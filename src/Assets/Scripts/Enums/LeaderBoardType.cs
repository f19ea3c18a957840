/// <summary>
/// Flat leaderboard codes 1 to 9 between None 0 and End 10, numbered differently from the per-tab
/// enums; for example, Level is 1 here but Type_Level is 0 in LeaderBoardCharacterType.
/// </summary>
public enum LeaderBoardType
{
	LeaderBoardType_None = 0,
	LeaderBoardType_Level = 1,
	LeaderBoardType_ItemLevel = 2,
	LeaderBoardType_Achievement = 3,
	LeaderBoardType_AttackPower = 4,
	LeaderBoardType_DefencePower = 5,
	LeaderBoardType_BattlePoint = 6,
	LeaderBoardType_Arena2VS2Point = 7,
	LeaderBoardType_Arena3VS3Point = 8,
	LeaderBoardType_Arena5VS5Point = 9,
	LeaderBoardType_End = 10
}
