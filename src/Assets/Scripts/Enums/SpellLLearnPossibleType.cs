/// <summary>
/// Spell learnability flag, implicitly learn 0 or not learn 1.
/// </summary>
public enum SpellLLearnPossibleType
{
	Type_Learn,
	Type_NotLearn
}
