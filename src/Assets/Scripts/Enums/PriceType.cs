/// <summary>
/// Resource price kinds: mana 1, rage 2 and energy 3, bounded by None 0 and End 4.
/// </summary>
public enum PriceType
{
	PriceType_None = 0,
	PriceType_Mana = 1,
	PriceType_Rage = 2,
	PriceType_Energy = 3,
	PriceType_End = 4
}
