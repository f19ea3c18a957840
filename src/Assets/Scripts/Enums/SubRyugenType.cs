// 캐시 상점 류겐 탭 (버튼 번호 + 1)
public enum SubRyugenType
{
	Ryugen_Ryugen = 1
}
