public enum FishingState : byte
{
    FISHING_None = 0,       //Non Use
    FISHING_Fishing = 1,    //Fishing 
    FISHING_Stop = 2,       //Fishing BreackOut
    FISHING_end = 3,
    /// <summary>
    /// Alias of FISHING_None, so both are 0 and compare equal.
    /// </summary>
    NoFishing = FISHING_None,

}
