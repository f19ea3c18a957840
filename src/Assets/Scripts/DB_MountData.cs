/// <summary>
/// Holds a model index and separate X, Y and Z scale factors for each entry.
/// </summary>
public class DB_MountData
{
    public int m_Index;
    public int m_ModelIdx;  //CharacterKind
    public float m_ScaleX;
    public float m_ScaleY;
    public float m_ScaleZ;
}
