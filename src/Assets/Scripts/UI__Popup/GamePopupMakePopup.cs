/*
 * Builds the detail popup for one selected recipe from a GamePopupMakeInfo slot and the caller's
 * material lists. SetData runs the display steps in a fixed order: icon, quality frame, tier,
 * required mastery and mastery gain, then name, description, option, material header, material
 * slots and make button. Each bool step returns false when its target widget is not assigned. The
 * popup is activated only if every step succeeds. m_MakeIndex and m_IsCanMake keep the recipe and
 * make state that were last shown.
 */
using UnityEngine;
using System.Collections.Generic;
using SyncClient;

public class GamePopupMakePopup : MonoBehaviour {
	
	public NetworkManager m_NetworkManager;

	public GameObject m_ItemSprite;
	
	public UISprite m_QualitySprite;
	
	public UILabel m_TierLabel;
	
	public GameObject m_RandomItemSprite;
	
	public UILabel m_NameLabel;
	public UILabel m_MakeItemInfo;
	public UILabel m_MakeItemOption;
	
	public UILabel m_MakeNeedMent;
	public UILabel m_MakeNeedItems;
	public List<GameObject> m_NeedItemList;
	
	public UILabel m_MakeMoney;
	
	public GameObject m_ButtonObject;
	public UILabel m_ButtonLabel;
	
	public UILabel m_LevelLImit;
	
	public UILabel m_IncreaseExpLabel;

	/// <summary>
	/// Recipe index from the last SetData call; it is set even when the popup stays hidden.
	/// </summary>
	public int m_MakeIndex = 0;
	public IsCanMakeType m_IsCanMake;

	/// <summary>
	/// _needAItems, _myItems and the recipe's m_ItemsCount are read by slot position, so each needs
	/// at least as many entries as m_NeedItemList.
	/// </summary>
	public void SetData(GamePopupMakeInfo _info, string _needItemStr, int[] _needAItems, int[] _myItems)
	{
		bool isCheck = true;
		
		ItemImage(_info);
		itemQuality(_info.m_MyRecipe.m_ProfessionsKind, _info.m_MyPropertyItem.Quality);
		itemTier(_info.m_MyPropertyItem.TierLevel);
		RequireMastery(_info.m_MyRecipe, _info.m_isCanRecipeType);
		IncreaseExp(_info.m_MyRecipe);
		
		if(!NameData(_info.m_MyItemInfo.name.MyLanguageString()))
		{
			isCheck = false;
		}
		
		if(!InfoData(_info.m_MyItemInfo.comment))
		{
			isCheck = false;
		}
		
		if(!OptionData(_info.m_MyRecipe.m_Option))
		{
			isCheck = false;
		}
		
		// The header step hides every material icon first. NeedItemsData then re-initialises every
		// slot and refills only those with a nonzero item index, so slots left over from a
		// previous recipe stay hidden.
		if(!NeedItemsLabelData(_needItemStr, _info.m_MyRecipe.m_ProfessionsKind))
		{
			isCheck = false;
		}
		
		if(!NeedItemsData(_info.m_isCanRecipeType, _needAItems, _myItems, _info.m_MyRecipe.m_ItemsCount))
		{
			isCheck = false;
		}
		
		if(!TypeToButton(_info.m_MyRecipe.m_ProfessionsKind, _info.m_isCanRecipeType))
		{
			isCheck = false;
		}

		m_MakeIndex = _info.m_MyRecipe.m_Index;
		
		if(isCheck == true)
		{
			this.gameObject.SetActive(true);
		}
	}
	
	bool ItemImage(GamePopupMakeInfo _info)
	{
		if(m_ItemSprite == null) return false;
		
		// Item index 0 shows the random-item image instead of a specific icon.
		if(_info.m_MyItemInfo.Index == 0)
		{
			m_ItemSprite.SetActive(false);
			m_RandomItemSprite.SetActive(true);
		}
		else
		{
			m_ItemSprite.GetComponent<UISprite>().spriteName = "icon_"+_info.m_MyItemInfo.Index;
			
			m_ItemSprite.SetActive(true);
			m_RandomItemSprite.SetActive(false);
		}
		
		return true;
	}
	
	void itemQuality(int _professionsType, int _quality)
	{
		// Values above 100 are reduced by 100, so 102 picks ui_popup_iconbg1.
		if(_quality>100)
		{
			_quality -= 100;
		}
		
		if(_quality == 1)
		{
			if(m_QualitySprite.gameObject.activeSelf)
			{
				m_QualitySprite.gameObject.SetActive(false);
			}
		}
		else
		{
			m_QualitySprite.spriteName = "ui_popup_iconbg"+(_quality-1);
			if(!m_QualitySprite.gameObject.activeSelf)
			{
				m_QualitySprite.gameObject.SetActive(true);
			}
		}
	}
	
	void itemTier(int _tier)
	{
		if(_tier>0)
		{
			m_TierLabel.text = "T"+_tier;
			if(!m_TierLabel.gameObject.activeSelf)
			{
				m_TierLabel.gameObject.SetActive(true);
			}
		}
		else
		{
			if(m_TierLabel.gameObject.activeSelf)
			{
				m_TierLabel.gameObject.SetActive(false);
			}
		}
	}
	
	bool NameData(string _name)
	{
		if(m_NameLabel == null) return false;
		
		m_NameLabel.text = _name;
		
		return true;
	}
	
	bool InfoData(string _info)
	{
		if(m_MakeItemInfo == null) return false;
		
		m_MakeItemInfo.text = _info.MyLanguageString();
		
		return true;
	}
	
	bool OptionData(string _option)
	{
		if(m_MakeItemOption == null) return false;
		
		m_MakeItemOption.text = _option.MyLanguageString();
		
		return true;
	}
	
	bool NeedItemsLabelData(string _needs, int _kind)
	{
		if(m_MakeNeedItems == null) return false;
		
		string tmpTitleStr = null;
		
		// A kind outside the three crafting types leaves the header text null.
		switch((makeType)_kind)
		{
		case makeType.Type_Cooking:
		{
			tmpTitleStr = "&1요리 재료:&&2Cooking material :&".MyLanguageString();
			break;
		}
		case makeType.Type_Blacksmithing:
		{
			tmpTitleStr = "&1제작 재료:&&2Making material :&".MyLanguageString();
			break;
		}
		case makeType.Type_Alchemy:
		{
			tmpTitleStr = "&1연금 재료:&&2Alchemy material :&".MyLanguageString();
			break;
		}
		}
		
		m_MakeNeedMent.text = tmpTitleStr;
		m_MakeNeedItems.text = _needs;
		
		GamePopupMakeItem tmpNeedItem = null;
		for(int i=0; i<m_NeedItemList.Count; ++i)
		{
			if(m_NeedItemList[i] == null)
			{
				continue;
			}
			tmpNeedItem = m_NeedItemList[i].GetComponent<GamePopupMakeItem>();
			if(tmpNeedItem == null)
			{
				continue;
			}
			
			if(tmpNeedItem.m_NeedItemObject.activeInHierarchy)
			{
				tmpNeedItem.m_NeedItemObject.SetActive(false);
			}
		}	
		
		return true;
	}
	
	bool NeedItemsData(IsCanMakeType _isCanType, int[] _needAItems, int[] _myCount, int[] _needCount)
	{
		if(m_NeedItemList.Count == 0) return false;
		
		GamePopupMakeItem tmpNeedItem = null;

		// Null entries are skipped; every other entry is expected to carry a GamePopupMakeItem.
		for(int i=0; i<m_NeedItemList.Count; ++i)
		{
			if(m_NeedItemList[i] == null)
			{
				continue;
			}
			
			tmpNeedItem = m_NeedItemList[i].GetComponent<GamePopupMakeItem>();
			
			tmpNeedItem.DataInit();
			
			// A zero item index marks an unused slot, and it stays as DataInit left it.
			if(_needAItems[i] == 0)
			{
				continue;
			}
			
			tmpNeedItem.SetData(m_NetworkManager, _isCanType, _needAItems[i], _myCount[i], _needCount[i]);
		}
		
		return true;
	}
	
	void RequireMastery(DB_MakeRecipe recipe, IsCanMakeType _isCanType)
	{
		string requireStr = "[C28547]"+"&1요구 숙련 : &&2Require Mastery : &".MyLanguageString()+"[-]";
		
		// Level and total scarcity show the required level in red; every other state uses the
		// normal value colour.
		switch(_isCanType)
		{
		case IsCanMakeType.Type_LevelScarcity:
		case IsCanMakeType.Type_TotalScarcity:
		{
			m_LevelLImit.text = requireStr+"[FF0000]"+recipe.m_CanMakeLevel+"&1 레벨&&2 Level&".MyLanguageString()+"[-]";
			break;
		}
		default:
		{
			m_LevelLImit.text = requireStr+"[B2A595]"+recipe.m_CanMakeLevel+"&1 레벨&&2 Level&".MyLanguageString()+"[-]";
			break;
		}
			
		}
	}
	
	void IncreaseExp(DB_MakeRecipe recipe)
	{
		// The stored experience is scaled by 0.0001 for display, so 25000 shows as 2.5.
		m_IncreaseExpLabel.text = "[C28547]"+"&1숙련 증가 : &&2Increase Mastery : &".MyLanguageString()+"[-]"+ "[B2A595]"+ recipe.m_ProfessionsExp * 0.0001 + "[-]"; 
	}
	
	bool TypeToButton(int _kind, IsCanMakeType _isCanType)
	{
		if(m_ButtonObject == null) return false;

		m_IsCanMake = _isCanType;
		
		// Any state other than Type_CanMake hides the button and still counts as success.
		if(_isCanType != IsCanMakeType.Type_CanMake)
		{
			m_ButtonObject.SetActive(false);
			return true;
		}
		
		if(m_ButtonLabel == null) return false;
		
		string tmpTitleStr = null;
		
		switch((makeType)_kind)
		{
		case makeType.Type_Cooking:
		{
			tmpTitleStr = "&1요리&&2Cooking&".MyLanguageString();
			break;
		}
		case makeType.Type_Blacksmithing:
		{
			tmpTitleStr = "&1제작&&2Making&".MyLanguageString();
			break;
		}
		case makeType.Type_Alchemy:
		{
			tmpTitleStr = "&1연금&&2Alchemy&".MyLanguageString();
			break;
		}
		}
		
		// Kinds without their own label fall back to the preparing text.
		if(tmpTitleStr == null)
		{
			tmpTitleStr = "&1준비중&&2Preparing&".MyLanguageString();
		}
		
		m_ButtonLabel.text = tmpTitleStr;
		
		m_ButtonObject.SetActive(true);
		
		return true;
	}
	
	bool MakeMoney(long _makeGold)
	{
		if(m_MakeMoney == null) return false;
		
		// The gold is divided by 10000 using integer division before grouping, so 1234560000 shows
		// as 123,456 in a culture that uses comma separators.
		m_MakeMoney.text = string.Format("{0:n0}", _makeGold/10000);
		
		return true;
	}
}
