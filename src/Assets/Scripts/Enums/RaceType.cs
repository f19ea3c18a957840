/// <summary>
/// Entity races: user 1, NPC 2 and monster 3, bounded by None 0 and End 4.
/// </summary>
public enum RaceType
{
	RaceType_None = 0,
	RaceType_User = 1,
	RaceType_NPC = 2,
	RaceType_Monster = 3,
	RaceType_End = 4
}
