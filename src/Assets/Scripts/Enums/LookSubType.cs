/// <summary>
/// Byte-backed look subtypes, implicitly m_Costume 0 and m_Show 1.
/// </summary>
public enum LookSubType : byte
{
	m_Costume,
	m_Show
}
