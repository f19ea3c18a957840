// 채팅창 모드
public enum ChattingModeType
{
	Type_FullMode = 0,
	Type_BaseMode = 1
}
