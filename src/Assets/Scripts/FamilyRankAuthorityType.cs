/// <summary>
/// Authority values lie between None and End; End equals 3, one past the last real entry.
/// </summary>
public enum FamilyRankAuthorityType : int
{
    FamilyRankAuthorityType_None = 0,
    FamilyRankAuthorityType_RecallMember,       //길드원 소집
    FamilyRankAuthorityType_FamilyDissolution,     //길드 해산
    FamilyRankAuthorityType_End,
}
