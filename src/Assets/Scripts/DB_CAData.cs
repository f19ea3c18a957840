//CA 스텟 타입 업데이트중
public struct DB_CAData
{
    /// <summary>
    /// A struct, so assignment copies all five fields.
    /// </summary>
    public int Idx;
    public int ESIdx;
    public int EIdx;
    public int Kind;
    public long Value;
}
