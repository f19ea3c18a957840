/// <summary>
/// Profession leaderboard categories: total level 0, then six professions numbered 1 to 6.
/// </summary>
public enum LeaderBoardProfessionalType
{
	Type_TotalLevel = 0,
	Type_Collection = 1,
	Type_Alchemy = 2,
	Type_Exploitation = 3,
	Type_Make = 4,
	Type_Fishing = 5,
	Type_Cooking = 6
}
