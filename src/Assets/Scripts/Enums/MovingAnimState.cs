/// <summary>
/// Byte-backed movement animation states, implicitly idle 0, run 1 and walk 2.
/// </summary>
public enum MovingAnimState : byte
{
	idle,
	run,
	walk
}
