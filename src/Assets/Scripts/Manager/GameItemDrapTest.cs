using UnityEngine;

public class GameItemDrapTest : MonoBehaviour
{
	public GameDrapManager m_DrapManager = null;
	/// <summary> 드랍템 </summary>
	public SyncClient.AItem m_Item = null;
	/// <summary> 드랍 돈 </summary>
	public long m_Gold = 0;
	/// <summary> 아이템 오브젝트 </summary>
	private GameObject m_MoveIcon = null;
	/// <summary> MeshRenderer </summary>
	public MeshRenderer m_MeshRenderer = null;
	public MeshRenderer m_PetTransfromRenderer = null;
	
	public float m_StartRayCastPosY = 0;
	public int m_StartPosChangeY = 0;
	/// <summary> 아이템 뿌리기 y축 보정 사이즈 </summary>
	public float m_EndPosChangeY = 0.5f;
	/// <summary> 스탭 딜레이 누적 시간 </summary>
	private float m_StepDelayTime = 0;
	/// <summary> 마지막 플레이어에게 먹히는 지점 </summary>
	public float m_ActionEndDirection = 0.2f;
	/// <summary> 이 거리보다 멀어지면 연출 후 제거 </summary>
	public float m_MoveActionLimitDirection = 15f;
	/// <summary> 이벤트 딜레이 타임 </summary>
	public float m_StepDelay = 1.0f;
	/// <summary> 이동 곡선 높이 </summary>
	private float m_Direction = 0;
	/// <summary> 최대치 원활한 애니메이션을 위해서. </summary>
	public float m_DirectionMax = 0;
	/// <summary> MonaterPos to FloorPos </summary>
	public float m_FloorToplaterDir = 1;
	/// <summary> dropStep </summary>
	private DrapStep m_Step;
	/// <summary> 무브 방향 </summary>
	private Vector3 m_MovePos =	Vector3.zero;
	/// <summary> 타겟 유니트 </summary>
	private GameObject m_TargetPlayer = null;
	private Camera m_UseCamera = null;
	private GameObject m_UseLabelObject = null;
	/// <summary> 시작 시간 </summary>
	private float m_StartTime = 0;
	/// <summary> 떨어지는 위치 y축 상승 정도 </summary>
	public float m_MonsterToFloorDir = 1;			
	/// <summary> 아이템 무브 스피드</summary>
	public float m_MoveSpeed = 1.0f;		
	/// <summary> 아이템 시작점</summary>
	private bool m_Start = false;

	void DrapEventInit()
	{
		m_MoveIcon = null;
		m_UseLabelObject = null;
		m_TargetPlayer = null;
		m_StepDelayTime = 0;
		m_MovePos = Vector3.zero;
		m_Direction = 0;
		m_StartTime = 0;
		m_Step = DrapStep.DrapNone;
		m_Start = false;
	}

	/// <summary> 드랍 아이템 연출 시작 </summary>
	public void EventInfo(DrapItem _itemInfo)
	{
		DrapEventInit();
	
		_itemInfo.ThisObject.SetActive(true);
		_itemInfo.UILabelObject.SetActive(true);

		m_MoveIcon = _itemInfo.ThisObject;
		m_UseCamera = _itemInfo.UICameraInfo;
		m_UseLabelObject = _itemInfo.UILabelObject;

		if (m_StartPosChangeY != 0)
		{
			// The lift is 1% of the current height times m_StartPosChangeY, capped at 1 unit. For
			// example, y=40 and factor 2 give 0.8, while y=100 and factor 2 give 2, which is
			// capped to 1.
			float _PosY = m_MoveIcon.transform.position.y * 0.01f;
			float _MonstserPos = _PosY * m_StartPosChangeY;

			if (_MonstserPos > 1)
			{
				_MonstserPos = 1;
			}
			m_MoveIcon.transform.position = new Vector3(m_MoveIcon.transform.position.x, m_MoveIcon.transform.position.y + _MonstserPos, m_MoveIcon.transform.position.z);
		}
		
		m_TargetPlayer = _itemInfo.TargerObject;

		// If the ray hits nothing within 30 units, m_MovePos keeps the Vector3.zero set by
		// DrapEventInit.
		RaycastHit hit;
		if (Physics.Raycast(new Vector3(_itemInfo.StartPos.x, _itemInfo.StartPos.y + m_StartRayCastPosY, _itemInfo.StartPos.z), 
			Vector3.down, out hit, 30.0f))
		{
			m_MovePos = new Vector3(hit.point.x, hit.point.y + m_EndPosChangeY, hit.point.z);

			// Keeps the landing point from sitting below the water surface height held by the
			// character manager.
			if (m_MovePos.y < m_DrapManager.m_NetWorkManager.m_CharManager.m_WaterHeight)
			{
				m_MovePos = new Vector3(m_MovePos.x, m_DrapManager.m_NetWorkManager.m_CharManager.m_WaterHeight, m_MovePos.z);
			}
		}
		m_Direction = m_MonsterToFloorDir;
		m_StartTime = Time.time;
		m_Step = DrapStep.DrapActionOne;
		m_Start = true;
	}

	/// <summary>
	/// 뿌리는 아이템 방향 타겟 방향 체크 후 업데이트
	/// </summary>
	void FixedUpdate()
	{
		if (m_Start == false)
		{
			return;
		}
		StepCheck();
		SetGameObjectPosition();
		SetUISpritePosition();
	}

	/// <summary> 스탭 변경시 방향 변경 체크 </summary>
	void StepCheck()
	{
		switch( m_Step )
		{
			case DrapStep.DrapActionOne:
			{
				float _distance = Vector3.Distance(m_MoveIcon.transform.position, m_MovePos);

				// The per-frame Slerp only closes part of the gap and never lands exactly, so a
				// 0.1 threshold is used. Inside it the icon is snapped and waits m_StepDelay
				// seconds before chasing the target.
				if (_distance < 0.1f)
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
			break;

			case DrapStep.DrapActionTwo:
			{	
				/// 타겟이 없는 경우 삭제한다.
				if (m_TargetPlayer == null)
				{
					m_DrapManager.Set3DNameRemove(m_MoveIcon.gameObject);
					m_DrapManager.Set3DItemNameRemove(m_UseLabelObject);
				}
				else
				{
					m_MovePos = m_TargetPlayer.transform.position;
					// m_Direction first holds the distance to the target, then is reused as the
					// arc height. For example, distance 4, max 2 and factor 1 give a height of 2.
					m_Direction = Vector3.Distance(m_MovePos, m_MoveIcon.transform.position);

					/// 먹으러 이동 중 거리가 멀리진 경우 연출
					if (m_Direction > m_MoveActionLimitDirection)
					{
						// The "too far" and "close enough" checks end the same way: font action,
						// then removal of the icon and its label.
						m_DrapManager.DrapItemFontAction(gameObject.GetComponent<GameItemDrapTest>());
						m_DrapManager.Set3DNameRemove(m_MoveIcon.gameObject);
						m_DrapManager.Set3DItemNameRemove(m_UseLabelObject);
						break;
					}

					/// 일정 거리가 되면 획득 연출
					if (m_Direction < m_ActionEndDirection)
					{
						m_DrapManager.DrapItemFontAction(gameObject.GetComponent<GameItemDrapTest>());
						m_DrapManager.Set3DNameRemove(m_MoveIcon.gameObject);
						m_DrapManager.Set3DItemNameRemove(m_UseLabelObject);
						break;
					}
									
					if (m_Direction > m_DirectionMax)
					{
						m_Direction = m_DirectionMax;
					}
					m_Direction = m_Direction * m_FloorToplaterDir;
				}
			}
			break;
		}
	}

	/// <summary> SetGameObject Position </summary>
	void SetGameObjectPosition()
	{
		if (m_Start == false)
		{
			return;
		}

		/// 이동방향 구하기
		Vector3 _centerPos = (m_MoveIcon.transform.position + m_MovePos) * 0.5f;

		// Lowering the centre by the arc height makes the Slerp between the two offsets bow upward
		// instead of following the straight line.
		_centerPos -= new Vector3(0, m_Direction, 0);

		Vector3 _movedir = m_MoveIcon.transform.position - _centerPos;
		Vector3 _movedir2 = m_MovePos - _centerPos;
		// t is a per-frame fraction, not elapsed time, so each step covers a share of what is
		// left. For example, speed 1 and delta 0.02 give 2% per step.
		float _time = m_MoveSpeed * Time.deltaTime;

		m_MoveIcon.transform.position = Vector3.Slerp(_movedir, _movedir2, _time);
		m_MoveIcon.transform.position += _centerPos;

		Vector3 _itemOne = m_MoveIcon.transform.position - m_UseCamera.transform.position;

		// Points the icon along the camera's line of sight so it faces the view.
		m_MoveIcon.transform.rotation = Quaternion.LookRotation(_itemOne);
	}

	/// <summary> Set3DUISprite Position </summary>
	void SetUISpritePosition()
	{
		if (m_Start == false)
		{
			return;
		}

		Vector2 _startPoint = m_UseCamera.WorldToScreenPoint(m_MoveIcon.transform.position);
		// Converts screen pixels into the 1280x720 UI space. For example, x=960 on a 1920-wide
		// screen becomes 640. The +35 places the label above the icon.
		_startPoint.x *= (1280.0f / (float)Screen.width);
		_startPoint.y *= (720.0f / (float)Screen.height);
		m_UseLabelObject.transform.localPosition = new Vector2(_startPoint.x, _startPoint.y + 35);
	}
}
