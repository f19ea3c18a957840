// 토벌 알림 옵션
public enum SubjugationPush
{
	On = 0,
	Off = 1
}
