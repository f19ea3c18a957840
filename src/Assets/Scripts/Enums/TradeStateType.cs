// 거래 완료 요청 (onoff)
public enum TradeStateType
{
	Type_Request = 1
}
