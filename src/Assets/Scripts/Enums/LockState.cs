// AItem.Locked: 0 잠금 없음
public enum LockState
{
	LockType_Open = 0
}
