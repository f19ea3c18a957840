/// <summary>
/// Aging outcome codes: success 1, fail 2 and destroy 3, then codes 4 to 8 for lacking materials,
/// gold or stone and for empty or non-agable items; None 0 and End 9 bound them.
/// </summary>
public enum ItemWorkAgingResultType
{
	ItemWorkAgingResultType_None = 0,
	ItemWorkAgingResultType_Success = 1,
	ItemWorkAgingResultType_Fail = 2,
	ItemWorkAgingResultType_Destroy = 3,
	ItemWorkAgingResultType_LackMaterials = 4,
	ItemWorkAgingResultType_EmptyItem = 5,
	ItemWorkAgingResultType_CanNotAgingItem = 6,
	ItemWorkAgingResultType_LackGold = 7,
	ItemWorkAgingResultType_LackAgingStone = 8,
	ItemWorkAgingResultType_End = 9
}
