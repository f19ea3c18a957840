// 아이템 등급 1 일반
public enum ItemQualityType
{
	Normal = 1
}
