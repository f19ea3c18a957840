// 채팅 글 종류
public enum ChattingTextType
{
	/// <summary>
	/// Type_Text is 0, the kind S2CChatMessage passes for every chat message.
	/// </summary>
	Type_Text = 0,
	Type_CharacterDie = 1,
	Type_GameJoinMent = 2,
	Type_ItemDrap = 3,
	Type_Gold = 4,
	Type_Exp = 5,
	Type_MapOpen = 6
}
