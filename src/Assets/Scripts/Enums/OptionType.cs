/// <summary>
/// Item option slots: four stats 1 to 4 and enchant 5, bounded by None 0 and End 6.
/// </summary>
public enum OptionType
{
	OptionType_None = 0,
	OptionType_Stat1 = 1,
	OptionType_Stat2 = 2,
	OptionType_Stat3 = 3,
	OptionType_Stat4 = 4,
	OptionType_Enchant = 5,
	OptionType_End = 6
}
