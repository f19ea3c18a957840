using UnityEngine;

//웨이포인트 위치 (WAYPOINT)
public class DB_WayPointPosition
{
	public int Idx;
	public Vector3 Position;
	public int CampKind;
	public int NpcStatusIdx;	// 0 이 아니면 석상 웨이포인트
	public string MapName;
}
