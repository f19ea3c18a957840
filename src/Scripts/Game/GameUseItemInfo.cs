/*
 * Shows an inventory or equipment slot for an AItem, with icon, quality frame, pet-kind badge,
 * in-use mark and status labels. Call SetAtlasInfo first, because SetItemImage takes the icon
 * atlas from it. SetItem then binds the item and draws the icon and frame, and
 * SetStatusInventoryItem fills tier, aging, rebirth and lock. DelItem resets all of these and
 * shows the empty background.
 */
using UnityEngine;

public class GameUseItemInfo : MonoBehaviour {

    public EquipSlotType m_ItemType;
    public StorageType m_StorgeType;

    public GameObject m_BackGroundImage;

    public GameObject m_QualityImage;
    public UISprite m_QualityImageSprite;

	public GameObject m_PetTransformIcon;
    public GameObject m_ItemImage;
    public UISprite m_ItemImageSprite;

    public GameObject m_UseImage;

    public GameObject m_ClickImage;
    
    public GameObject m_NameLabel;

    // 강화 관련
    public UILabel m_TierLabel;
    public UILabel m_AgingStepLabel;
    public GameObject m_ItemKindLable;
    public GameObject m_AgionSprite;

    //잠금 스프라이트 추가
    public GameObject m_ItemLockedSprite;

    public UILabel m_ItemRebirthCountLabel;		// 환생회수

    public SyncClient.AItem m_UseItem;


    UIAtlas m_PopupAtlas;
    UIAtlas m_IConAtlas;
    string m_BaseItemImage;

    /// <summary>
    /// Both atlases must be non-null, otherwise the ones already stored are kept.
    /// </summary>
    public void SetAtlasInfo(UIAtlas pAtlas, UIAtlas iAtlas)
    {
        if (pAtlas == null || iAtlas == null)
            return;

        m_PopupAtlas = pAtlas;
        m_IConAtlas = iAtlas;
    }

    public void SetItem(SyncClient.AItem data,StorageType _type, int _imageIndex)
    {
        if(m_UseItem != null)
            m_UseItem = null;
        
        m_UseItem = data;

        // An item with Index 0 is stored but not drawn, and the storage type is not recorded.
        if(m_UseItem.Index == 0)
            return;

        SetItemImage(_imageIndex);
        SetItemQuality(m_UseItem.Quality);
        if (m_BackGroundImage.activeSelf == true)
            m_BackGroundImage.SetActive(false);

        m_StorgeType = _type;
    }

    /// <summary>
    /// Labels are filled only for non-zero values and are never cleared here, so DelItem must run
    /// between different items.
    /// </summary>
    public void SetStatusInventoryItem(SyncClient.AItem _item, bool _isAging)
    {
        if(m_TierLabel != null && _item.TierLevel > 0)
        {
            m_TierLabel.text = "T" + _item.TierLevel.ToString();
        }

        if(m_AgingStepLabel != null && _item.AgingStep != 0)
        {
            m_AgingStepLabel.text = "+" + _item.AgingStep;
        }

        if(m_ItemKindLable != null && _item.ItemKind != 1)
        {
            if(m_ItemKindLable.activeSelf == false)
            {
                m_ItemKindLable.SetActive(true);
            }
        }

        if(m_ItemRebirthCountLabel != null && _item.RebirthStep > 0)
        {
            m_ItemRebirthCountLabel.text = "R" + _item.RebirthStep;
        }

        if(m_AgionSprite != null && _isAging)
        {
        }

        if(m_ItemLockedSprite != null)
        {
            // Locked is 1 for locked; any other value hides the lock sprite.
            if(_item.Locked == 1)
            {
                m_ItemLockedSprite.SetActive(true);
            }
            else
            {
                m_ItemLockedSprite.SetActive(false);
            }
        }
    }

    public void DelItem()
    {
        // Alpha is reset to 1 to undo the 0.39 dimming that SetItemImage applies, because
        // SetItemImage never raises it back.
        m_ItemImage.GetComponent<UISprite>().alpha = 1;
        m_ItemImageSprite.alpha = 1;
        m_ItemImage.SetActive(false);
        m_QualityImage.SetActive(false);

		if(m_PetTransformIcon != null)
			m_PetTransformIcon.SetActive(false);


        if(m_TierLabel != null)
        {
            m_TierLabel.text = string.Empty;
        }

        if(m_AgingStepLabel != null)
        {
            m_AgingStepLabel.text = string.Empty;
        }

        if(m_ItemKindLable != null)
        {
            m_ItemKindLable.SetActive(false);
        }

        if(m_AgionSprite != null)
        {
            m_AgionSprite.SetActive(false);
        }

        if(m_ItemLockedSprite != null)
        {
            m_ItemLockedSprite.SetActive(false);
        }

        if(m_ItemRebirthCountLabel != null)
        {
            m_ItemRebirthCountLabel.text = string.Empty;
        }


        if (m_NameLabel != null)
        {
            UILabel name = m_NameLabel.GetComponent<UILabel>();
            name.text = string.Empty;
        }

        if (m_UseImage != null)
        {
            if(m_UseImage.activeSelf == true)
            m_UseImage.SetActive(false);
        }

        // The background is the empty-slot look; SetItem hides it again when an item is drawn.
        if (m_BackGroundImage.activeSelf == false)
            m_BackGroundImage.SetActive(true);
        
        m_UseItem = null;
    }

    void SetItemImage(int _index)
    {
        if (m_ItemImage == null)
            return;
        
        // The icon atlas is assigned only if the sprite has none, so an atlas set earlier is kept.
        if(m_ItemImageSprite.atlas == null)
        {
            m_ItemImageSprite.atlas = m_IConAtlas;
        }

		int imageIndex			= _index;
		string petIconString	= string.Empty;
		
		// Pet and transform-page icon ids are offset by 1000 and 2000: a pet with image index 1012
		// uses "icon_12". Mounts keep the index unchanged but still get a badge.
		switch((ItemMinorType)m_UseItem.MinorKind)
		{
		    case ItemMinorType.ItemMinorType_Mount:
				petIconString	= "petmount";
			break;
			
			case ItemMinorType.ItemMinorType_Pet:
				petIconString	= "petheart";
				imageIndex		-= 1000;
			break;
			
			case ItemMinorType.ItemMinorType_TransformBookPage:
				petIconString	= "petscroll";
				imageIndex		-= 2000;
			break;
		}

		if(petIconString != string.Empty)
		{
			if(m_PetTransformIcon != null)
			{
				m_PetTransformIcon.GetComponent<UISprite>().spriteName	= "icon_" + petIconString;
				m_PetTransformIcon.SetActive(true);
			}

			m_ItemImage.transform.localPosition	= new Vector3(10f,-5f,0f);
			m_ItemImageSprite.width				= 60;
			m_ItemImageSprite.height			= 60;
		}
		else
		{
			if(m_PetTransformIcon != null)
			{
				m_PetTransformIcon.SetActive(false);
			}

			m_ItemImage.transform.localPosition	= new Vector3(0,0,0);
			m_ItemImageSprite.width				= 70;
			m_ItemImageSprite.height			= 70;
		}


        // PACKAGE 아이템일 경우(ItemKind != ItemKind_NPC) 투명도를 높여서 상점NPC 와 일반아이템을 구분합니다.
        m_ItemImageSprite.spriteName = "icon_" + imageIndex;

        // Alpha is only lowered here; for ItemKind 1 it keeps whatever value DelItem last set.
        if (m_UseItem.ItemKind != 1)
        {
            m_ItemImageSprite.alpha = 0.39f;
        }

        m_ItemImage.SetActive(true);
    }

    
    void SetItemQuality(int _index)
    {

        // The parameter is a copy, so the item's own quality is not changed. Example: 105 becomes
        // 5 and selects "ui_popup_iconbg4". Qualities of 1 or less leave the frame as it was.
        if (_index > 100)
            _index -= 100;

        if (_index <= 1)
            return;

        m_QualityImageSprite.spriteName				= "ui_popup_iconbg" + (_index-1);
        
        m_QualityImage.SetActive(true);
    }

    public void SetItemClickOnOff(bool isbool) 
    {
        if(m_ClickImage == null) {
            return;
        }

        m_ClickImage.SetActive(isbool);     
    }

    /// <summary>
    /// Toggles the in-use marker; the marker is optional and nothing happens without it.
    /// </summary>
    public void SetItemUseInfo(bool _isbool)
    {
        if(m_UseImage == null)
            return;
        

        m_UseImage.SetActive(_isbool);
    }
}
