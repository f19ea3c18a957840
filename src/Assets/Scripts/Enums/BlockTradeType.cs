// 일괄 판매 / 분해
public enum BlockTradeType
{
	Type_None = 0,
	Type_Sell = 1,
	Type_ItemDisassemble = 2
}
