public enum IndeunQualityType : int
{
    Type_None = 0,
    /// <summary>
    /// Normal 1, Elite 2, Hero 3; zero means no quality.
    /// </summary>
    Type_QualityNormal,     //일반
    Type_QualityElite,      //엘리트
    Type_QualityHero,       //영웅
}
