/// <summary>
/// Library top tabs, implicitly numbered: chronicle 0, power 1, hero 2.
/// </summary>
public enum LibraryTopType
{
	Type_Chronicle,
	Type_Power,
	Type_Hero
}
