/// <summary>
/// Selects no set (0), the A set (1) or the B set (2).
/// </summary>
public enum EquipSetType : int
{
    Type_None = 0,
    Type_ASet,
    Type_BSet,
}
