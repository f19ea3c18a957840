/// <summary>
/// Holds one main-screen quest entry's script, quest data, status, list index, start time and
/// mission text.
/// </summary>
public class MainUIData
{
  public GameMainUIQuest m_MainUiScript;
  public SyncClient.AQuestDoing m_DoingQuestData;
  public QuestInfo m_QuestInfo;
  public QuestParchMent m_QuestParchMent;
  public NpcTalkStatus m_QuestStatus;
  public int m_QuestListNumber;
  public double m_QuestStartTime;
  public string m_MissionText = string.Empty;
}
