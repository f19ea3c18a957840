/// <summary>
/// Rebirth outcome codes that reuse the aging result names and numbers 0 to 9, including
/// CanNotAgingItem, so the numbers line up one for one between the two enums.
/// </summary>
public enum ItemWorkRebirthResultType
{
	ItemWorkRebirthResultType_None = 0,
	ItemWorkRebirthResultType_Success = 1,
	ItemWorkRebirthResultType_Fail = 2,
	ItemWorkRebirthResultType_Destroy = 3,
	ItemWorkRebirthResultType_LackMaterials = 4,
	ItemWorkRebirthResultType_EmptyItem = 5,
	ItemWorkRebirthResultType_CanNotAgingItem = 6,
	ItemWorkRebirthResultType_LackGold = 7,
	ItemWorkRebirthResultType_LackAgingStone = 8,
	ItemWorkRebirthResultType_End = 9
}
