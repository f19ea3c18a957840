/*
 * Plain data record that pairs an index and a room kind with a Vector3 position.
 */
using UnityEngine;

public class DB_PROPERTY_ROOMSETTING_GEOMETRY
{
	public int Idx;
	public int RoomMinorKind;
	public Vector3 Postion;
}
