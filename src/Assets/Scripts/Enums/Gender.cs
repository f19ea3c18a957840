// 성별 번호 1 (GENDER_Male)
public enum Gender
{
	Gender_Birr = 1
}
