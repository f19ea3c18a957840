/*
 * Shows one collection-book slot: an icon, a quality frame, a tier label, a pet-kind badge, an
 * in-use mark and a click highlight. SetBookData fills the slot from the book, item and property
 * records. It builds an AItem from the property record, picks the icon sprite and its layout from
 * the book type, and grays the icon unless the entry is active. DataInit empties the slot and
 * hides its child objects so it can be filled again. The mark and highlight are toggled separately
 * afterwards.
 */
using UnityEngine;

public class GameIllustratedBookItem : MonoBehaviour {

    public UILabel				m_TierLabel;

    public GameObject			m_QualityImage;
    public UISprite				m_BookItemImage;

    public GameObject			m_PetTransformIcon;

    public GameObject			m_BookItemUseMark;
    public GameObject			m_ClickImage;	//클릭이벤트 관련 객체

    public SyncClient.AItem             m_Aitem;
    public DB_GameItemData              m_ItemInfo;
    public DB_GamePropertyItemData      m_PropertyItemInfo;

    public DB_IllustratedBook_Data      m_ItemBookInfo;
	public IllustratedBookType			m_BookType				= IllustratedBookType.IllustratedBookType_None;		// 도감타입
    public bool                         m_IsSlotUse				= false;
    public bool                         m_IsActivateBook		= false;									//도감 활성화 유무
	public bool							m_isUseBook				= false;									//도감 사용중 유무



    /// <summary>
    /// Copies only the data fields; the UI references and m_IsSlotUse are not set on the result.
    /// </summary>
    public GameIllustratedBookItem Copy()
    {
        GameIllustratedBookItem _temp		= new GameIllustratedBookItem();

        _temp.m_Aitem						= m_Aitem;
        _temp.m_ItemBookInfo				= m_ItemBookInfo;
        _temp.m_BookType					= m_BookType;
        _temp.m_ItemInfo					= m_ItemInfo;
        _temp.m_PropertyItemInfo			= m_PropertyItemInfo;
        _temp.m_IsActivateBook				= m_IsActivateBook;
		_temp.m_isUseBook					= m_isUseBook;

        return _temp;
    }

    /// <summary>
    /// Returns the slot to its empty state, but m_ItemBookInfo and m_PropertyItemInfo keep their
    /// old values. SetItemQuality never hides the quality frame, so this is the step that turns it
    /// off before the slot is reused.
    /// </summary>
    public void DataInit()
    {
        m_Aitem                         = null;
        m_ItemInfo                      = null;
        m_BookType						= IllustratedBookType.IllustratedBookType_None;
        m_IsSlotUse                     = false;
        m_IsActivateBook				= false;
		m_isUseBook						= false;
        

        m_BookItemImage.GrayScale(true);


        if (m_BookItemUseMark.activeSelf)
            m_BookItemUseMark.SetActive(false);

        if (m_BookItemImage.gameObject.activeSelf)
            m_BookItemImage.gameObject.SetActive(false);

        if (m_QualityImage.activeSelf)
            m_QualityImage.SetActive(false);

        if (m_TierLabel.gameObject.activeSelf)
            m_TierLabel.gameObject.SetActive(false);

		// m_ClickImage is optional and null-checked; the other child objects here are dereferenced
		// directly.
		if(m_ClickImage != null)
		{
			m_ClickImage.SetActive(false);
		}
		 
        if (m_PetTransformIcon.activeSelf )
        {
            m_PetTransformIcon.SetActive(false);
        }


    }

    /// <summary>
    /// _propertyItem is always read, so it must not be null; _itemInfo is read only for the three
    /// pet-like types.
    /// </summary>
    public void SetBookData(DB_IllustratedBook_Data _bookData, IllustratedBookType _type, DB_GameItemData _itemInfo, DB_GamePropertyItemData _propertyItem, bool _isActive)
    {
		int BookItemResourceID = 0;			// 리소스키 값 (1000씩 띄워둔 값)
		string m_petIconImageString = string.Empty;
		
        // Icon ids for the three pet-like types are offset by 1000 each, so the offset is removed:
        // a pet with Index 1005 gives sprite "icon_5". Any other type leaves the id at 0 and the
        // badge string empty, which gives "icon_0" with the plain layout.
        switch(_type)
		{
		    case IllustratedBookType.IllustratedBookType_Mount:
                BookItemResourceID = _itemInfo.Index;
                m_petIconImageString = "petmount";
                break;

            case IllustratedBookType.IllustratedBookType_Pet:
                BookItemResourceID = _itemInfo.Index - 1000;
                m_petIconImageString = "petheart";
                break;

            case IllustratedBookType.IllustratedBookType_Transform:
                BookItemResourceID = _itemInfo.Index - 2000;
                m_petIconImageString = "petscroll";
                break;
        }

        // 낙하 아이템에서 DB_GamePropertyItemData로 가져온 아이템 설정 값을 m_Aitem로 담아 갖고있을 수 있게 한다.
        m_Aitem = new SyncClient.AItem();
        m_Aitem.Index = _propertyItem.Index;
	    m_Aitem.Quality = _propertyItem.Quality;
        m_Aitem.ItemKind = _propertyItem.ItemKind;
        m_Aitem.MajorKind = _propertyItem.MajorKind;
	    m_Aitem.MinorKind = _propertyItem.MinorKind;
        m_Aitem.TierLevel = _propertyItem.TierLevel;
	    m_Aitem.BasisPrice = new SyncClient.JInt(_propertyItem.BasisPrice, true);

        
        m_ItemBookInfo		= _bookData;
		m_BookType			= _type;
        m_ItemInfo			= _itemInfo;
        m_PropertyItemInfo	= _propertyItem;
        m_IsActivateBook	= _isActive;

		m_BookItemImage.spriteName						= "icon_" + BookItemResourceID.ToString();

		// Pet-like entries show a kind badge, with the icon shrunk to 60x60 and moved by (10,-5).
		// Other entries hide the badge and use a centered 70x70 icon.
		if(m_petIconImageString != string.Empty)
		{
			if(m_PetTransformIcon != null)
			{
				m_PetTransformIcon.GetComponent<UISprite>().spriteName	= "icon_" + m_petIconImageString;
				m_PetTransformIcon.SetActive(true);
			}

			m_BookItemImage.gameObject.transform.localPosition			= new Vector3(10f,-5f,0f);
			m_BookItemImage.width										= 60;
			m_BookItemImage.height										= 60;

		}
		else
		{
			if(m_PetTransformIcon != null)
			{
				m_PetTransformIcon.SetActive(false);
			}

			m_BookItemImage.gameObject.transform.localPosition			= new Vector3(0,0,0);
			m_BookItemImage.width										= 70;
			m_BookItemImage.height										= 70;

		}


        m_IsSlotUse														= true;
		
        if (m_BookItemImage.gameObject.activeSelf == false)
            m_BookItemImage.gameObject.SetActive(true);

        if(m_IsActivateBook)
        {
            m_BookItemImage.GrayScale(false);
        }
        else 
        {
            m_BookItemImage.GrayScale(true);
        }

       
        // The quality frame is drawn only for active entries; inactive ones stay gray with no
        // frame.
        SetItemQuality(m_IsActivateBook);
        
    }

    /// <summary>
    /// Shows "T" plus the tier only when the tier is above 0. A tier of 0 leaves the label as it
    /// was.
    /// </summary>
    private void SetItemTier()
    {
        if(m_PropertyItemInfo.TierLevel >0)
        {
            m_TierLabel.text = "T" + m_PropertyItemInfo.TierLevel.ToString();
            if(m_TierLabel.gameObject.activeSelf == false)
            {
                m_TierLabel.gameObject.SetActive(true);
            }
        }
        
    }

    /// <summary>
    /// The subtraction writes back into m_PropertyItemInfo, so a second call sees the reduced
    /// value. Example: quality 103 becomes 3 and selects "ui_popup_iconbg2". Qualities of 1 or less
    /// draw no frame.
    /// </summary>
    private void SetItemQuality(bool _isActive)
    {
        if(_isActive==false)
        {
            return;
        }

        if (m_PropertyItemInfo.Quality > 100)
            m_PropertyItemInfo.Quality -= 100;

        if (m_PropertyItemInfo.Quality <= 1)
            return;

   
        m_QualityImage.GetComponent<UISprite>().spriteName = "ui_popup_iconbg" + (m_PropertyItemInfo.Quality - 1);

        if (m_QualityImage.activeSelf == false)
            m_QualityImage.SetActive(true);
    }

    // 사용중 마크 on/off
    public void SetBookUseMarkOnOff(bool _isbool)
    {
		// The mark can be turned on only for an active entry; turning it off always goes through.
		if(_isbool == true && m_IsActivateBook == false)
		{
			return;
		}

        m_isUseBook							= _isbool;
        m_BookItemUseMark.SetActive(_isbool);
    }

	public void SetItemClickOnOff(bool isbool) 
	{
		if(m_ClickImage == null)
		{
			return;
		}
		
		m_ClickImage.SetActive(isbool);		
	}
	
}
