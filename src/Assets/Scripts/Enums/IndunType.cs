// 인스턴스 던전 탭 (버튼 번호 + 1)
public enum IndunType
{
	Type_None = 0,
	Type_Dungeon = 1,
	Type_Raid = 2,
	Type_Anena = 3,
	Type_Battlefield = 4
}
