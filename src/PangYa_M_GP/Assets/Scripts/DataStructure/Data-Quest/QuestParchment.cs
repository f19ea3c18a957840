/// <summary>
/// Parchment entry pointing at a target task; its arrays stay null until assigned.
/// </summary>
public class QuestParchMent
{
	public int m_Idx;   //인덱스
	public int m_Updated;     //업데이트 지시 번호

	public int m_TaskKind;
	public int m_TaskIdx;         //대상 퀘스트 

	public string m_Name;          //양피지 이름

	public string[] m_Description;

	public int[] m_HyPerParchMent;    //하이퍼 양피지
}
