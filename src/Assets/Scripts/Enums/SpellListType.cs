/// <summary>
/// Spell list panes, implicitly the left spell list 0 and the right tree 1.
/// </summary>
public enum SpellListType
{
	Type_LeftSpell,
	Type_RightTree
}
