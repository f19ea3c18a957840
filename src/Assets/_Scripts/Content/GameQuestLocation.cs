/*
 * Holds references to a quest location object and two sprites; Start is empty.
 */
using UnityEngine;

public class GameQuestLocation : MonoBehaviour
    {
    public GameObject m_QuestLocation;
    public UISprite m_DistanceLine;
    public UISprite m_LocationGround;
    	// Use this for initialization
	void Start ()
    {
	
	}
	
}
