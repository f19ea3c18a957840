// NPC 등급 (DB_NPC_STATUS.Quality)
public enum NpcRarity
{
	Elite = 1,
	BOSS = 2,
	BOSS_special = 3,
	Invaded = 4
}
