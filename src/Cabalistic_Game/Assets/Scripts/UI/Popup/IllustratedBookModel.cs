/*
 * Fills a popup for one book entry: a name colored by quality, a 3D model, an icon, quality and
 * type text, a sell price, and an action button label. AvatarData is the entry point. It resets
 * the popup with DataInit and stores the entry, then instantiates the model under m_AvatarParent
 * and fills the icon, quality and price from m_MyData. A keyboard slot panel is toggled by
 * KeyBoardButton and refilled from UIManager each time it opens. Dragging spins the model about
 * its vertical axis.
 */
using UnityEngine;
using System.Collections.Generic;

public class IllustratedBookModelFunc : MonoBehaviour 
{
	public CharacterManager m_CharacterManager;
	public GamePopupManager m_PopupManager;
	public UIManager m_Uimanager;
	
	public GameObject m_IllustratedBookObject;
	/// <summary>
	/// Entry on display; DataInit clears it, and the Set helpers read it assuming AvatarData has
	/// assigned it.
	/// </summary>
	public GameIllustratedBookItem m_MyData;
	
	// 3D자기 정보
	public UILabel m_NameLabel;
	public GameObject m_PetTransformIcon;
	public UISprite m_ItemImage;
	public UILabel m_ItemQualityLabel;
	public GameObject m_ItemTypeLabel;
	public GameObject m_PopupItemQuality;
	
	public UILabel m_PriceLabel;
	
	public GameObject m_AvatarParent;
	public GameObject m_AvatarObejct;
	
	// 버튼설정 관련
	public UILabel m_ButtonLabel;
	public GameObject m_KeyBoardButton;
	public GameObject m_KeyboardListObject;
	public List<GameKeyboardSlot> m_KeyboardList = new List<GameKeyboardSlot>();
	
	//CSV&변환 파일
	public CSVGameData m_GameData;
	public GameTextData m_TextData;
	
	/// <summary>
	/// Clears the labels, destroys the previous model and hides the keyboard button and list. It
	/// does not reset the icon, price or quality background.
	/// </summary>
	public void DataInit()
	{
		m_MyData = null;
		m_NameLabel.text = string.Empty;
		m_ButtonLabel.text = string.Empty;
		m_ItemQualityLabel.text = string.Empty;
		m_ItemTypeLabel.GetComponent<UILabel>().text = string.Empty;
		
		if(m_AvatarObejct != null)
		{
			GameObject.Destroy(m_AvatarObejct);
		}
		
		if(m_KeyBoardButton.activeSelf)
		{
			m_KeyBoardButton.SetActive(false);
		}
		
		if(m_KeyboardListObject.activeSelf)
		{
			m_KeyboardListObject.SetActive(false);
		}
	}
	
	/// <summary>
	/// A null item leaves the popup untouched. Mount hides the keyboard button, Pet and Transform
	/// show it, and other types keep it hidden as DataInit left it.
	/// </summary>
	public void AvatarData(GameIllustratedBookItem _item, DB_ModelData _modelData)
	{
		if(_item == null)
		{
			return;
		}
		
		DataInit();
		m_MyData = _item;
		switch(_item.m_BookType)
		{
		case IllustratedBookType.IllustratedBookType_Mount:
			
			if(m_KeyBoardButton.activeSelf)
			{
				m_KeyBoardButton.SetActive(false);
			}
			
			break;
			
		case IllustratedBookType.IllustratedBookType_Pet:
		case IllustratedBookType.IllustratedBookType_Transform:
			
			if(!m_KeyBoardButton.activeSelf)
			{
				m_KeyBoardButton.SetActive(true);
			}
			
			break;

		}
		
		// 이름 등급별 컬러 색으로 넣기
		m_NameLabel.text = _item.m_ItemBookInfo.Info.MyLanguageString();
		m_NameLabel.color = m_PopupManager.GetColor(m_MyData.m_Aitem.Quality);
		AvatarButtonName();
		
		// If no prefab is found, the method returns after setting the name and button label, so
		// the icon, quality and price from the previous entry remain.
		GameObject objectz = m_CharacterManager.GetModelPrefabData("Model/" + _modelData.m_Name);
		if(objectz == null)
		{
			return;
		}

		m_AvatarObejct = GameObject.Instantiate(objectz) as GameObject;
		Renderer[] sRenderer = m_AvatarObejct.GetComponentsInChildren< Renderer>();
		// Moves every object that has a Renderer to layer 5, not only the root.
		for(int i=0,j=sRenderer.Length; i<j; i++)
		{
			sRenderer[i].gameObject.layer = 5;
		}
		CharacterController sController = m_AvatarObejct.GetComponent<CharacterController>();
		if(sController != null)
		{
			sController.stepOffset = 0;
		}
		
		// The parent is set first and the local transform reset afterwards, so the model sits at
		// the parent's origin with unit scale and no rotation.
		m_AvatarObejct.transform.parent = m_AvatarParent.transform;
		m_AvatarObejct.transform.localPosition = Vector3.zero;
		m_AvatarObejct.transform.localScale = Vector3.one;
		m_AvatarObejct.transform.localRotation = Quaternion.identity;
		
		SetItemImage();
		SetItemQuality(m_MyData.m_Aitem.MinorKind, m_MyData.m_Aitem.Quality, m_MyData.m_Aitem.TierLevel);
		SetItemPrice();
	}
	
	private void SetItemImage()
	{
		if(m_ItemImage == null)
		{
			return;
		}
		
		// Pet and transform-page indices are reduced by 1000 or 2000, e.g. a pet index of 1003
		// gives "icon_3".
		int iIconIndex = m_PopupManager.GetImageIdx(m_MyData.m_Aitem);
		string iconName = string.Empty;
		
		switch((ItemMinorType)m_MyData.m_Aitem.MinorKind)
		{
		case ItemMinorType.ItemMinorType_Mount:
			iconName = "petmount";
			break;
			
		case ItemMinorType.ItemMinorType_Pet:
			iconName = "petheart";
			iIconIndex -= 1000;
			break;
			
		case ItemMinorType.ItemMinorType_TransformBookPage: 
			iconName = "petscroll";
			iIconIndex -= 2000;
			break;
			
		default:
			break;
		}
		
		// With a type badge the image shrinks to 60 and shifts over to make room; without one it
		// is 70 at its own position.
		if(iconName != string.Empty)
		{
			if(m_PetTransformIcon != null)
			{
				m_PetTransformIcon.GetComponent<UISprite>().spriteName = "icon_"+iconName;
				m_PetTransformIcon.SetActive(true);
			}
			
			m_ItemImage.gameObject.transform.localPosition = new Vector3(-134.5f, 165, 0);
			m_ItemImage.width = 60;
			m_ItemImage.height = 60;
		}
		else
		{
			if(m_PetTransformIcon != null)
			{
				m_PetTransformIcon.SetActive(false);
			}
			
			m_ItemImage.gameObject.transform.localPosition = new Vector3(-144.5f, 171, 0);
			m_ItemImage.width = 70;
			m_ItemImage.height = 70;
		}
		
		m_ItemImage.spriteName = "icon_" + iIconIndex;
		// Any ItemKind other than 1 draws the icon at 0.39 alpha.
		if(m_MyData.m_Aitem.ItemKind != 1)// 0 미획득 1 획득
		{
			m_ItemImage.alpha = 0.39f;
		}
		else
		{
			m_ItemImage.alpha = 1f;
		}
	}
	
	private void SetItemQuality(int _minorKind, int _quality, int _Tier)
	{
		if(m_ItemQualityLabel == null)
		{
			return;
		}
		
		// Both arrays are indexed directly by minorKind and quality, so a value outside their
		// range throws.
		string typeString = m_TextData.m_ItemType[_minorKind].MyLanguageString();
		string sQuality = m_TextData.m_QualityType[_quality].MyLanguageString();
		
		m_ItemQualityLabel.text = m_PopupManager.GetColorString(_quality) + sQuality + "[-]";
		// The type label's x follows the quality label: -85 + width + 15, e.g. a width of 40 gives
		// -30.
		m_ItemTypeLabel.transform.localPosition = new Vector3(-85 + (m_ItemQualityLabel.width + 15), m_ItemTypeLabel.transform.localPosition.y, 0);
		if(_Tier != 0)
			m_ItemTypeLabel.GetComponent<UILabel>().text = typeString + "&1   티어 &&2   Tier &".MyLanguageString() + _Tier;
		else
			m_ItemTypeLabel.GetComponent<UILabel>().text = typeString;
		
		// The quality background appears only above quality 1, and its sprite uses quality-1, e.g.
		// quality 3 uses "ui_popup_iconbg2".
		if(_quality <= 1 || m_PopupItemQuality == null)
		{
			if(m_PopupItemQuality != null && m_PopupItemQuality.activeSelf == true)
			{
				m_PopupItemQuality.SetActive(false);
			}
		}
		else 
		{
			m_PopupItemQuality.GetComponent<UISprite>().spriteName = "ui_popup_iconbg"+(_quality-1);
			if(m_PopupItemQuality.activeSelf == false)
			{
				m_PopupItemQuality.SetActive(true);
			}
		}
	}
	
	public void SetItemPrice()
	{
		if(m_PriceLabel == null)
		{
			return;
		}
		
		// Sell price is one tenth of BasisPrice's left value; "n0" rounds it and adds group
		// separators, e.g. 12345 becomes "1,235" in an English culture.
		double dBasicSellPrice = m_MyData.m_Aitem.BasisPrice.GetLeftValue() * 0.1;
		m_PriceLabel.text = string.Format("{0:n0}", dBasicSellPrice);
	}
	
	private void AvatarButtonName()
	{
		string _buttonName = string.Empty;
		
		// When the entry is in use, all three types share one label; any other type leaves the
		// label empty.
		if(m_MyData.m_isUseBook)
		{
			switch(m_MyData.m_BookType)
			{
			case IllustratedBookType.IllustratedBookType_Mount:
			case IllustratedBookType.IllustratedBookType_Pet:
			case IllustratedBookType.IllustratedBookType_Transform:
				_buttonName = "&1해제&&2Clear&".MyLanguageString();
				break;
			}
		}
		else
		{
			switch(m_MyData.m_BookType)
			{
			case IllustratedBookType.IllustratedBookType_Mount:
				_buttonName = "&1탑승&&2Boarding&".MyLanguageString();
				break;
				
			case IllustratedBookType.IllustratedBookType_Pet:
				_buttonName = "&1소환&&2Summons&".MyLanguageString();
				break;
				
			case IllustratedBookType.IllustratedBookType_Transform:
				_buttonName = "&1변신&&2Transform&".MyLanguageString();
				break;
			}
		}
		
		m_ButtonLabel.text = _buttonName;
	}
	
	public void KeyBoardSlotSetting()
	{
		if(m_KeyboardList.Count == 0)
		{
			return;
		}
		
		// Each slot is reset first and filled only when UIManager gives a non-zero index and
		// property data exists; otherwise it stays empty.
		for(int i = 0; i < m_KeyboardList.Count; i++)
		{
			if(m_KeyboardList[i] == null)
			{
				continue;
			}
			
			m_KeyboardList[i].SlotInit();

			int iDBInvenIdx = m_Uimanager.GetKeyboardListIndex(i);
			if(iDBInvenIdx == 0)
			{
				continue;
			}
			
			DB_GamePropertyItemData _invenData = m_Uimanager.GetDBPropertyItemInfo(iDBInvenIdx);
			if(_invenData == null)
			{
				continue;
			}
			
			SyncClient.AItem sItemData = m_Uimanager.GetInventoryItem(_invenData);
			if(m_KeyboardList[i] == null)
			{
				continue;
			}
			
			m_KeyboardList[i].SetSlotData(sItemData, _invenData);
		}
	}
	
	/// <summary>
	/// Toggles the list, refreshing the slots on each opening so they match the current inventory.
	/// </summary>
	public void KeyBoardButton()
	{
		if(m_KeyboardListObject.activeSelf)
		{
			m_KeyboardListObject.SetActive(false);
		}
		else
		{
			KeyBoardSlotSetting();
			m_KeyboardListObject.SetActive(true);
		}
	}
	
	void OnDrag(Vector2 delta)
	{
		if(m_AvatarObejct != null)
		{
			// Each drag event is clamped to ±30 degrees. Only yaw is set, and dragging right turns
			// the model negatively.
			if(delta.x < -30)
				delta.x = -30;
			
			if(delta.x > 30)
				delta.x = 30;
			
			m_AvatarObejct.transform.rotation = Quaternion.Euler(0, m_AvatarObejct.transform.eulerAngles.y + delta.x * -1, 0);
		}
	}
}
