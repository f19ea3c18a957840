/// <summary>
/// Tabs of the main party panel, implicitly party 0, damage 1 and DPS 2.
/// </summary>
public enum MainPartyUITabType
{
	Type_Party,
	Type_Damage,
	Type_Dps
}
