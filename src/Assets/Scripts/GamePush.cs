/// <summary>
/// A byte on/off switch where On is zero, so an unset value reads as On.
/// </summary>
public enum GamePush : byte
{
    On = 0,
    Off,
}
