/// <summary>
/// Login log outcome: success 1 or fail 2, bounded by None 0 and End 3.
/// </summary>
public enum LoginLog
{
	LoginLog_None = 0,
	LoginLog_Success = 1,
	LoginLog_Fail = 2,
	LoginLog_End = 3
}
