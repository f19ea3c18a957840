/// <summary>
/// Byte-backed quest types in which Quest_Hunt shares value 2 with QuestType_Day and
/// QuestType_Event is 8, above QuestType_End at 7.
/// </summary>
public enum QuestType : byte
{
	QuestType_None = 0,
	QuestType_Main = 1,
	QuestType_Day = 2,
	QuestType_Sub = 3,
	QuestType_Repeat = 4,
	QuestType_Area = 5,
	QuestType_Auto = 6,
	QuestType_End = 7,
	QuestType_Event = 8,
	Quest_Hunt = 2
}
