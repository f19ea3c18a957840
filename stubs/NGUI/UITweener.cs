// Stand-in for NGUI's tweens (UITweener, TweenAlpha, TweenPosition, TweenScale, TweenRotation): while enabled they move
// from 'from' to 'to' over 'duration' seconds of frames, then fire onFinished.
using System.Collections.Generic;
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();

	private float m_Factor;
	private float m_Direction = 1f;

	void Update()
	{
		// The factor moves linearly and plays once with no delay in this stub, unlike NGUI's
		// UITweener, which shapes it with its animation curve and can loop or ping-pong.
		m_Factor = Mathf.Clamp01(m_Factor + (duration > 0f ? Time.deltaTime / duration : 1f) * m_Direction);
		OnUpdate(m_Factor);

		if (m_Direction > 0f ? m_Factor >= 1f : m_Factor <= 0f)
		{
			enabled = false;
			EventDelegate.Execute(onFinished);
		}
	}

	public void Play(bool forward)
	{
		m_Direction = forward ? 1f : -1f;
		enabled = true;
	}

	public void ResetToBeginning()
	{
		m_Factor = m_Direction < 0f ? 1f : 0f;
		OnUpdate(m_Factor);
	}

	protected abstract void OnUpdate(float factor);
}

public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void OnUpdate(float factor)
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null)
			w.alpha = Mathf.Lerp(from, to, factor);
	}
}

public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor)
	{
		transform.localPosition = Vector3.Lerp(from, to, factor);
	}
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;

	protected override void OnUpdate(float factor)
	{
		transform.localScale = Vector3.Lerp(from, to, factor);
	}
}

public class TweenRotation : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void OnUpdate(float factor)
	{
		transform.localRotation = Quaternion.Euler(Vector3.Lerp(from, to, factor));
	}
}
