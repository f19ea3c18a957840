public enum InstanceResultType : int
{
    Type_None = 0,
    Type_Win,       //승리
    Type_Lose,      //패배
    /// <summary>
    /// Draw is 3, after Win 1 and Lose 2.
    /// </summary>
    Type_Draw,      //비김
}
