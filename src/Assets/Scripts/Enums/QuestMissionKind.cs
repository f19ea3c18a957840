/// <summary>
/// Byte-backed quest mission kinds, implicitly none, NPC, item and unique as 0 to 3.
/// </summary>
public enum QuestMissionKind : byte
{
	Kind_None,
	Kind_Npc,
	Kind_Item,
	Kind_Unique
}
