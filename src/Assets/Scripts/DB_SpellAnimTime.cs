//Spell AnimTimer Info
//param 0~7
public struct DB_SpellAnimTime
{
    public int Idx;
    /// <summary>
    /// Null in a default struct until an array is assigned.
    /// </summary>
    public float[] AnimTimes;
}
