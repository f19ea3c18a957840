// 양손 무기의 한쪽 (CharacterPart.m_WeaponHolders 의 번호, 일반 무기 0~11 다음)
public enum SpecialWeaponHolder
{
	Right_Knuckle = 12,
	Left_Knuckle = 13,
	Right_Hand = 14,
	Left_Hand = 15
}
