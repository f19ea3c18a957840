// 카메라 상태 (NoneTarget first: a camera starts without a target, and SetTaget starts the chase only from it)
public enum CameraState
{
	NoneTarget = 0,
	Standard = 1,
	Returning = 2,
	Blocked = 3
}
