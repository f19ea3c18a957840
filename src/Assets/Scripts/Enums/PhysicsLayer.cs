// 미리보기 모델 레이어 (다른 미리보기와 같은 5)
public enum PhysicsLayer
{
	UIPREVIEW = 5
}
