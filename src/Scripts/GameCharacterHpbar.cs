/*
 * Drives one character's overhead status widget: name and title text, an HP fill bar, a trailing
 * bar, a death mark and a quest mark. SetUserStatus and SetUserDie store the HP fraction in
 * m_HpPercent, and SetHpbarAction reads it to ease the trailing bar down toward it. Colors and the
 * bar and quest toggles are set separately by callers. Every widget reference is null-checked, so
 * a missing widget is simply skipped.
 */
using UnityEngine;
using SyncClient;

// 캐릭터 머리 위 상태 UI : 이름, 칭호, HP 바, 퀘스트 표시 (AClient.m_StatusUI, UIPanelPoll.m_StatusUI 에 붙는다)
public class GameCharacterHpbar : MonoBehaviour
{
	public GameObject m_HpbarObject;
	public UISprite m_HpbarSprite;
	public UISprite m_HpbarActionSprite;		// 깎인 만큼 천천히 따라가는 바
	public UILabel m_NameLabel;
	public UILabel m_TitleLabel;
	public GameObject m_QuestMark;
	public GameObject m_DieMark;

	public Color m_FriendHpColor = Color.green;
	public Color m_EnemyHpColor = Color.red;
	public float m_ActionSpeed = 0.5f;			// 초당 줄어드는 비율

	float m_HpPercent = 1f;

	public void SetUserStatus(AUserConstructor _userCon)
	{
		if (_userCon == null)
			return;

		if (m_NameLabel != null)
			m_NameLabel.text = ExtensionTools.MyLanguageString(_userCon.NAME);

		if (m_TitleLabel != null)
			m_TitleLabel.text = string.IsNullOrEmpty(_userCon.NORMALTITLE) ? string.Empty : ExtensionTools.MyLanguageString(_userCon.NORMALTITLE);

		long max = _userCon.HEALTH.AbsoluteMax.GetRealValue();
		long now = _userCon.HEALTH.AbsoluteValue.GetRealValue();
		// A non-positive max gives 0 instead of dividing by zero; for example, now 30 and max 120
		// give 0.25.
		m_HpPercent = max <= 0 ? 0f : Mathf.Clamp01((float)now / (float)max);

		if (m_HpbarSprite != null)
			m_HpbarSprite.fillAmount = m_HpPercent;

		// The death mark is hidden only here, once HP is above zero again; SetUserDie is what
		// shows it.
		if (m_DieMark != null && m_HpPercent > 0f && m_DieMark.activeSelf)
			m_DieMark.SetActive(false);
	}

	public void SetHpbarOnOff(bool _onoff)
	{
		if (m_HpbarObject == null)
			return;

		if (m_HpbarObject.activeSelf != _onoff)
			m_HpbarObject.SetActive(_onoff);
	}

	public void SetUserDie()
	{
		m_HpPercent = 0f;

		if (m_HpbarSprite != null)
			m_HpbarSprite.fillAmount = 0f;

		if (m_DieMark != null && !m_DieMark.activeSelf)
			m_DieMark.SetActive(true);
	}

	// 매 프레임 : 뒤 바가 현재 HP 까지 따라간다
	public void SetHpbarAction()
	{
		if (m_HpbarActionSprite == null)
			return;

		float fill = m_HpbarActionSprite.fillAmount;

		// If HP rose or the bar already matches, the trailing bar jumps straight to the new value
		// instead of animating.
		if (fill <= m_HpPercent)
		{
			m_HpbarActionSprite.fillAmount = m_HpPercent;
			return;
		}

		// Example: fill 0.8, target 0.25, speed 0.5 and delta 0.1 s give 0.75; Max keeps it from
		// dropping below the target.
		m_HpbarActionSprite.fillAmount = Mathf.Max(m_HpPercent, fill - m_ActionSpeed * Time.deltaTime);
	}

	public void SetUserNickColor(Color _color)
	{
		if (m_NameLabel != null)
			m_NameLabel.color = _color;
	}

	// 아군(파티)이면 아군색, 아니면 적색
	public void SetHpBarColor(bool _isFriend)
	{
		if (m_HpbarSprite != null)
			m_HpbarSprite.color = _isFriend ? m_FriendHpColor : m_EnemyHpColor;
	}

	// NPC 가 줄 수 있는 퀘스트가 있으면 머리 위 표시
	public void IsQuestObecjt(Pilot _pilot, bool _isQuest)
	{
		if (m_QuestMark == null)
			return;

		if (m_QuestMark.activeSelf != _isQuest)
			m_QuestMark.SetActive(_isQuest);
	}
}
