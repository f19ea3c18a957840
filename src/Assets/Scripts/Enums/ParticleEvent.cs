/// <summary>
/// Particle event kinds: attack 1 or UI 2, with None at 0.
/// </summary>
public enum ParticleEvent
{
	None = 0,
	Attack = 1,
	UI = 2
}
