// 위쪽 재화 표시
public enum TopPointViewType
{
	View_None = 0,
	View_Money = 1,
	View_Total = 2
}
