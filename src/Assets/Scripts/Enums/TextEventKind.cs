// 연출 글자 효과 (DB_Catalog 의 EventKind)
public enum TextEventKind
{
	EventKind_None = 0,
	EventKind_PaidIn = 1,
	EventKind_SizeUp = 2
}
