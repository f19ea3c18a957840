/// <summary>
/// Int kinds are TopMove 0, Critical 1 and DownMove 2, so zero selects TopMove.
/// </summary>
public enum FontPollType : int
{
    Type_TopMove = 0,
    Type_Critical,
    Type_DownMove,
}
