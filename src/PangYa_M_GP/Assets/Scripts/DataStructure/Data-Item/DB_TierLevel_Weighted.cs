using UnityEngine;

/// <summary>
/// Same shape as DB_Quality_Weighted, kept as a separate tier-level table.
/// </summary>
public class DB_TierLevel_Weighted
{
	public int Idx;	//스탯 인덱스
	public long Value; //입력 웨이트 값
}
