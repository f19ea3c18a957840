// 성별 번호 1 (GENDER_Male)
public enum GenderType
{
	GenderType_Male = 1
}
