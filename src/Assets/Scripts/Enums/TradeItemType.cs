// 거래 아이템 올림 (onoff)
public enum TradeItemType
{
	Type_On = 1
}
