/*
 * Plain data record of three integers and one informational string.
 */
using UnityEngine;

public class DB_DATA_CASH_MENT
{
	public int Idx;
	public int Updated;
	public int Type;
	public string Info;
}
