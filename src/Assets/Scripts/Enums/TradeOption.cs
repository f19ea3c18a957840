// 거래 요청 옵션
public enum TradeOption
{
	On = 0,
	Off = 1
}
