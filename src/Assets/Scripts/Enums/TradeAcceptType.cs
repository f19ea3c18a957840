// 거래 수락 (onoff)
public enum TradeAcceptType
{
	Type_Off = 0,
	Type_On = 1
}
