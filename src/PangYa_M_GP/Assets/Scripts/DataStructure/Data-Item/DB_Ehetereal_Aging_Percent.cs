using UnityEngine;

/// <summary>
/// Same shape as DB_Aging_Percent, kept as its own table type.
/// </summary>
public class DB_Ehetereal_Aging_Percent
{
	public int Idx;	//가공 타입
	public int Success;	//성공 확률
	public int Fail;	//실패 확률
	public int Destroy; //파괴 확률
}
