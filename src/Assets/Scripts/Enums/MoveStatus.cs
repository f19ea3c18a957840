/// <summary>
/// Movement states from ready 1 through swim 10, including walk, run, fly, fear and sit, with None
/// 0 and End 11 as bounds.
/// </summary>
public enum MoveStatus
{
	MoveStatus_None = 0,
	MoveStatus_Ready = 1,
	MoveStatus_Stop = 2,
	MoveStatus_Walk = 3,
	MoveStatus_Run = 4,
	MoveStatus_Fly = 5,
	MoveStatus_Out = 6,
	MoveStatus_ForceReturn = 7,
	MoveStatus_Fear = 8,
	MoveStatus_Sit = 9,
	MoveStatus_Swim = 10,
	MoveStatus_End = 11
}
