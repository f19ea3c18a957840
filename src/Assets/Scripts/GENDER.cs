/// <summary>
/// The uppercase names are aliases that equal Male 1 and Female 2 exactly.
/// </summary>
public enum GENDER : int
{
    None = 0,
    GENDER_Male,
    GENDER_Female,
    End,
    GENDER_MALE = GENDER_Male,
    GENDER_FEMALE = GENDER_Female,
}
