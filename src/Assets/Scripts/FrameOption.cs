/// <summary>
/// Byte frame levels are ordered Low 0, Medium 1 and High 2, so the default is Low.
/// </summary>
public enum FrameOption : byte
{
    Low = 0,
    Medium,
    High,

}
