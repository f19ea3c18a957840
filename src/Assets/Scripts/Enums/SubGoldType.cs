// 캐시 상점 골드 탭 (버튼 번호 + 1)
public enum SubGoldType
{
	Gold_Potion = 1
}
