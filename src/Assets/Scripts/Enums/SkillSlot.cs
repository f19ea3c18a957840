/// <summary>
/// Byte-backed skill bar slots: none 0, main 1 and four skills 2 to 5, then potion, mount and
/// stance.
/// </summary>
public enum SkillSlot : byte
{
	Slot_None,
	Slot_Main,
	Slot_Skill_1,
	Slot_Skill_2,
	Slot_Skill_3,
	Slot_Skill_4,
	Slot_Potion,
	Slot_Mount,
	Slot_Stance
}
