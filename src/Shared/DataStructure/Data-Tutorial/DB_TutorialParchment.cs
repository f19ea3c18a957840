using UnityEngine;

/// <summary>
/// One tutorial step. ConnectIdx chains to the next step after ConnectDelay; the ment arrays stay
/// null until assigned.
/// </summary>
public class DB_TutorialParchment
{
	public int Idx; //튜토리얼 연출 인덱스
	public int HandPoint; //손가락 유무
	public int HandPointType; //손가락 방향 타입
	public int HandPointX; //손가락 X좌표
	public int HandPointY; //손가락 Y좌표
	public int ClippingSizeX;
	public int ClippingSizeY;
	public int ConnectIdx;       //다음 튜토리얼
	public float ConnectDelay;    //연결 튜토리얼 딜레이
	public int OpenPopupIndex; //특수 튜토리얼시 On 할 이벤트 팝업 번호 , 정말 편법
	public int FullScreenTouch = 0 ; //전체 화면 터치
	public float AutoEndTutorial;//자동 종료 시간
	public string[] MainMent;//튜토리얼 메인 문구
	public string[] NormalMent;//튜토리얼 부가 문구
	public string[] TipMent;//튜토리얼 TIP 문구
	public int NormalMentEventType;    //부가 문구 이벤트 타입
}
