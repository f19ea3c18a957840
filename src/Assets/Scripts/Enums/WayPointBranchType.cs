// 웨이포인트 종류
public enum WayPointBranchType
{
	/// <summary>
	/// WayPointBranchType_Default and Type_Normal share 0 and compare equal.
	/// </summary>
	WayPointBranchType_Default = 0,
	Type_Normal = 0,
	Type_Statue = 1
}
