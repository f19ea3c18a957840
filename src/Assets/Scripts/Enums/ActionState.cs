// AUserConstructor.STANCE 의 탈것 상태 (CharacterManager: STANCE == 3 이면 탈것 / 비행)
public enum ActionState
{
	MOUNTED = 3
}
