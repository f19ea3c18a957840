// AUserConstructor.CSTATUS (CharacterStatus_Dead 와 같은 값)
public enum ClientState
{
	Death = 2
}
