/// <summary>
/// Byte-backed main states in declared order 0 to 4, from Launch through Title.
/// </summary>
public enum MainState : byte
{
	Launch,
	Awake,
	Start,
	Initalize,
	Title
}
