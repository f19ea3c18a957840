/// <summary>
/// Guild ranks rise from Apprentice 1 to Master 5, and RankLevel1 and RankLevel5 alias those ends,
/// so each rank's number equals its level.
/// </summary>
public enum GuildRankType : int
{
    GuildRankType_None = 0,
    GuildRankType_Apprentice,   //수습
    GuildRankType_Journeyman,   //숙련공
    GuildRankType_Expert,       //전문가
    GuildRankType_Artisan,      //장인
    GuildRankType_Master,       //마스터
    GuildRankType_End,
    RankLevel1 = GuildRankType_Apprentice,
    RankLevel5 = GuildRankType_Master,
}
