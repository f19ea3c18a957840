/// <summary>
/// Price work kinds: basis 1, ruby 2, Ryuge 3 and dollar 4, bounded by None 0 and End 5.
/// </summary>
public enum MinusPlusPriceWorkType
{
	MinusPlusPriceWorkType_None = 0,
	MinusPlusPriceWorkType_BasisPrice = 1,
	MinusPlusPriceWorkType_RubyPrice = 2,
	MinusPlusPriceWorkType_RyugePrice = 3,
	MinusPlusPriceWorkType_Dollar = 4,
	MinusPlusPriceWorkType_End = 5
}
