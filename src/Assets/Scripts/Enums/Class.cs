// 직업 (AUserConstructor.ACLASS)
public enum Class
{
	/// <summary>
	/// Class_None is 0; classes 1 to 6 follow m_ClassString's order.
	/// </summary>
	Class_None = 0,
	Class_Warrior = 1,
	Class_Hunter = 2,
	Class_Necromancer = 3,
	Class_Paladin = 4,
	Class_Rogue = 5,
	Class_Mage = 6
}
