/*
 * Holds the settings of one font action (movement and label-change kinds, camera, client, text,
 * colour, size, offset, item, timing, extra value and use id), and Init puts them back to their
 * declared values before the object is used again.
 */
using UnityEngine;
using SyncClient;

// 폰트 액션 하나의 데이터 (GameFontAction.m_ActionData, GameFontManager 가 채운다)
public class TextAction
{
	public byte m_ActionMoveType;		// TextActionEnum
	public byte m_LabelChangeType;		// LabelChangeType
	public Camera m_Camera;
	public AClient m_Client;
	public string m_Text = string.Empty;
	public Color m_Color = Color.white;
	public int m_FontSize;
	public Vector2 m_ChangePosition = Vector2.zero;
	public GameFontAction m_LastAction;
	public int m_ItemIndex;
	public float m_StartTime;
	public int m_EtcValue;
	public Uuid m_UseUuid = new Uuid();

	// 풀에서 다시 쓰기 전에 비운다
	public void Init()
	{
		// These values match the field initializers above, so a reused action starts like a newly
		// constructed one.
		m_ActionMoveType = 0;
		m_LabelChangeType = 0;
		m_Camera = null;
		m_Client = null;
		m_Text = string.Empty;
		m_Color = Color.white;
		m_FontSize = 0;
		m_ChangePosition = Vector2.zero;
		m_LastAction = null;
		m_ItemIndex = 0;
		m_StartTime = 0f;
		m_EtcValue = 0;
		m_UseUuid = new Uuid();
	}
}
