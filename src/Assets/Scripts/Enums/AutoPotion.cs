// 자동 물약 (CharactersData.AutoPotionType, 새 캐릭터는 3)
public enum AutoPotion
{
	Off = 0,
	Auto70 = 1,
	Auto50 = 2,
	Auto30 = 3
}
