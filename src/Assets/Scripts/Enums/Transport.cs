// 이동 수단 (애니메이터 "Transport")
public enum Transport
{
	Walk = 0,
	Fly = 1,
	Swim = 2,
	Mount = 3
}
