/*
 * Drives a character animator, and optionally a wing animator, through animator parameters. Each
 * SetAnim overload maps one action family to a fixed "Index" value and puts the enum value into
 * "sIndex1". Transport and movement are written as floats to both animators. The last index and
 * sub-index are kept so the Cancel methods know which family is playing.
 */
using UnityEngine;

// 캐릭터 애니메이터 조작 (AClient.m_AC)
// 애니메이터 파라미터 : "Index" (동작 번호, 100 = 대기), "sIndex1" (세부 번호), "Moving", "Transport", "Value1"
public class AnimationCntl
{
	public Animator m_Animator;
	public Animator m_WingAnimator;

	const int INDEX_IDLE = 100;
	const int INDEX_ACT = 9;			// 감정표현/매력 동작
	const int INDEX_ANIMTYPE = 20;
	const int INDEX_BEHIT = 40;
	const int INDEX_WORK = 60;

	int m_CurrentIndex = INDEX_IDLE;
	int m_CurrentSub = 0;

	public void SetCharAnimator(Animator _animator)
	{
		m_Animator = _animator;
	}

	public void SetWingAnimator(Animator _animator)
	{
		m_WingAnimator = _animator;
	}

	/// <summary>
	/// The pair is stored before the null check, so the Cancel methods see the requested state even
	/// while no animator is attached.
	/// </summary>
	private void SetIndex(int _index, int _sub)
	{
		m_CurrentIndex = _index;
		m_CurrentSub = _sub;

		if (m_Animator == null)
			return;

		m_Animator.SetInteger("Index", _index);
		m_Animator.SetInteger("sIndex1", _sub);
	}

	// 스킬 동작 : _idx 0~9, _time 재생 시간 (음수면 기본 대기로)
	public void SetAnim(Class _class, int _idx, float _time)
	{
		if (_time < 0f)
		{
			SetIndex(INDEX_IDLE, 0);
			return;
		}

		// Here the skill slot becomes the Index and the class becomes the sub-index. For example,
		// _idx 3 with a class whose value is 2 gives Index 3 and sIndex1 2.
		SetIndex(_idx, (int)_class);

		if (m_Animator != null)
			m_Animator.SetFloat("Value1", _time);
	}

	public void SetAnim(AnimType _type)
	{
		SetIndex(INDEX_ANIMTYPE, (int)_type);
	}

	public void SetAnim(ActType _type)
	{
		if ((int)_type == 0)
		{
			SetIndex(INDEX_IDLE, 0);
			return;
		}

		SetIndex(INDEX_ACT, (int)_type);

		if (m_Animator != null)
			m_Animator.SetFloat("Value1", (float)(int)_type);
	}

	public void SetAnim(BeHitType _type)
	{
		SetIndex(INDEX_BEHIT, (int)_type);
	}

	public void SetAnim(idleType _type)
	{
		SetIndex(INDEX_IDLE, (int)_type);
	}

	public void SetAnim(WorkType _type)
	{
		SetIndex(INDEX_WORK, (int)_type);
	}

	// 해당 동작 중이면 대기로
	public void Cancel(AnimType _type)
	{
		// Resets only when both the family and the exact type match, so cancelling one anim type
		// leaves a different one playing.
		if (m_CurrentIndex == INDEX_ANIMTYPE && m_CurrentSub == (int)_type)
			SetIndex(INDEX_IDLE, 0);
	}

	public void Cancel()
	{
		SetIndex(INDEX_IDLE, 0);
	}

	public void WorkCancel()
	{
		if (m_CurrentIndex == INDEX_WORK)
			SetIndex(INDEX_IDLE, 0);
	}

	public void SetTransport(Transport _transport)
	{
		float value = (float)(int)_transport;

		if (m_Animator != null)
			m_Animator.SetFloat("Transport", value);

		if (m_WingAnimator != null)
			m_WingAnimator.SetFloat("Transport", value);
	}

	public void SetMoving(MovingAnimState _state)
	{
		float value = (float)(int)_state;

		if (m_Animator != null)
			m_Animator.SetFloat("Moving", value);

		if (m_WingAnimator != null)
			m_WingAnimator.SetFloat("Moving", value);
	}
}
