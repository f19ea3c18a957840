/*
 * Fills one item icon entry: the item sprite, an optional badge for mounts, pets and transform
 * book pages, and a quality frame. It also keeps the item and the chat manager for later use.
 */
using UnityEngine;

public class GameItemDrapMainUI : MonoBehaviour 
{
	public UISprite m_ItemSprite;
	public UISprite m_PetScrollViewSprite;
	public UISprite m_ItemQualitySprite;
	public SyncClient.AItem m_MyItem;
	public ChattingManager m_ChatManager;

	public void SetData(int _spriteIndex, SyncClient.AItem _item, ChattingManager _manager)
	{
		m_MyItem = _item;

		string petSpriteName = string.Empty;

		switch ((ItemMinorType)_item.MinorKind)
		{
			case ItemMinorType.ItemMinorType_Mount:
				petSpriteName = "petmount";
				break;
			case ItemMinorType.ItemMinorType_Pet:
				petSpriteName = "petheart";
				break;
			case ItemMinorType.ItemMinorType_TransformBookPage:
				petSpriteName = "petscroll";
				break;
			// Other kinds hide the badge. This method never activates it, so the three badge kinds
			// show their sprite only if the badge is already active.
			default:
				if (m_PetScrollViewSprite.gameObject.activeSelf)
					m_PetScrollViewSprite.gameObject.SetActive(false);
				break;
		}

		if (m_PetScrollViewSprite.gameObject.activeSelf)
			m_PetScrollViewSprite.spriteName = "icon_" + petSpriteName;

		m_ItemSprite.spriteName = "icon_" + _spriteIndex;


		// Quality above 100 is reduced by 100 on the passed item itself, which m_MyItem also
		// refers to, e.g. 103 becomes 3 and selects ui_popup_iconbg2.
		if (_item.Quality > 100)
		{
			_item.Quality = _item.Quality - 100;
		}

		if (_item.Quality == (int)EquipQualityType.EquipQualityType_None)
		{
			if (m_ItemQualitySprite.gameObject.activeSelf)
				m_ItemQualitySprite.gameObject.SetActive(false);
		}
		else
		{
			m_ItemQualitySprite.spriteName = "ui_popup_iconbg" + (_item.Quality - 1);

			if (!m_ItemQualitySprite.gameObject.activeSelf)
				m_ItemQualitySprite.gameObject.SetActive(true);
		}

		m_ChatManager = _manager;
	}

	public void OnFinished()
	{
	}
}
