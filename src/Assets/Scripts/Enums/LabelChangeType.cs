// 떠오르는 글자의 종류 (GameFontManager)
public enum LabelChangeType
{
	Type_None = 0,
	Type_Money = 1,	// 돈
	Type_Exp = 2,	// 경험치
	Type_PvpExp = 3,	// PVP경험치
	Type_ItemDrap = 4,	// 아이템을 줍는것
	Type_CriticalRecovery = 5,	// 회복 크리티컬
	Type_CriticalDamge = 6,	// 치명타
	Type_Defence = 7,	// 디펜스
	Type_DefenceDamage = 8,	// 데미지
	Type_DefenceCriticalDamage = 9,	// 크리티컬
	Type_NomalDamage = 10,	// 일반
	Type_StanceChange = 11,	// 스탠스
	Type_Battle = 12,	// 전투
	Type_CC = 13,	// CC기
	Type_LevelStatus = 14,	// 레벨업이나 상태이상
	Type_CCDefence = 15,
	Type_SpellName = 16,	// 주문 이름
	Type_MagicScroll = 17,	// 매직스크롤
	Type_QuestEnd = 18,	// 종료 퀘스트
	Type_QuestDoing = 19,	// 현재 진행중인 퀘스트
	Type_Professions = 20,
	Type_BubbleRecovery = 21,	// 회복
	Type_Recovery = 22,	// 회복
	Type_MinusRecovery = 23	// 마이너스 회복
}
