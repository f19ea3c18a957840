// 채팅 목록 클릭 메뉴 (메뉴 줄 번호)
public enum FullModeListClickListType
{
	Type_Nickname = 0,
	Type_FriendInvite = 1,
	Type_Block = 2,
	Type_LinkItem = 3,
	Type_Location = 4
}
