/// <summary>
/// PvP modes: Type_Anena 1 and battlefield 2, with None at 0.
/// </summary>
public enum PVPType
{
	Type_None = 0,
	Type_Anena = 1,
	Type_Battlefield = 2
}
