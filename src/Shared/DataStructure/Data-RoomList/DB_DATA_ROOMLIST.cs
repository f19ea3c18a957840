//인스턴스 방 구분 (대분류, 소분류, 품질, 레벨, 팀원숫자, 이름, 물높이, Scene, SubActivity, 설명)
public class DB_DATA_ROOMLIST
{
	public int Idx;
	public int RoomMajorKind;
	public int RoomMinorKind;		// GameRoomMinorType
	public int RoomQualityKind;
	public int RoomUseLevel;
	public int TeammateMemberCount;
	public string Name;
	public float WaterHeight;
	public string Scene;
	public string SubActivity;
	public string Info;
}
