public enum InstanceGameRoomType : int
{
    Type_None = 0,
    Type_Dungeon,   /*던전*/
    Type_Raid,      /*레이드*/
    Type_Arena,     /*아레나*/
    /// <summary>
    /// Domination is 4; zero means no room type.
    /// </summary>
    Type_Domination,        /*점령전*/
}
