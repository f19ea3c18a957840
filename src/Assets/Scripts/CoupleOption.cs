/// <summary>
/// A byte-sized on/off switch where On is zero, so a default value reads as On.
/// </summary>
public enum CoupleOption : byte
{
    On = 0,
    Off,
}
