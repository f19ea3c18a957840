/// <summary>
/// End results are numbered explicitly: A 1, B 2, Draw 3 and End 4, with None 0.
/// </summary>
public enum GameEndType : int
{
    GameEndType_None = 0,
    GameEndType_A = 1,
    GameEndType_B = 2,
    GameEndType_Draw = 3,
    GameEndType_End = 4,
}
