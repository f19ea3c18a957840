/// <summary>
/// The guide line target is MiniMap 0 or Waypoint 1, so the zero default is MiniMap.
/// </summary>
public enum GuideLineType : int
{
    Type_MiniMap = 0,
    Type_Waypoint,
}
