/*
 * Drives a two-panel skill popup: the left panel lists the spells of the player's class for one
 * stance as icons, and the right panel builds a spell tree of rows for a stance, reusing hidden
 * row objects. SetDBData must supply the game tables first. The byte lists given through the two
 * Save methods supply per-slot upgrade and equipment levels, read by an option's UpgradeNumber
 * minus one. Clicking an icon or tree slot calls back by method name into SpellListClick or
 * SpellTreeClick, which clear and refill a shared info panel; tree slots also show the next level,
 * its gold and skill-point cost, and the upgrade and reset buttons. When new upgrade levels arrive
 * while the popup is active, the tree and the open selection are refreshed in place.
 */
using System;
using System.Collections.Generic;
using SyncClient;
using UnityEngine;

public class GamePopupSkill : MonoBehaviour
{
	/// <summary>
	/// Spells of the current client's class plus every spell with RequiredStance 3; filled by
	/// GetClassToSkillList and read by the left list and the stance info.
	/// </summary>
	private List<DB_SpellData> m_DBSpellList = new List<DB_SpellData>();

	/// <summary>
	/// Left-panel icons currently spawned; SpellListInit destroys them and empties this list.
	/// </summary>
	private List<GameSkillIconInfo> m_SpellListObject = new List<GameSkillIconInfo>();

	/// <summary>
	/// Pooled right-panel tree rows; on a stance change they are deactivated and reused rather than
	/// destroyed, and only SpellTreeInit destroys them.
	/// </summary>
	private List<GameSkillTreeIconInfo> m_SpellTreeListObject = new List<GameSkillTreeIconInfo>();

	public UIScrollView m_ScrollView;

	public UIGrid m_Grid;

	public UIScrollView m_TreeScrollView;

	public UIGrid m_TreeGrid;

	public GameObject m_SkillListObject;

	public GameObject m_SkillTreeObject;

	/// <summary>
	/// Indexed by class minus one for the first two stances; the last entry serves the third
	/// stance.
	/// </summary>
	public List<UIAtlas> m_JobToAtlas;

	public List<UILabel> m_LeftStanceChangeLabels;

	public List<GameObject> m_LeftStanceChangeClickIamge;

	public List<UILabel> m_RightStanceChangeLabels;

	public List<GameObject> m_RightStanceChangeClickIamge;

	private AClient m_MyClient;

	/// <summary>
	/// Stance shown in the left list; SetTabButtonStanceInfo also uses it to pick the stance name
	/// and the listed spells.
	/// </summary>
	private StanceType m_LeftCurrentStance = StanceType.StanceType_None;

	/// <summary>
	/// Stance the tree was last built for; reused when upgrade levels or the client's level change.
	/// </summary>
	private StanceType m_RightCurrentStance = StanceType.StanceType_None;

	public UILabel m_SpellNameLabel;

	public UISprite m_SpellStanceSprite;

	public UILabel m_SpellStanceName;

	public UILabel m_SpellStanceInfoLabel;

	public UILabel m_SpellStanceSpellListLabel;

	public GameObject m_SpellStanceObject;

	public GameObject m_SpellCurrentLevelObject;

	public UILabel m_SpellCurrentLevelLabel;

	public UILabel m_SpellCurrentInfoLabel;

	public UILabel m_SpellPrecedeInfoLabel;

	public UILabel m_SpellNextLevelLabel;

	public UILabel m_SpellNeedLevelLabel;

	public UILabel m_SpellNextInfoLabel;

	public UILabel m_SpellUpgradeGoldNeed;

	public UILabel m_SpellUpgradeMaterialNeed;

	public GameObject m_UpgradeGoldSprite;

	public GameObject m_UpgradeMaterialSprite;

	/// <summary>
	/// Horizontal offset added after half the gold label's width when placing the gold sprite.
	/// </summary>
	public float m_SpriteGap;

	public GameObject m_UpGradeButton;

	public GameObject m_SpellInfoObject;

	public GameObject m_NextInfoObjects;

	public CSVGameData m_GameData;

	private GameTextData m_TextData;

	private GamePopupInventory m_InventoryFunc;

	private bool m_CreateSlot;

	private Class m_MyClass;

	private Class m_MyNewCLass;

	private StanceType m_MyStance;

	/// <summary>
	/// Per-slot upgrade levels indexed by an option's UpgradeNumber minus one; the list is kept by
	/// reference as passed in.
	/// </summary>
	private List<byte> m_SpellUpgradeValue;

	/// <summary>
	/// Per-slot levels added by equipment, indexed the same way as m_SpellUpgradeValue.
	/// </summary>
	private List<byte> m_EquipSpellLevelValue;

	/// <summary>
	/// Set to the inventory item of type 45001 whenever the next-level cost is shown, and cleared
	/// by SetSpellInfoInit.
	/// </summary>
	public AItem m_PossessItem;

	/// <summary>
	/// Tree slot currently shown in the info panel; SetSpellInfoInit resets it to an empty value,
	/// so a refresh only reopens a slot that is still selected.
	/// </summary>
	public SpellTreeSubData m_CurrentClickList;

	public UIManager m_UiManager;

	public NetworkManager m_NetworkManager;

	/// <summary>
	/// Gold the player holds, set from outside; compared against the upgrade cost to pick the cost
	/// color.
	/// </summary>
	public long m_Mygold;

	public GameObject m_SpellResetButton;

	private List<DB_SpellData> m_CurClassSkill = new List<DB_SpellData>();

	private List<DB_SpellData> m_CurStanceSkill = new List<DB_SpellData>();

	private List<GameSkillIconInfo> m_CurObjectCs = new List<GameSkillIconInfo>();

	private List<DB_SpellData> m_CurStanceInfo = new List<DB_SpellData>();

	/// <summary>
	/// Resets the popup to an empty state. It forgets the client and both stances, destroys spawned
	/// icons and rows, and empties both level lists in place, which also empties any list the
	/// caller still holds.
	/// </summary>
	public void SpellDataDelete()
	{
		m_MyClient = null;
		m_LeftCurrentStance = StanceType.StanceType_None;
		m_RightCurrentStance = StanceType.StanceType_None;
		m_DBSpellList.Clear();
		m_CurrentClickList = SpellTreeSubData.NEW();
		SetSpellInfoInit();
		if (m_SpellListObject.Count != 0)
		{
			SpellListInit();
		}
		if (m_SpellTreeListObject.Count != 0)
		{
			SpellTreeInit();
		}
		if (m_EquipSpellLevelValue != null)
		{
			m_EquipSpellLevelValue.Clear();
		}
		if (m_SpellUpgradeValue != null)
		{
			m_SpellUpgradeValue.Clear();
		}
	}

	/// <summary>
	/// Must succeed before any list is built, since spell, option and tree lookups all read
	/// m_GameData; a null table leaves the earlier data in place and returns false.
	/// </summary>
	public bool SetDBData(CSVGameData _GameData, GameTextData _TextData, GamePopupInventory _inventory)
	{
		if (_GameData == null)
		{
			return false;
		}
		m_GameData = _GameData;
		m_TextData = _TextData;
		m_InventoryFunc = _inventory;
		return true;
	}

	public void SetEquipSpellLevelValueSave(List<byte> _array)
	{
		m_EquipSpellLevelValue = _array;
	}

	/// <summary>
	/// While the popup is inactive, only the stored reference changes. When it is active, the tree
	/// for the current right stance is rebuilt without resetting the scroll view or clearing the
	/// info panel. If a tree slot is open, its popup is refreshed and a retention event is sent
	/// with the slot's new upgrade level.
	/// </summary>
	public void SetSpellUpgradeValueSave(List<byte> _array)
	{
		m_SpellUpgradeValue = _array;
		if (!base.gameObject.activeInHierarchy)
		{
			return;
		}
		SpellTreeTab(m_RightCurrentStance, _isUpdate: true);
		if (!m_SpellInfoObject.activeSelf)
		{
			return;
		}
		if (m_CurrentClickList.m_SubSpellOptionData == null)
		{
			return;
		}
		SetUpgradePopupInfo(m_CurrentClickList);
		int spellUpGradeValue = GetSpellUpGradeValue(m_CurrentClickList.m_SubSpellOptionData.UpgradeNumber - 1);
		IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.retention("Skill UpGade", "level_" + spellUpGradeValue);
	}

	/// <summary>
	/// Rebuilds the tree with the new client only when the popup is active and a tree already
	/// exists; unlike an upgrade refresh, this resets the tree scroll position.
	/// </summary>
	public void SpellMyClientLevelUpCheck(AClient _client)
	{
		if (_client == null)
		{
			return;
		}
		if (!base.gameObject.activeSelf)
		{
			return;
		}
		if (m_SpellTreeListObject.Count == 0)
		{
			return;
		}
		m_MyClient = _client;
		SpellTreeCreate(m_RightCurrentStance, _isUpdate: false);
	}

	/// <summary>
	/// Stops before loading the spell list when the class is Class_None.
	/// </summary>
	public void SkillUISetting(AClient _client)
	{
		m_MyClient = _client;
		if (!SetTabLabelText((Class)m_MyClient.m_UserCon.ACLASS))
		{
			return;
		}
		GetClassToSkillList((Class)m_MyClient.m_UserCon.ACLASS);
	}

	/// <summary>
	/// m_CharacterStance holds two stance names per class in class order, so class c uses entries
	/// 2(c-1) and 2(c-1)+1; class 2 uses entries 2 and 3. Both tab rows get the same two names, and
	/// if no index matches, the labels get null text.
	/// </summary>
	private bool SetTabLabelText(Class _class)
	{
		if (_class == Class.Class_None)
		{
			return false;
		}
		string[] stanceNames = new string[2];
		for (int i = 0; i < m_TextData.m_CharacterStance.Length; i++)
		{
			if ((int)(_class - 1) == i)
			{
				stanceNames[0] = m_TextData.m_CharacterStance[i * 2].MyLanguageString();
				stanceNames[1] = m_TextData.m_CharacterStance[i * 2 + 1].MyLanguageString();
				break;
			}
		}
		for (int j = 0; j < stanceNames.Length; j++)
		{
			m_LeftStanceChangeLabels[j].text = stanceNames[j];
			m_RightStanceChangeLabels[j].text = stanceNames[j];
		}
		return true;
	}

	private bool GetClassToSkillList(Class _class)
	{
		if (_class == Class.Class_None)
		{
			return false;
		}
		// The old icons were built from the previous list, so they are destroyed before that list
		// is cleared.
		if (m_DBSpellList.Count != 0)
		{
			SpellListInit();
			m_DBSpellList.Clear();
		}
		foreach (KeyValuePair<int, DB_SpellData> spellDatum in m_GameData.m_SpellData)
		{
			// Spells with RequiredStance 3 are kept whatever their RequiredClass, so third-stance
			// spells appear for any class.
			if (spellDatum.Value.RequiredClass == (int)_class || spellDatum.Value.RequiredStance == 3)
			{
				m_DBSpellList.Add(spellDatum.Value);
			}
		}
		return true;
	}

	/// <summary>
	/// Reports whether the decimal form of the value ends in zero: 120 gives true and 125 gives
	/// false.
	/// </summary>
	private bool IntToString(int _value)
	{
		string valueText = string.Empty + _value;
		if (valueText[valueText.Length - 1] == '0')
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Only icons whose GameObject still exists are deleted, but the list is cleared either way.
	/// </summary>
	private void SpellListInit()
	{
		if (m_SpellListObject.Count == 0)
		{
			return;
		}
		for (int i = 0; i < m_SpellListObject.Count; i++)
		{
			if (m_SpellListObject[i].m_MyObject != null)
			{
				m_SpellListObject[i].Delete();
			}
		}
		m_SpellListObject.Clear();
	}

	private void SpellTreeInit()
	{
		if (m_SpellTreeListObject.Count == 0)
		{
			return;
		}
		for (int i = 0; i < m_SpellTreeListObject.Count; i++)
		{
			if (!(m_SpellTreeListObject[i].m_MyObject == null))
			{
				m_SpellTreeListObject[i].Delete();
			}
		}
		m_SpellTreeListObject.Clear();
	}

	/// <summary>
	/// Main entry when the popup opens. The spell list is rebuilt only when no client is stored or
	/// the class differs, then both tabs open on the client's current stance. m_MyClient must be
	/// set before SpellTreeTab, because GetMySpellTree reads its class.
	/// </summary>
	public void GetSpellList(AClient _client)
	{
		SetSpellInfoInit();
		SetTabLabelText((Class)_client.m_UserCon.ACLASS);
		if (m_MyClient == null || m_MyClient.m_UserCon.ACLASS != _client.m_UserCon.ACLASS)
		{
			GetClassToSkillList((Class)_client.m_UserCon.ACLASS);
		}
		m_MyClient = _client;
		SpellTreeTab((StanceType)_client.m_UserCon.STANCE, _isUpdate: false);
		StanceChangeTab((StanceType)_client.m_UserCon.STANCE);
	}

	public void StanceMenuFirst()
	{
		StanceChangeTab(StanceType.StanceType_First);
	}

	public void StanceMenuSecond()
	{
		StanceChangeTab(StanceType.StanceType_Second);
	}

	public void StanceMenuThird()
	{
		StanceChangeTab(StanceType.StanceType_Third);
	}

	/// <summary>
	/// Highlights tab _type minus one and grays the rest; StanceType_None gives minus one, which
	/// matches no tab index, so no list is built.
	/// </summary>
	public void StanceChangeTab(StanceType _type)
	{
		SetSpellInfoInit();
		for (int i = 0; i < m_LeftStanceChangeClickIamge.Count; i++)
		{
			m_LeftStanceChangeLabels[i].color = Color.gray;
			m_LeftStanceChangeClickIamge[i].SetActive(false);
			if (i == (byte)(_type - 1))
			{
				m_LeftStanceChangeLabels[i].color = Color.white;
				m_LeftStanceChangeClickIamge[i].SetActive(true);
				SpellList(_type);
			}
		}
	}

	/// <summary>
	/// Builds one icon per spell of the given stance that has an option whose SpellKind equals the
	/// spell's Idx; spells 5031 and 5034 are left out of the third stance. Icons are wired to
	/// SpellListClick by name, and the first one is selected at once, so the info panel is filled
	/// whenever the stance has spells.
	/// </summary>
	private void SpellList(StanceType _type)
	{
		if (m_DBSpellList.Count == 0)
		{
			return;
		}
		SpellListInit();
		UIAtlas uIAtlas = null;
		for (int i = 0; i < m_DBSpellList.Count; i++)
		{
			if (m_DBSpellList[i] == null)
			{
				continue;
			}
			if (_type == StanceType.StanceType_Third && (m_DBSpellList[i].Idx == 5031 || m_DBSpellList[i].Idx == 5034))
			{
				continue;
			}
			if (m_DBSpellList[i].RequiredStance != (byte)_type)
			{
				continue;
			}
			GameObject gameObject = NGUITools.AddChild(m_Grid.gameObject, m_SkillListObject);
			if (gameObject == null)
			{
				continue;
			}
			SetButton(gameObject, "SpellListClick");
			GameSkillIconInfo component = gameObject.GetComponent<GameSkillIconInfo>();
			if (component != null)
			{
				DB_SpellOption spellBaseOptionKind = GetSpellBaseOptionKind(m_DBSpellList[i].Idx);
				if (spellBaseOptionKind != null)
				{
					uIAtlas = m_UiManager.GetItemAtlase(spellBaseOptionKind.AtlasKind);
					component.SetInfo(m_MyClient, uIAtlas, m_DBSpellList[i], spellBaseOptionKind, GetSpellUpGradeValue(spellBaseOptionKind.UpgradeNumber - 1), GetEquipSpellLevelValue(spellBaseOptionKind.UpgradeNumber - 1), _type);
					m_SpellListObject.Add(component);
				}
			}
		}
		// Set even when no icon was built.
		m_LeftCurrentStance = _type;
		if (m_SpellListObject.Count != 0)
		{
			SpellListClick(m_SpellListObject[0].gameObject);
		}
		SetSpellListScrollViewInit();
	}

	public void SetSpellListScrollViewInit()
	{
		m_Grid.Reposition();
		m_ScrollView.ResetPosition();
	}

	public void SpellTreeFirst()
	{
		SpellTreeTab(StanceType.StanceType_First, _isUpdate: false);
	}

	public void SpellTreeSecond()
	{
		SpellTreeTab(StanceType.StanceType_Second, _isUpdate: false);
	}

	public void SpellTreeThird()
	{
		SpellTreeTab(StanceType.StanceType_Third, _isUpdate: false);
	}

	/// <summary>
	/// Rebuilds the tree only for the highlighted tab. A normal tab switch also clears the info
	/// panel, while an update keeps the current selection so SetSpellUpgradeValueSave can refresh
	/// it.
	/// </summary>
	private void SpellTreeTab(StanceType _type, bool _isUpdate)
	{
		for (int i = 0; i < m_RightStanceChangeClickIamge.Count; i++)
		{
			m_RightStanceChangeLabels[i].color = Color.gray;
			m_RightStanceChangeClickIamge[i].SetActive(false);
			if (i == (byte)(_type - 1))
			{
				m_RightStanceChangeLabels[i].color = Color.white;
				m_RightStanceChangeClickIamge[i].SetActive(true);
				SpellTreeCreate(_type, _isUpdate);
				if (!_isUpdate)
				{
					SetSpellInfoInit();
				}
			}
		}
	}

	/// <summary>
	/// Returns every live row to its unused state so SpellTreeCreate can hand it out again through
	/// GetSpellTreeData.
	/// </summary>
	private void SpellTreeActiveOff()
	{
		if (m_SpellTreeListObject.Count == 0)
		{
			return;
		}
		for (int i = 0; i < m_SpellTreeListObject.Count; i++)
		{
			if (!(m_SpellTreeListObject[i].m_MyObject == null))
			{
				m_SpellTreeListObject[i].SpellTreeInit();
			}
		}
	}

	/// <summary>
	/// Returns the first row whose GameObject exists, is inactive and carries no tree data, or null
	/// so the caller spawns a new row.
	/// </summary>
	private GameSkillTreeIconInfo GetSpellTreeData()
	{
		if (m_SpellTreeListObject.Count == 0)
		{
			return null;
		}
		for (int i = 0; i < m_SpellTreeListObject.Count; i++)
		{
			if (!(m_SpellTreeListObject[i].m_MyObject == null) && !m_SpellTreeListObject[i].m_MyObject.activeSelf)
			{
				if (m_SpellTreeListObject[i].m_MySpellTreeData != null)
				{
					continue;
				}
				return m_SpellTreeListObject[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Rows for this class and stance are taken in table enumeration order; each is linked to the
	/// next row and to the summed upgrade levels of the row before it. Existing rows go back to the
	/// pool first, so a stance with no tree rows shows nothing, and in that case
	/// m_RightCurrentStance keeps its old value.
	/// </summary>
	public void SpellTreeCreate(StanceType _type, bool _isUpdate)
	{
		if (_type == StanceType.StanceType_None)
		{
			return;
		}
		List<DB_Spell_Tree> mySpellTree = GetMySpellTree(_type);
		if (m_SpellTreeListObject.Count != 0)
		{
			SpellTreeActiveOff();
		}
		if (mySpellTree.Count == 0)
		{
			return;
		}
		UIAtlas uIAtlas = null;
		int i = 0;
		for (int count = mySpellTree.Count; i < count; i++)
		{
			if (mySpellTree[i] == null || mySpellTree[i].Stance != (byte)_type)
			{
				continue;
			}
			GameSkillTreeIconInfo gameSkillTreeIconInfo = GetSpellTreeData();
			GameObject gameObject = null;
			if (gameSkillTreeIconInfo == null)
			{
				// New rows get every slot wired to SpellTreeClick, with the clicked slot object as
				// the argument.
				gameObject = NGUITools.AddChild(m_TreeGrid.gameObject, m_SkillTreeObject);
				if (gameObject == null)
				{
					continue;
				}
				gameSkillTreeIconInfo = gameObject.GetComponent<GameSkillTreeIconInfo>();
				for (int j = 0; j < gameSkillTreeIconInfo.m_SpellSlotObjects.Count; j++)
				{
					SetButton(gameSkillTreeIconInfo.m_SpellSlotObjects[j], "SpellTreeClick");
				}
				m_SpellTreeListObject.Add(gameSkillTreeIconInfo);
			}
			if (gameSkillTreeIconInfo == null)
			{
				continue;
			}
			SpellTree spellTree = SpellTree.NEW();
			spellTree.m_MyClient = m_MyClient;
			// Rows call back through the GamePopupSkill found on this GameObject.
			spellTree.m_PopupSkillManager = GetComponent<GamePopupSkill>();
			spellTree.m_DBCurrentSpellTree = mySpellTree[i];
			if (i + 1 < mySpellTree.Count)
			{
				spellTree.m_DBNextSpellTree = mySpellTree[i + 1];
			}
			// Adds up the upgrade levels of the previous row's filled slots, skipping any slot
			// whose kind or value index is 0; if the previous row holds levels 3 and 4,
			// m_PreviousSpellsLevel grows by 7.
			if (i > 0 && i - 1 >= 0 && mySpellTree[i - 1] != null)
			{
				for (int k = 0; k < mySpellTree[i - 1].SpellKind.Length; k++)
				{
					if (mySpellTree[i - 1].SpellKind[k] != 0 && mySpellTree[i - 1].SpellValueIndex[k] != 0)
					{
						DB_SpellOption spellBaseOptionIndex = GetSpellBaseOptionIndex(mySpellTree[i - 1].SpellValueIndex[k]);
						spellTree.m_PreviousSpellsLevel += GetSpellUpGradeValue(spellBaseOptionIndex.UpgradeNumber - 1);
					}
				}
			}
			// Each slot starts at zero. Kinds 0 and 2, and slots whose option cannot be found,
			// keep those zeros and get no atlas or option.
			for (int l = 0; l < mySpellTree[i].SpellKind.Length; l++)
			{
				spellTree.m_CurrentSpellIdx[l] = 0;
				spellTree.m_CurrentSpellLevel[l] = 0;
				spellTree.m_ItemTypeSpellLevel[l] = 0;
				spellTree.m_PrecedeSpellLevel[l] = 0;
				if (mySpellTree[i].SpellKind[l] == 0 || mySpellTree[i].SpellKind[l] == 2)
				{
					continue;
				}
				DB_SpellOption spellBaseOptionIndex2 = GetSpellBaseOptionIndex(mySpellTree[i].SpellValueIndex[l]);
				if (spellBaseOptionIndex2 == null)
				{
					continue;
				}
				uIAtlas = m_UiManager.GetItemAtlase(spellBaseOptionIndex2.AtlasKind);
				spellTree.m_Atlas[l] = uIAtlas;
				spellTree.m_DBSpellOption[l] = spellBaseOptionIndex2;
				// Stored as the option Idx minus one.
				spellTree.m_CurrentSpellIdx[l] = spellBaseOptionIndex2.Idx - 1;
				spellTree.m_CurrentSpellLevel[l] = GetSpellUpGradeValue(spellBaseOptionIndex2.UpgradeNumber - 1);
				spellTree.m_ItemTypeSpellLevel[l] = GetEquipSpellLevelValue(spellBaseOptionIndex2.UpgradeNumber - 1);
				// A non-zero SpellTermsIndex names a prerequisite option, whose current upgrade
				// level goes into m_PrecedeSpellLevel.
				if (mySpellTree[i].SpellTermsIndex[l] == 0)
				{
					continue;
				}
				spellBaseOptionIndex2 = GetSpellBaseOptionIndex(mySpellTree[i].SpellTermsIndex[l]);
				if (spellBaseOptionIndex2 != null)
				{
					spellTree.m_PrecedeSpellLevel[l] = GetSpellUpGradeValue(spellBaseOptionIndex2.UpgradeNumber - 1);
				}
			}
			gameSkillTreeIconInfo.SetSpellTreeData(spellTree, _type);
		}
		m_RightCurrentStance = _type;
		// Updates keep the scroll position, so the player's place in the tree is not lost.
		if (!_isUpdate)
		{
			SetSpellTreeScrollViewInit();
		}
	}

	public void SetSpellTreeScrollViewInit()
	{
		m_TreeGrid.Reposition();
		m_TreeScrollView.ResetPosition();
	}

	/// <summary>
	/// Fills the stance panel for the stance's main spell. In the first two stances that is the
	/// spell whose Idx equals class times 100 plus stance times 10 (class 2, stance 1 gives 210);
	/// in the third it is 5030. The sprite suffix is 10, 11 or 0 for the three stances, matching
	/// GetSpriteName. The loop stops after the first main spell it finds.
	/// </summary>
	private void SetTabButtonStanceInfo(StanceType _type)
	{
		if (m_DBSpellList.Count == 0)
		{
			return;
		}
		SetSpellInfoInit();
		UIAtlas atlas = null;
		if (_type == StanceType.StanceType_First || _type == StanceType.StanceType_Second)
		{
			atlas = m_JobToAtlas[m_MyClient.m_UserCon.ACLASS - 1];
		}
		else if (_type == StanceType.StanceType_Third)
		{
			atlas = m_JobToAtlas[m_JobToAtlas.Count - 1];
		}
		for (int i = 0; i < m_DBSpellList.Count; i++)
		{
			if (m_DBSpellList[i] == null)
			{
				continue;
			}
			int spellNumber = 0;
			if (_type == StanceType.StanceType_First || _type == StanceType.StanceType_Second)
			{
				// Zero only for the main spell, so every other spell of the stance is skipped
				// here.
				spellNumber = m_DBSpellList[i].Idx - (m_DBSpellList[i].RequiredClass * 100 + m_DBSpellList[i].RequiredStance * 10);
				if (spellNumber != 0)
				{
					continue;
				}
			}
			else if (_type == StanceType.StanceType_Third && m_DBSpellList[i].Idx != 5030)
			{
				continue;
			}
			if (m_DBSpellList[i].RequiredStance != (byte)_type)
			{
				continue;
			}
			int listNumber = 1;
			SetSpellMainName(m_DBSpellList[i].Name);
			DB_SpellOption spellBaseOptionKind = GetSpellBaseOptionKind(m_DBSpellList[i].Idx);
			m_SpellStanceSprite.atlas = atlas;
			if (_type == StanceType.StanceType_First)
			{
				m_SpellStanceSprite.spriteName = atlas.name + 10;
			}
			else if (_type == StanceType.StanceType_Second)
			{
				m_SpellStanceSprite.spriteName = atlas.name + 11;
			}
			else if (_type == StanceType.StanceType_Third)
			{
				m_SpellStanceSprite.spriteName = atlas.name + 0;
			}
			// The stance name comes from the left tab label of m_LeftCurrentStance, which can
			// differ from _type.
			for (int j = 0; j < m_LeftStanceChangeLabels.Count; j++)
			{
				if ((byte)(m_LeftCurrentStance - 1) == j)
				{
					m_SpellStanceName.text = m_LeftStanceChangeLabels[j].text + m_TextData.m_StanceString.MyLanguageString();
					break;
				}
			}
			m_SpellStanceInfoLabel.text = GetSpellText(spellBaseOptionKind.BaseContext, spellBaseOptionKind.BaseValues, spellBaseOptionKind.OptionValues, 0);
			// Lists every other spell of m_LeftCurrentStance, numbered from 1, leaving out the
			// main spell; in the third stance 5030, 5031 and 5034 are also left out. GetUseSkill
			// on the matching stance slot list marks each entry active or disabled, while
			// third-stance entries, and all entries when no client is stored, count as active.
			for (int k = 0; k < m_DBSpellList.Count; k++)
			{
				if (m_DBSpellList[k] == null)
				{
					continue;
				}
				if (m_DBSpellList[k].RequiredStance == (byte)m_LeftCurrentStance)
				{
					if (_type == StanceType.StanceType_First || _type == StanceType.StanceType_Second)
					{
						spellNumber = m_DBSpellList[k].Idx - (m_DBSpellList[k].RequiredClass * 100 + m_DBSpellList[k].RequiredStance * 10);
						if (spellNumber == 0)
						{
							continue;
						}
					}
					else if (_type == StanceType.StanceType_Third && (m_DBSpellList[k].Idx == 5030 || m_DBSpellList[k].Idx == 5031 || m_DBSpellList[k].Idx == 5034))
					{
						continue;
					}
					bool isUsed = true;
					if (m_MyClient != null)
					{
						if (m_DBSpellList[k].RequiredStance == 1)
						{
							isUsed = GetUseSkill(m_MyClient.m_SkillList1, m_DBSpellList[k].Idx);
						}
						else if (m_DBSpellList[k].RequiredStance == 2)
						{
							isUsed = GetUseSkill(m_MyClient.m_SkillList2, m_DBSpellList[k].Idx);
						}
						else if (m_DBSpellList[k].RequiredStance == 3)
						{
							isUsed = true;
						}
					}
					if (isUsed)
					{
						UILabel spellStanceSpellListLabel = m_SpellStanceSpellListLabel;
						spellStanceSpellListLabel.text = spellStanceSpellListLabel.text + listNumber + ". " + m_DBSpellList[k].Name + "&1 (활성화)&&2 (Activation)&".MyLanguageString() + "\n";
					}
					else
					{
						UILabel spellStanceSpellListLabel2 = m_SpellStanceSpellListLabel;
						spellStanceSpellListLabel2.text = spellStanceSpellListLabel2.text + listNumber + ". " + m_DBSpellList[k].Name + "&1 (비활성화)&&2 (Disabled)&".MyLanguageString() + "\n";
					}
					listNumber++;
				}
			}
			if (!m_SpellStanceObject.activeSelf)
			{
				m_SpellStanceObject.SetActive(true);
			}
			break;
		}
	}

	/// <summary>
	/// An empty slot list counts every spell as usable; otherwise only a spell whose Idx sits in
	/// some slot is.
	/// </summary>
	private bool GetUseSkill(List<ASpellSlot> _list, int _index)
	{
		if (_list.Count == 0)
		{
			return true;
		}
		for (int i = 0; i < _list.Count; i++)
		{
			if (_list[i].SpellIdx == _index)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Adds an NGUI click handler that calls the named method on this component with the button's
	/// own GameObject as its argument. The target method must therefore keep that name and take one
	/// GameObject, and the object needs a UIButton component.
	/// </summary>
	private void SetButton(GameObject ob, string _funcName)
	{
		if (ob == null)
		{
			return;
		}
		EventDelegate eventDelegate = new EventDelegate(this, _funcName);
		EventDelegate.Parameter parameter = new EventDelegate.Parameter();
		parameter.obj = ob;
		parameter.expectedType = typeof(GameObject);
		eventDelegate.parameters[0] = parameter;
		EventDelegate.Add(ob.GetComponent<UIButton>().onClick, eventDelegate);
	}

	/// <summary>
	/// Looks up a left-panel icon by spell Idx; SetUpgradePopupInfo passes an option's SpellKind
	/// here, since SpellKind holds the Idx of the spell the option belongs to.
	/// </summary>
	public GameSkillIconInfo GetSpellList(int _index)
	{
		if (m_SpellListObject.Count == 0)
		{
			return null;
		}
		for (int i = 0; i < m_SpellListObject.Count; i++)
		{
			if (m_SpellListObject[i].m_MyData != null && m_SpellListObject[i].m_MyData.Idx == _index)
			{
				return m_SpellListObject[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Linear search that returns the first option, in table enumeration order, whose SpellKind
	/// equals the given spell Idx.
	/// </summary>
	public DB_SpellOption GetSpellBaseOptionKind(int _index)
	{
		if (m_GameData == null)
		{
			return null;
		}
		foreach (KeyValuePair<int, DB_SpellOption> spellOption in m_GameData.m_SpellOption)
		{
			if (spellOption.Value.SpellKind == _index)
			{
				return spellOption.Value;
			}
		}
		return null;
	}

	/// <summary>
	/// Linear search by option Idx that returns the first match, or null.
	/// </summary>
	public DB_SpellOption GetSpellBaseOptionIndex(int _index)
	{
		if (m_GameData == null)
		{
			return null;
		}
		foreach (KeyValuePair<int, DB_SpellOption> spellOption in m_GameData.m_SpellOption)
		{
			if (spellOption.Value.Idx == _index)
			{
				return spellOption.Value;
			}
		}
		return null;
	}

	/// <summary>
	/// Indexes past the end of the stored list read as level 0.
	/// </summary>
	private int GetSpellUpGradeValue(int _index)
	{
		if (_index >= m_SpellUpgradeValue.Count)
		{
			return 0;
		}
		return m_SpellUpgradeValue[_index];
	}

	/// <summary>
	/// Works like GetSpellUpGradeValue, but on the equipment level list.
	/// </summary>
	private int GetEquipSpellLevelValue(int _index)
	{
		if (_index >= m_EquipSpellLevelValue.Count)
		{
			return 0;
		}
		return m_EquipSpellLevelValue[_index];
	}

	private AItem GetInventoryMaterial()
	{
		return null;
	}

	/// <summary>
	/// Reads m_MyClient's class, so a client must be stored first.
	/// </summary>
	private List<DB_Spell_Tree> GetMySpellTree(StanceType _type)
	{
		List<DB_Spell_Tree> list = new List<DB_Spell_Tree>();
		foreach (KeyValuePair<int, DB_Spell_Tree> spellTree in m_GameData.m_SpellTree)
		{
			if (spellTree.Value != null && spellTree.Value.Class == m_MyClient.m_UserCon.ACLASS && spellTree.Value.Stance == (byte)_type)
			{
				list.Add(spellTree.Value);
			}
		}
		return list;
	}

	/// <summary>
	/// Clears the selection highlight on every left icon and every tree row.
	/// </summary>
	private void SpellListEndTreeClickInit()
	{
		for (int i = 0; i < m_SpellListObject.Count; i++)
		{
			if (m_SpellListObject[i].m_ListClickSprite.activeSelf)
			{
				m_SpellListObject[i].m_ListClickSprite.SetActive(false);
			}
		}
		for (int j = 0; j < m_SpellTreeListObject.Count; j++)
		{
			m_SpellTreeListObject[j].ClickImageInit();
		}
	}

	/// <summary>
	/// Shows the first spawned icon whose base option Idx matches the clicked icon's.
	/// </summary>
	public void SpellListClick(GameObject _object)
	{
		if (_object == null)
		{
			return;
		}
		GameSkillIconInfo component = _object.GetComponent<GameSkillIconInfo>();
		if (!(component == null))
		{
			for (int i = 0; i < m_SpellListObject.Count; i++)
			{
				if (m_SpellListObject[i].m_MySpellBaseOption.Idx == component.m_MySpellBaseOption.Idx)
				{
					SetSpellInfo(m_SpellListObject[i]);
					break;
				}
			}
		}
	}

	/// <summary>
	/// The description is built at the combined level, upgrade plus equipment; the base option is
	/// looked up again through the spell Idx rather than taken from the icon.
	/// </summary>
	private void SetSpellInfo(GameSkillIconInfo _data)
	{
		if (_data == null)
		{
			return;
		}
		SetSpellInfoInit();
		DB_SpellOption spellBaseOptionKind = GetSpellBaseOptionKind(_data.m_MyData.Idx);
		SetSpellMainName(spellBaseOptionKind.BaseName);
		int spellUpGradeValue = GetSpellUpGradeValue(spellBaseOptionKind.UpgradeNumber - 1);
		int equipSpellLevelValue = GetEquipSpellLevelValue(spellBaseOptionKind.UpgradeNumber - 1);
		int level = spellUpGradeValue + equipSpellLevelValue;
		m_SpellCurrentInfoLabel.text = GetSpellText(spellBaseOptionKind.BaseContext, spellBaseOptionKind.BaseValues, spellBaseOptionKind.OptionValues, level);
		_data.ListClick(_isbool: true);
		if (!m_SpellInfoObject.activeSelf)
		{
			m_SpellInfoObject.SetActive(true);
		}
	}

	/// <summary>
	/// Asks each row in turn whether it owns the clicked slot and takes the first row that returns
	/// option data. That slot is highlighted only after the info panel has been cleared and
	/// refilled.
	/// </summary>
	public void SpellTreeClick(GameObject _obj)
	{
		if (_obj == null)
		{
			return;
		}
		if (m_SpellTreeListObject.Count == 0)
		{
			return;
		}
		SpellTreeSubData spellTreeSubData = default(SpellTreeSubData);
		GameSkillTreeIconInfo gameSkillTreeIconInfo = null;
		for (int i = 0; i < m_SpellTreeListObject.Count; i++)
		{
			if (!(m_SpellTreeListObject[i] == null))
			{
				spellTreeSubData = m_SpellTreeListObject[i].GetMyTreeDataInfo(_obj);
				if (spellTreeSubData.m_SubSpellOptionData != null)
				{
					gameSkillTreeIconInfo = m_SpellTreeListObject[i];
					break;
				}
			}
		}
		if (spellTreeSubData.m_SubSpellOptionData != null)
		{
			SetSpellInfoInit();
			SetUpgradePopupInfo(spellTreeSubData);
			gameSkillTreeIconInfo.ClickImageOn(_obj);
			if (!m_SpellInfoObject.activeSelf)
			{
				m_SpellInfoObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Clears every info label, the stored selection and item, hides all info panels and buttons,
	/// and drops all selection highlights; callers run it before filling the panel.
	/// </summary>
	public void SetSpellInfoInit()
	{
		m_SpellNameLabel.text = string.Empty;
		m_SpellStanceName.text = string.Empty;
		m_SpellStanceInfoLabel.text = string.Empty;
		m_SpellStanceSpellListLabel.text = string.Empty;
		m_SpellCurrentLevelLabel.text = "&1현재 레벨&&2Current Level&".MyLanguageString();
		m_SpellCurrentInfoLabel.text = string.Empty;
		m_SpellPrecedeInfoLabel.text = string.Empty;
		m_SpellNextLevelLabel.text = "&1다음 레벨&&2Next Level&".MyLanguageString();
		m_SpellNeedLevelLabel.text = string.Empty;
		m_SpellNextInfoLabel.text = string.Empty;
		m_SpellUpgradeGoldNeed.color = Color.white;
		m_SpellUpgradeMaterialNeed.color = Color.white;
		m_CurrentClickList = SpellTreeSubData.NEW();
		m_PossessItem = null;
		m_SpellStanceObject.SetActive(false);
		m_SpellInfoObject.SetActive(false);
		m_SpellCurrentLevelObject.SetActive(false);
		m_NextInfoObjects.SetActive(false);
		m_UpGradeButton.SetActive(false);
		m_SpellResetButton.SetActive(false);
		SpellListEndTreeClickInit();
	}

	private void SetSpellMainName(string _name)
	{
		if (!(m_SpellNameLabel == null))
		{
			m_SpellNameLabel.text = _name.MyLanguageString();
		}
	}

	/// <summary>
	/// Needs the network client for the remaining skill points. Stores the slot as the current
	/// selection, syncs the matching left icon's levels and shows the combined level. An upgrade
	/// level of exactly 10 is the cap: the next-level part and the upgrade button are hidden and
	/// reset is offered. Otherwise the next level and its costs are shown, and the learn type
	/// decides the buttons.
	/// </summary>
	private void SetUpgradePopupInfo(SpellTreeSubData _data)
	{
		if (m_NetworkManager.m_MyClient == null || _data.m_SubSpellOptionData == null)
		{
			return;
		}
		SetSpellMainName(_data.m_SubSpellOptionData.OptionName);
		m_CurrentClickList = _data;
		int spellUpGradeValue = GetSpellUpGradeValue(_data.m_SubSpellOptionData.UpgradeNumber - 1);
		int equipSpellLevelValue = GetEquipSpellLevelValue(_data.m_SubSpellOptionData.UpgradeNumber - 1);
		int level = spellUpGradeValue + equipSpellLevelValue;
		GameSkillIconInfo spellList = GetSpellList(_data.m_SubSpellOptionData.SpellKind);
		if (spellList != null)
		{
			spellList.SpellLevelUpdate(spellUpGradeValue, equipSpellLevelValue);
		}
		m_SpellCurrentLevelLabel.text = "&1현재 레벨  &&2Current Level &".MyLanguageString() + level;
		m_SpellCurrentInfoLabel.text = GetSpellText(_data.m_SubSpellOptionData.OptionContext, _data.m_SubSpellOptionData.BaseValues, _data.m_SubSpellOptionData.OptionValues, level);
		if (!m_SpellCurrentLevelObject.activeSelf)
		{
			m_SpellCurrentLevelObject.SetActive(true);
		}
		// Only the upgrade level is compared, so equipment levels do not count toward the cap.
		if (spellUpGradeValue == 10)
		{
			m_NextInfoObjects.SetActive(false);
			m_UpGradeButton.SetActive(false);
			if (!m_SpellResetButton.activeSelf)
			{
				m_SpellResetButton.SetActive(true);
			}
		}
		else
		{
			m_SpellNextLevelLabel.text = "&1다음 레벨  &&2Next Level &".MyLanguageString() + (level + 1);
			m_SpellNeedLevelLabel.text = "&11 레벨&&21 Level&".MyLanguageString();
			m_SpellNextInfoLabel.text = GetSpellText(_data.m_SubSpellOptionData.OptionContext, _data.m_SubSpellOptionData.BaseValues, _data.m_SubSpellOptionData.OptionValues, level + 1);
			// Gold cost is 2 raised to the upgrade level plus one, times 100: upgrade level 0
			// costs 200, and level 3 costs 2^4 × 100 = 1600.
			long square = GetSquare(2, spellUpGradeValue + 1);
			square *= 100;
			m_PossessItem = m_InventoryFunc.GetTypeToItem(45001);
			string goldText = "&1강화 비용 : &&2Gold : &".MyLanguageString();
			// Green when the held gold covers the cost, red otherwise; both amounts are shown with
			// group separators.
			goldText = ((square <= m_Mygold) ? (goldText + "[00FF00]" + string.Format("{0:n0}", square) + " / " + string.Format("{0:n0}", m_Mygold) + "[-]") : (goldText + "[FF0000]" + string.Format("{0:n0}", square) + " / " + string.Format("{0:n0}", m_Mygold) + "[-]"));
			m_SpellUpgradeGoldNeed.text = goldText;
			// Places the gold sprite half the label's width plus m_SpriteGap along x, keeping its
			// current height.
			m_UpgradeGoldSprite.transform.localPosition = new Vector3((float)m_SpellUpgradeGoldNeed.width * 0.5f + m_SpriteGap, m_UpgradeGoldSprite.transform.localPosition.y, 0f);
			string skillPointText = "&1스킬 포인트 : &&2Skill Point : &".MyLanguageString();
			int remainSpell = (int)m_NetworkManager.m_MyClient.m_UserCon.RemainSpell.GetLeftValue();
			// Each upgrade costs one skill point; the text turns red only when none remain.
			skillPointText = ((remainSpell != 0) ? (skillPointText + "[00FF00]1 / " + string.Format("{0:n0}", remainSpell) + "[-]") : (skillPointText + "[FF0000]1 / " + string.Format("{0:n0}", remainSpell) + "[-]"));
			m_SpellUpgradeMaterialNeed.text = skillPointText;
			if (!m_NextInfoObjects.activeSelf)
			{
				m_NextInfoObjects.SetActive(true);
			}
			switch (_data.m_SubSpellLearnType)
			{
			// A blocked learn type hides the upgrade and reset buttons and, when a prerequisite
			// option is found, shows its name and required level in red.
			case SpellLearnType.Type_None:
			case SpellLearnType.Type_LevelLimit:
			case SpellLearnType.Type_PrecedeSpellLimit:
			{
				if (m_UpGradeButton.activeSelf)
				{
					m_UpGradeButton.SetActive(false);
				}
				DB_SpellOption spellBaseOptionIndex = GetSpellBaseOptionIndex(_data.m_SubPrecedeIdx);
				if (spellBaseOptionIndex != null)
				{
					m_SpellPrecedeInfoLabel.color = Color.red;
					m_SpellPrecedeInfoLabel.text = string.Concat(spellBaseOptionIndex.OptionName.MyLanguageString(), " ", _data.m_SubPrecedeValue, "&1레벨 이상 습득 가능&&2Above level&".MyLanguageString());
				}
				if (m_SpellResetButton.activeSelf)
				{
					m_SpellResetButton.SetActive(false);
				}
				break;
			}
			case SpellLearnType.Type_Learn:
				if (!m_UpGradeButton.activeSelf)
				{
					m_UpGradeButton.SetActive(true);
				}
				m_SpellPrecedeInfoLabel.text = string.Empty;
				// Reset is offered only once at least one upgrade level has been bought.
				if (spellUpGradeValue != 0 && !m_SpellResetButton.activeSelf)
				{
					m_SpellResetButton.SetActive(true);
				}
				break;
			}
		}
	}

	/// <summary>
	/// Fills the four placeholders of the description with values stored in ten-thousandths, each
	/// one base plus option times level: base 50000 and option 5000 at level 3 give 5 + 0.5 × 3 =
	/// 6.5. Both arrays need at least four entries.
	/// </summary>
	private string GetSpellText(string _info, long[] _baseOption, long[] _option, int level)
	{
		string text = string.Format(_info, (float)_baseOption[0] / 10000f + (float)_option[0] / 10000f * (float)level, (float)_baseOption[1] / 10000f + (float)_option[1] / 10000f * (float)level, (float)_baseOption[2] / 10000f + (float)_option[2] / 10000f * (float)level, (float)_baseOption[3] / 10000f + (float)_option[3] / 10000f * (float)level);
		return text.MyLanguageString();
	}

	/// <summary>
	/// Raises _value to the power _count by repeated multiplication; a _count of 1 or less returns
	/// _value itself, and GetSquare(2, 4) is 16.
	/// </summary>
	private int GetSquare(int _value, int _count)
	{
		int power = _value;
		for (int i = 1; i < _count; i++)
		{
			power *= _value;
		}
		return power;
	}

	/// <summary>
	/// Maps a spell to its sprite index. In the first two stances the number is Idx minus (class
	/// times 100 plus stance times 10); positive numbers drop by one and second-stance numbers then
	/// gain 5, so class 2 spell 223 in the second stance gives 3, then 2, then 7. The main spell,
	/// number 0, maps to 10 or 11. In the third stance, 5032, 5033 and 5035 map to 1, 2 and 3, and
	/// any other spell to 0.
	/// </summary>
	public int GetSpriteName(int _spellIndex, int _class, int _stance, StanceType _type)
	{
		int result = 0;
		if (_type == StanceType.StanceType_First || _type == StanceType.StanceType_Second)
		{
			int spellNumber = _spellIndex - (_class * 100 + _stance * 10);
			result = spellNumber;
			if (result > 0)
			{
				result--;
			}
			if (spellNumber == 0 && _type == StanceType.StanceType_First)
			{
				result = 10;
			}
			else if (spellNumber == 0 && _type == StanceType.StanceType_Second)
			{
				result = 11;
			}
			else if (_type == StanceType.StanceType_Second)
			{
				result += 5;
			}
		}
		else if (_type == StanceType.StanceType_Third)
		{
			switch (_spellIndex)
			{
			case 5032:
				result = 1;
				break;
			case 5033:
				result = 2;
				break;
			case 5035:
				result = 3;
				break;
			}
		}
		return result;
	}
}
