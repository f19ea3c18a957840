using UnityEngine;

/// <summary>
/// Run speed for one class index.
/// </summary>
public class DB_STATUS
{
	public int Idx; //직업 인덱스
	public float RUNSPEED; // 달리는 속도
}
