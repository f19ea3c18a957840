/// <summary>
/// The count change direction is None 0, Minus 1 or Plus 2, so the default is None.
/// </summary>
public enum ItemCountType : int
{
    Type_None = 0,
    Type_Minus,
    Type_Plus,
}
