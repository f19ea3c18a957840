/// <summary>
/// Explicit values World 1 and Instance 2 are bounded by None 0 and End 3.
/// </summary>
public enum InstanceType : int
{
    InstanceType_None = 0,
    InstanceType_World = 1,
    InstanceType_Instance = 2,
    InstanceType_End = 3,
}
