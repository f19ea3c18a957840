using UnityEngine;

/// <summary>
/// Base stats for one index; BaseStats gets no fixed length here.
/// </summary>
public class DB_RebornStatus
{
	public int Idx; //버프 인덱스
	public long[] BaseStats; //hp, mp, 3
}
