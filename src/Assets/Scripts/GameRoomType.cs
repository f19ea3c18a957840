/// <summary>
/// Room kinds Dungeon 1 and PVP 2 are bounded by None 0 and End 3.
/// </summary>
public enum GameRoomType : int
{
    GameRoomType_None = 0,
    GameRoomType_Dungeon,
    GameRoomType_PVP,
    GameRoomType_End,
}
