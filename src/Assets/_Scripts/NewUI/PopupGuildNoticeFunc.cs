/*
 * Wires the guild notice popup's label, input and cancel button. GetNoticeChange writes a changed,
 * non-empty input into the label and returns it. NoticeChangeCancel copies the label back into the
 * input and hides the cancel button.
 */
using UnityEngine;

// 길드 공지 창 (GamePopupSocial.m_GuildNoticePopupFunc)
public class PopupGuildNoticeFunc : MonoBehaviour
{
	public UILabel m_NoticeLabel;
	public UIInput m_NoticeInput;
	public GameObject m_NoticeCancelButton;

	// 입력한 새 공지, 바뀐 것이 없으면 null (수정 취소)
	public string GetNoticeChange()
	{
		if (m_NoticeInput == null)
			return null;

		string notice = m_NoticeInput.value;
		if (string.IsNullOrEmpty(notice))
			return null;

		if (m_NoticeLabel != null && m_NoticeLabel.text == notice)
			return null;

		// The label takes the new text before returning, so a second call with the same input
		// returns null.
		if (m_NoticeLabel != null)
			m_NoticeLabel.text = notice;

		return notice;
	}

	public void SetGuildNoticeCancelButtonOnOff(bool _onoff)
	{
		if (m_NoticeCancelButton == null)
			return;

		if (m_NoticeCancelButton.activeSelf != _onoff)
			m_NoticeCancelButton.SetActive(_onoff);
	}

	// 입력을 지금 공지로 되돌린다
	public void NoticeChangeCancel()
	{
		if (m_NoticeInput != null)
			m_NoticeInput.value = m_NoticeLabel != null ? m_NoticeLabel.text : string.Empty;

		SetGuildNoticeCancelButtonOnOff(false);
	}
}
