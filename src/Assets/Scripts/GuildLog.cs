public enum GuildLog : int
{
    GuildLog_None = 0,
    GuildLog_CreateGuildFail,       //생성 실패
    GuildLog_CreateGuildSuccess,    //생성 성공
    GuildLog_JoinGuildSuccess,      //가입 성공 알림
    GuildLog_LeaveGuildSuccess,     //탈퇴 성공 알림
    GuildLog_InsertMemberAcceptFail,    //가입 수락 처리가 안됨
    GuildLog_CanNotFindUser,        //유저 못찾음
    GuildLog_CanNotAuthority,       //권한 없음
    GuildLog_CanNotInviteUser,      //초대 불가
    GuildLog_CanNotFindGuild,       //해당 길드 없음
    GuildLog_IsExistGuildUser,      //이미 가입된 길드가 있음
    GuildLog_ChangeNotice,          //길드 공지 변경
    GuildLog_ChangeMemberRank,      //길드원 계급 변경
    GuildLog_MasterDelegation,      //길드 마스터 위임
    GuildLog_GuildDissolution,      //길드 해체
    /// <summary>
    /// Success is 15, apart from the specific result codes above it.
    /// </summary>
    GuildLog_Success,               //기능 성공
    /// <summary>
    /// GuildLog_End is 16; values are implicit, so inserting shifts later codes.
    /// </summary>
    GuildLog_End,

}
