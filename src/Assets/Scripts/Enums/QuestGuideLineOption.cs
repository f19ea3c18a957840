/// <summary>
/// Byte-backed quest guideline on/off setting; On is 0 and therefore the default.
/// </summary>
public enum QuestGuideLineOption : byte
{
	On,
	Off
}
