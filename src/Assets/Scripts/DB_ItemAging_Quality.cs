/// <summary>
/// Holds an integer index paired with a 64-bit long value, as a reference type.
/// </summary>
public class DB_ItemAging_Quality
{
    public int Idx;
    public long Value;
}
