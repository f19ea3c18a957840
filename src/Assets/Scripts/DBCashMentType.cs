public enum DBCashMentType : int
{
    /// <summary>
    /// Type_None is zero, the default for a field left unset.
    /// </summary>
    Type_None = 0,
    Type_SaleMent,          //30일 환불 가능 멘트
    Type_CashPaymentHelp,   //결제 도움 멘트
}
