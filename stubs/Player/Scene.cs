// The player's part of the Unity player: builds, in code, the one scene the game expects (the root GameObject with
// GameController and the managers, one GameObject per popup as GamePopupManager.m_PopupList expects, the start screens),
// with blank placeholders for the rest. Tests build the same scene through this class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using StandIn;
using UnityEngine;
using Object = UnityEngine.Object;

public class PlayerSettings
{
	public string Host = "127.0.0.1";
	public int LoginPort;
	public int GamePort;
	public int ChatPort;
	public int HttpPort;
	public string DataPath = "PlayerData";
	public string GoogleAccount;
	public string Password;

	// the repository's folder: GAME_ROOT, or the one holding stubs/settings.json above the current folder or the program
	public static string Root
	{
		get
		{
			string root = Environment.GetEnvironmentVariable("GAME_ROOT");
			if (root != null)
				return root;
			foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
			{
				for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
				{
					if (File.Exists(Path.Combine(d.FullName, "stubs/settings.json")))
						return d.FullName;
				}
			}
			throw new FileNotFoundException("stubs/settings.json");
		}
	}

	// stubs/settings.json (or GAME_SETTINGS): the one setting that points every address at this machine
	public static PlayerSettings Load(string _path = null)
	{
		_path = _path ?? Environment.GetEnvironmentVariable("GAME_SETTINGS") ?? Path.Combine(Root, "stubs/settings.json");
		PlayerSettings s = JsonSerializer.Deserialize<PlayerSettings>(File.ReadAllText(_path), new JsonSerializerOptions { IncludeFields = true, ReadCommentHandling = JsonCommentHandling.Skip });
		s.DataPath = Path.GetFullPath(Path.Combine(Root, s.DataPath));
		return s;
	}
}

public static class PlayerScene
{
	// the managers on the root GameObject
	static readonly Type[] s_Managers =
	{
		typeof(NetworkManager), typeof(UIManager), typeof(CharacterManager), typeof(GameNpcTalktManager), typeof(GamePopupManager),
		typeof(GameMapManager), typeof(OptionManager), typeof(ChattingManager), typeof(GameFontManager), typeof(SoundManager),
		typeof(EffectManager), typeof(IAPManager), typeof(GamePartyManager), typeof(TutorialManager), typeof(SectionEventManager),
		typeof(GameCatalogManager), typeof(GameController),
	};

	// the popups of GamePopupManager.m_PopupList, with the component each one carries
	static readonly (PopupType, Type)[] s_Popups =
	{
		(PopupType.Popup_Inventory, typeof(GamePopupInventory)), (PopupType.Popup_CharState, typeof(GamePopupState)),
		(PopupType.Popup_Skill, typeof(GamePopupSkill)), (PopupType.Popup_Social, typeof(GamePopupSocial)),
		(PopupType.Popup_Quest, typeof(GamePopupQuest)), (PopupType.Popup_Subjugation, typeof(GamePopupSubjugation)),
		(PopupType.Popup_Bank, null), (PopupType.Popup_Dungeon, typeof(GamePopupInstanceDungeon)), (PopupType.Popup_Pvp, typeof(GamePopupPvp)),
		(PopupType.Popup_System, null), (PopupType.Popup_Making, typeof(GamePopupMake)), (PopupType.Popup_shop, typeof(GamePopupShop)),
		(PopupType.Popup_Trade, typeof(GamePopupTrade)), (PopupType.Popup_CashShop, typeof(GamePopupCashShop)), (PopupType.Popup_Map, null),
		(PopupType.Popup_Fishing, typeof(GamePopupFishing)), (PopupType.Popup_Music, null), (PopupType.PopupPost, typeof(GamePopupPost)),
		(PopupType.PopupScreenShot, null), (PopupType.PopupTargetStatus, typeof(GamePopupTargerStats)), (PopupType.PopupWayPoint, typeof(GamePopupWayPoint)),
		(PopupType.PopupRank, typeof(GamePopupRank)), (PopupType.PopupAuction, null), (PopupType.PopupHelp, typeof(GamePopupHelp)),
		(PopupType.PopupLibrary, typeof(GamePopupLibrary)),
	};

	// the screens of the start, each one object that every field of its type points at
	static readonly (string, Type)[] s_Screens =
	{
		("Title", typeof(TitleBackGround)), ("ServerList", typeof(GameServerListManager)), ("CharacterList", typeof(GameCharacterListManager)),
		("CharacterCreate", typeof(GameCharacterCreateManager)), ("Loading", typeof(GameLoadingPopup)),
		("Die", typeof(GamePopupDie)), ("Identify", typeof(GameIdentifyPopup)),
	};

	static Dictionary<Type, Component> s_Shared = new Dictionary<Type, Component>();

	static void Rows(List<GameObject> _list, Transform _parent, string _name, Type _type, int _count)
	{
		for (int i = 0; i < _count; ++i)
		{
			GameObject go = new GameObject(_name + i);
			go.transform.SetParent(_parent, false);
			Engine.FillPlaceholders(go.AddComponent(_type));
			go.SetActive(false);
			_list.Add(go);
		}
	}

	public static T Get<T>() where T : Component { return (T)s_Shared[typeof(T)]; }

	// a child named _name under _parent, bare or with a T
	internal static GameObject Child(GameObject _parent, string _name)
	{
		GameObject go = new GameObject(_name);
		go.transform.SetParent(_parent.transform, false);
		return go;
	}

	internal static GameObject Child(Component _parent, string _name) { return Child(_parent.gameObject, _name); }

	internal static T Child<T>(GameObject _parent, string _name) where T : Component { return Child(_parent, _name).AddComponent<T>(); }

	internal static T Child<T>(Component _parent, string _name) where T : Component { return Child(_parent.gameObject, _name).AddComponent<T>(); }

	// a button whose click calls _method of _target, with _param (a GameObject or a component) when given
	internal static GameObject Bind(GameObject _button, MonoBehaviour _target, string _method, Object _param = null)
	{
		EventDelegate del = new EventDelegate(_target, _method);
		if (_param != null)
			del.parameters[0] = new EventDelegate.Parameter { obj = _param, expectedType = _param.GetType() };
		EventDelegate.Add((_button.GetComponent<UIButton>() ?? _button.AddComponent<UIButton>()).onClick, del);
		return _button;
	}

	// children of _parent named after _owner's fields _fields, set into them: a bare GameObject, one carrying the field's component,
	// or one such child per entry of an array field (its placeholders filled)
	internal static void Holds(Component _owner, GameObject _parent, params string[] _fields)
	{
		object Part(string _name, Type _type)
		{
			GameObject go = Child(_parent, _name);
			if (_type == typeof(GameObject))
				return go;
			Component c = go.AddComponent(_type);
			Engine.FillPlaceholders(c);
			return c;
		}
		foreach (string name in _fields)
		{
			FieldInfo f = _owner.GetType().GetField(name);
			if (f.GetValue(_owner) is Array a)
			{
				for (int i = 0; i < a.Length; ++i)
					a.SetValue(Part(name + "[" + i + "]", f.FieldType.GetElementType()), i);
			}
			else
				f.SetValue(_owner, Part(name, f.FieldType));
		}
	}

	// a window's status pages: the left and right columns, and the pvp page (closed), each holding its labels
	static void StatPages(Component _window, GameObject _parent)
	{
		GameObject Page(string _field) { return (GameObject)_window.GetType().GetField(_field).GetValue(_window); }
		Holds(_window, _parent, "m_LeftStatPopup", "m_RightStatPopup", "m_PvpInfoPopup", "m_PvpInfoButtonClick");
		Holds(_window, Page("m_LeftStatPopup"), "m_StateLeftLabel");
		Holds(_window, Page("m_RightStatPopup"), "m_StateRightLabel");
		Holds(_window, Page("m_PvpInfoPopup"), "m_StatePvpLabel");
		Page("m_PvpInfoPopup").SetActive(false);
		Page("m_PvpInfoButtonClick").SetActive(false);
	}

	// a window's equipment slots, one per slot type: the armour (under _armour), and each class's panel with its four hand
	// slots (under _hands); each slot's item and quality images carry their sprites
	internal static void EquipSlots(GameObject _armour, GameObject _hands, GameObject[] _useItemsPos, GameObject[] _warrior, GameObject[] _hunter,
		GameObject[] _warlock, GameObject[] _paladin, GameObject[] _rouge, GameObject[] _mage)
	{
		EquipSlotType[] armour = { EquipSlotType.EquipSlotType_Head, EquipSlotType.EquipSlotType_Chest, EquipSlotType.EquipSlotType_Shoulder,
			EquipSlotType.EquipSlotType_Neck, EquipSlotType.EquipSlotType_Finger, EquipSlotType.EquipSlotType_Back };
		EquipSlotType[] hands = { EquipSlotType.EquipSlotType_None, EquipSlotType.EquipSlotType_RightHand, EquipSlotType.EquipSlotType_LeftHand,
			EquipSlotType.EquipSlotType_SecRightHand, EquipSlotType.EquipSlotType_SecLeftHand };
		GameObject Slot(Transform _parent, string _name, EquipSlotType _type)
		{
			GameObject slot = Child(_parent, _name);
			if (_type != EquipSlotType.EquipSlotType_None)
			{
				GameUseItemInfo info = slot.AddComponent<GameUseItemInfo>();
				info.m_ItemType = _type;
				info.m_ItemImageSprite = Child<UISprite>(slot, "m_ItemImage");
				info.m_ItemImage = info.m_ItemImageSprite.gameObject;
				info.m_QualityImageSprite = Child<UISprite>(slot, "m_QualityImage");
				info.m_QualityImage = info.m_QualityImageSprite.gameObject;
				Engine.FillPlaceholders(info);
			}
			return slot;
		}
		for (int i = 0; i < _useItemsPos.Length; ++i)
			_useItemsPos[i] = Slot(_armour.transform, "m_UseItemsPos" + i, armour[i]);
		foreach ((string name, GameObject[] panel) in new[] { ("Warrior", _warrior), ("Hunter", _hunter), ("Warlock", _warlock),
			("Paladin", _paladin), ("Rouge", _rouge), ("Mage", _mage) })
		{
			for (int i = 0; i < panel.Length; ++i)
				panel[i] = Slot(i == 0 ? _hands.transform : panel[0].transform, name + "Info" + i, hands[i]);
			panel[0].SetActive(false);
		}
	}

	// _count rows named _name0.. under _parent: the GameObjects, or the T each one carries
	internal static List<T> ListRows<T>(Component _parent, string _name, int _count) where T : Object
	{
		List<T> list = new List<T>();
		for (int i = 0; i < _count; ++i)
		{
			GameObject go = new GameObject(_name + i);
			go.transform.SetParent(_parent.transform, false);
			if (typeof(T) == typeof(GameObject))
			{
				list.Add((T)(Object)go);
				continue;
			}
			Component c = go.AddComponent(typeof(T));
			Engine.FillPlaceholders(c);
			list.Add((T)(Object)c);
		}
		return list;
	}

	// a window's quick-slot list (closed until its keyboard button opens it): eight rows, each a button putting the window's
	// item on its slot (_register of GamePopupManager)
	static List<GameKeyboardSlot> KeyboardRows(MonoBehaviour _window, string _register)
	{
		GameObject Field(string _name) { return (GameObject)_window.GetType().GetField(_name).GetValue(_window); }
		Holds(_window, _window.gameObject, "m_KeyBoardButton", "m_KeyboardListObject");
		Bind(Field("m_KeyBoardButton"), _window, "KeyBoardButton");
		Field("m_KeyboardListObject").SetActive(false);
		List<GameKeyboardSlot> rows = ListRows<GameKeyboardSlot>(Field("m_KeyboardListObject").transform, "Keyboard", 8);
		foreach (GameKeyboardSlot row in rows)
			Bind(row.gameObject, Get<GamePopupManager>(), _register, row);
		return rows;
	}

	// the quest log's four tabs (button, lit sprite, label), the HUD's pinned quest slot (name, four mission
	// lines), its count and its three type labels, the distance an NPC answers from
	static void QuestScene()
	{
		GamePopupQuest quest = Get<GamePopupQuest>();
		quest.m_ButtonObject = ListRows<GameObject>(quest, "Tab", 4);
		quest.m_ButtonSprite = ListRows<GameObject>(quest, "TabSprite", 4);
		quest.m_ButtonLabel = ListRows<UILabel>(quest, "TabLabel", 4);
		// the detail pane holds the quest's texts and button, the region map its sprite (hidden with them)
		Holds(quest, quest.gameObject, "m_QuestDeTailObject", "m_QuestPositionMapObject");
		Holds(quest, quest.m_QuestDeTailObject, "m_DeTailNameLabel", "m_DeTailInfoLabel", "m_DeTailReWardLabel", "m_DeTailReWardInfoLabel", "m_DeTailMainButton");
		Holds(quest, quest.m_DeTailMainButton, "m_DeTailMainButtonLabel");
		Bind(quest.m_DeTailMainButton, Get<GamePopupManager>(), "QuestStartEndClose");
		Holds(quest, quest.m_QuestPositionMapObject, "m_QusetPositionMapSprite");

		// the dialogue window (closed until an NPC talks): the NPC's name, the list of talks and quests, the quest's texts, its button
		GameNpcTalktManager npcM = Get<GameNpcTalktManager>();
		Holds(npcM, npcM.gameObject, "m_TalkMainUI");
		Holds(npcM, npcM.m_TalkMainUI, "m_TalkNpcNameLabel", "m_ScrollView", "m_QusetViewobject", "m_QuestName", "m_QuestInfo", "m_QuestTask",
			"m_QuestReWardMent", "m_QuestReWardInfo", "m_QuestButton", "m_DownGapLabel", "m_ParchMentBackButton");
		Holds(npcM, npcM.m_QuestButton, "m_QuestButtonLabel");
		npcM.m_TalkMainUI.SetActive(false);
		npcM.m_NpcTalkDistance = 5f;
		npcM.m_LockedUIMaxCount = 10;
		npcM.m_MainUIButtonLabelList = ListRows<GameObject>(npcM, "QuestTypeLabel", 3);
		GameObject locked = new GameObject("LockedQuest");
		locked.transform.SetParent(npcM.transform, false);
		locked.AddComponent<UIButton>();
		GameMainUIQuest slot = locked.AddComponent<GameMainUIQuest>();
		slot.m_MissionLabels = ListRows<UILabel>(slot, "Mission", 4).ToArray();
		Engine.FillPlaceholders(slot);
		locked.SetActive(false);
		npcM.m_LockedObject = locked;
	}

	// the inventory's slot prefab and sizes, the item info popups (one object each, seen by the managers and the popups alike),
	// the inventory's sort list
	static void InventoryScene(Transform _ui)
	{
		GamePopupManager gpm = Get<GamePopupManager>();
		gpm.m_InventoryCount = 40;
		gpm.m_InventoryViewMinCount = 24;
		gpm.m_ShopInventoryCount = 40;
		gpm.m_ItemRebirthCount = 10;
		GameObject slot = new GameObject("ItemSlot");
		slot.transform.SetParent(_ui, false);
		slot.AddComponent<UIButton>();
		Engine.FillPlaceholders(slot.AddComponent<GameItemInfo>());
		slot.SetActive(false);
		gpm.m_BaseItem = slot;

		GameItemPopup[] popups = new GameItemPopup[4];
		string[] names = { "ItemInfo", "ItemIdentified", "ItemMagicScroll", "UseItemInfo" };
		for (int i = 0; i < popups.Length; ++i)
		{
			GameObject go = new GameObject(names[i]);
			go.transform.SetParent(_ui, false);
			popups[i] = go.AddComponent<GameItemPopup>();
			popups[i].m_ThisObject = go;
			popups[i].m_PopupManager = gpm;
			popups[i].m_KeyboardList = KeyboardRows(popups[i], "GameItemKeyboardRegisterButton");
			popups[i].m_ItemLevelMax = 60;	// the top level (EXP.csv): no level limit shown above it
			Engine.FillPlaceholders(popups[i]);
			go.SetActive(false);
		}
		gpm.m_ItemInfoPopup = popups[0].gameObject;
		gpm.m_IdentiFiedPopup = popups[1].gameObject;
		gpm.m_MasicScrollPopup = popups[2].gameObject;
		gpm.m_UseItemPopupInfo = popups[3].gameObject;
		gpm.m_IdentifyPopup = Get<GameIdentifyPopup>().gameObject;
		// the question is the popup itself, closed until asked; its two buttons answer it; an automatic notice closes after 3 s
		GameIdentifyPopup identify = Get<GameIdentifyPopup>();
		identify.m_MyObject = gpm.m_IdentifyPopup;
		foreach ((int i, string name) in new[] { (0, "Ok"), (1, "No") })
			(identify.m_ObjectButton[i] = Bind(Child(identify, name), gpm, "IdentifyPopUp" + name)).AddComponent<UILabel>().text = name;
		identify.m_AutoExitTime = 3f;
		gpm.m_IdentifyPopup.SetActive(false);
		// the polish result (closed): what a success shows sits in its success group, which a destroyed item hides
		GameItemAgingPopup aging = gpm.m_ItemAgingPopup = Child(gpm.gameObject, "m_ItemAgingPopup").AddComponent<GameItemAgingPopup>();
		Holds(aging, aging.gameObject, "m_AgingItemResultSuccessObjects");
		Holds(aging, aging.m_AgingItemResultSuccessObjects, "m_AgingItemQuality", "m_AgingItemImage", "m_BaseOptionName", "m_BaseOptionChangeInfo",
			"m_PrevAgingItemInfo", "m_UpdateAgingItemInfo", "m_EquipScoreMent");
		Holds(aging, aging.m_EquipScoreMent, "m_EquipScoreLabel");
		Engine.FillPlaceholders(aging);
		aging.gameObject.SetActive(false);
		// the book page window: the object it opens is its own
		GameObject bookPage = new GameObject("IllustratedBook");
		bookPage.transform.SetParent(_ui, false);
		IllustratedBookModelFunc bookFunc = bookPage.AddComponent<IllustratedBookModelFunc>();
		bookFunc.m_IllustratedBookObject = bookPage;
		bookFunc.m_KeyboardList = KeyboardRows(bookFunc, "PetEndScrollKeyboardRegisterButton");
		Engine.FillPlaceholders(bookFunc);
		bookPage.SetActive(false);
		gpm.m_IllustratedBookAvatarFunc = bookFunc;

		GamePopupInventory inventory = Get<GamePopupInventory>();
		inventory.m_ItemInfoPopup = Get<GamePopupMake>().m_ItemPopup = popups[0];
		inventory.m_IdentiFiedPopup = popups[1];
		inventory.m_MasicScrollPopup = popups[2];
		inventory.m_IdentifyPopup = gpm.m_IdentifyPopup;
		inventory.m_SortListClick = ListRows<GameObject>(inventory, "Sort", 4);
		GamePopupState state = Get<GamePopupState>();
		state.m_IdentiFiedPopup = popups[1];
		state.m_MasicScrollPopup = popups[2];
		state.m_UseItemPopupInfo = popups[3];
		state.m_IdentifyPopup = gpm.m_IdentifyPopup;

		// the character window's three tabs (equipment, summons, look) and their sub-tabs (sets A/B; mount, pet, transform; costume, show)
		state.m_TabButtons = ListRows<GameObject>(state, "Tab", 3);
		state.m_TabSprite = ListRows<GameObject>(state, "TabSprite", 3);
		state.m_TabLabel = ListRows<UILabel>(state, "TabLabel", 3);
		state.mTabObjects = ListRows<GameObject>(state, "TabObject", 3);
		state.m_EquipTabSubTabSprite = ListRows<UISprite>(state, "EquipSet", 2);
		state.m_EquipTabSubTabTabLabel = ListRows<UILabel>(state, "EquipSetLabel", 2);
		state.m_MountPetTabSubTabSprite = ListRows<UISprite>(state, "Book", 3);
		state.m_MountPetTabSubTabLabel = ListRows<UILabel>(state, "BookLabel", 3);
		state.m_CostumeTabSubTabSprite = ListRows<UISprite>(state, "Look", 2);
		state.m_CostumeTabSubTabLabel = ListRows<UILabel>(state, "LookLabel", 2);
		// the status labels as many as the window reads, the columns and the pvp page on the status page
		state.m_StateTopLabel = new UILabel[5];
		state.m_StateLeftLabel = new UILabel[11];
		state.m_StateRightLabel = new UILabel[12];
		state.m_StatePvpLabel = new UILabel[10];
		Holds(state, state.gameObject, "m_MyStatPopup");
		StatPages(state, state.m_MyStatPopup);

		// the target window: its armour slots, each class's four hand slots, its status labels
		GamePopupTargerStats target = Get<GamePopupTargerStats>();
		EquipSlots(target.gameObject, target.gameObject, target.m_UseItemsPos, target.m_WarriorInfo, target.m_HunterInfo, target.m_WarlockInfo,
			target.m_PaladinInfo, target.m_RougeInfo, target.m_MageInfo);
		target.m_StateTopLabel = new UILabel[5];
		target.m_StateLeftLabel = new UILabel[11];
		target.m_StateRightLabel = new UILabel[12];
		target.m_StatePvpLabel = new UILabel[10];
		StatPages(target, target.gameObject);
	}

	// the options popup's three tabs (game, graphics, account), each a button with its label and its lit mark (which the button
	// passes), and the page each one shows with its choices and labels
	static void OptionTabs(GameObject _popup)
	{
		OptionManager om = Get<OptionManager>();
		om.m_OptionList = new List<GameObject>();
		om.m_OptionListLabel = new List<UILabel>();
		foreach (string name in new[] { "GameSetup", "GraphicSetup", "Account" })
		{
			GameObject tab = Child(_popup, name + "Tab");
			om.m_OptionListLabel.Add(Child<UILabel>(tab, "Label"));
			om.m_OptionList.Add(Child(tab, "On"));
			Bind(tab, om, "ListButton", om.m_OptionList[om.m_OptionList.Count - 1]);
		}
		Holds(om, _popup, "m_GameSetupObjects", "m_GraphicSetupObjects", "m_AccountObjects");
		Holds(om, om.m_GameSetupObjects, "m_BGMtList", "m_EffectList", "m_VibrationtList", "m_ParttList", "m_PvptList", "m_InvitetList",
			"m_CoupleList", "m_BattleList", "m_MiddleMapList", "m_AutoPotionList", "m_CameraViewList", "m_TradeList", "m_SubjugationPushList",
			"m_GamePushList", "m_BackSoundTextLabel", "m_EffectSoundTextLabel", "m_TraderRequestTextLabel", "m_PartyRequestTextLabel",
			"m_DuelRequestTextLabel", "m_GuildRequestTextLabel", "m_CoupleRequestTextLabel", "m_MiddleMapTextLabel", "m_AutoPotionTextLabel",
			"m_CameraFixTextLabel", "m_SubjugationPushTextLabel", "m_GamePushTextLabel");
		// the graphics page: a row per option, a button per choice calling its method (its caption the choice), holding the
		// choice's mark, which the option lights; three shadow choices
		om.m_ShadowList = new GameObject[3];
		foreach ((string row, GameObject[] marks, string[] methods) in new[] { ("Sight", om.m_SightList, new[] { "LowSight", "MediumSight", "HighSight" }),
			("DetailDistance", om.m_DetailList, new[] { "ShortDetailDistance", "MiddleDetailDistance", "LongDetailDistance" }),
			("Shadow", om.m_ShadowList, new[] { "OffShadow", "LowShadow", "HighShadow" }), ("Water", om.m_WaterList, new[] { "LowWater", "HighWater" }),
			("FPS", om.m_FPSList, new[] { "LowFPS", "MediumFPS", "HighFPS" }),
			("EffectQuality", om.m_EffectQualityList, new[] { "LowEffectQuality", "MiddleEffectQuality", "HighEffectQuality" }),
			("TOD", om.m_TODspeedList, new[] { "TODOff", "TODstop", "TODrealtime" }), ("Mode", om.m_ModeList, new[] { "SaveMode", "StandardMode", "HyperMode" }) })
		{
			GameObject line = Child(om.m_GraphicSetupObjects, row);
			for (int i = 0; i < methods.Length; ++i)
			{
				GameObject button = Bind(Child(line, methods[i]), om, methods[i]);
				button.AddComponent<UILabel>().text = methods[i].Replace(row, "");
				marks[i] = Child(button, "On");
				marks[i].AddComponent<UISprite>().spriteName = "Check";
				marks[i].SetActive(false);
			}
		}
		Holds(om, om.m_GraphicSetupObjects, "m_QualityList", "m_ScreenResolutionList");
		Holds(om, om.m_AccountObjects, "m_LanguageChangeTextLabel", "m_CountrySprite");
	}

	// the library's three top buttons (chronicle, power, hero) and its list row template (hidden with the popup); the help popup's seven tabs (HelpType 1..7)
	static void LibraryAndHelpTabs()
	{
		GamePopupLibrary library = Get<GamePopupLibrary>();
		library.m_TopButtons = ListRows<GameObject>(library, "Top", 3);
		library.m_TopButtonLabels = ListRows<UILabel>(library, "TopLabel", 3);
		GameObject row = new GameObject("LibraryRow");
		row.transform.SetParent(library.transform, false);
		row.AddComponent<UIButton>();
		Engine.FillPlaceholders(row.AddComponent<PopupLibraryListFunc>());
		library.m_LibraryListObject = row;

		GamePopupHelp help = Get<GamePopupHelp>();
		help.m_HelpList = ListRows<GameObject>(help, "Tab", 7);
		help.m_HelpListLabel = ListRows<UILabel>(help, "TabLabel", 7);
	}

	// the tutorial's screen, its start popup and pointing hands (one per HandPointType); the level-up and section event
	// screens; each hidden until the game shows it, the same objects for TutorialManager and SectionEventManager
	static void TutorialAndSectionEvents(Transform _ui)
	{
		TutorialManager tutorial = Get<TutorialManager>();
		SectionEventManager section = Get<SectionEventManager>();
		GameObject Hidden(string _name)
		{
			GameObject go = new GameObject(_name);
			go.transform.SetParent(_ui, false);
			go.SetActive(false);
			return go;
		}
		tutorial.m_TutorialObject = section.m_TutorealEventObject = Hidden("Tutorial");
		tutorial.m_TutorialStartPopup = Hidden("TutorialStart");
		tutorial.m_LevelUpEventObject = section.m_LevelUpEventObject = Hidden("LevelUpEvent");
		tutorial.m_SectionEventObject = section.m_MyObject = Hidden("SectionEvent");
		tutorial.m_LoadingEventObject = section.m_LoadingPopupObject = Get<GameLoadingPopup>().gameObject;
		// the start popup's question; the tutorial screen's texts and its clipping panel
		Holds(tutorial, tutorial.m_TutorialStartPopup, "m_TutorialStartLabel");
		Holds(tutorial, tutorial.m_TutorialObject, "m_ClippingPanel", "m_MainMentLabel", "m_NormalMentEventLabel", "m_NormalMentBackGroundLabel", "m_TipMentLabel");
		tutorial.m_HandPoints = ListRows<GameObject>(tutorial, "HandPoint", 4);
		foreach (GameObject hand in tutorial.m_HandPoints)
			hand.transform.SetParent(tutorial.m_TutorialObject.transform, false);

		// the section events: a grid of level-up toasts (a row template) in the events screen, the quest and subjugation toasts
		// beside it
		Transform events = section.m_MyObject.transform;
		SectionEventList Toast(string _name, bool _active)
		{
			GameObject go = new GameObject(_name);
			go.transform.SetParent(_ui, false);
			SectionEventList toast = go.AddComponent<SectionEventList>();
			toast.m_EventObject = go;
			Engine.FillPlaceholders(toast);
			go.SetActive(_active);
			return toast;
		}
		GameObject grid = new GameObject("LevelUpGrid");
		grid.transform.SetParent(events, false);
		section.m_Guid = grid.AddComponent<UIGrid>();
		// the row template stays active (its copies are) inside a hidden holder
		GameObject templates = new GameObject("Templates");
		templates.transform.SetParent(events, false);
		templates.SetActive(false);
		section.m_LevelUpListObject = Toast("LevelUpRow", true).gameObject;
		section.m_LevelUpListObject.transform.SetParent(templates.transform, false);
		section.m_QuestListObject = Toast("QuestToast", false).gameObject;
		section.m_SubjugationListObject = Toast("SubjugationToast", false).gameObject;
	}

	// the HUD (UIManager.m_MainUI, off while a popup is open or the background turns it off): my status, the target frame
	// (m_TargetInfoObject, shown while there is a target) with its labels, potions, the quest and party counts, gold and
	// experience, the minimap, the pinned quests; the emote list (closed) with a button per emote and the quick slots; the
	// popups' coin bar (GamePopupPoints) with each coin's label in the object it shows
	static void HudScene()
	{
		UIManager uim = Get<UIManager>();
		Holds(uim, uim.gameObject, "m_MainUI");
		GameObject hud = uim.m_MainUI;
		Holds(uim, hud, "m_MyNameLabel", "m_MyLevelLabel", "m_MyStanceLabel", "m_MyFaceSprite", "m_MyClassSprite", "m_MyHpBar", "m_MyHpLabel",
			"m_TargetInfoObject", "m_PotionSprite", "m_PotionCountLabel", "m_AutoPotionSprite", "m_MainQuestInfoObject", "m_MainPartyInfoObject",
			"m_MainQuestCountLabel", "m_MainPartyCountLabel");
		Holds(uim, uim.m_TargetInfoObject, "m_TargetNameLabel", "m_TargetHpBar", "m_TargetHpLabel", "m_TargetDisTance");
		uim.m_TargetInfoObject.SetActive(false);
		// the skill buttons (fishing hides their row), the casting bars and my buffs
		Holds(uim, hud, "m_SkillButtonsObject", "m_PotionButton", "m_MountButton", "m_StanceButton", "m_MonsterCastingBar", "m_MonsterSpell", "m_MyBuffGrid");
		Holds(uim, uim.m_SkillButtonsObject, "m_MainButton", "m_SkillButton1", "m_SkillButton2", "m_SkillButton3", "m_SkillButton4");
		GameCasting casting = uim.m_Casting = Child(hud, "m_Casting").AddComponent<GameCasting>();
		Holds(casting, casting.gameObject, "m_ThisObject");
		Holds(casting, casting.m_ThisObject, "m_ThisBackGround", "m_ThisSprite", "m_ThisLabel", "m_MakeCountLabel", "m_MakeCancelButton");
		Engine.FillPlaceholders(casting);
		casting.m_ThisObject.SetActive(false);
		Holds(Get<CharacterManager>(), hud, "m_MyGoldLabel", "m_EXPLabel", "m_EXPbar");
		Holds(Get<GameMapManager>(), hud, "m_MiniMapObject", "m_MiniMapImage", "m_MapViewPoint", "m_UiCompassSprite", "m_NiniMapName", "m_MyPosLabel",
			"m_MainMiniMapNameFunc");
		// the area-name toast fades (3 s), then lets the next area's name show
		GameMapManager map = Get<GameMapManager>();
		TweenAlpha fade = map.m_MainMiniMapNameFunc.gameObject.AddComponent<TweenAlpha>();
		fade.duration = 3f;
		fade.enabled = false;
		EventDelegate.Add(fade.onFinished, new EventDelegate(map, "MainMapNameEnd"));
		map.m_MainMiniMapNameFunc.m_MainMiniMapTweenEvent = new List<TweenAlpha> { fade };
		Holds(Get<GameNpcTalktManager>(), hud, "m_LockedLevelTypeCount", "m_LockedSubTypeCount", "m_LockedHuntTypeCount", "m_LockedScrollPanel",
			"m_LockedScrollView", "m_LockedUITable");

		GamePopupManager gpm = Get<GamePopupManager>();
		CharacterManager cm = Get<CharacterManager>();
		Holds(gpm, gpm.gameObject, "m_MotionList");
		foreach ((string method, string caption) in new[] { ("SayHiButton", "Hello"), ("SitDownButton", "Sit"), ("TalkButton", "Talk"),
			("CharmingButton", "Charming"), ("angerButton", "Anger"), ("DanceButton", "Dance") })
			Bind(Child(gpm.m_MotionList, method), cm, method).AddComponent<UILabel>().text = caption;
		// the quick slots sit in the emote list, which fills them as it opens
		uim.m_KeyboardSlots = ListRows<GameKeyboardSlot>(gpm.m_MotionList.transform, "Keyboard", 8).ToArray();
		gpm.m_MotionList.SetActive(false);
		// the keyboard list, closed until its button opens it (Escape stops there while it is open)
		Holds(gpm, gpm.gameObject, "m_KeyboardListButton");
		gpm.m_KeyboardListButton.SetActive(false);

		Holds(gpm, gpm.gameObject, "m_PopupPointFunc");
		GamePopupPoints points = gpm.m_PopupPointFunc;
		Holds(gpm, points.m_RyugenObject, "m_Ryugen");
		Holds(gpm, points.m_RubyObject, "m_Ruby");
		Holds(gpm, points.m_MoneyLabelObject, "m_MoneyLabel");
		points.SetPointActivity(TopPointViewType.View_None);
	}

	public static void Build(PlayerSettings _settings)
	{
		Engine.Reset();
		s_Shared.Clear();
		Application.persistentDataPath = _settings.DataPath;
		// GameData keeps the save files beside the player's Data folder
		Application.dataPath = Path.Combine(_settings.DataPath, "Data");
		Directory.CreateDirectory(_settings.DataPath);
		Engine.Shared = t => s_Shared.TryGetValue(t, out Component c) ? c : null;
		Engine.BeginScene();

		GameObject root = new GameObject("GameController");
		foreach (Type t in s_Managers)
			s_Shared[t] = root.AddComponent(t);

		GameObject ui = new GameObject("UI");
		foreach ((string name, Type t) in s_Screens)
		{
			GameObject go = new GameObject(name);
			go.transform.SetParent(ui.transform, false);
			s_Shared[t] = go.AddComponent(t);
		}
		List<GameObject> popups = new List<GameObject>();
		foreach ((PopupType type, Type t) in s_Popups)
		{
			GameObject go = new GameObject(type.ToString());
			go.transform.SetParent(ui.transform, false);
			go.AddComponent<GamePopupType>().m_ThisPopup = type;
			if (t != null)
				s_Shared[t] = go.AddComponent(t);
			go.SetActive(false);
			popups.Add(go);
		}
		Get<GamePopupManager>().m_PopupList = popups.ToArray();

		NetworkManager nm = Get<NetworkManager>();
		nm.m_LoginServerIP = _settings.Host;
		nm.m_LoginServerPort = _settings.LoginPort;
		nm.m_CSVServerURL = "http://" + _settings.Host + ":" + _settings.HttpPort + "/";
		nm.m_GoogleAccount = _settings.GoogleAccount;
		nm.m_LoginPassword = _settings.Password;

		// the rows the scene holds in its lists
		Rows(Get<GameServerListManager>().m_ServerList = new List<GameObject>(), Get<GameServerListManager>().transform, "Server", typeof(GameServerList), 4);
		GameCharacterListManager characters = Get<GameCharacterListManager>();
		Rows(characters.m_CharacterList, characters.transform, "Character", typeof(GameCharacterList), 4);
		characters.m_CharacterCountMax = 4;

		// the character window's equipment slots, one per slot type: the armour, and each class's panel with its four hand slots,
		// in the two groups the window shows and hides
		GamePopupState state = Get<GamePopupState>();
		Holds(state, state.gameObject, "m_MyEquipSlots", "m_MyHandEquipSlots");
		EquipSlots(state.m_MyEquipSlots, state.m_MyHandEquipSlots, state.m_UseItemsPos, state.m_WarriorInfo, state.m_HunterInfo, state.m_WarlockInfo,
			state.m_PaladinInfo, state.m_RougeInfo, state.m_MageInfo);

		ChatScene.Build(ui);
		ShopScene.Build(ui.transform);
		ChatScene.BuildSocial();
		ChatScene.BuildParty(ui);

		// the name plate every character gets a copy of (name, title, hp bar)
		GameObject plate = new GameObject("UIPanelPrefab");
		plate.transform.SetParent(ui.transform, false);
		UIPanelPoll poll = plate.AddComponent<UIPanelPoll>();
		poll.m_ThisObject = plate;	// the plate itself, which PollingDataDelete and the distance check hide
		Engine.FillPlaceholders(poll);
		Engine.FillPlaceholders(poll.m_StatusUI.AddComponent<GameCharacterHpbar>());
		Get<UIManager>().m_UIPanelPrefab = poll;

		ProfessionScene.Build();
		QuestScene();
		InventoryScene(ui.transform);
		CombatScene.Build(ui);
		OptionTabs(Get<GamePopupManager>().GetPopupObject(PopupType.Popup_System));
		TutorialAndSectionEvents(ui.transform);
		HudScene();
		LibraryAndHelpTabs();
		// the frame counter on the HUD
		GameObject fps = new GameObject("FPS");
		fps.transform.SetParent(ui.transform, false);
		fps.AddComponent<GameSystemFPS>().m_FPSLabel = fps.AddComponent<UILabel>();

		StartScene.Build(ui);
		WorldScene.Build();

		foreach (Component c in s_Shared.Values)
			Engine.FillPlaceholders(c);
		Engine.EndScene();
	}
}
