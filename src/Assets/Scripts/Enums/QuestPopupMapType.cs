/// <summary>
/// Quest popup map kinds: full map 1 or region map 2, with None at 0.
/// </summary>
public enum QuestPopupMapType
{
	Type_None = 0,
	Type_FullMap = 1,
	Type_RegionMap = 2
}
