/// <summary>
/// A byte on/off switch where On is zero, so the default value is On.
/// </summary>
public enum InviteOption : byte
{
    On = 0,
    Off,
}
