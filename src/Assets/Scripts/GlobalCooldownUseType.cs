/// <summary>
/// A byte flag where 0 means Golbal_DontUse and 1 means Global_Use for the cooldown.
/// </summary>
public enum GlobalCooldownUseType : byte
{
    Golbal_DontUse = 0,
    Global_Use,
}
