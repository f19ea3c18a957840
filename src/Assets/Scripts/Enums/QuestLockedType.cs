/// <summary>
/// Byte-backed quest lock state, implicitly none 0 or view 1.
/// </summary>
public enum QuestLockedType : byte
{
	Locked_None,
	Locked_View
}
