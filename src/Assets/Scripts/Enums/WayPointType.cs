// 웨이포인트 종류
public enum WayPointType
{
}
