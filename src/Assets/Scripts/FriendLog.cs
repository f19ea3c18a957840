public enum FriendLog : int
{
    FriendLog_None = 0,
    FriendLog_CanNotFindUser,           //캐릭터가 없음
    FriendLog_AcceptIsFail,             //수락이 실패
    FriendLog_IsNotFriendListUser,      //친구 설정된 캐릭터가 없음
    FriendLog_CanNotInsertFriend,       //친구 설정을 시도 했으나 실패
    FriendLog_IsExistFriendListUser,    //친구 설정된 캐릭터가 있음
    FriendLog_SendFriendAccept,         //자기 자신에게 친구 요청 보낼 때 로그
    FriendLog_InsertFriend,             //친구 추가 성공
    FriendLog_DeleteFriend,             //친구 삭제 성공 
    FriendLog_Success,                  //수락 성공
    /// <summary>
    /// FriendLog_End is 10; values are implicit, so inserting shifts every later code.
    /// </summary>
    FriendLog_End,
}
