// 캐릭터 생사 (AUserConstructor.CSTATUS, CharacterManager: CSTATUS == 2 이면 죽음)
public enum CharacterStatus
{
	CharacterStatus_Dead = 2,
	CharacterStatus_NogDead = 4
}
