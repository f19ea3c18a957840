// 일괄 판매 조건
public enum BlockTradeTermsType
{
}
