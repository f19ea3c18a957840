/// <summary>
/// The HP/MP work mode is Passive 1 or Active 2, between None 0 and End 3.
/// </summary>
public enum HPMPWorkType : int
{
    HPMPWorkType_None = 0,
    HPMPWorkType_Passive,   //패시브
    HPMPWorkType_Active,    //액티브
    HPMPWorkType_End,
}
