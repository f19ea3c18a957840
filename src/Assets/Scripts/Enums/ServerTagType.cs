// 서버 목록 표시
public enum ServerTagType
{
	ServerTagType_New = 1,
	ServerTagType_RecentConnect = 2
}
