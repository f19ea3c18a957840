public enum GENDER : int
{
    None = 0,
    GENDER_Male,
    GENDER_Female,
    End,
}
