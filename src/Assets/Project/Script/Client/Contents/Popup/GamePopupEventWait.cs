/*
 * Lists the parties the player waits in as rows under a grid, one GamePopupWaittingInfo per row,
 * keyed by the row object in m_WaittingList. SetWaitData rebuilds the rows from server data, and
 * FixedUpdate refreshes each row's wait time. Each row's cancel button calls SetnstanceEventCancel
 * on the popup manager, which can find the row again with GetWaittingListItem.
 */
using UnityEngine;
using System.Collections.Generic;
using SyncClient;

public class GamePopupEventWait : MonoBehaviour {
	public GamePopupManager									m_PopupManager;

	public GameObject										m_PopupObjects;
	public UIScrollView										m_WaittingObjectScroll;
	public UIGrid											m_WaittingObjectGrid;
	public GameObject										m_WaittingListGird;
	public GameObject										m_WaitTingObject;

	public Dictionary<GameObject, GamePopupWaittingInfo>	m_WaittingList = new Dictionary<GameObject, GamePopupWaittingInfo>();

	/// <summary>
	/// Refreshes every tracked row's wait time on each physics step.
	/// </summary>
	void FixedUpdate()
	{
		if(gameObject.activeSelf)
		{
			SetWaitDataUpdate();
		}
	}

	public void SetPopupOpen()
	{
		m_PopupObjects.SetActive(true);
	}

	public bool GetPopupOpen()
	{
		if(m_PopupObjects.activeSelf)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	public void SetPopupClose()
	{
		if(m_PopupObjects.activeSelf)
		{
			m_PopupObjects.SetActive(false);
		}
	}

	/// <summary>
	/// Replaces all rows. Old rows are destroyed first, then one row is made per entry, named from
	/// the first instance room whose RoomMinorKind matches, or left unnamed when none does. Only
	/// rows whose SetWaittinData returns true get a cancel handler and are tracked.
	/// </summary>
	public void SetWaitData(List<AStandbyPartyBase> _data)
	{
		SetWaitDataDelete();

		for(int i=0; i<_data.Count; i++)
		{
			GameObject _addchildObj		= NGUITools.AddChild(m_WaittingListGird, m_WaitTingObject);
			GamePopupWaittingInfo _info	= _addchildObj.GetComponent<GamePopupWaittingInfo>();
			string _instanceName		= string.Empty;

			foreach(KeyValuePair<int, DB_DATA_ROOMLIST> data in m_PopupManager.m_NetWorkManager.m_GameData.m_InstanceRoomList)
			{
				if(data.Value.RoomMinorKind == _data[i].GameRoomMinorKind)
				{
					_instanceName	= data.Value.Name.MyLanguageString();
					break;
				}
			}

			if(_info.SetWaittinData(_data[i], _instanceName))
			{
				SetButton(_info.m_CancelButton);
				m_WaittingList.Add(_addchildObj, _info);
			}
		}
	}

	public void ListReposition()
	{
		if(m_WaittingList.Count == 0)
		{
			return;
		}

		m_WaittingObjectGrid.Reposition();
		m_WaittingObjectScroll.ResetPosition();
	}

	public void SetWaitDataUpdate()
	{
		if(m_WaittingList.Count == 0)
		{
			return;
		}

		foreach(KeyValuePair<GameObject, GamePopupWaittingInfo> data in m_WaittingList)
		{
			if(data.Key == null)
			{
				continue;
			}

			if(data.Value == null)
			{
				continue;
			}

			data.Value.WaitTimeUpdate();
		}
	}

	/// <summary>
	/// True when any tracked row's GameRoomMinorKind equals the given type.
	/// </summary>
	public bool GetWaitData(GameRoomMinorType _type)
	{
		if(m_WaittingList.Count == 0)
		{
			return false;
		}

		GamePopupWaittingInfo _popup = null;

		foreach(KeyValuePair<GameObject, GamePopupWaittingInfo> data in m_WaittingList)
		{
			if(data.Value == null)
			{
				continue;
			}

			_popup	= data.Value;

			if(_popup.m_MyData.GameRoomMinorKind == (int)_type)
			{
				return true;
			}
		}

		return false;
	}

	public GamePopupWaittingInfo GetWaittingListItem(GameObject _obj)
	{
		if(m_WaittingList.Count == 0)
		{
			return null;
		}

		foreach(KeyValuePair<GameObject, GamePopupWaittingInfo> data in m_WaittingList)
		{
			if(data.Key == null)
			{
				continue;
			}

			if(data.Value.m_CancelButton == _obj)
			{
				return data.Value;
			}
		}

		return null;
	}

	public void SetWaitDataDelete()
	{
		if(m_WaittingList.Count == 0)
		{
			return;
		}

		// The map is cleared only after the loop so it is not changed while being enumerated;
		// Unity carries out Destroy at the end of the frame.
		foreach(KeyValuePair<GameObject, GamePopupWaittingInfo> data in m_WaittingList)
		{
			if(data.Key == null)
			{
				continue;
			}

			Destroy(data.Key);
		}

		m_WaittingList.Clear();

		ListReposition();
	}

	public void SetWaitTargerDataDelete(GameObject _obj)
	{
		if(m_WaittingList.Count == 0)
		{
			return;
		}

		foreach(KeyValuePair<GameObject, GamePopupWaittingInfo> data in m_WaittingList)
		{
			if(data.Key == _obj)
			{
				Destroy(data.Key);
				// The loop breaks right after Remove because the dictionary cannot be enumerated
				// further once it has changed.
				m_WaittingList.Remove(data.Key);
				break;
			}
		}
	}

	/// <summary>
	/// The button object itself is the handler argument, matching the lookup by m_CancelButton in
	/// GetWaittingListItem.
	/// </summary>
	private void SetButton(GameObject _ob)
	{
		if(_ob == null)
		{
			return;
		}

		EventDelegate _ed			= new EventDelegate(m_PopupManager.GetComponent<GamePopupManager>(), "SetnstanceEventCancel");
		EventDelegate.Parameter _edP = new EventDelegate.Parameter();
		_edP.obj					= _ob;
		_edP.expectedType			= typeof(GameObject);
		_ed.parameters[0]			= _edP;

		EventDelegate.Add(_ob.GetComponent<UIButton>().onClick, _ed);
	}

}
