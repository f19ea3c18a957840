/// <summary>
/// Server index check log outcome: success 1 or fail 2, bounded by None 0 and End 3.
/// </summary>
public enum ServerIdxCheckLog
{
	ServerIdxCheckLog_None = 0,
	ServerIdxCheckLog_Success = 1,
	ServerIdxCheckLog_Fail = 2,
	ServerIdxCheckLog_End = 3
}
