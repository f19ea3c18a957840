// 토벌 상태
public enum SubjugationType
{
	/// <summary>
	/// Type_None and Type_NULL are both 0 and compare equal.
	/// </summary>
	Type_None = 0,
	Type_NULL = 0,
	Type_SubjugationStart = 1,
	Type_SubjugationEnd = 2,
	Type_SubjugationRubyEnd = 3
}
