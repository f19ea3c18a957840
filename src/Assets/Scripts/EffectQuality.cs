/// <summary>
/// Byte quality levels run from Low 0 to High 2, so the default is Low.
/// </summary>
public enum EffectQuality : byte
{
    Low = 0,
    Middle,
    High,
}
