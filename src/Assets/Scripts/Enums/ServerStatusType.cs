// 서버 혼잡도
public enum ServerStatusType
{
	/// <summary>
	/// Load rises with the value: 0 low, 1 medium, 2 full.
	/// </summary>
	ServerStatusType_Low = 0,
	ServerStatusType_Medium = 1,
	ServerStatusType_Full = 2
}
