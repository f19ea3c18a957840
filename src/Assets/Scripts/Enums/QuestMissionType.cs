// 퀘스트 미션 종류 0 없음
public enum QuestMissionType
{
	QuestMissionType_None = 0
}
