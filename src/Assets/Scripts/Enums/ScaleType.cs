/// <summary>
/// Scale letters numbered C 1 through G 5, then A 6 and B 7, so numeric order differs from
/// alphabetical order; End 8 bounds them.
/// </summary>
public enum ScaleType
{
	ScaleType_None = 0,
	ScaleType_C = 1,
	ScaleType_D = 2,
	ScaleType_E = 3,
	ScaleType_F = 4,
	ScaleType_G = 5,
	ScaleType_A = 6,
	ScaleType_B = 7,
	ScaleType_End = 8
}
