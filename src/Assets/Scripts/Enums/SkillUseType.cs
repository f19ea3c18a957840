/// <summary>
/// Byte-backed skill use states, implicitly none 0, cancel 1, end 2 and play 3.
/// </summary>
public enum SkillUseType : byte
{
	SkillUse_None,
	SkillUse_Cancel,
	SkillUse_End,
	SkillUse_Play
}
