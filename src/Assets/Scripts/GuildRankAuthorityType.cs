public enum GuildRankAuthorityType : int
{
    GuildRankAuthorityType_None = 0,
    GuildRankAuthorityType_ExitGuild,       //길드 탈퇴
    GuildRankAuthorityType_InviteMember,    //길드원 초대
    GuildRankAuthorityType_BanishMember,    //길드원 추방
    GuildRankAuthorityType_ChangeNotice,    //길드 공지 수정
    GuildRankAuthorityType_ChangeMemberRank,    //길드원 계급 수정
    GuildRankAuthorityType_MasterDelegation,    //길드 마스터 권한 위임
    GuildRankAuthorityType_GuildDissolution,     //길드 해산
    GuildRankAuthorityType_End,
    /// <summary>
    /// Aliases follow End so they add no new values; Exit is 1.
    /// </summary>
    GuildRankAuthorityType_Exit = GuildRankAuthorityType_ExitGuild,
    GuildRankAuthorityType_UserInvite = GuildRankAuthorityType_InviteMember,
    /// <summary>
    /// Delete equals GuildDissolution, 7; End stays 8.
    /// </summary>
    GuildRankAuthorityType_Delete = GuildRankAuthorityType_GuildDissolution,
}
