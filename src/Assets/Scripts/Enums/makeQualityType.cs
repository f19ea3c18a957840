// 제작 등급 탭 (탭 번호 + 1)
public enum makeQualityType
{
	Type_Low = 1
}
