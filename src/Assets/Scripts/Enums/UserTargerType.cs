// 대상 종류
public enum UserTargerType
{
	/// <summary>
	/// No member means none; each value from 0 to 4 names a target kind.
	/// </summary>
	Targer_Guild = 0,
	Targer_Monster = 1,
	Targer_Etc = 2,
	Targer_Party = 3,
	Targer_Enemy = 4
}
