// The player's part of the scene for the start screens (character list, character creation), as the real scene held them:
// the creation screen's camp, race, class and gender buttons with their marks, and the popups that start closed. Built by
// PlayerScene.Build.
using System.Collections.Generic;
using UnityEngine;
using static PlayerScene;

public static class StartScene
{
	// a row of choice buttons NAME0.. (a click passes its mark), each with its mark On (a check) that the screen lights for the chosen one
	static List<GameObject> Choices(GameCharacterCreateManager _create, string _name, int _count, string _method)
	{
		List<GameObject> marks = new List<GameObject>();
		for (int i = 0; i < _count; ++i)
		{
			GameObject button = Child(_create.gameObject, _name + i);
			GameObject on = Child(button, "On");
			on.AddComponent<UISprite>().spriteName = "Check";
			if (_method != null)
				Bind(button, _create, _method, on);
			marks.Add(on);
		}
		return marks;
	}

	public static void Build(GameObject _ui)
	{
		// the creation screen: camps (Birr, Phemina), races (Human, Haroo, Turk), the six classes with their icons, genders
		GameCharacterCreateManager create = Get<GameCharacterCreateManager>();
		GameObject screen = create.gameObject;
		create.m_blocButtons = Choices(create, "Camp", 2, "SetBlocButtons");
		create.m_TribeButtons = Choices(create, "Race", 3, "SetTribeButtons");
		create.m_JobButtons = Choices(create, "Class", 6, "SetJobButtons");
		create.m_JobButtonSprite = new List<UISprite>();
		foreach (GameObject job in create.m_JobButtons)
			create.m_JobButtonSprite.Add(Child(job.transform.parent.gameObject, "Icon").AddComponent<UISprite>());
		create.m_GenderButtons = Choices(create, "Gender", 2, null);
		create.m_NickNameInput = Child(screen, "NickName").AddComponent<UIInput>();
		EventDelegate.Add(create.m_NickNameInput.onChange, new EventDelegate(create, "NickNameUIInput"));
		create.m_CharacterCreatePopup = Child(screen, "CreatePopup");
		create.m_CreateTextLabel = Child(create.m_CharacterCreatePopup, "Text").AddComponent<UILabel>();
		create.m_CharacterCreatePopup.SetActive(false);
		// it opens on Order_CharacterCreate (its Start needs the tables)
		screen.SetActive(false);

		// the new character's intro (GameCatalogManager on the root): its screen, five text lines whose tweens end a line, the skip button
		GameCatalogManager catalog = Get<GameCatalogManager>();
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
		GameCharacterListManager list = Get<GameCharacterListManager>();
		list.m_CreateCharacter = Child(list.gameObject, "CreateCharacter");
		list.m_CreateCharacter.SetActive(false);
		list.m_CharacterDeleteCheckPopup = Child(list.gameObject, "DeletePopup");
		list.m_DeleteTextInput = Child(list.m_CharacterDeleteCheckPopup, "Input").AddComponent<UIInput>();
		list.m_DeleteTextLabel1 = Child(list.m_CharacterDeleteCheckPopup, "Text1").AddComponent<UILabel>();
		list.m_DeleteTextLabel2 = Child(list.m_CharacterDeleteCheckPopup, "Text2").AddComponent<UILabel>();
		list.m_CharacterDeleteCheckPopup.SetActive(false);
	}
}
