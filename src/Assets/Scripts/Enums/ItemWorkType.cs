/// <summary>
/// Item work kinds: aging 1, rebirth 2 and disassemble 3, bounded by None 0 and End 4.
/// </summary>
public enum ItemWorkType
{
	ItemWorkType_None = 0,
	ItemWorkType_Aging = 1,
	ItemWorkType_Rebirth = 2,
	ItemWorkType_Disassemble = 3,
	ItemWorkType_End = 4
}
