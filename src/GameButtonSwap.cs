/*
 * Lets the player drag a cursor icon onto a target icon to swap between two stances. The UI
 * system's OnPress(true) records the cursor's screen position, each OnDrag adds the drag delta and
 * moves the icon there, and OnPress(false) measures the world distance to m_ChangeIcon. If the
 * release lands within m_ChangeDir, the stance toggles. Either way, the cursor goes back to the
 * local position saved in Start.
 */
using UnityEngine;

public class GameButtonSwap : MonoBehaviour {

	CharacterManager m_CharacterManager;
	UIManager m_UIManager;

	public GameObject m_GameControl;
	public GameObject m_CursorAction;
	public GameObject m_MoveIcon;
	public GameObject m_ChangeIcon;
	public float m_ChangeDir;

	Vector3 m_Pos = Vector3.zero;

	Vector3 m_MainIconBasePos = Vector3.zero;

	// Use this for initialization
	void Start () {
		m_CharacterManager = m_GameControl.GetComponent<CharacterManager>();
		m_UIManager = m_GameControl.GetComponent<UIManager>();
		m_MainIconBasePos = m_CursorAction.transform.localPosition;

		// This replaces any value set in the Inspector. The threshold is measured in world units,
		// as compared in ChangeCkeck.
		m_ChangeDir = 0.1f;
	}

	void OnPress(bool isDown)
	{
		if(isDown)
		{
			m_Pos = UICamera.mainCamera.WorldToScreenPoint(m_CursorAction.transform.position);
		}
		else
		{
			ChangeCkeck(m_Pos);
		}

	}

	void OnDrag(Vector2 delta)
	{
		// m_Pos holds screen coordinates, so the delta (also in pixels) adds to it directly before
		// being converted back to a world position.
		m_Pos += (Vector3)delta;
		Move((Vector2)m_Pos);
	}

	void Move(Vector2 pos)
	{
		// A position with either coordinate at exactly 0, such as m_Pos after ReSet, doesn't move
		// the icon.
		if(pos.x != 0f && pos.y != 0f)
		{
			Vector3 temp = UICamera.mainCamera.ScreenToWorldPoint((Vector3)pos);
			m_CursorAction.transform.position = temp;
		}
	}

	void ChangeCkeck(Vector3 pos)
	{
		float dist = Vector3.Distance(m_ChangeIcon.transform.position,m_CursorAction.transform.position);


		if(dist < m_ChangeDir)
		{
			ChangeButton();
		}
		else
		{
			ReSet();
		}
	}

	public void ChangeButton()
	{
		if(m_CharacterManager!= null)
		{
			// The stance value toggles First to Second and Second to First. Any other stance is
			// left unchanged, but the cursor is still reset.
			StanceType tempStanceType = (StanceType)(byte)m_CharacterManager.m_MyClient.m_UserCon.STANCE;
			if(tempStanceType == StanceType.StanceType_First)
			{
				m_CharacterManager.ChangeStance(StanceType.StanceType_Second);
			}
			else if(tempStanceType == StanceType.StanceType_Second)
			{
				m_CharacterManager.ChangeStance(StanceType.StanceType_First);
			}
		}
		ReSet();
	}

	string ReturnSpriteData(GameObject ob)
	{
		if(ob == null)
			return null;
		
		UISprite temp = ob.GetComponent<UISprite>();
		return temp.GetAtlasSprite().name;
	}

	void ChangeData(string data1, string data2)
	{
		if(m_MoveIcon == null || m_ChangeIcon == null)
			return;
		
		// The names are crossed over: the move icon gets data2 and the change icon gets data1.
		m_MoveIcon.GetComponent<UISprite>().spriteName = data2;
		m_ChangeIcon.GetComponent<UISprite>().spriteName = data1;
	}

	void ReSet()
	{
		m_CursorAction.transform.localPosition = m_MainIconBasePos;
		m_Pos = Vector2.zero;
	}
}
