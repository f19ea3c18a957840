// 캐릭터 생성 / 타이틀 화면의 모델
public enum AvatarType
{
	Type_None = 0,
	Type_HarooBirr = 1,
	Type_HarooFemale = 2,
	Type_TurkBirr = 3,
	Type_TurkFemale = 4,
	Type_HumanBirr = 5,
	Type_HumanFemale = 6
}
