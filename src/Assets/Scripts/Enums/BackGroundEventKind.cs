// 연출 배경 효과 (DB_Catalog 의 BackGroundEvent)
public enum BackGroundEventKind
{
	EventKind_None = 0,
	EventKind_PaidIn = 1
}
