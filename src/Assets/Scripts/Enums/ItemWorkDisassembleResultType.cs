/// <summary>
/// Disassembly outcome codes: success 1, fail 2 or empty item 3, bounded by None 0 and End 4.
/// </summary>
public enum ItemWorkDisassembleResultType
{
	ItemWorkDisassembleResultType_None = 0,
	ItemWorkDisassembleResultType_Success = 1,
	ItemWorkDisassembleResultType_Fail = 2,
	ItemWorkDisassembleResultType_EmptyItem = 3,
	ItemWorkDisassembleResultType_End = 4
}
