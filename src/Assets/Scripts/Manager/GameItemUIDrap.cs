using UnityEngine;

public class GameItemUIDrap : MonoBehaviour
{
	/// <summary> 스프라이브 정보 </summary>
	public UISprite m_MySprite = null;
	/// <summary> 라벨 정보 </summary>
	public UILabel m_MyLabel = null;
	/// <summary> 도착 판정 거리 </summary>
	public float m_EndDirection = 0;
	/// <summary> 이동 곡선 높이 / 타겟과의 거리 </summary>
	private float m_Direction = 1;
	/// <summary> 이벤트 딜레이 타임 </summary>
	public float m_StepDelay = 1.0f;
	/// <summary> 스탭 딜레이 누적 시간 </summary>
	public float m_StepDelayTime = 0;
	/// <summary> 랜덤으로 튕길 Y 축 범위 </summary>
	public float m_MoveRandomY = 0;
	/// <summary> 콤넌 카메라 </summary>
	private Camera m_UseCamera = null;
	/// <summary> 타겟 오브젝트 </summary>
	private GameObject m_TargetPlayer = null;
	/// <summary> 이동중인 Object</summary>
	private GameObject m_MoveIcon = null;
	/// <summary> 무브 속도</summary>
	public float m_MoveSpeed = 1.0f;
	/// <summary> 무브 시작점</summary>
	private Vector2 m_StartPos = Vector2.zero;
	/// <summary> 무브 끝점</summary>
	private Vector3 m_MovePos =	Vector3.zero;
	/// <summary> 스크린 끝점</summary>
	private Vector2 m_ScreenPoint = Vector2.zero;
	/// <summary> 시작용 시간</summary>
	private float m_StartTime = 0.0f;
	/// <summary> 드랍 위치 X 최소값</summary>
	public float m_DrapPosMinX = 1.0f;
	/// <summary> 드랍 위치 X 최대값</summary>
	public float m_DrapPosMaxX = 1.0f;
	/// <summary> 무브 진행 여부</summary>
	private bool m_Start = false;
	/// <summary> 이벤트 방식</summary>
	private DrapStep m_Step;
	/// <summary> 세로 가로 이동 모드 선택</summary>
	public bool m_Vertical = false;
	/// <summary> 카메라 포커스</summary>
	private float m_CameraView = 0;
	/// <summary> 줌 정도</summary>
	private float m_ZoomValue = 0;

	public void EventInfo(int _item, string _name, Vector3 _startPos, GameObject _endPos, Camera _Camera)
	{
		m_UseCamera = _Camera;
		m_TargetPlayer = _endPos;
		// The landing point is offset by a random X in [m_DrapPosMinX, m_DrapPosMaxX] and lowered
		// by m_MoveRandomY.
		m_MovePos = new Vector3(_startPos.x + Random.Range(m_DrapPosMinX, m_DrapPosMaxX), _startPos.y - m_MoveRandomY, _startPos.z);
		// A cube is used only as a moving world position. Its collider is off so it takes no part
		// in physics, and it is inactive so it is never drawn.
		m_MoveIcon = GameObject.CreatePrimitive(PrimitiveType.Cube);
		m_MoveIcon.GetComponent<BoxCollider>().enabled = false;
		m_MoveIcon.transform.position = _startPos;
		m_MoveIcon.layer = 0;
		m_MoveIcon.SetActive(false);
		m_StartTime = Time.time;
		m_Step = DrapStep.DrapActionOne;
		SetEventImage(_item);
		SetEventLabel(_name);
		m_Start = true;
	}

	void SetEventImage(int _index)
	{
		// An index of zero or below keeps the sprite already set.
		if (_index <= 0)
		{
			return;
		}

		m_MySprite.spriteName = "icon_" + _index;
	}

	void SetEventLabel(string _text)
	{
		if (_text == null)
		{
			return;
		}
		m_MyLabel.text = _text;
	}
	
	void FixedUpdate()
	{
		if (m_Start && m_MoveIcon != null)
		{
			StepCheck();
			SetGameObjectPosition();
			SetUISpritePosition(m_MoveIcon.transform.position);
		}
	}

	/// <summary> 뿌리는 오브젝트 스탭 </summary>
	void StepCheck()
	{
		switch( m_Step )
		{
		case DrapStep.DrapActionOne:
			if (m_Vertical == true)
			{			
				// Exact equality works here because Slerp clamps t at 1 once m_MoveSpeed seconds
				// have passed, ending on m_MovePos.
				if (m_MoveIcon.transform.position == m_MovePos)
				{
					m_StepDelayTime += Time.deltaTime;
					m_MoveIcon.transform.position = m_MovePos;
					if (m_StepDelayTime > m_StepDelay)
					{
						m_StartTime = Time.time;
						m_Step = DrapStep.DrapActionTwo;
					}
					return;
				}
			}
			else
			{
				// Clearing m_Start makes FixedUpdate skip moving and label updates until the
				// Invoke sets it again after m_StepDelay seconds.
				if (Vector3.Distance(m_MovePos, m_MoveIcon.transform.position) < m_EndDirection)
				{
					m_Step = DrapStep.DrapActionTwo;
					m_Start = false;
					Invoke("StepDelay",m_StepDelay);
					return;
				}
			}
			break;
			
		case DrapStep.DrapActionTwo:
			m_MovePos = m_TargetPlayer.transform.position;
			m_Direction = Vector3.Distance(m_MovePos, m_MoveIcon.transform.position);

			if (m_Direction < m_EndDirection)
			{
				// The cube is a separate root object, so it is destroyed along with this one.
				Destroy(gameObject);
				Destroy(m_MoveIcon.gameObject);
			}
			break;
		}
	}

	void StepDelay()
	{
		m_Start = true;
	}

	/// <summary> 아이템 이동관련 무브 </summary>
	void SetGameObjectPosition()
	{
		if (m_Start == false)
		{
			return;
		}

		/// 세로 방향의 무브 모드인 경우(아이템 떨어지는 효과)
		if (m_Vertical == true)
		{
			/// 이동방향 구하기
			Vector3 _centerPos = (m_MoveIcon.transform.position + m_MovePos) * 0.5f;
			
			_centerPos -= new Vector3(0, m_Direction, 0);
			
			Vector3 _movedir = m_MoveIcon.transform.position - _centerPos;
			Vector3 _movedir2 = m_MovePos - _centerPos;
			// m_MoveSpeed acts as a duration. For example, 2 lands the icon after 2 seconds.
			float _time = (Time.time - m_StartTime) / m_MoveSpeed;

			m_MoveIcon.transform.position = Vector3.Slerp(_movedir, _movedir2, _time);
			m_MoveIcon.transform.position += _centerPos;
		}
		/// 튕겼다가 라프효과 
		else
		{
			Vector3 direction = (m_MovePos - m_MoveIcon.transform.position).normalized;
			// This moves a fixed m_MoveSpeed*deltaTime per frame. An m_EndDirection smaller than
			// half of that step may never be met.
			m_MoveIcon.transform.position += direction * m_MoveSpeed * Time.deltaTime;
		}
	}

	/// <summary> 아이템 위치를 UI에 맞게 변경 </summary>
	void SetUISpritePosition(Vector3 _pos)
	{
		if (m_Start == false)
		{
			return;
		}
		m_ScreenPoint = m_UseCamera.WorldToScreenPoint(m_MoveIcon.transform.position);
		m_ScreenPoint.x *= ((float)1280 / Screen.width);
		m_ScreenPoint.y *= ((float)720 / Screen.height);
		transform.localPosition = m_ScreenPoint;
	}

	/// <summary> 카메라 줌에 맞춰 아이템 크기를 조정한다. </summary>
	void MouseWhellToItemScale(float _fieldOfView)
	{
		// Only field-of-view values in [20, 50] are applied. They map to a zoom value of 0..1, so
		// 35 gives 0.5.
		if (_fieldOfView > 50.0f)			
		{
			return;
		}
		
		if (_fieldOfView < 20.0f)
		{	
			return;
		}

		if (m_CameraView != _fieldOfView)
		{
			m_CameraView = m_UseCamera.fieldOfView;
			m_ZoomValue = (m_CameraView - 20.0f) / 30.0f;
			m_MySprite.transform.localScale -= new Vector3(m_ZoomValue, m_ZoomValue, m_ZoomValue);
		}
	}
}
