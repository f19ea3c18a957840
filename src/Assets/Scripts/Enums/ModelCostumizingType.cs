/// <summary>
/// Model customizing parts (hair, face, their colors and feature) numbered 1 to 5 between None 0
/// and End 6.
/// </summary>
public enum ModelCostumizingType
{
	None = 0,
	Hair = 1,
	HairColor = 2,
	Face = 3,
	FaceColor = 4,
	Feature = 5,
	End = 6
}
