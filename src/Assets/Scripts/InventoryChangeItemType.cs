/// <summary>
/// Byte change categories run from Change_None 0 through Change_HealthForce 6, in declaration
/// order.
/// </summary>
public enum InventoryChangeItemType : byte
{
    Change_None = 0,
    Change_Base,
    Change_EquipScore,
    Change_Total,
    Change_AttackForce,
    Change_DefenceForce,
    Change_HealthForce,
}
