// 퀘스트 목록 버튼을 만드는 곳
public enum ButtonCreate
{
	Type_TaklManager = 0,
	Type_PopupManager = 1
}
