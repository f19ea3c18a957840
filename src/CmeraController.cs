/*
 * Third-person follow camera: while a target is set, the ChaseTarget coroutine places the camera
 * each frame at the target plus m_Offset, built from the horizontal and vertical angles and the
 * distance, moves it onto obstacles that block the view, lifts it to a water height, hides layer 9
 * when too close and aims above the target. Input methods act only while m_Moveable is true.
 * Close-up and highlight calls swap in another target and save the old view for the Stop methods
 * to restore.
 */
using UnityEngine;
using System.Collections;

[RequireComponent( typeof( Camera ) )]
public class CmeraController : MonoBehaviour
{
	[Tooltip("추적할 대상. None으로 두었다가 스크립트 상에서 설정 가능.")]
	public Transform m_Target;

	public bool m_Moveable = true ;

	public bool m_WaterCheck = true ;

	public float m_WaterCheckHeight = 176f;

	public bool m_OnWater = false ;

	private float m_ReturnSpeed = 20.0f ;
    
	private float m_height = 0.6f ;

	/// <summary>
	/// 줌
	/// </summary>
	[System.NonSerialized]
	public float m_ZoomValue = 1.0f;

	private float m_ZoomMin = 1.5f;
	private float m_ZoomMax = 20.0f;

	[Tooltip("대상으로부터의 거리")]
	public float m_Distance;
	/// <summary>
	/// The camera hides the character at under 1.8 and shows it again only from 1.9, so it does not
	/// flicker while the distance hovers near one threshold.
	/// </summary>
	private float m_HideDistance = 1.8f;
	private float m_ReturnDistance = 1.9f;

	private float m_FieldOfView;

	private int m_TerrainNBigObject = 3072;


	/// <summary>
	/// 타겟이 있는지 여부
	/// </summary>
	public bool Target { get { return m_Target != null; } }
    
	/// <summary>
	/// 3d인지 쿼터버전인지
	/// </summary>
	[System.NonSerialized]
	public bool m_Full3D = true ;

	[System.NonSerialized]
	public Vector3 m_Offset;

	/// <summary>
	/// 시야
	/// </summary>
	public float FieldOfView
	{
		get
		{
			return camera.fieldOfView;
		}
		set
		{
			camera.fieldOfView = value;
		}
	}
	/// <summary>
	/// 줌
	/// </summary>
	public float Zoom { get { return m_ZoomValue; } }

	/// <summary>
	/// 수직 각도
	/// </summary>
	public float Vertical { get { return m_VerticalAngle; } }

	[Tooltip("2.5D에서 횡각도")]
	[SerializeField]
	public float m_VerticalAngle;

	/// <summary>
	/// 수평 각도
	/// </summary>
	public float Horizontal { get { return m_HorizontalAngle; } }

	[Tooltip("2.5D에서 종각도")]
	[SerializeField]
	public float m_HorizontalAngle ;

	// 계산에 필요한 변수들
	private Vector3 m_fixedPos;
	private Vector3 m_CameraPos;

	private Vector3 m_TargetHeight;

	// 최종 결과
	[HideInInspector]
	new public Camera camera ;

	private float m_PrevDistance ;
	private float m_Passedlength ;
	private float m_FixedDistance ;
	private CameraState m_State ;
	private bool m_ClosedUp ;

	private Transform m_SavedTarget ;
	private float m_SavedDistance ;
	private float m_SavedHeight ;
	private float m_SavedScreenX ;
	private float m_SavedScreenY ;

	public Transform m_AudioListener;

	public float m_TagetScreenAngleX;
	public float m_TagetScreenAngleY;

	public float m_SaveDistance;
	public float m_OriginVerticalAngle;
	private float m_OriginHorizontalAngle;
	private float m_SavedHorizontalAngle;
	private float m_3DVerticalAngle;
	private float m_3DHorizontalAngle;

	private bool m_CharacterHide;


	void Awake ()
	{
		camera = GetComponent < Camera> () ;
		m_FieldOfView = camera . fieldOfView ;
		SaveStartValue ( m_Distance , m_VerticalAngle , m_HorizontalAngle ) ;
	}

	void Start ()
	{
		// Maps distance to a 0 to 1 zoom value, the inverse of the Lerp in AddZoom: distance 10
		// gives (10 - 1.5) / 18.5, about 0.46.
		m_ZoomValue = ( m_Distance - m_ZoomMin ) / ( m_ZoomMax - m_ZoomMin ) ;
		
		if ( Target )
		{
			SetTaget ( m_Target ) ;
		}		
	}
	IEnumerator ChaseTarget ()
	{
		m_State = CameraState.Standard ;
		
		// After this loop the state becomes NoneTarget, which lets the next SetTaget start the
		// coroutine again.
		while ( Target )
		{
			RefreshOffset () ;

			// When CheckTerrain returns true it has already put the camera on the obstacle, so
			// offset placement is skipped this frame.
			if ( CheckTerrain () == false )
			{
				if ( m_State == CameraState.Returning )
				{
					Vector3 pos = m_Target.position + m_Offset ;
					Vector3 fixedPos = m_Target.position + m_fixedPos ;
					
					m_Passedlength += m_ReturnSpeed * Time.deltaTime ;
					
					// Glides from the position saved by CameraPosUpdateSmoothly to the offset,
					// both relative to the current target position: with m_FixedDistance 4 and
					// speed 20 the ratio grows 5 per second and reaches 1 after 0.2 s, when the
					// state returns to Standard.
					float ratePassed = m_Passedlength / m_FixedDistance ;
					if ( ratePassed < 1.0f )
					{
						transform.position = Vector3.Lerp ( fixedPos , pos , ratePassed ) ;
					}
					else
					{
						transform.position = pos ;
						m_State = CameraState.Standard ;
					}
				}
				else if ( m_State == CameraState.Standard )
				{
					transform.position = m_Target.position + m_Offset ;
				}
			}
			
			
			m_CameraPos = transform.position;
			// Checked after every placement, so the water height wins over obstacle and return
			// positions; m_OnWater also makes AddVertical and AddZoom refuse downward and inward
			// steps.
			if(m_WaterCheck && m_CameraPos.y < m_WaterCheckHeight)
			{
				m_OnWater = true;
				m_CameraPos.y = m_WaterCheckHeight;
				transform.position = m_CameraPos;
			}
			else
			{
				m_OnWater = false;
			}

			m_PrevDistance = Vector3.Distance ( transform.position , m_TargetHeight ) ;
			if ( m_CharacterHide == false && m_PrevDistance < m_HideDistance )
			{
				m_CharacterHide = true ;
				camera . cullingMask &= ~ ( 1 << 9 ) ;
			}
			else if ( m_CharacterHide == true && m_PrevDistance >= m_ReturnDistance )
			{
				m_CharacterHide = false ;
				camera . cullingMask |= 1 << 9 ;
			}
			
			transform.LookAt(m_TargetHeight);
			transform.Rotate(m_TagetScreenAngleY,-m_TagetScreenAngleX,0f);

					m_AudioListener . position = m_Target . position ;

			yield return null ;
		}
		// 타겟 잡았다가 다시 놨을 경우
		m_State = CameraState.NoneTarget;
	}

	
	/// <summary>
	/// A ray from m_height above the target toward the wanted position places the camera just off
	/// any hit surface and marks it Blocked; a short ray down keeps it above ground. Both return
	/// true; otherwise a Blocked camera starts a smooth return.
	/// </summary>
	bool CheckTerrain ()
	{
		m_TargetHeight = m_Target.position + new Vector3( 0f , m_height , 0f );
		
		Vector3 pos = m_Target.position + m_Offset ;
		
		RaycastHit hit;
		if ( Physics . Raycast ( m_TargetHeight , ( pos - m_TargetHeight ) . normalized ,out hit ,
		                                    Vector3 . Distance ( m_TargetHeight , pos ) ,m_TerrainNBigObject ) )
		{
			this . transform . position = hit.point + hit.normal * camera.nearClipPlane ;
			
			m_State = CameraState.Blocked;
			
			
			
			
			return true;
		}
		
		if(Physics.Raycast(pos , Vector3.down, out hit , camera.nearClipPlane , m_TerrainNBigObject ))
		{
			this . transform . position = hit.point + hit.normal * camera.nearClipPlane ;
			
			return true;
		}
		
		if(m_State == CameraState.Blocked)
		{
			CameraPosUpdateSmoothly();
		}
		
		return false;
	}
	
	public void SetTaget(Transform _Target)
	{
		m_Target = _Target;
		
		if(m_State == CameraState.NoneTarget)
		{
			StartCoroutine(ChaseTarget());
		}
	}
	
	public void SetHorizontal(float _angle)
	{
		if(!m_Moveable)
			return;
		
		if(m_Full3D == false)
			return;
		
		m_HorizontalAngle = _angle;
		
	}
	public void LookHorizontal ( Vector2 _direction )
	{
		if ( m_Moveable == false )
			return;
		
		if ( m_Full3D == false )
			return;

		// The negated offset, flattened to XZ, points from camera to target; Vector2.Angle is
		// unsigned, 0 to 180, so this call only increases the angle.
		Vector2 tPos = new Vector2 ( m_Offset.x , m_Offset.z ) * -1.0f ;
		
		m_HorizontalAngle += Vector2 . Angle ( tPos.normalized , _direction ) ;
	}


	
	public void SetVertical(float _angle)
	{
		if(!m_Moveable)
			return;
		
		if(m_Full3D == false)
			return;
		
		m_VerticalAngle = _angle;
	}
	
	public void AddHorizontal(float _angle)
	{
		if(!m_Moveable)
			return;
		
		if(m_Full3D == false)
			return;
		
		_angle += m_HorizontalAngle;

		
		if(_angle > 360.0f)
		{
			_angle -= 360.0f;
		}
		else if(_angle < 0.0f)
		{
			_angle += 360.0f;
			
		}
		
		m_HorizontalAngle = _angle;
	}
	
	
	public void AddVertical(float _angle)
	{
		if(!m_Moveable)
			return;
		
		if(m_Full3D == false)
			return;
		
		// 물 속에서는 카메라 밑으로 못내리게 한다.
		if(m_OnWater && _angle < 0)
			return;
		
		// Between 85 and 205 upward steps are refused, and between 205 and 275 downward ones: at
		// 90, +5 is refused but -5 is taken.
		if( m_VerticalAngle < 205.0f && m_VerticalAngle >= 85.0f && _angle > 0f)
		{
			return;
		}
		if( m_VerticalAngle > 205.0f && m_VerticalAngle <= 275.0f && _angle < 0f)
		{
			return;
		}
		
		
		_angle += m_VerticalAngle;
		
		if(_angle > 360.0f)
		{
			_angle -= 360.0f;
		}
		else if(_angle < 0.0f)
		{
			_angle += 360.0f;
		}
		
		m_VerticalAngle = _angle;
	}
	
	public void AddZoom(float _value)
	{
		if(!m_Moveable)
			return;
		
		if(m_OnWater && _value < 0)
			return;
		
		m_ZoomValue += _value;
		m_Distance = Mathf.Lerp ( m_ZoomMin , m_ZoomMax , m_ZoomValue ) ;
	}
	
	/// <summary>
	/// The horizontal direction is scaled by the cosine of the vertical angle and the height is its
	/// sine, so vertical 30, horizontal 0 and distance 10 give about (8.66, 5, 0). Skipped during a
	/// close-up so the offset taken from the target's forward stays.
	/// </summary>
	void RefreshOffset ()
	{
		if ( m_ClosedUp == true )
			return ;
		
		Vector2 verticalvec = GetVector2ByAngle ( m_VerticalAngle ) . normalized ;
		Vector2 horizonvec = GetVector2ByAngle ( m_HorizontalAngle ) . normalized ;
		
		horizonvec *= verticalvec . x ;
		
		m_Offset = new Vector3 ( horizonvec.x , verticalvec.y , horizonvec.y ) * m_Distance ;
	}
	

	
	/// <summary>
	/// Coroutine: it turns m_HorizontalAngle at 120 degrees per second toward the new target's
	/// facing angle, then closes up at distance 5 along its forward; within 10 degrees it calls
	/// SetCloseUpObject at once. The turn ends early when m_Moveable becomes true.
	/// </summary>
	public IEnumerator SetHighlightObject ( Transform _newTarget )
	{
		if ( _newTarget == null )
			yield break ;
		
		m_SavedHorizontalAngle = m_HorizontalAngle ;
		
		Vector2 back = new Vector2 ( _newTarget . forward . x , _newTarget . forward . z ) ;
		
		// Facing angle in the XZ plane, measured from +X and mirrored to 360 minus it when forward
		// z is negative: forward (0, 0, -1) gives 270.
		float ang = Vector2 . Angle ( back , new Vector2 ( 1.0f , 0.0f ) ) ;
		if ( back . y < 0.0f )
			ang = 360.0f - ang ;

		float rotateAngle = m_HorizontalAngle - ang ;

		// 이미 뒤가 바라보는 각도라면
		if ( Mathf . Abs ( rotateAngle ) < 10.0f )
		{
			SetCloseUpObject ( _newTarget , 5.0f , 0.0f , 0.0f , 0.0f ) ;
			
			yield break ;
		}
		
		m_Moveable = false ;
		
		m_SavedTarget = m_Target ;
		m_SavedDistance = m_Distance ;
		m_SavedHeight = m_height ;
		m_SavedScreenX = m_TagetScreenAngleX ;
		m_SavedScreenY = m_TagetScreenAngleY ;
		
		SetTaget ( _newTarget ) ;
		
		// Current 120 and facing 90 give 30, remapped below to -330 with speed +120, so the loop
		// runs until it rises above -10, about 2.7 s; -90 becomes 270 with speed -120.
		float speed = 120.0f ;
		
		// 목표 각도보다 아슬아슬하게 못미쳤다면
		if ( rotateAngle < -180.0f )
		{
		}
		// 목표 각도보다 이미 크지만 조금 크다면
		else if ( rotateAngle < 0.0f )
		{
			rotateAngle = 360.0f + rotateAngle ;
			speed = - speed ;
		}
		else if ( rotateAngle < 180.0f )
		{
			rotateAngle = - 360.0f + rotateAngle ;
		}
		else
		{
			speed = - speed ;
		}
		while ( true )
		{
			yield return null ;

			if ( m_Moveable == true )
				yield break ;
			
			float absAngle = Mathf . Abs ( rotateAngle ) ;

			// 목표 각도와 현재 각도의 차가 360을 넘었다면
			if ( absAngle > 360.0f )
				yield break ;

			// 회전이 다 된 상태라면
			if ( absAngle < 10.0f )
				break ;
			
			float movedValue = speed * Time.deltaTime ;
			
			m_HorizontalAngle += movedValue ;
			
			rotateAngle += movedValue ;
		}
		
		m_ClosedUp = true ;
		
		m_Distance = 5.0f ;
		
		m_Offset = _newTarget.forward * m_Distance ;
		
		CameraPosUpdateSmoothly () ;
	}
	
	/// <summary>
	/// Restores the angle saved in SetHighlightObject and the saved view; unlike StopCloseUpObject
	/// it does not check m_ClosedUp first.
	/// </summary>
	public void StopHighlightObject ()
	{
		m_HorizontalAngle = m_SavedHorizontalAngle ;
		
		m_Moveable = true ;
		
		m_ClosedUp = false ;
		
		// 타겟.
		SetTaget ( m_SavedTarget ) ;
		
		// 거리 0일때 문제가 있었는지 문제임.
		m_Distance = m_SavedDistance ;
		
		m_height = m_SavedHeight ;
		
		m_TagetScreenAngleX = m_SavedScreenX ;
		m_TagetScreenAngleY = m_SavedScreenY ;
		
		RefreshOffset () ;
		
		CameraPosUpdateSmoothly () ;
	}
	
	public void SetCloseUpObject ( Transform _newTarget ,
	                               float _Distance = 5.0f ,
	                               float _height = 0.0f ,
	                               float _ScreenX = 0.0f ,
	                               float _ScreenY = 0.0f )
	{
		if ( _newTarget == null )
			return ;
		
		// Saves only on the first close-up, so chained close-ups still restore the view from
		// before the first one.
		if ( m_ClosedUp == false )
		{
			m_Moveable = false ;
			
			m_ClosedUp = true ;
			
			m_SavedTarget = m_Target ;
			m_SavedDistance = m_Distance ;
			m_SavedHeight = m_height ;
			m_SavedScreenX = m_TagetScreenAngleX ;
			m_SavedScreenY = m_TagetScreenAngleY ;
		}
		
		SetTaget ( _newTarget ) ;
		
		m_Distance = _Distance ;
		
		m_height = _height ;
		
		m_TagetScreenAngleX = _ScreenX ;
		m_TagetScreenAngleY = _ScreenY ;
		
		m_Offset = _newTarget.forward * _Distance ;
		
		CameraPosUpdateSmoothly () ;
		
		// Replaces the Returning state just set, so the loop, with RefreshOffset skipped, puts the
		// camera straight at the close-up offset on its next frame.
		m_State = CameraState.Standard ;
	}
	
	public void StopCloseUpObject ()
	{
		if ( m_ClosedUp == false )
			return ;
		
		m_Moveable = true ;
		
		m_ClosedUp = false ;
		
		// 타겟.
		SetTaget ( m_SavedTarget ) ;
		
		// 거리 0일때 문제가 있었는지 문제임.
		m_Distance = m_SavedDistance ;
		
		m_height = m_SavedHeight ;
		
		m_TagetScreenAngleX = m_SavedScreenX ;
		m_TagetScreenAngleY = m_SavedScreenY ;
		
		RefreshOffset () ;
		
		CameraPosUpdateSmoothly () ;
	}
	
	private void SaveStartValue ( float _distance , float _VerticalAngle , float _HorizontalAngle )
	{
		m_SaveDistance = _distance ;
		m_OriginVerticalAngle = _VerticalAngle ;
		m_OriginHorizontalAngle = _HorizontalAngle ;
	}

	/// <summary>
	/// 캐릭터 카메라 초기설정
	/// </summary>
	public void CameraViewPositionInit()
	{
		if ( m_State == CameraState.NoneTarget )
			return;
		
		if ( m_State != CameraState.Standard )
			m_State = CameraState.Standard;
	}
	
	public void Switch3DNQuater(CameraFixFree _type)
	{
		if(_type == CameraFixFree.Free3D)
		{
			m_Full3D = true;
			
			if(m_Distance > 15.0f)
			{
				m_ZoomValue = 1.0f;
			}
			
			m_VerticalAngle = m_3DVerticalAngle;
			m_HorizontalAngle = m_3DHorizontalAngle;
		}
		else
		{
			m_Full3D = false;
			m_3DVerticalAngle = m_VerticalAngle;
			m_3DHorizontalAngle = m_HorizontalAngle;
			
			m_VerticalAngle = m_OriginVerticalAngle;
			m_HorizontalAngle = m_OriginHorizontalAngle;
		}
		
		m_Distance = Mathf . Lerp ( m_ZoomMin , m_ZoomMax , m_ZoomValue ) ;
		
		RefreshOffset();
		CameraPosUpdateSmoothly();
	}
	
	/// <summary>
	/// Records the camera's current offset from the target and the distance to the wanted offset,
	/// and sets Returning so the chase loop glides from there at m_ReturnSpeed.
	/// </summary>
	public void CameraPosUpdateSmoothly()
	{
		if(m_Target == null)
			return;
		
		m_fixedPos = transform.position - m_Target.position;
		m_Passedlength = 0f;
		m_FixedDistance = Vector3.Distance(m_fixedPos, m_Offset);
		m_State = CameraState.Returning;
	}
	
	public Vector2 GetVector2ByAngle(float _angle)
	{
		_angle *= Mathf.Deg2Rad;
		return new Vector2 (Mathf.Cos(_angle), Mathf.Sin(_angle));		
	}
	
	/// <summary>
	/// Distance to zoom value, clamped: 25 gives 1, 1 gives 0, 10 gives about 0.46.
	/// </summary>
	public float GetTargetZoomValue ( float _targetValue )
	{
		if ( _targetValue > m_ZoomMax )
			return 1.0f ;
		else if ( _targetValue < m_ZoomMin )
			return 0.0f ;
		
		return ( _targetValue - m_ZoomMin ) / ( m_ZoomMax - m_ZoomMin ) ;		
	}
}
