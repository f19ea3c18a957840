// 캐시 상점 루비 탭 (버튼 번호 + 1)
public enum SubRubyType
{
	Ruby_Summon = 1
}
