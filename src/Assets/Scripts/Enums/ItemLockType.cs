// AItem.Locked
public enum ItemLockType
{
	/// <summary>
	/// TEMPORARY_LOCKED (2) differs from ItemLockType_Lock (1); LockState.LockType_Open is 0.
	/// </summary>
	ItemLockType_Lock = 1,
	TEMPORARY_LOCKED = 2
}
