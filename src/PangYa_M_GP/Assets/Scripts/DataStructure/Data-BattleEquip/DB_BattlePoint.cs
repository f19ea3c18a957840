/*
 * Plain data record with an integer index, three long values and one string.
 */
using UnityEngine;

public class DB_BattlePoint
{
	public int Idx;
	public long BattlePoint;
	public long PvpPower;
	public long PvpResilience;
	public string Info;
}
