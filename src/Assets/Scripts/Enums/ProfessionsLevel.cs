/// <summary>
/// Profession ranks from Apprentice 1 up to GrandMaster 6 in declared order, with None 0 and End 7
/// bounding the range.
/// </summary>
public enum ProfessionsLevel
{
	ProfessionsLevel_None = 0,
	ProfessionsLevel_Apprentice = 1,
	ProfessionsLevel_Journeyman = 2,
	ProfessionsLevel_Expert = 3,
	ProfessionsLevel_Artisan = 4,
	ProfessionsLevel_Master = 5,
	ProfessionsLevel_GrandMaster = 6,
	ProfessionsLevel_End = 7
}
