// 시간 흐름 옵션 (SystemData.TODspeed)
public enum TODspeed
{
	Off = 0,
	Stop = 1,
	Real = 2
}
