/// <summary>
/// Fishing check results in which Type_Ok aliases Type_PossibleType at 1, so both names compare
/// equal; Type_NotServer is 5.
/// </summary>
public enum NotFishingType
{
	Type_None = 0,
	Type_PossibleType = 1,
	Type_ImpossibleMap = 2,
	Type_ProfessionsLevel = 3,
	Type_ExtType = 4,
	Type_Ok = Type_PossibleType,
	Type_NotServer = 5
}
