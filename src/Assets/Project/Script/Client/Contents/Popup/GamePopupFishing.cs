/*
 * Holds the auto fishing toggle: AutoFishingCasting flips m_IsAutoFishing along with its button,
 * and FishingDataDelete switches both off.
 */
using UnityEngine;

public class GamePopupFishing : MonoBehaviour {
	private GamePopupManager										m_PopupManager;
	private System.Collections.IEnumerator							m_AutoFishingIEnumerator;

	public GameObject												m_AutoFishingButton;

	public bool														m_IsAutoFishing;
	public FishingState												m_IsFishing;

	public void FishingDataDelete()
	{
		if(m_AutoFishingButton.activeSelf)
		{
			m_AutoFishingButton.SetActive(false);
		}

		if(m_IsAutoFishing)
		{
			m_IsAutoFishing = false;
		}
	}

	/// <summary>
	/// Only the popup manager is kept; the data arguments are not used.
	/// </summary>
	public bool SetDBData(CSVGameData _info, GameTextData _TextData, GameObject _popupManager)
	{
		if(_popupManager == null)
		{
			return false;
		}

		m_PopupManager	= _popupManager.GetComponent<GamePopupManager>();

		return true;
	}

	public void AutoFishingCasting()
	{
		if(m_IsAutoFishing)
		{
			if(m_AutoFishingButton.activeSelf)
			{
				m_AutoFishingButton.SetActive(false);
			}

			m_IsAutoFishing = false;

			return;
		}
		else
		{
			if(!m_AutoFishingButton.activeSelf)
			{
				m_AutoFishingButton.SetActive(true);
			}

			// Turning auto on starts a cast through the popup manager unless m_IsFishing is
			// already FISHING_Fishing; m_PopupManager is only set by SetDBData, which must have
			// run first.
			if(m_IsFishing != FishingState.FISHING_Fishing)
			{
				m_PopupManager.SetFishing();
			}

			m_IsAutoFishing = true;
			return;
		}
	}
}
