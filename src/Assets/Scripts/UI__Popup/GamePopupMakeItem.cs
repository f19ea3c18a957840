/*
 * Fills one required-material slot of the crafting popup. DataInit clears the count text and hides
 * the icon. SetData looks the material up in the network manager's property item table, copies its
 * index, kind and quality into a fresh AItem, and shows the icon with a have/need count. An index
 * of 0, or one missing from the table, returns early and leaves the slot as it was.
 */
using UnityEngine;

using SyncClient;

public class GamePopupMakeItem : MonoBehaviour {
	
	public UILabel m_NeedItemCountLabel;
	
	public GameObject m_NeedItemObject;
	
	public UISprite m_QualitySprite;
	public AItem m_MyItem = new AItem();
	
	public void DataInit()
	{
		m_MyItem = null;
		
		m_NeedItemCountLabel.text = string.Empty;
		
		m_NeedItemObject.SetActive(false);
	}
	
	public void SetData(NetworkManager _manager, IsCanMakeType _isCanType, int _itemIndex, int _myCount, int _NeedCount)
	{
		if(_itemIndex == 0)
		{
			return;
		}
		
		if(m_MyItem != null)
		{
			m_MyItem = null;	
		}
		
		DB_GamePropertyItemData tmpAData = null;
		if(!_manager.m_GameData.m_PropertyItamData.TryGetValue(_itemIndex, out tmpAData))
		{
			return;
		}
		
		m_MyItem = new AItem();
		
		m_MyItem.Index = tmpAData.Index;
		m_MyItem.ItemKind = tmpAData.ItemKind;
		m_MyItem.Quality = tmpAData.Quality;
		
		// For example, holding 2 of 5 needed shows 2/5, and the icon is greyed because 2 is below
		// 5.
		m_NeedItemCountLabel.text = _myCount.ToString() + "/" +_NeedCount.ToString();
		
		m_NeedItemObject.GetComponent<UISprite>().spriteName = "icon_"+tmpAData.InfoIdx;
		
		if(_myCount < _NeedCount)
		{
			m_NeedItemObject.GetComponent<UISprite>().GrayScale(true);
		}
		else
		{
			m_NeedItemObject.GetComponent<UISprite>().GrayScale(false);
		}
		
		m_NeedItemObject.SetActive(true);
		
		if(m_MyItem.Quality>100)
		{
			m_MyItem.Quality -= 100;
		}
		
		if(m_MyItem.Quality > 1)
		{
			m_QualitySprite.spriteName = "ui_popup_iconbg"+(m_MyItem.Quality-1);
			if(!m_QualitySprite.gameObject.activeSelf)
			{
				m_QualitySprite.gameObject.SetActive(true);
			}
		}
		else if(m_QualitySprite.gameObject.activeSelf)
		{
			m_QualitySprite.gameObject.SetActive(false);
		}
		
	}
}
