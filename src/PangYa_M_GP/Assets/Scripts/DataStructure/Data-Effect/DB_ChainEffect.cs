using System.Collections.Generic;

/// <summary>
/// A node in an effect tree: CHAIN nests more DB_ChainEffect nodes, with no depth limit here.
/// </summary>
public class DB_ChainEffect
{
	public int INDEX;

	public DB_EffectSound[] EFFECT;
	public DB_EffectSound[] SOUND;

	public List<DB_ChainEffect> CHAIN;	// 체인 이펙트

	/// <summary>
	/// Fixes EFFECT and SOUND at six slots each; slots stay null until filled, and CHAIN is left
	/// null.
	/// </summary>
	public DB_ChainEffect()
	{
		EFFECT = new DB_EffectSound[6];
		SOUND = new DB_EffectSound[6];
	}
}

/// <summary>
/// Settings for one effect or sound cue inside a chain node.
/// </summary>
public class DB_EffectSound
{
	public int INDEX;

	public int KIND;		// 종류
	public int	STARTPOS;	// 시작 위치
	public int ENDPOS;		// 끝 위치
	public int MOVEPATTERN;	// 포물선 적용
	public float AMPLITUDE;	// 높이
	public float VELOCITY;	// 속도
	public float DELETEDELAY;//삭제 딜레이
	public string NAME;		// 이팩트 및 사운드 호출시 사용하는 이름
}
