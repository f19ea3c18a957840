/*
 * Plain data records: a DB_TrailChain holds integer keys and an array of DB_TrailSetting entries,
 * each with positions, color, timing, a frame limit and a material.
 */
using UnityEngine;

public class DB_TrailChain
{
	public int Idx;
	public int RACE;		
	public int GENDER;		
	public int CostumeIdx;
	public int RightLeft;
	public int SkillIdx;
	public DB_TrailSetting[] TRAILs;
}

public class  DB_TrailSetting
{
	public int Idx;
	public Vector3 StartPos;
	public Vector3 EndPos;
	public Color color;
	public float StartTime;
	public float EndTime;
	public int MaxFrame;
	public Material material;

}
