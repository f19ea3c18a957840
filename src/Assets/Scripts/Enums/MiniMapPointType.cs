// 미니맵 점 종류
public enum MiniMapPointType
{
	None = 0,
	Type_None = 0,
	Type_Friendly = 1,	// 녹색
	Type_Friendly_Npc = 2,	// 노란
	Type_Monster = 3,	// 주황
	Type_NoneTargerMonster = 4,
	Type_Enemy = 5,	// 빨강
	Type_Party = 6,
	Type_Guild = 7,
	Type_Etc = 8,
	Type_EliteMonster = 9,
	Type_HighMonster = 10
}
