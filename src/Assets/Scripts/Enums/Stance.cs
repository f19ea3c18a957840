// AUserConstructor.STANCE 의 변신 상태 (1, 2 직업 스탠스, 3 탈것 다음)
public enum Stance
{
	Stance_Transform = 4
}
