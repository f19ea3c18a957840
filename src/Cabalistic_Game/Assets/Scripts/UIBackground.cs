/*
 * Handles input on the full-screen background. A click picks or clears a target by raycast, or
 * brings the main UI back; a drag orbits the camera; a two-finger pinch zooms. m_MainOnOff tracks
 * main UI visibility, and m_ForcedMainOff, set by MainOff, blocks MainOn until a background click
 * clears it. Start finds the NetworkManager and UIManager that OnClick and the toggles use.
 */
using UnityEngine;

public class UIBackground : MonoBehaviour {
	
	public GamePopupManager m_PopupManager;
	public GameObject m_UserToPanel;
	public CmeraController m_camera;

	public bool nowTouched;
	[System.NonSerialized]
	public bool m_MainOnOff = true;
	 
	public GameObject m_MotionList;
	public GameObject m_keyboardList;
	[System.NonSerialized]
	public float m_MainOffTime;
	
	private float m_OldTouchDistance;
	private float m_NowTouchDistance;

	[System.NonSerialized]
	public bool m_ForcedMainOff;
	
	private NetworkManager m_NetManager;
	private UIManager m_UImanger;

	void Start()
	{
		m_NetManager = FindObjectOfType<NetworkManager>();
		m_UImanger = FindObjectOfType<UIManager>();
	}

	void Update()
	{
		SetViewByTouch();
	}

	/// <summary>
	/// Ignored until the own client exists; every accepted click resets m_MainOffTime.
	/// </summary>
	void OnClick() 
	{
		if(m_NetManager.m_MyClient == null) 
		{
			return;
		}

		m_MainOffTime = 0;
		
		if(m_MainOnOff)
		{
			
			m_PopupManager.BackGroundClick();
			
			if(m_PopupManager.m_CharacterManager != null)
			{
				// While targeting is active, the click ends after BackGroundClick.
				if(m_PopupManager.m_CharacterManager.m_IsTargeting) return;
			}
				
			Ray ray = m_camera.camera.ScreenPointToRay(UICamera.currentTouch.pos);	//터치한 px에서 ray를 쐈을 때
			RaycastHit hit;
			// Range is 50 units. A hit without BasicPart or a miss clears the target; a
			// quest-object part becomes the target; any other part leaves the target unchanged.
			if(Physics.Raycast(ray, out hit, 50, -1041))
			{
				BasicPart _part = hit.transform.GetComponent<BasicPart>();
				if(_part == null)
				{
					m_NetManager.DischargedTarget();
				}
				else
				{
					QuestObjectType eType = m_NetManager.m_QuestManager.IsQuestObject(_part.m_AClient);
					if(eType != QuestObjectType.Type_NoneQuestObject)
					{
						m_NetManager.SetTarget(_part.m_AClient);
						if(_part.m_AClient == m_NetManager.m_MyClient)
							m_NetManager.m_CharManager.MyCharacterTouch();
					}
				}
			}
			else
			{
				m_NetManager.DischargedTarget();
			}
		}
		else
		{
			m_ForcedMainOff = false;
			MainOn();
		}
	}

	void OnDrag(Vector2 delta)    
	{
		m_MainOffTime = 0;

		// The dominant axis wins; horizontal drag is scaled by 1/2.5, vertical by 1/7.5, and both
		// are negated.
		if(Mathf.Abs(delta.x) > Mathf.Abs(delta.y))
		{
			m_camera.AddHorizontal(- delta.x / 2.5f);
		}
		else
		{
			m_camera.AddVertical(- delta.y / 7.5f);
		}
	}
 
	void OnPress(bool isDown)
	{
		if(isDown)
		{
			Cursor.visible = false;
		}
		else Cursor.visible = true;
	}

	public void MainOn()
	{
		if(m_ForcedMainOff) return;
		
		m_MainOnOff = true;
		m_UImanger.TurnOnMain();
		

		m_UserToPanel.SetActive(true);
	}

	public void MainOffAuto()
	{
		m_MainOnOff = false;
		m_UImanger.TurnOffMain();
		
		m_UserToPanel.SetActive(false);
	}
	
	public void MainOff()
	{
		m_ForcedMainOff = true;
		m_MainOnOff = false;
		m_UImanger.TurnOffMain();
		

		m_UserToPanel.SetActive(false);
	}

	public void SetViewByMouseWhell()
	{
		float i = Input.GetAxisRaw("Mouse ScrollWheel");	
		SetFieldOfView(i);
	}

	public void SetViewByTouch()
	{
		if(nowTouched) return;
		// Acts only when a finger moved; widening zooms with +0.1 and narrowing with -0.1. The
		// distance resets to 0 below two touches, so a new pinch's first frame counts as widening.
		if (Input.touchCount >= 2) 
		{
			if(Input.GetTouch(0).phase != TouchPhase.Moved) 
			{
				if(Input.GetTouch(1).phase != TouchPhase.Moved) 
				{
					return;
				}
			}
			
			m_NowTouchDistance = Vector2.Distance(Input.touches[0].position, Input.touches[1].position);
			
			if (m_NowTouchDistance > m_OldTouchDistance) 
			{
				SetFieldOfView(0.1f);
			}
			else if (m_NowTouchDistance < m_OldTouchDistance) 
			{
				SetFieldOfView(-0.1f);
			}
			
			m_OldTouchDistance = m_NowTouchDistance;
		}
		else m_OldTouchDistance = 0;
	}

	/// <summary>
	/// Stops at the limits of camera Zoom, at or above 1 for negative and at or below 0 for
	/// positive input. A value of 0.1 calls AddZoom(-0.025).
	/// </summary>
	public void SetFieldOfView(float _value)
	{
		if(_value == 0) return;
		if(_value < 0 && m_camera.Zoom >= 1)return;
		if(_value > 0 && m_camera.Zoom <= 0)return;
		
		m_camera.AddZoom(-_value * 0.25f);
	}
}
