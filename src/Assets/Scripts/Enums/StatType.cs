// 스탯 종류
public enum StatType
{
	StatType_DMG = 1,
	StatType_DEF = 2,
	StatType_MST = 3,
	StatType_CON = 4
}
