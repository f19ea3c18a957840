/*
 * Fills one shortcut slot from a database item record plus the matching inventory item, if any:
 * icon, quality backing, optional sub-icon and count text.
 */
using UnityEngine;
using DynamicLoadingKit;
using SyncClient;

// 키보드에서 사용(단축) 슬롯
// 각 슬롯의 기능은 메인 UI에서 설정
public class GameKeyboardSlot : MonoBehaviour 
{			
	public UISprite				m_ItemQuality;		// 아이템 품질 백판 
	public GameObject			m_ItemSprite;		// 아이템 아이콘
	public GameObject			m_EtcItemSprite;	// 아이템 보조 아이콘
	public UILabel				m_CountLabel;		// 아이템 수량
	public AItem				m_InventoryItem;
	public DB_GamePropertyItemData m_DBItem;

	public void SlotInit()
	{				
		m_ItemQuality.gameObject.SetActive(false);
		m_ItemSprite.SetActive(false);
		m_EtcItemSprite.SetActive(false);
		m_CountLabel.text = string.Empty;		
	}
	
	public void SetSlotData( AItem _item ,DB_GamePropertyItemData _DBItem )
	{	
		// A null record returns before anything changes, so the slot keeps its previous contents.
		if( _DBItem == null )
			return;
		m_InventoryItem = _item;
		m_DBItem		= _DBItem;
		
		int imageidx = _DBItem.InfoIdx;
		string subIconImageName = string.Empty;
		// Pets and transform pages shift the index down by 1000 and 2000 and show a label from
		// ExtensionTools.MyLanguageString instead of a count; other items show the inventory
		// count, or "0" without one.
		switch( (ItemMinorType)_DBItem.MinorKind )
		{
            case ItemMinorType.ItemMinorType_Pet:
                {
				subIconImageName = "icon_petheart";
				imageidx = imageidx- 1000;
				m_CountLabel.text = ExtensionTools.MyLanguageString("&1펫&&2Pet&");
                }
                break;
                
            case ItemMinorType.ItemMinorType_TransformBookPage:
                subIconImageName = "icon_petscroll";
				imageidx = imageidx - 2000;
				m_CountLabel.text = ExtensionTools.MyLanguageString("&1변신&&2Transform&");
                break;

            default:
                if (m_InventoryItem == null) 
                {
                    m_CountLabel.text = "0";
                }
                else
                {
                    m_CountLabel.text = string.Format("{0:n0}", _item.Count);
                }                
                break;
		}
		
		if( m_ItemQuality != null )
		{			
			// Quality 1 or less hides the backing; quality 3 gives "ui_popup_iconbg2".
			if( _DBItem.Quality <= 1)
			{
				if( m_ItemQuality.gameObject.activeSelf )
					m_ItemQuality.gameObject.SetActive(false);
			}			
			else	// 2품부터
			{
                m_ItemQuality.spriteName = "ui_popup_iconbg" + (_DBItem.Quality - 1);							
				if( !m_ItemQuality.gameObject.activeSelf )
					m_ItemQuality.gameObject.SetActive(true);
			}
		}
		
		UISprite sprite = m_ItemSprite.GetComponent<UISprite>();
		sprite.spriteName = "icon_"+imageidx;
		
		if( !m_ItemSprite.activeSelf)
			m_ItemSprite.SetActive(true);
		
		// A sub-icon moves the icon right by 10 at 45x45; otherwise it is centered at 55x55. The
		// sub-icon names here already include the icon_ prefix.
		if( subIconImageName != string.Empty)
		{
			m_EtcItemSprite.GetComponent<UISprite>().spriteName = subIconImageName;
			if( !m_EtcItemSprite.activeSelf )
				m_EtcItemSprite.SetActive(true);
			m_ItemSprite.transform.localPosition = new Vector3(10,0,0);
			sprite.width = 45;
			sprite.height = 45;
		}
		else
		{
			if( m_EtcItemSprite.activeSelf )
				m_EtcItemSprite.SetActive(false);
			m_ItemSprite.transform.localPosition = Vector3.zero;
			sprite.width = 55;
			sprite.height = 55;
		}		
	}
	
}
