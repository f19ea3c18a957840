public enum HeroListType : int
{
    /// <summary>
    /// Starts at zero with no None entry; Hero_Lorelie is 8, nine heroes.
    /// </summary>
    Hero_Mentor = 0,    //Mentor : 멘 토르 : 전사
    Hero_Sitor,         //Sitor : 시 토르  : 도적
    Hero_Mophier,       //Mophier : 모 피어 : 마법사
    Hero_Parr,          //Parr : 파  르  : 사제
    Hero_Kubrin,        //Kubrin : 큐 브린 : 성기사
    Hero_Nefren,        //Nefren : 네 프렌 : 데스나이트
    Hero_Lua,           //Lua : 루  아 : 드루이드
    Hero_Laif,          //Laif : 라  이프 : 궁수
    Hero_Lorelie,       //Lorelie : 로 렐 : 무희
}
