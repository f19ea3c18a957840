/// <summary>
/// A two-valued selector, current or total, where current is the zero default.
/// </summary>
public enum DPSType : int
{
    Type_Current = 0,
    Type_Total,
}
