// Stand-in for the NGUI joystick script (NGUI_Joystick) the game's movement reads: pressed and dragged, it makes a move axis
// relative to the camera. Keys (WASD, arrows) stand in for dragging it, since a drag is not a typed line.
// It names the game's UIBackground, so the game's project compiles it (src/Game.csproj), not Stubs.csproj.
using UnityEngine;

public class NGUI_Joystick : MonoBehaviour
{
	public UIBackground m_UIBackground;		// 배경 (카메라 회전, 캐릭터 매니저가 가져감)
	public float m_Radius = 100f;				// 스틱이 끝까지 끌리는 거리 (px)
	public bool m_ForwardFix;					// 손을 떼도 카메라 정면을 보게 함

	[System.NonSerialized]
	public Vector2 axis;						// 카메라 기준 이동 방향 (x, z)

	private bool m_IsCharacterControll;		// 조작 잠금 (사망, 튜토리얼)
	private bool m_Pressed;
	private Vector2 m_Drag;

	public void SetIsCharacterControll(bool b)
	{
		m_IsCharacterControll = b;

		if (b)
			SerCharacterControllCancel();
	}

	public void SerCharacterControllCancel()
	{
		m_Pressed = false;
		m_Drag = Vector2.zero;
		axis = Vector2.zero;
	}

	void OnPress(bool _isDown)
	{
		if (m_IsCharacterControll)
			return;

		if (_isDown)
			m_Pressed = true;
		else
			SerCharacterControllCancel();
	}

	void OnDrag(Vector2 _delta)
	{
		if (m_IsCharacterControll || !m_Pressed)
			return;

		m_Drag += _delta;

		if (m_Drag.magnitude > m_Radius)
			m_Drag = m_Drag.normalized * m_Radius;
	}

	void Update()
	{
		if (m_IsCharacterControll)
		{
			axis = Vector2.zero;
			return;
		}

		Vector2 _stick = m_Drag / m_Radius;

		if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))		_stick.y += 1f;
		if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))	_stick.y -= 1f;
		if (Input.GetKey(KeyCode.D) || Input.GetKey(KeyCode.RightArrow))	_stick.x += 1f;
		if (Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.LeftArrow))	_stick.x -= 1f;

		if (_stick.magnitude > 1f)
			_stick = _stick.normalized;

		axis = _stick.sqrMagnitude > 0f ? GetStick(_stick) : Vector2.zero;
	}

	// 스틱 방향을 카메라가 보는 방향 기준으로 바꾼다 (위 = 카메라 정면)
	public Vector2 GetStick(Vector2 v)
	{
		float _angle = 0f;

		if (m_UIBackground != null && m_UIBackground.m_camera != null)
			_angle = m_UIBackground.m_camera.Horizontal;

		// 카메라는 대상에서 (cos, sin) 쪽에 있으므로 정면은 그 반대
		Vector2 _forward = -new Vector2(Mathf.Cos(_angle * Mathf.Deg2Rad), Mathf.Sin(_angle * Mathf.Deg2Rad));
		Vector2 _right = new Vector2(_forward.y, -_forward.x);

		return _right * v.x + _forward * v.y;
	}
}
