/// <summary>
/// Standby party status codes 1 to 6, covering insert, delete, delete-all, two room deletion cases
/// and a cannot-insert case, bounded by None 0 and End 7.
/// </summary>
public enum StandbyStatusType
{
	StandbyStatusType_None = 0,
	StandbyStatusType_InsertStandbyParty = 1,
	StandbyStatusType_DeleteStandbyParty = 2,
	StandbyStatusType_DeleteStandbyPartyAll = 3,
	StandbyStatusType_DeleteRoomBecauseOnePersonNo = 4,
	StandbyStatusType_DeleteRoomBecauseOnePersonAFK = 5,
	StandbyStatusType_CantInsertStandbyPartyBecauseWaittingJoinRoom = 6,
	StandbyStatusType_End = 7
}
