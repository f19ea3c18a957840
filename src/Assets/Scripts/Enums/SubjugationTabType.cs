// 토벌 탭 (탭 번호)
public enum SubjugationTabType
{
	Free = 0
}
