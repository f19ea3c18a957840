/// <summary>
/// Holds an index, an atlas kind number, an image name and an info text.
/// </summary>
public class DB_VotResource
{
    public int Idx;
    public int m_AtlasKind;
    public string m_IamgeName;
    public string m_Info;
}
