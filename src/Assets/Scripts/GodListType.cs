/// <summary>
/// Five god entries are numbered 0 to 4, with no None or End marker.
/// </summary>
public enum GodListType : int
{
    God_Kuntan = 0,
    God_Pelow,
    God_Lufus,
    God_Trephon,
    God_Lepite,


}
