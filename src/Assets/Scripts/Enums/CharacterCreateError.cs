// 캐릭터 생성 오류
public enum CharacterCreateError
{
	/// <summary>
	/// Codes run 0 to 6 without gaps, so Error_NotChoceJob is zero.
	/// </summary>
	Error_NotChoceJob = 0,
	Error_ReGame = 1,
	Error_NotInputNickName = 2,
	Error_NotChoceGender = 3,
	Error_NotService = 4,
	Error_TextSizeOver = 5,
	Error_ErrorNickName = 6
}
