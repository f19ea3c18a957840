/// <summary>
/// Login progress and error states from 0 to 9, covering initialize, connecting, finish and error
/// cases, with Login_end 9 closing the range.
/// </summary>
public enum LoginType
{
	Login_None = 0,
	Login_Initalize = 1,
	Login_IpPortError = 2,
	Login_Connecting = 3,
	Login_ConnectTimeError = 4,
	Login_ConnectFinish = 5,
	Login_EmailError = 6,
	Login_PassError = 7,
	Login_NotOpenServer = 8,
	Login_end = 9
}
