/// <summary>
/// Action kinds are numbered None 0, ListView 1 and MoveIcon 2, with None as default.
/// </summary>
public enum EventActionType : int
{
    Type_None = 0,
    Type_ListView,
    Type_MoveIcon,
}
