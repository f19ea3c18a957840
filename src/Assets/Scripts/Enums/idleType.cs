// 대기 동작. 전투 대기는 (ACLASS - 1) * 2 + STANCE
public enum idleType
{
	idle_Idle = 0
}
