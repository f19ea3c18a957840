//Status_Level
//Status_Rank * Level

public struct DB_LevelUpStatus
{
    public int Idx;
    /// <summary>
    /// Null in a default struct until an array is assigned.
    /// </summary>
    public long[] BaseStats;
}
