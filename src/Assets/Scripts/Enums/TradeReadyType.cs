// 거래 준비 (onoff)
public enum TradeReadyType
{
	Type_Off = 0,
	Type_On = 1
}
