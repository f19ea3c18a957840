// 물 옵션 (SystemData.Water)
public enum WaterOption
{
	Low = 0,
	High = 1
}
