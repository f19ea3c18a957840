// 웨이포인트 위치
public enum WayPointList
{
	/// <summary>
	/// Nine points numbered 0 to 8, each value equal to its suffix.
	/// </summary>
	Point_0 = 0,
	Point_1 = 1,
	Point_2 = 2,
	Point_3 = 3,
	Point_4 = 4,
	Point_5 = 5,
	Point_6 = 6,
	Point_7 = 7,
	Point_8 = 8
}
