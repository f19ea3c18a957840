/// <summary>
/// Four directions are numbered Left 0, Right 1, Up 2 and Down 3, so the default is Left.
/// </summary>
public enum HandPointType : int
{
    Type_Left = 0,
    Type_Right,
    Type_Up,
    Type_Down,
}
