public enum IsCanMakeType : int
{
    Type_None = 0,
    Type_ItemScarcity,      //재료 부족
    Type_LevelScarcity,     //생활 스킬 Level부족
    Type_TotalScarcity,     //토탈 부족
    /// <summary>
    /// CanMake is 4; values 1 to 3 name what is lacking.
    /// </summary>
    Type_CanMake,           //제작 가능
}
