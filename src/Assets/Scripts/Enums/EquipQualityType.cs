// AItem.Quality 0 등급 없음
public enum EquipQualityType
{
	EquipQualityType_None = 0
}
