/*
 * Drives one recipe slot in a crafting list. RecipeDataInit drops the stored records and hides the
 * icon, click and quality sprites. SetRecipeData stores the recipe, property and item records,
 * picks the icon, quality frame and tier text, and then shows the slot. Whether the recipe can be
 * made only switches the icon between normal and greyscale, through IsCanRecipe.
 * GamePopupMakePopup.SetData later reads the stored records and m_isCanRecipeType, so
 * SetRecipeData must run for a slot before that popup is opened from it.
 */
using UnityEngine;

public class GamePopupMakeInfo : MonoBehaviour {
	public UISprite m_ItemSprite;
	public UISprite m_ItemQualitySprite;
	public UILabel m_ItemTierLabel;
	public GameObject m_ClickSprite;

	public UILabel m_ItemCountLabel;
	
	public UILabel m_NameLabel;
	
	public DB_GamePropertyItemData m_MyPropertyItem = null;
	public DB_GameItemData m_MyItemInfo = null;
	
	public DB_MakeRecipe m_MyRecipe = null;

	public makeType m_MyMakeType;
	public IsCanMakeType m_isCanRecipeType;
	
	public void RecipeDataInit()
	{
		m_MyItemInfo = null;
		m_MyPropertyItem = null;
		m_MyRecipe = null;
		
		m_ItemSprite.GrayScale(false);
		
		if(m_ItemSprite.gameObject.activeSelf)
		{
			m_ItemSprite.gameObject.SetActive(false);
		}
		
		if(m_ClickSprite.activeSelf)
		{
			m_ClickSprite.SetActive(false);
		}
		
		if(m_ItemQualitySprite.gameObject.activeSelf)
		{
			m_ItemQualitySprite.gameObject.SetActive(false);
		}
		
		m_ItemTierLabel.text = string.Empty;
	}
	
	public void SetRecipeData(DB_MakeRecipe _recipe, DB_GamePropertyItemData _propertyItem, DB_GameItemData _itemInfo, IsCanMakeType _isCanType)
	{
		m_MyItemInfo = _itemInfo;
		m_MyPropertyItem = _propertyItem;
		m_MyRecipe = _recipe;

		m_ItemSprite.spriteName = "icon_" + _itemInfo.Index;
		
		if(!m_ItemSprite.gameObject.activeSelf)
		{
			m_ItemSprite.gameObject.SetActive(true);
		}
		
		// Quality values above 100 are reduced by 100 first, so 103 and 3 select the same frame.
		if(_propertyItem.Quality > 100)
		{
			_propertyItem.Quality -= 100;
		}
		
		// Quality 1 or below gets no frame; otherwise the frame number is one less, so quality 3
		// gives ui_popup_iconbg2.
		if(_propertyItem.Quality > 1)
		{
			m_ItemQualitySprite.spriteName = "ui_popup_iconbg" + (_propertyItem.Quality - 1);
			m_ItemQualitySprite.gameObject.SetActive(true);
		}
		else
		{
			m_ItemQualitySprite.gameObject.SetActive(false);
		}
		
		if(_propertyItem.TierLevel>0)
		{
			m_ItemTierLabel.text = "T"+_propertyItem.TierLevel;
		}
		else
		{
			m_ItemTierLabel.text = string.Empty;
		}
		
		IsCanRecipe(_isCanType);
		m_isCanRecipeType = _isCanType;
		
		this.gameObject.SetActive(true);
	}
	
	public void IsCanRecipe(IsCanMakeType _Type)
	{
		switch(_Type)
		{
		case IsCanMakeType.Type_CanMake:
		{
			m_ItemSprite.GrayScale(false);
			break;
		}
		default:
		{
			m_ItemSprite.GrayScale(true);
			break;
		}
		}
	}
	
	
	public void SetRecipePossibleMakeCount(int _possibleCount)
	{
		if(m_ItemCountLabel == null)
		{
			return;
		}
		
		// A count of zero shows a blank label rather than 0.
		if(_possibleCount == 0)
		{
			m_ItemCountLabel.text = string.Empty;
		}
		else
		{
			m_ItemCountLabel.text = _possibleCount.ToString();	
		}
		
	}
	
}
