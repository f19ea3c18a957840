//Revive Flag
public enum ClientReviveType : int
{
    Type_None = 0,
    /// <summary>
    /// Unnumbered members count up from 1, so reordering changes their stored values.
    /// </summary>
    Type_StartPosition, //Town Start
    Type_WayPointIdx,   //WayPoint
    Type_NowPos,        //Current Position
    Type_QuitType,      //광장 진입시
};
