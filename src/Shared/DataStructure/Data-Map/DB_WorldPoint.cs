using UnityEngine;

//월드 지역 (WORLD_POINT), 지역 색으로 찾는다
public class DB_WorldPoint
{
	public int Idx;
	public int RoomMinorKind;
	public Color color;			// 지역 색 (CSVGameData.m_WorldPoint 의 키)
	public string HexCode;
	public string NameA;
	public string NameB;
	public int BGMIdx;
	public string BGMName;
	public string Info;
	public int MapIndex;
	public string MapIamgename;
	public Vector2 Position;
	public Vector2 SIze;
}
