// 카메라 상태
public enum CameraState
{
	Standard = 0,
	Returning = 1,
	NoneTarget = 2,
	Blocked = 3
}
