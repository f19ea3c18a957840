using UnityEngine;

/// <summary>
/// Four stat values for one stat index, all stored as long.
/// </summary>
public class DB_Property_Stat
{
	public int Idx; // 스탯 인덱스
	public long StatCrtr; // 스탯 크리쳐
	public long StatEls; //스탯 엘리스
	public long StatAcc; //스탯 명중
	public long StatCon; //스탯 컨트롤

}
