/// <summary>
/// Byte hit text kinds are Nomal_Damage 1, Critical_Damage 2, Recovery 3 and NoneHit 4.
/// </summary>
public enum HitTextType : byte
{
    None = 0,
    Nomal_Damage,
    Critical_Damage,
    Recovery,
    NoneHit,           //회피
}
