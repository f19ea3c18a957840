// 조종 주체 (AUserConstructor.PILOT)
public enum Pilot
{
	Pilot_User = 1,
	Pilot_NPC = 2,
	Pilot_NPCObject = 3
}
