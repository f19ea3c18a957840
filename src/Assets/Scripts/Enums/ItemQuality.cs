/// <summary>
/// Item quality ranks from Common 1 up to Mythic 7, with None 0 and End 8 bounding the range.
/// </summary>
public enum ItemQuality
{
	ItemQuality_None = 0,
	ItemQuality_Common = 1,
	ItemQuality_Uncommon = 2,
	ItemQuality_Rare = 3,
	ItemQuality_Epic = 4,
	ItemQuality_Legendary = 5,
	ItemQuality_Unique = 6,
	ItemQuality_Mythic = 7,
	ItemQuality_End = 8
}
