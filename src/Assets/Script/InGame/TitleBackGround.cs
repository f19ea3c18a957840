/*
 * Switches between a male and a female title background to match the value NetworkManager holds.
 * It checks every frame but only toggles the objects when that value changes.
 */
using UnityEngine;

public class TitleBackGround : MonoBehaviour 
{
	public GameObject m_TitleMale	= null;
	public GameObject m_TitleFemale = null;

	private NetworkManager m_NetworkManager = null;

	/// <summary>
	/// Starts at TitleMale, so while the network value is TitleMale the objects are left as they
	/// were set in the scene.
	/// </summary>
	private int m_ChagedTitle = (int)TitleBackground.TitleMale;

	void Start () 
	{
		m_NetworkManager = FindObjectOfType<NetworkManager>();

		SetBackground();
	}
	
	void Update () 
	{
		SetBackground();
	}

	public void SetBackground()
	{
		if(m_NetworkManager == null)
		{
			return ;
		}

		if(m_TitleMale == null || m_TitleFemale == null)
		{
			return ;
		}

		if(m_ChagedTitle == m_NetworkManager.m_TitleBackground)
		{
			return ;
		}

		m_ChagedTitle = m_NetworkManager.m_TitleBackground;

		// Any value other than the two known titles is stored but changes neither object.
		if(m_ChagedTitle == (int)TitleBackground.TitleMale)
		{
			m_TitleMale.SetActive(true);
			m_TitleFemale.SetActive(false);
		}
		else if(m_ChagedTitle == (int)TitleBackground.TitleFemale)
		{
			m_TitleMale.SetActive(false);
			m_TitleFemale.SetActive(true);
		}
	}
}
