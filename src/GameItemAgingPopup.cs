/*
 * Builds the result panel for an item aging attempt. Before the attempt, SetLastAgingItem stores
 * the item, its storage slot and the equipment score. AgingResultPopupData later compares that
 * stored score with the new one and fills either a destroyed layout or a success layout. The
 * success layout uses ItemBaseOption and ItemEnhanceOption, which diff the old and new item's
 * options row by row. LastAgingItemInit forgets the stored item and blanks every label.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameItemAgingPopup : MonoBehaviour 
{
	public GamePopupManager m_PopupManager;
	public CSVGameData m_GameData;
	public GameTextData m_TextData;

	/// <summary>
	/// Context saved by SetLastAgingItem before an aging attempt. GetLastAgingItemType reports
	/// StorageType_None whenever no item is stored, whatever slot was saved.
	/// </summary>
	public StorageType m_LastUsePos;
	public SyncClient.AItem m_LastAgingItem;
	public float m_LastEquipScore;

	public UILabel m_AgingResultMent;
	public GameObject m_AgingItemResultSuccessObjects;
	public UISprite m_AgingItemQuality;

	public UISprite m_AgingItemImage;
	

	public UILabel m_BaseOptionName;
	public UILabel m_BaseOptionChangeInfo;

	public List<UILabel> m_EnhanceOptionName;
	public List<UILabel> m_EnhanceChangeInfo;

	public UILabel m_PrevAgingItemInfo;
	public UILabel m_UpdateAgingItemInfo;

	public UILabel m_ItemDestroyMent;
	public GameObject m_EquipScoreMent;
	public UILabel m_EquipScoreLabel;
	public UISprite m_BackgroundSprite;
	public GameObject m_MainButton;
	
	public void LastAgingItemInit()
	{
		m_LastUsePos = StorageType.StorageType_None;
		m_LastAgingItem = null;
		m_LastEquipScore = 0f;

		PopupDataInit();
	}

	private void PopupDataInit()
	{
		m_AgingResultMent.text = string.Empty;
		if (m_ItemDestroyMent.gameObject.activeSelf == true)
			m_ItemDestroyMent.gameObject.SetActive(false);
		if (m_AgingItemQuality.gameObject.activeSelf == true)
			m_AgingItemQuality.gameObject.SetActive(false);
		if (m_AgingItemImage.gameObject.activeSelf == true)
			m_AgingItemImage.gameObject.SetActive(false);

		// Opacity is restored to full because the success path dims non-equipment icons to 0.39.
		m_AgingItemImage.alpha = 1;

		m_PrevAgingItemInfo.text = string.Empty;
		m_UpdateAgingItemInfo.text = string.Empty;

		m_BaseOptionName.text = string.Empty;
		m_BaseOptionChangeInfo.text = string.Empty;

		for (int i = 0; i < m_EnhanceOptionName.Count; ++i)
		{
			if (m_EnhanceOptionName[i] != null)
				m_EnhanceOptionName[i].text = string.Empty;
		}

		for (int i = 0; i < m_EnhanceChangeInfo.Count; ++i)
		{
			if (m_EnhanceChangeInfo[i] != null)
				m_EnhanceChangeInfo[i].text = string.Empty;
		}
	}

	public void SetLastAgingItem(StorageType _type, SyncClient.AItem _item, float _score)
	{
		m_LastUsePos = _type;
		m_LastAgingItem = _item;
		m_LastEquipScore = _score;
	}

	public StorageType GetLastAgingItemType()
	{
		if (m_LastAgingItem == null)
			return StorageType.StorageType_None;
		return m_LastUsePos;
	}

	public SyncClient.AItem GetLastAgingItem()
	{
		if (m_LastAgingItem == null)
			return null;

		return m_LastAgingItem;
	}

	public void AgingResultPopupData(SyncClient.AItem _prevItem, SyncClient.AItem _changeItem, DB_GameItemData _dbData, ItemWorkAgingResultType _resultType, StorageType _lastStorage, float _currentEquipScore, string _memo)
	{
		// The destroyed layout does not call PopupDataInit. It hides the success group, appends
		// the caller's _memo on a new line under the destroy message, and shrinks the panel to
		// height 230 with the button at y = -95.
		if (_resultType == ItemWorkAgingResultType.ItemWorkAgingResultType_Destroy)
		{
			m_AgingResultMent.text = "&1강화 실패&&2Enchant fail&".MyLanguageString();
			m_ItemDestroyMent.text = "&1아이템이 파괴 되었습니다.&&2Grinding aaild and item destructed&".MyLanguageString();
			m_ItemDestroyMent.text += "\n" + _memo;
			m_ItemDestroyMent.gameObject.SetActive(true);
			m_AgingItemResultSuccessObjects.SetActive(false);
			m_BackgroundSprite.height = 230;
			m_MainButton.transform.localPosition = new Vector3(0f, -95f, 0f);
		}
		else
		{
			// Clearing first keeps rows from an earlier result from showing when this item has
			// fewer options.
			PopupDataInit();
			m_AgingResultMent.text = "&1강화 성공&&2Enchant success&".MyLanguageString();

			if (_dbData != null)
				m_AgingItemImage.spriteName = "icon_" + _dbData.Index;
			if (_changeItem.ItemKind != (int)ItemBaseType.ItemBaseType_Equip)
			{
				m_AgingItemImage.alpha = 0.39f;
			}
			m_AgingItemImage.gameObject.SetActive(true);

			// Quality frames are numbered from zero, so Quality 3 selects sprite ui_popup_iconbg2.
			if (_changeItem.Quality > (int)EquipQualityType.EquipQualityType_None)
			{
				m_AgingItemQuality.gameObject.GetComponent<UISprite>(). spriteName =
				"ui_popup_iconbg" + (_changeItem.Quality - 1);
				m_AgingItemQuality.gameObject.SetActive(true);
			}

			if (_dbData != null)
			{
				string name = _dbData.name.MyLanguageString();				
				m_UpdateAgingItemInfo.text = "+" + _changeItem.AgingStep + " " + name;
			}

			ItemBaseOption(_prevItem, _changeItem);
			ItemEnhanceOption(_prevItem, _changeItem);

			
			// The gain is measured against the score saved by SetLastAgingItem, e.g. 152.34 now
			// and 150.0 saved gives "+2.3". A zero or negative change hides the score line.
			float differ = _currentEquipScore - m_LastEquipScore;
			if (differ > 0)
			{
				m_EquipScoreLabel.text = string.Format("+{0:f1}", differ);
				if (m_EquipScoreMent.activeSelf == false)
					m_EquipScoreMent.SetActive(true);
			}
			else
			{
				m_EquipScoreLabel.text = string.Empty;
				if (m_EquipScoreMent.activeSelf == true)
					m_EquipScoreMent.SetActive(false);
			}

			// The success layout is taller (360) and pushes the button down to y = -170 to fit the
			// option rows.
			m_BackgroundSprite.height = 360;
			m_MainButton.transform.localPosition = new Vector3(0f, -170f, 0f);

			if (m_AgingItemResultSuccessObjects.activeSelf == false)
				m_AgingItemResultSuccessObjects.SetActive(true);

			// Reports a retention event tagged with the new aging step, e.g. level_5.
			IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("Item Grind", "level_" + _changeItem.AgingStep);
		}
	}

	/// <summary>
	/// 아이템 베이스 스텟 비교 팝업.
	/// </summary>
	public void ItemBaseOption(SyncClient.AItem _prevItem, SyncClient.AItem _changeItem)
	{
		// Option types of TOType_HPRegen and above, and TOType_None, get no comparison row; the
		// labels then keep whatever they held.
		if (_prevItem.BaseOption.Type >= (int)TOType.TOType_HPRegen ||
			_prevItem.BaseOption.Type == (int)TOType.TOType_None)
			return;

		bool isPercent = m_PopupManager.GetToPercent((TOType)_prevItem.BaseOption.Type);

		float differ = _changeItem.BaseOption.Value.GetFloat() - _prevItem.BaseOption.Value.GetFloat();

		// When GetToPercent returns true, the raw value is shown with one decimal. Otherwise the
		// value is scaled by 100 and suffixed with %, e.g. 0.125 becomes 12.5% and a change of
		// 0.025 shows +2.5%.
		if (isPercent == true)
		{
			m_BaseOptionName.text = m_TextData.m_TOTypeOption[_prevItem.BaseOption.Type].MyLanguageString() +
					string.Format("{0:f1}", _prevItem.BaseOption.Value.GetFloat());
			m_BaseOptionChangeInfo.text = "+" + string.Format("{0:f1}", differ);
		}
		else
		{
			m_BaseOptionName.text = m_TextData.m_TOTypeOption[_prevItem.BaseOption.Type].MyLanguageString() +
				string.Format("{0:f1}", _prevItem.BaseOption.Value.GetFloat() * 100f) + "%";
			m_BaseOptionChangeInfo.text = "+" + string.Format("{0:f1}", differ * 100f) + "%";
		}		 
	}

	/// <summary>
	/// 아이템 인첸트 옵션 비교 팝업.
	/// </summary>
	public void ItemEnhanceOption(SyncClient.AItem _prevItem, SyncClient.AItem _changeItem)
	{
		// Counts filled display rows. Item option slots and display rows are decoupled, so skipped
		// options leave no gap.
		int enhanceIndex = 0;

		// 값이 있는 인첸트 부터 추가.
		for (int i = 0; i < _changeItem.EnhanceOption.Length; ++i)
		{
			if (_changeItem.EnhanceOption[i].Type >= (int)TOType.TOType_HPRegen ||
				_changeItem.EnhanceOption[i].Type == (int)TOType.TOType_None)
				continue;

			bool isPercent = m_PopupManager.GetToPercent((TOType)_changeItem.EnhanceOption[i].Type);

			float differ = 0f;

			if (enhanceIndex >= m_EnhanceOptionName.Count)
				break;

			// Old and new options are paired by array index, so both items must list their enhance
			// options in the same order and length.
			differ = _changeItem.EnhanceOption[i].Value.GetFloat() - _prevItem.EnhanceOption[i].Value.GetFloat();

			if (isPercent == true)
			{
				m_EnhanceOptionName[enhanceIndex].text = m_TextData.m_TOTypeOption[_prevItem.EnhanceOption[i].Type].MyLanguageString() +
						string.Format("{0:f1}", _prevItem.EnhanceOption[i].Value.GetFloat()) + "\n";
				m_EnhanceChangeInfo[enhanceIndex].text = "+" + string.Format("{0:f1}", differ);
			}
			else
			{
				m_EnhanceOptionName[enhanceIndex].text = m_TextData.m_TOTypeOption[_prevItem.EnhanceOption[i].Type].MyLanguageString() +
					string.Format("{0:f1}", _prevItem.EnhanceOption[i].Value.GetFloat() * 100f) + "%\n";
				m_EnhanceChangeInfo[enhanceIndex].text = "+" + string.Format("{0:f1}", differ * 100f) + "%";
			}

			++enhanceIndex;
		}

		// 스킬옵션 추가.
		if (_changeItem.SkillOption.Length == 0)
			return;

		for (int i = 0; i < _changeItem.SkillOption.Length; ++i)
		{
			if (_changeItem.SkillOption[i].Idx == 0)
				continue;

			// Linear search for the spell option whose key matches the skill index; a skill with
			// no entry gets no row.
			foreach (KeyValuePair<int, DB_SpellOption> data in m_GameData.m_SpellOption)
			{
				if (data.Key == _changeItem.SkillOption[i].Idx)
				{
					// This break only leaves the inner search, so the outer loop keeps running but
					// adds no more rows.
					if (enhanceIndex >= m_EnhanceOptionName.Count)
						break;

					// The row text shows the new skill level, and the change column shows the
					// level difference, e.g. 2 to 3 gives +1.
					int differ = _changeItem.SkillOption[i].Count - _prevItem.SkillOption[i].Count;

					m_EnhanceOptionName[enhanceIndex].text = data.Value.BaseName.MyLanguageString() + "&1 스킬 레벨 +&&2 Skill Level +&".MyLanguageString() + _changeItem.SkillOption[i].Count;
					m_EnhanceChangeInfo[enhanceIndex].text = "+" + differ;
					++enhanceIndex;
					break;
				}
			}
		}
	}

	public void PopupExit()
	{
		if (gameObject.activeSelf == true)
			gameObject.SetActive(false);
	}	
}
