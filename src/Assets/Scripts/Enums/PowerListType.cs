/// <summary>
/// Power list entries: six powers, implicitly numbered 0 to 5.
/// </summary>
public enum PowerListType
{
	Power_HeavenlyKnights,
	Power_RoyalGuard,
	Power_SacredMagicSociety,
	Power_ValenceIDivision,
	Power_RedAssassin,
	Power_DarkNauticalCouncil
}
