// 도서관 연대기 목록 (줄 수 = 멤버 수, 내용은 DB_DATA_LIBRARY 의 LibraryMinorKind 1~5)
public enum ChronicleListType
{
	Chronicle_Age1 = 0,
	Chronicle_Age2 = 1,
	Chronicle_Age3 = 2,
	Chronicle_Age4 = 3,
	Chronicle_Age5 = 4
}
