/* 경매장 Icon 리소스 */
public struct DB_CcResource
{
    public int Idx;
    public int AtlasKind;
    /// <summary>
    /// Both strings default to null when left unassigned in a struct.
    /// </summary>
    public string m_Iamges;
    public string m_Info;
}
