// 캐시 상점 위 탭 (버튼 번호 + 1)
public enum TopButtonType
{
	Type_Ryugen = 1,
	Type_Ruby = 2,
	Type_Gold = 3
}
