/// <summary>
/// Item tiers One to Six, each numbered equal to its tier, with None 0 and End 7 as bounds.
/// </summary>
public enum ItemTier
{
	ItemTier_None = 0,
	ItemTier_One = 1,
	ItemTier_Two = 2,
	ItemTier_Three = 3,
	ItemTier_Four = 4,
	ItemTier_Five = 5,
	ItemTier_Six = 6,
	ItemTier_End = 7
}
