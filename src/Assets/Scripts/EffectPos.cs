/// <summary>
/// Target positions equal the matching user position plus four, so Floor goes from 1 to 5.
/// </summary>
public enum EffectPos : byte
{
    None = 0,
    User_Floor = 1,
    User_Center = 2,
    User_OverHead = 3,
    User_CastHand = 4,
    Target_Floor = 5,
    Target_Center = 6,
    Target_OverHead = 7,
    Target_CastHand = 8,
}
