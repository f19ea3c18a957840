// 유저 정보 탭
public enum UserInfoTabType
{
	Type_None = 0,
	Type_Equip = 1,
	Type_Info = 2,
	Type_Stat = 3
}
