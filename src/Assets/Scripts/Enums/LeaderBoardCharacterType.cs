/// <summary>
/// Character leaderboard categories numbered 0 to 5, from level through the lover level entry.
/// </summary>
public enum LeaderBoardCharacterType
{
	Type_Level = 0,
	Type_ItemLevel = 1,
	Type_AttackPower = 2,
	Type_DefencePower = 3,
	Type_Achievement = 4,
	Type_LoverLavel = 5
}
