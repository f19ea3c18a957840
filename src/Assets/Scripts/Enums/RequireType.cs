/// <summary>
/// Requirement kinds, with only PVP point at 1, between None 0 and End 2.
/// </summary>
public enum RequireType
{
	RequireType_None = 0,
	RequireType_PVPPoint = 1,
	RequireType_End = 2
}
