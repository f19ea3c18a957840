// 팀 (AParty.TeamKind)
public enum TeamType
{
	/// <summary>
	/// 0 means no team, and 3 marks a draw rather than a third team.
	/// </summary>
	TeamType_None = 0,
	TeamType_A = 1,
	TeamType_B = 2,
	TeamType_Draw = 3
}
