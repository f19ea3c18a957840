//NPC 능력치 (NPC_STATUS)
public class DB_NPC_STATUS
{
	public int Idx;
	public int CanAttackProfessionsType;	// 채집 가능한 전문기술
	public int CanAttackProfessionsLevel;
	/// <summary>
	/// Values 1 to 4 match the NpcRarity members Elite, BOSS, BOSS_special and Invaded; other
	/// values, such as 0, have no named member.
	/// </summary>
	public int Quality;						// NpcRarity
	public int Race;
	public int Aclass;
	public int Pilot;
	public int Gender;
	public float RUNSPEED;
	public int ModelIndex;
	public long EnemyCheckDistance;
	public int NameIndex;
	public int ParchmentIdx;
	public int AppearanceIdx;
	public int SpellListIdx;
}
