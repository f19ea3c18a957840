/// <summary>
/// Party kinds: battlefield 1 or normal 2, bounded by None 0 and End 3.
/// </summary>
public enum PartyType
{
	PartyType_None = 0,
	PartyType_BattleField = 1,
	PartyType_Normal = 2,
	PartyType_End = 3
}
