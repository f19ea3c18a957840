// AUserConstructor.MOVESTATUS 의 동기화 값 (MoveStatus 0~11 다음)
public enum MOVESTATUS
{
	CNMOVE = 12,
	SNMOVE = 13,
	TOSSERVER = 14
}
