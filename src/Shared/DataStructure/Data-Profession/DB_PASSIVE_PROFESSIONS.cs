using UnityEngine;

/// <summary>
/// Links a profession type and level to a passive VOT index.
/// </summary>
public class DB_PASSIVE_PROFESSIONS
{
	public int Idx;
	public int ProfessionType; //르급
	public int ProfessionLevel; //레밸
	public int PassiveVOT; //패시브 VOT
}
