/// <summary>
/// Spell learn check results, implicitly none, learn, level limit and precede spell limit as 0 to
/// 3.
/// </summary>
public enum SpellLearnType
{
	Type_None,
	Type_Learn,
	Type_LevelLimit,
	Type_PrecedeSpellLimit
}
