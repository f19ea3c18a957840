/// <summary>
/// Top-level leaderboard tabs, implicitly numbered 0 to 3: character, PvP, professional, guild.
/// </summary>
public enum LeaderBoardTopType
{
	Type_Character,
	Type_Pvp,
	Type_Professional,
	Type_Guild
}
