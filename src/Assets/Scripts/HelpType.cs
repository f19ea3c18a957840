public enum HelpType : int
{
    Type_None = 0,
    Type_Notice,            //공지
    Type_LatestPatchNote,   //최신 패치내역
    Type_Control,           //조종법
    Type_Skills,            //스킬
    Type_Grinding,          //사냥
    Type_Stats,             //스탯
    /// <summary>
    /// Type_JobSkills is 7, the highest; there is no End member.
    /// </summary>
    Type_JobSkills,         //직업 스킬레벨
}
