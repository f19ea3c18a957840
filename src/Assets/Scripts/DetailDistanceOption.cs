/// <summary>
/// A byte-sized three-step distance level ordered Short 0, Middle 1 and Long 2.
/// </summary>
public enum DetailDistanceOption : byte
{
    Short = 0,
    Middle,
    Long,
}
