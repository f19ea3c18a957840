/// <summary>
/// Quest relation of an object or NPC, implicitly numbered 0 to 5 in declared order.
/// </summary>
public enum QuestObjectType
{
	Type_NotQuestObject,
	Type_NoneQuestObject,
	Type_NotQuestNpc,
	Type_NoneQuestNpc,
	Type_NotQuest,
	Type_QuestObject
}
