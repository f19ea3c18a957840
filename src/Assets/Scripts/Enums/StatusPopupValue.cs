// 상태창 수치 종류. 같은 이름은 LevelUpRebornStats 와 같은 값
public enum StatusPopupValue
{
	/// <summary>
	/// The values skip 4, 6, 7, 15, 21 to 23 and 25 to 29. A loop over 1 to 35, or an array indexed
	/// by these values, therefore meets numbers that name no member.
	/// </summary>
	TypeValue_DMG = 1,
	TypeValue_DEF = 2,
	TypeValue_HASTE = 3,
	TypeValue_RUNSPEED = 5,
	TypeValue_PARRY = 8,
	TypeValue_BLOCK = 9,
	TypeValue_DODGE = 10,
	TypeValue_ACCURACY = 11,
	TypeValue_CRTRATING = 12,
	TypeValue_CRTDAMAGE = 13,
	TypeValue_ELSRATING = 14,
	TypeValue_PVPRESILIENCE = 16,
	TypeValue_PVPPOWER = 17,
	TypeValue_EXPERIENCE = 18,
	TypeValue_TENACITYRATING = 19,
	TypeValue_BASEHEALTH = 20,
	TypeValue_HPPERCENT = 24,
	TypeValue_SUBDEF = 30,
	TypeValue_GOLD = 31,
	TypeValue_POTION = 32,
	TypeValue_ENHHP = 33,
	TypeValue_ENHSHIELDREDUCE = 34,
	TypeValue_REDUCEALLDMG = 35
}
