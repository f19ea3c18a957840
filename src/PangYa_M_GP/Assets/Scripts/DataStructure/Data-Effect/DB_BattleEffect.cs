using System.Collections.Generic;

/// <summary>
/// Effect lists per battle phase; each list stays null until it is assigned.
/// </summary>
public class DB_BattleEffect
{
	public int INDEX;

	public List<DB_ChainEffect> USE;		// 사용
	public List<DB_ChainEffect> END;		// 종료
	public List<DB_ChainEffect> HIT;		// 타격
	public List<DB_ChainEffect> PROJECTILE;	// 발사체
	public List<DB_ChainEffect> VOT;	// VOT
	public List<DB_ChainEffect> SPELLOBJECT;	// 스펠 오브젝트
}
