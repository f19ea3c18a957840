/// <summary>
/// Byte-backed NPC talk states, implicitly numbered 0 to 9 in declared order.
/// </summary>
public enum NpcTalkStatus : byte
{
	QuestNone,
	QuestComplete,
	QuestAccept,
	QuestDoing,
	QuestNotAccept,
	QuestDialog,
	NpcTrade,
	WayPoint,
	ClassTrainer,
	MainTalk
}
