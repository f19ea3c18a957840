// 내 캐릭터의 이동 상태 (CharacterManager)
public enum TransState
{
	Land = 0,
	Hover = 1,
	Swim = 2,
	Drop = 3,
	Jump = 4,
	Lift = 5,
	SlideLine = 6,	// when walking on a slope
	Slide = 7,
	Jammed = 8
}
