/// <summary>
/// Main panel choice between the quest view 0 and the party view 1.
/// </summary>
public enum MainQuestPartyType
{
	Type_Quest = 0,
	Type_Party = 1
}
