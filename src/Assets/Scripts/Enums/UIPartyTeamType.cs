// 파티 창의 팀
public enum UIPartyTeamType
{
	Party_MyTeam = 0,
	Party_EnemyTeam = 1
}
