// 감정 표현 동작
public enum ActType
{
	None = 0,
	Hunting = 1,
	Talking = 2,
	Flirtation = 3,
	Angry = 4,
	Dance = 5
}
