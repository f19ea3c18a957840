/// <summary>
/// Outcome codes of an item upgrade, including a lack-of-price code, bounded by None 0 and End 5.
/// </summary>
public enum ItemUpgradeResult
{
	ItemUpgradeResult_None = 0,
	ItemUpgradeResult_Success = 1,
	ItemUpgradeResult_Fail = 2,
	ItemUpgradeResult_Destroy = 3,
	ItemUpgradeResult_LackPrice = 4,
	ItemUpgradeResult_End = 5
}
