// 거래 단계
public enum TradeStageType
{
	Type_None = 0,
	Type_Ready = 1
}
