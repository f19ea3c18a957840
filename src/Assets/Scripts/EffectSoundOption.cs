/// <summary>
/// A byte on/off switch with On as zero, so the default value is On.
/// </summary>
public enum EffectSoundOption : byte
{
    On = 0,
    Off,
}
