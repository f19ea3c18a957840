// 진동 옵션
public enum VibrationOption
{
	On = 0
}
