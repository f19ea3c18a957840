/// <summary>
/// Text limit categories, implicitly numbered: NPC name 0, swear word 1, named 2.
/// </summary>
public enum LimitTextEnum
{
	Type_NpcName,
	Type_SwearWord,
	Type_Named
}
