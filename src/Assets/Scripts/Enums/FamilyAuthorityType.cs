// 가족 권한 (FamilyRankAuthorityType 과 같은 번호 체계)
public enum FamilyAuthorityType
{
	FamilyAuthorityType_Exit = 1
}
