/// <summary>
/// Section event kinds numbered 1 to 7, from spell learn to raid, with None at 0.
/// </summary>
public enum SectionEventType
{
	Type_None = 0,
	Type_SpellLearn = 1,
	Type_Quest = 2,
	Type_SubjugationStartEnd = 3,
	Type_Etc = 4,
	Type_SubjugationOpen = 5,
	Type_Dungeon = 6,
	Type_Raid = 7
}
