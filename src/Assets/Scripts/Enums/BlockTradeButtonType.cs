// 인벤토리 일괄 판매 버튼
public enum BlockTradeButtonType
{
	Button_None = 0,
	Type_Use = 1,
	Type_NotUse = 2
}
