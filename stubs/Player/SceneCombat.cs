// The player's part of the scene for moving and combat: the one main camera (CmeraController) the character manager, the
// options, the NPC talk, the touch background and the combat text share, the joystick and the touch background, the floating combat text
// pools of GameFontManager (their prefabs, sizes and the critical text positions) and the revive window with its two buttons,
// as the real scene held them. Built by PlayerScene.Build.
using System.Collections.Generic;
using StandIn;
using UnityEngine;
using static PlayerScene;

public static class CombatScene
{
	// a floating text prefab: the label on the object itself, which GameFontAction shows and hides
	static GameObject FontPrefab(GameObject _parent, string _name)
	{
		GameObject go = Child(_parent, _name);
		GameFontAction action = go.AddComponent<GameFontAction>();
		action.m_Obejct = go;
		action.m_UILAbel = go.AddComponent<UILabel>();
		action.m_UILAbel.fontSize = 20;
		action.m_BaseFontSize = 20;
		Engine.FillPlaceholders(action);
		go.SetActive(false);
		return go;
	}

	public static void Build(GameObject _ui)
	{
		// the main camera following the character
		CharacterManager cm = Get<CharacterManager>();
		GameObject cameraObject = new GameObject("MainCamera");
		cameraObject.tag = "MainCamera";
		Camera camera = cameraObject.AddComponent<Camera>();
		CmeraController cameraController = cameraObject.AddComponent<CmeraController>();
		cameraController.m_Distance = 10f;
		cameraController.m_VerticalAngle = 30f;
		cameraController.m_HorizontalAngle = 270f;
		Engine.FillPlaceholders(cameraController);
		cm.m_Camera = cameraController;
		Get<OptionManager>().m_Camera = camera;
		Get<GameNpcTalktManager>().m_MainCamera = camera;

		// the touch background (camera drag and zoom, target clicks, HUD on and off) under the joystick
		GameObject userToPanel = Child(_ui, "UserToPanel");
		Get<UIManager>().m_UserToPanel = userToPanel;
		UIBackground background = Child(_ui, "Background").AddComponent<UIBackground>();
		background.m_camera = cameraController;
		background.m_UserToPanel = userToPanel;
		background.m_PopupManager = Get<GamePopupManager>();
		Engine.FillPlaceholders(background);
		NGUI_Joystick joystick = Child(_ui, "Joystick").AddComponent<NGUI_Joystick>();
		joystick.m_UIBackground = background;
		cm.m_Joystick = joystick;
		Get<TutorialManager>().m_Joystick = joystick;

		GameFontManager font = Get<GameFontManager>();
		font.m_MainCamera = camera;
		GameObject prefabs = Child(_ui, "FontPrefabs");
		font.m_ObejctPanel = Child(_ui, "CombatText");
		font.m_TopMoveObejct = FontPrefab(prefabs, "TopMoveText");
		font.m_CriticalObejct = FontPrefab(prefabs, "CriticalText");
		font.m_DownMoveObejct = FontPrefab(prefabs, "DownMoveText");
		font.m_TopMoveFontPollingCount = 8;
		font.m_CriticalFontPollingCount = 4;
		font.m_DownMoveFontPollingCount = 8;
		font.m_FontSizeChange = 6;
		font.m_CoroutineDelay = 1f;
		font.m_OverlapFontTime = 0.5f;
		font.m_CriticalRandomPosition = new List<Vector2> { new Vector2(-60f, 40f), new Vector2(60f, 40f), new Vector2(-60f, -20f), new Vector2(60f, -20f) };

		// the skill window's tree row: three spell slots, each with its icon, level, click mark and locked / next marks
		GameObject row = Child(prefabs, "SkillTreeRow");
		GameSkillTreeIconInfo tree = row.AddComponent<GameSkillTreeIconInfo>();
		tree.m_MyObject = row;
		tree.m_SpellSlotObjects = new List<GameObject>();
		tree.m_SpellIconObjects = new List<GameObject>();
		tree.m_SpellIconSprites = new List<UISprite>();
		tree.m_SpellLevelObjects = new List<GameObject>();
		tree.m_SpellGradeLevelLabel = new List<UILabel>();
		tree.m_SpellIconClickImages = new List<GameObject>();
		tree.m_NotUseIconObjects = new List<GameObject>();
		tree.m_NextUseIconObjects = new List<GameObject>();
		for (int i = 0; i < 3; ++i)
		{
			GameObject slot = Child(row, "Slot" + i);
			slot.AddComponent<UIButton>();
			tree.m_SpellSlotObjects.Add(slot);
			GameObject icon = Child(slot, "Icon");
			tree.m_SpellIconObjects.Add(icon);
			tree.m_SpellIconSprites.Add(icon.AddComponent<UISprite>());
			GameObject level = Child(slot, "Level");
			tree.m_SpellLevelObjects.Add(level);
			tree.m_SpellGradeLevelLabel.Add(level.AddComponent<UILabel>());
			tree.m_SpellIconClickImages.Add(Child(slot, "Click"));
			tree.m_NotUseIconObjects.Add(Child(slot, "NotUse"));
			tree.m_NextUseIconObjects.Add(Child(slot, "NextUse"));
		}
		tree.m_SpellLevelLabel = Child(row, "TreeLevel").AddComponent<UILabel>();
		row.SetActive(false);
		GamePopupSkill skill = Get<GamePopupSkill>();
		skill.m_SkillTreeObject = row;
		// the list row (a spell of the stance: icon, name, level, click mark), active as its copies are, in a hidden holder
		GameObject listRows = Child(prefabs, "SkillListRows");
		listRows.SetActive(false);
		GameSkillIconInfo spell = Child<GameSkillIconInfo>(listRows, "SkillListRow");
		spell.m_MyObject = spell.gameObject;
		spell.gameObject.AddComponent<UIButton>();
		Holds(spell, spell.gameObject, "m_MySprite", "m_ListClickSprite", "m_MyNameLabel", "m_MyUseLevelLabel");
		spell.m_ListClickSprite.SetActive(false);
		skill.m_SkillListObject = spell.gameObject;
		// the labels and lit marks of the two stance tabs on each side
		skill.m_LeftStanceChangeLabels = new List<UILabel> { Child<UILabel>(skill, "LeftStanceLabel0"), Child<UILabel>(skill, "LeftStanceLabel1") };
		skill.m_RightStanceChangeLabels = new List<UILabel> { Child<UILabel>(skill, "RightStanceLabel0"), Child<UILabel>(skill, "RightStanceLabel1") };
		skill.m_LeftStanceChangeClickIamge = new List<GameObject> { Child(skill.gameObject, "LeftStanceOn0"), Child(skill.gameObject, "LeftStanceOn1") };
		skill.m_RightStanceChangeClickIamge = new List<GameObject> { Child(skill.gameObject, "RightStanceOn0"), Child(skill.gameObject, "RightStanceOn1") };

		// the revive window: GamePopupDie shows m_MyObject, its buttons call the character manager
		GamePopupDie die = Get<GamePopupDie>();
		GameObject window = Child(die.gameObject, "Window");
		die.m_MyObject = window;
		die.m_AutoReviveLabel = Child(window, "AutoRevive").AddComponent<UILabel>();
		die.m_LeftReviveButton = Child(window, "LeftButton");
		die.m_LeftButtonLabel = Child(die.m_LeftReviveButton, "Label").AddComponent<UILabel>();
		Bind(die.m_LeftReviveButton, cm, "RevivePopupLeftButton");
		die.m_RightReviveButton = Child(window, "RightButton");
		die.m_RightButtonLabel = Child(die.m_RightReviveButton, "Label").AddComponent<UILabel>();
		Bind(die.m_RightReviveButton, cm, "RevivePopupRightButton");
		die.m_AutoButtonOpenTime = 5f;
		window.SetActive(false);
	}
}
