/// <summary>
/// NPC name row; one of the two titles applies depending on whether a quest exists.
/// </summary>
public class DB_NPC_NAME 
{
	public int Idx;
	public int NameIdx;       //이름관련 인덱스
	public int Quality;
	public string NormalTitle;		//퀘스트가 없을때 타이틀
	public string NamedTitle;		//퀘스트가 있을때 타이틀
	public string Name;				//이름
}
