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
		typeof(GameController),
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
		("CharacterCreate", typeof(GameCharacterCreateManager)), ("Catalog", typeof(GameCatalogManager)), ("Loading", typeof(GameLoadingPopup)),
		("Die", typeof(GamePopupDie)), ("Identify", typeof(GameIdentifyPopup)),
	};

	static Dictionary<Type, Component> s_Shared = new Dictionary<Type, Component>();

	public static GameObject Root { get; private set; }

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

	public static GameObject Build(PlayerSettings _settings)
	{
		Engine.Reset();
		s_Shared.Clear();
		Application.persistentDataPath = _settings.DataPath;
		Directory.CreateDirectory(_settings.DataPath);
		Engine.Shared = t => s_Shared.TryGetValue(t, out Component c) ? c : null;
		Engine.BeginScene();

		Root = new GameObject("GameController");
		foreach (Type t in s_Managers)
			s_Shared[t] = Root.AddComponent(t);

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

		foreach (Component c in s_Shared.Values)
			Engine.FillPlaceholders(c);
		Engine.EndScene();
		return Root;
	}
}
