using System;

//로그인 계정 저장 데이터 (Data2.bin, GameData.GetUserInfoFile / SetUserInfo)
[Serializable]
public struct SystemEmailInfo
{
	/// <summary>
	/// In a default instance, Email and ID are null, not empty.
	/// </summary>
	public string Email;
	public string ID;
	public int Type;		// LoginEmail
}
