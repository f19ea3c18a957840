// The player's part of the scene for the start screens (character list, character creation), as the real scene held them:
// the creation screen's camp, race, class and gender buttons, and the popups that start closed. Built by PlayerScene.Build.
using System.Collections.Generic;
using UnityEngine;

public static class StartScene
{
	static GameObject Child(GameObject _parent, string _name)
	{
		GameObject go = new GameObject(_name);
		go.transform.SetParent(_parent.transform, false);
		return go;
	}

	static List<GameObject> Buttons(GameObject _parent, string _name, int _count)
	{
		List<GameObject> list = new List<GameObject>();
		for (int i = 0; i < _count; ++i)
			list.Add(Child(_parent, _name + i));
		return list;
	}

	public static void Build(GameObject _ui)
	{
		// the creation screen: camps (Birr, Phemina), races (Human, Haroo, Turk), the six classes with their icons, genders
		GameCharacterCreateManager create = PlayerScene.Get<GameCharacterCreateManager>();
		GameObject screen = create.gameObject;
		create.m_blocButtons = Buttons(screen, "Camp", 2);
		create.m_TribeButtons = Buttons(screen, "Race", 3);
		create.m_JobButtons = Buttons(screen, "Class", 6);
		create.m_JobButtonSprite = new List<UISprite>();
		foreach (GameObject job in create.m_JobButtons)
			create.m_JobButtonSprite.Add(Child(job, "Icon").AddComponent<UISprite>());
		create.m_GenderButtons = Buttons(screen, "Gender", 2);
		create.m_GenderNotButtons = Buttons(screen, "GenderNot", 2);
		create.m_NickNameInput = Child(screen, "NickName").AddComponent<UIInput>();
		EventDelegate.Add(create.m_NickNameInput.onChange, new EventDelegate(create, "NickNameUIInput"));
		create.m_CharacterCreatePopup = Child(screen, "CreatePopup");
		create.m_CreateTextLabel = Child(create.m_CharacterCreatePopup, "Text").AddComponent<UILabel>();
		create.m_CharacterCreatePopup.SetActive(false);
		// it opens on Order_CharacterCreate (its Start needs the tables)
		screen.SetActive(false);

		// the new character's intro (GameCatalogManager on the root): its screen, five text lines whose tweens end a line, the skip button
		GameCatalogManager catalog = PlayerScene.Get<GameCatalogManager>();
		GameObject intro = catalog.m_ThisObject = Child(_ui, "Catalog");
		catalog.m_BackGroundIamge0 = Child(intro, "Image0").AddComponent<UISprite>();
		catalog.m_BackGroundIamge1 = Child(intro, "Image1").AddComponent<UISprite>();
		catalog.m_BackGroundTweenAlpha0 = catalog.m_BackGroundIamge0.gameObject.AddComponent<TweenAlpha>();
		catalog.m_BackGroundTweenAlpha1 = catalog.m_BackGroundIamge1.gameObject.AddComponent<TweenAlpha>();
		catalog.m_TextList = new List<UILabel>();
		for (int i = 0; i < 5; ++i)
		{
			UILabel line = Child(intro, "Text" + i).AddComponent<UILabel>();
			TweenAlpha alpha = line.gameObject.AddComponent<TweenAlpha>();
			TweenScale scale = line.gameObject.AddComponent<TweenScale>();
			alpha.enabled = scale.enabled = false;
			EventDelegate.Add(alpha.onFinished, new EventDelegate(catalog, "TweenEventOnfinished"));
			EventDelegate.Add(scale.onFinished, new EventDelegate(catalog, "TweenEventOnfinished"));
			catalog.m_TextList.Add(line);
		}
		catalog.m_SkipButton = Child(intro, "Skip");
		intro.SetActive(false);

		// the character list: the create slot and the delete confirmation start closed
		GameCharacterListManager list = PlayerScene.Get<GameCharacterListManager>();
		list.m_CreateCharacter = Child(list.gameObject, "CreateCharacter");
		list.m_CreateCharacter.SetActive(false);
		list.m_CharacterDeleteCheckPopup = Child(list.gameObject, "DeletePopup");
		list.m_DeleteTextInput = Child(list.m_CharacterDeleteCheckPopup, "Input").AddComponent<UIInput>();
		list.m_DeleteTextLabel1 = Child(list.m_CharacterDeleteCheckPopup, "Text1").AddComponent<UILabel>();
		list.m_DeleteTextLabel2 = Child(list.m_CharacterDeleteCheckPopup, "Text2").AddComponent<UILabel>();
		list.m_CharacterDeleteCheckPopup.SetActive(false);
	}
}
