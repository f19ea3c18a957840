/// <summary>
/// Guild leaderboard categories with implicit values: guild level 0 and guild count 1.
/// </summary>
public enum LeaderBoardGuildType
{
	Type_GuildLevel,
	Type_GuildCount
}
