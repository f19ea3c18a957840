/// <summary>
/// Professions numbered 1 to 6, cooking through fishing, between None 0 and End 7.
/// </summary>
public enum ProfessionsType
{
	ProfessionsType_None = 0,
	ProfessionsType_Cooking = 1,
	ProfessionsType_Blacksmithing = 2,
	ProfessionsType_Alchemy = 3,
	ProfessionsType_Herbalism = 4,
	ProfessionsType_Mining = 5,
	ProfessionsType_Fishing = 6,
	ProfessionsType_End = 7
}
