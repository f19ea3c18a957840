// 웨이포인트 창을 연 곳
public enum WayPointPopupOpenType
{
	Type_None = 0,
	Type_Map = 1,
	Type_Popup = 2
}
