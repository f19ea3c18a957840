// 무기 종류 (AClient.ArmWeapon: kind - 1 이 CharacterPart.m_WeaponHolders 의 번호)
public enum WeaponHolder
{
	Bsword = 1,
	Bow = 2,
	KnuckleL = 3,
	KnuckleR = 4,
	KnuckleBoth = 5,
	Shield = 6,
	Pen = 7,
	Scythe = 8,
	Stick = 9,
	HandL = 10,
	HandR = 11,
	HandBoth = 12
}
