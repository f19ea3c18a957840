/*
 * One shop slot: DelData empties and hides it. SetData stores an item and a count and shows its
 * icon with a count/item Count label, so 3 with Count 10 shows 3/10.
 */
using UnityEngine;

public class GamePopupShopItem : MonoBehaviour {
	public UILabel m_BuySellLabel;
	
	public GameObject m_QualityIcon;
	
	public GameObject m_ItemIcon;
	
	public SyncClient.AItem m_MyItem;
	
	public int m_ButSellCount = 0;
	
	public void DelData()
	{
		m_MyItem = null;
		
		m_ButSellCount = 0;
		
		m_BuySellLabel.text = string.Empty;
		
		m_QualityIcon.SetActive(false);
		
		m_ItemIcon.SetActive(false);
	}
	
	public void SetData(SyncClient.AItem _item, int _buySellCount)
	{
		if(_item == null) return;
		
		m_MyItem = _item;
		
		m_ButSellCount = _buySellCount;
		
		m_BuySellLabel.text = _buySellCount.ToString()+"/"+m_MyItem.Count.ToString();
		
		// The quality icon is only shown here; DelData alone hides it.
		if(_item.Quality >1)
		{
			m_QualityIcon.GetComponent<UISprite>().spriteName = "ui_popup_iconbg"+(_item.Quality-1);
			
			m_QualityIcon.SetActive(true);
		}
		
		m_ItemIcon.GetComponent<UISprite>().spriteName = "icon_"+m_MyItem.Index;
		
		m_ItemIcon.SetActive(true);
	}
}
