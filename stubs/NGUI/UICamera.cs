// Stand-in for NGUI's input side: UICamera (passes a click, press or drag to an object's components by message name),
// UIButton.onClick, UIEventListener and UIInput (with the game's local additions GetEnter/SetEnter).
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
	}

	public static MouseOrTouch currentTouch = new MouseOrTouch();

	// the camera of the scene's UICamera (the main camera without one)
	public static Camera mainCamera
	{
		get
		{
			UICamera cam = FindObjectOfType<UICamera>();
			return cam != null ? cam.GetComponent<Camera>() : Camera.main;
		}
	}

	// calls _funcName on every component of the object (with _obj when the method takes one argument)
	public static void Notify(GameObject _go, string _funcName, object _obj)
	{
		if (_go == null || !_go.activeInHierarchy)
			return;
		foreach (MonoBehaviour mb in _go.GetComponents<MonoBehaviour>())
		{
			if (mb == null)
				continue;
			MethodInfo m = EventDelegate.FindMethod(mb.GetType(), _funcName);
			if (m == null)
				continue;
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { _obj };
			m.Invoke(mb, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	// the player's input: a press, a release, a click (press, release, OnClick) at a screen point (the origin unless given),
	// and a drag from the origin
	public static void Press(GameObject _go, bool _isDown, Vector2 _pos = default(Vector2))
	{
		currentTouch.pos = _pos;
		Notify(_go, "OnPress", _isDown);
	}

	public static void Click(GameObject _go, Vector2 _pos = default(Vector2))
	{
		Press(_go, true, _pos);
		Press(_go, false, _pos);
		Notify(_go, "OnClick", null);
	}

	public static void Drag(GameObject _go, Vector2 _delta)
	{
		Press(_go, true);
		currentTouch.pos += _delta;
		Notify(_go, "OnDrag", _delta);
		Press(_go, false);
	}
}

public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();

	void OnClick()
	{
		// This stub blocks the click only on the component's enabled flag. NGUI's UIButton also
		// needs an enabled collider (its isEnabled) before it runs onClick.
		if (!enabled)
			return;
		EventDelegate.Execute(onClick);
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void BoolDelegate(GameObject go, bool state);

	public BoolDelegate onPress;

	void OnPress(bool isDown) { if (onPress != null) onPress(gameObject, isDown); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		if (listener == null)
			listener = go.AddComponent<UIEventListener>();
		return listener;
	}
}

public class UIInput : MonoBehaviour
{
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public List<EventDelegate> onChange = new List<EventDelegate>();

	public UILabel label;		// shows the value

	private string m_Value = "";
	private bool m_Enter;

	public string value
	{
		get { return m_Value; }
		set
		{
			if (m_Value == value)
				return;
			m_Value = value;
			if (label != null)
				label.text = value;
			EventDelegate.Execute(onChange);
		}
	}

	// 입력 중(엔터로 입력창이 열린 상태) 여부
	public bool GetEnter() { return m_Enter; }
	public void SetEnter(bool b) { m_Enter = b; }

	// the player's typing: the input is entered, takes the text and submits it
	public void Type(string _text)
	{
		m_Enter = true;
		value = _text;
		EventDelegate.Execute(onSubmit);
	}
}
