/*
 * Lets the player drag a popup: while it is pressed, each drag delta moves its local position.
 */
using UnityEngine;

public class GamePopupMove : MonoBehaviour {
	bool m_IsDown= false;
	
	void OnPress(bool isDown)
	{
		m_IsDown = isDown;
	}
	
	void OnDrag(Vector2 delta)
	{
		if(!m_IsDown) return;
		
		gameObject.transform.localPosition += new Vector3(delta.x,delta.y, 0.0f);
	}

}
