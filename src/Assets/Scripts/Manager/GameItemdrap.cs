using UnityEngine;

public class GameItemdrap : MonoBehaviour
{
	/// <summary> 드랍 아이템 </summary>
	public GameObject m_MyObject = null;			
	/// <summary> 아이템 스피드</summary>
	public float m_MoveSpeed = 5.0f;				
	/// <summary> 아이템 높이</summary>
	public float m_MoveHeight = 1.0f;				
	/// <summary> 아이템 이동 목표 위치</summary>
	private Vector3 m_EventMovePos = Vector3.zero;	
	/// <summary> 아이템 무빙 포즈</summary>
	private Vector3 m_Movepos = Vector3.zero;		
	/// <summary> 한프레임 LOOP TIME </summary>
	private float m_OneFrame = 0.01666f;			
	/// <summary> 아이템 랜덤 떨어지는 모습 </summary>
	private float[] m_RandomPos = new float[2]{1.5f, -1.5f};
	/// <summary> 아이템 발생 위치y 좌표에 발사하는 포인트</summary>
	public float m_StartGapY = 0;					
	/// <summary> 이벤트 아이템 Y축</summary>
	public float m_RaycastY = 0;					
	/// <summary> 이벤트 아이템 스탭</summary>
	private DrapStep m_DrapStep;					
	/// <summary> 이벤트 아이템 시작 위치</summary>
	private Vector3 m_StartPos = Vector3.zero;		
	/// <summary> 잡을 유저 </summary>
	private GameObject m_TargetUser = null;			
	private float m_StartTime = 0;
	private float m_Direction = 0;
	/// <summary> Start </summary>
	private bool m_ActionStart = false;

	public bool SetEndPos(Vector3 _startPos, GameObject _endPos)
	{
		// A start of Vector3.zero is treated as no position and rejected.
		if (_startPos == Vector3.zero || _endPos == null)
		{
			return false;
		}
		m_StartTime = Time.time;
		m_StartPos = _startPos;
		transform.position = m_StartPos;
		m_TargetUser = _endPos;

		RaycastHit hit;
		// Random.Range(0, 2) on ints returns 0 or 1, so X and Z each shift by ±1.5 independently.
		// Mask -17 covers every layer except layer 4.
		if (Physics.Raycast(new Vector3(_startPos.x + m_RandomPos[Random.Range(0 , 2)], 
			_startPos.y + m_RaycastY, _startPos.z + m_RandomPos[Random.Range(0 , 2)]), 
			Vector3.down, out hit, 30.0f,-17))
		{
			// On a miss, the target keeps its previous value, which is zero on first use.
			m_EventMovePos = hit.point;
		}
		m_DrapStep = DrapStep.DrapActionOne;
		m_ActionStart = true;		

		return true;
	}

	/// <summary> 아이템이 Animatin curve를 타는 모양으로 처리 해본다.</summary>
	void Update()
	{
		if (m_ActionStart)
		{
			if (StepCheck())
			{
				return;
			}
			m_Movepos = (transform.position + m_EventMovePos) * 0.5f;
			m_Movepos -= new Vector3(0, m_MoveHeight, 0);					// 아래 방향으로 회전
			
			Vector3 _movedir =  transform.position - m_Movepos;
			Vector3 _movedir2 = m_EventMovePos - m_Movepos;
			// m_MoveSpeed is the arc duration in seconds, not a speed.
			float _time = (Time.time - m_StartTime) / m_MoveSpeed;			// 이동속도
			
			transform.position = Vector3.Slerp(_movedir, _movedir2, _time);
			transform.position += m_Movepos;
		}
	}

	/// <summary> 스탭이 바뀐 프레임이면 true </summary>
	bool StepCheck()
	{
		switch( m_DrapStep )
		{
		case DrapStep.DrapActionOne:
			if (transform.position == m_EventMovePos)
			{
				// The chase runs for 1.5 seconds with a higher arc of 10. Returning true skips
				// movement on the frame the step changes.
				m_MoveSpeed = 1.5f;
				m_MoveHeight = 10.0f;
				m_StartTime = Time.time;
				m_DrapStep = DrapStep.DrapActionTwo;
				return true;
			}
			break;
			
		case DrapStep.DrapActionTwo:
			m_EventMovePos = m_TargetUser.transform.position;
			m_Direction = Vector3.Distance(m_EventMovePos, transform.position);

			if (m_Direction < 0.5)
			{
				Destroy(gameObject);
			}
			break;
		}
		return false;
	}
}
