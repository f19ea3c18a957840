using UnityEngine;

/// <summary>
/// Animation types for spell use and spell end; Idx here is a long, not an int.
/// </summary>
public class DB_SpellAnimation
{

	public long Idx;
	public int skilluse;    // 스킬 사용시 동작 구분을 위한 타입
	public int skillend;    // 스킬 사용후 종료시 동작 구분을 위한 타입
}
