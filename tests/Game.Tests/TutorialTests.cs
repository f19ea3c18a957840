// Jobs L1–L4: the lore library, the help popup, the tutorial of a new character (offered once in the world at level 1, its
// steps in the table's order, declined or skipped, its progress kept in the character's save data), the section event toasts;
// through the player's scene with the stand-in server.
using SyncClient;
using UnityEngine;
using Xunit;

/// <summary>
/// The collection keeps these tests from running in parallel with the other engine tests, since
/// they share one scene.
/// </summary>
[Collection("Engine")]
public class TutorialTests
{
	// logged in and in the world with the stand-in server's level 1 character (at level _level, set before the tutorial's check
	// a second after entering)
	static TutorialManager InWorld(out GameSession _s, int _level = 1)
	{
		GameSession s = GameSession.InGame();
		// The level must change here, straight after entering, because the tutorial checks it only
		// once, a second in.
		if (_level != 1)
			s.NM.m_MyClient.m_UserCon.LEVEL.SetValue(_level);
		_s = s;
		return PlayerScene.Get<TutorialManager>();
	}

	static int SavedProgress(int _hash)
	{
		// This reads the file anew, so the asserts see what was written to disk, not the copy in
		// memory.
		CharactersDataList list = (CharactersDataList)new GameData().ReadCharactersListData(new CharactersDataList(), "Data5.bin");
		// Characters are matched by the hash of their UUID, the same value taken from the session
		// in each test.
		return list.CharacterDataList.Find(c => c.CharacterHashCode == _hash).TutorialEvent;
	}

	// the shipped table: level 1 has steps 1 (a hand on the options window) then 2 (touch the screen)
	[Fact]
	public void NewCharacterIsOfferedTheTutorialAndSeesItsStepsInOrder()
	{
		GameSession s;
		TutorialManager tm = InWorld(out s);
		OptionManager om = PlayerScene.Get<OptionManager>();
		int hash = s.NM.m_MyClient.m_UserCon.UUID.GetJHash();

		// The offer comes about a second after entering, so this polls frames rather than checking
		// at once.
		Assert.True(s.Until(() => tm.m_TutorialStartPopup.activeSelf), "no tutorial offered");
		Assert.Equal("튜토리얼을 보시겠습니까?", tm.m_TutorialStartLabel.text);
		Assert.False(tm.m_TutorialObject.activeSelf);
		// offered: the level is kept as the character's progress
		Assert.Equal(1, om.m_MyDataFile.TutorialEvent);
		Assert.Equal(1, SavedProgress(hash));

		s.Run("call TutorialManager TutorialStartOk");
		Assert.False(tm.m_TutorialStartPopup.activeSelf);
		Assert.True(s.Until(() => tm.m_TutorialObject.activeSelf), "first step not shown");
		// Show with no path lists the whole scene; the offer's text must be gone from all of it.
		Assert.DoesNotContain("튜토리얼을 보시겠습니까?", s.Show());
		Assert.Contains("m_MainMentLabel \"설정 창을 열어 보세요.\"", s.Show("UI/Tutorial"));
		Assert.Equal("설정 창을 열어 보세요.", tm.m_MainMentLabel.text);
		Assert.True(tm.m_HandPoints[0].activeSelf);
		Assert.Equal(new Vector3(300f, -200f, 0f), tm.m_HandPoints[0].transform.localPosition);
		Assert.Equal(UIDrawCall.Clipping.TextureMask, tm.m_ClippingPanel.clipping);

		// the hand's target: the options window opens, then the second step
		s.Run("call TutorialManager HandPointButton");
		// The hand's button opens the system popup and makes it the popup on top.
		Assert.Equal(PlayerScene.Get<GamePopupManager>().GetPopupObject(PopupType.Popup_System), PlayerScene.Get<GamePopupManager>().m_OpenPopup);
		Assert.True(s.Until(() => tm.m_MainMentLabel.text == "화면을 눌러 계속하세요."), "second step not shown");
		Assert.False(tm.m_HandPoints[0].activeSelf);
		Assert.Equal("설정을 바꿀 수 있습니다", tm.m_NormalMentEventLabel.text);

		// touching the screen ends the last step and the tutorial
		s.Run("call TutorialManager FullScreenTouchButton");
		Assert.True(s.Until(() => !tm.m_TutorialObject.activeSelf), "tutorial not ended");
		// The extra frames check that nothing comes back once the last step ends.
		s.Frames(60);
		Assert.False(tm.m_TutorialStartPopup.activeSelf);
	}

	[Fact]
	public void DeclinedTutorialIsNotOfferedAgainAndNotAboveLevelOne()
	{
		GameSession s;
		TutorialManager tm = InWorld(out s);
		Assert.True(s.Until(() => tm.m_TutorialStartPopup.activeSelf), "no tutorial offered");
		s.Run("call TutorialManager TutorialStartNo");
		Assert.False(tm.m_TutorialStartPopup.activeSelf);
		// 120 frames is well past the one-second check, so a second offer would have shown by now.
		s.Frames(120);
		Assert.False(tm.m_TutorialStartPopup.activeSelf);
		Assert.False(tm.m_TutorialObject.activeSelf);

		// entering the world again: the saved progress says it was offered
		s.Run("call NetworkManager ClientOrder Order_Game");
		s.Frames(150);
		Assert.False(tm.m_TutorialStartPopup.activeSelf);

		// a level 2 character is never offered the new character's tutorial
		tm = InWorld(out s, 2);
		s.Frames(150);
		Assert.False(tm.m_TutorialStartPopup.activeSelf);
		// Above level 1 nothing is stored: the progress stays 0, where the level 1 offer stored 1.
		Assert.Equal(0, PlayerScene.Get<OptionManager>().m_MyDataFile.TutorialEvent);
	}

	[Fact]
	public void SkipEndsTheTutorialAtAnyStep()
	{
		GameSession s;
		TutorialManager tm = InWorld(out s);
		Assert.True(s.Until(() => tm.m_TutorialStartPopup.activeSelf), "no tutorial offered");
		s.Run("call TutorialManager TutorialStartOk");
		Assert.True(s.Until(() => tm.m_TutorialObject.activeSelf), "first step not shown");

		// the first step skipped: the second never shows
		s.Run("call TutorialManager TutorialSkip");
		Assert.True(s.Until(() => !tm.m_TutorialObject.activeSelf), "tutorial not ended");
		s.Frames(60);
		Assert.False(tm.m_TutorialObject.activeSelf);
		Assert.False(tm.m_TutorialStartPopup.activeSelf);
		// Skipping clears the step text as well as hiding it.
		Assert.Equal(string.Empty, tm.m_MainMentLabel.text);
	}

	// L1: chronicle, power and hero, each listing its entries and showing the first entry's text (DATA_LIBRARY by major and minor kind)
	[Fact]
	public void LibraryShowsTheLoreOfEachTopButton()
	{
		GameSession s;
		InWorld(out s);
		GamePopupLibrary library = PlayerScene.Get<GamePopupLibrary>();
		s.Run("call GamePopupManager OpenPopup UI/PopupLibrary");
		Assert.True(library.gameObject.activeSelf);
		Assert.Equal(LibraryTopType.Type_Chronicle, library.m_CurrentTopButtonType);
		// The row counts 5, 6 and 9 are the entries each top button has in the table.
		Assert.Equal(5, library.m_LibraryList.Count);
		Assert.Equal("제1시대", library.m_MainTextLabel.text);
		Assert.Equal("연대기: 태초의 전쟁\n", library.m_TextLabel.text);
		// The selected top button's label is white.
		Assert.Equal(Color.white, library.m_TopButtonLabels[0].color);

		// the second entry of the chronicle: minor kind 2
		s.Run("click UI/PopupLibrary/m_LibraryListParent/LibraryRow(Clone)#2");
		Assert.Equal("연대기: 두번째 시대\n", library.m_TextLabel.text);
		Assert.True(library.m_LibraryList[1].m_ClickImage.activeSelf);
		Assert.False(library.m_LibraryList[0].m_ClickImage.activeSelf);

		s.Run("call GamePopupLibrary TopButtonClick UI/PopupLibrary/Top1");
		Assert.Equal(6, library.m_LibraryList.Count);
		Assert.Equal("세력: 천상의 기사단\n", library.m_TextLabel.text);
		s.Run("call GamePopupLibrary TopButtonClick UI/PopupLibrary/Top2");
		Assert.Equal(9, library.m_LibraryList.Count);
		Assert.Equal("멘토르", library.m_MainTextLabel.text);
		Assert.Equal("영웅: 멘토르\n", library.m_TextLabel.text);
		// an entry with no text
		s.Run("click UI/PopupLibrary/m_LibraryListParent/LibraryRow(Clone)#2");
		// An entry without text empties the label rather than keeping the previous entry's text.
		Assert.Equal(string.Empty, library.m_TextLabel.text);
	}

	// L2: the help popup opens on the controls; each tab shows the DATA_HELP_MENT lines of its HelpType
	[Fact]
	public void HelpShowsTheTextOfEachTab()
	{
		GameSession s;
		InWorld(out s);
		GamePopupHelp help = PlayerScene.Get<GamePopupHelp>();
		s.Run("call GamePopupManager OpenPopup UI/PopupHelp");
		Assert.Equal("조작", help.m_MainTextLabel.text);
		Assert.Equal("조작: 조이스틱으로 이동\n", help.m_TextLabel.text);
		// The popup opens with index 2 active, and choosing another tab turns it off.
		Assert.True(help.m_HelpList[2].activeSelf);

		s.Run("call GamePopupHelp ListButton UI/PopupHelp/Tab0");
		Assert.Equal("공지사항", help.m_MainTextLabel.text);
		Assert.Equal("공지: 테스트 서버입니다.\n", help.m_TextLabel.text);
		Assert.False(help.m_HelpList[2].activeSelf);
		s.Run("call GamePopupHelp ListButton UI/PopupHelp/Tab1");
		Assert.Equal("최신 패치: 낚시 추가\n", help.m_TextLabel.text);
		s.Run("call GamePopupHelp ListButton UI/PopupHelp/Tab6");
		Assert.Equal("전문기술", help.m_MainTextLabel.text);
		Assert.Equal("직업 기술: 채집과 제작\n", help.m_TextLabel.text);
	}

	// L4: a level-up toast per DATA_SECTIONEVENT row of the new level, the quest start and subjugation start toasts; each goes
	// after its time
	[Fact]
	public void SectionEventsToastLevelUpQuestStartAndSubjugation()
	{
		GameSession s;
		InWorld(out s);
		SectionEventManager section = PlayerScene.Get<SectionEventManager>();
		AClient me = s.NM.m_MyClient;

		// level 3 has no row; level 2 has one
		me.m_UserCon.LEVEL.SetValue(3);
		section.SetLevelUpEvent(me);
		s.Frames(10);
		Assert.Equal(0, section.m_Guid.transform.childCount);
		me.m_UserCon.LEVEL.SetValue(2);
		section.SetLevelUpEvent(me);
		Assert.True(s.Until(() => section.m_Guid.transform.childCount == 1), "no level-up toast");
		SectionEventList toast = section.m_Guid.transform.GetChild(0).GetComponent<SectionEventList>();
		Assert.True(section.m_MyObject.activeSelf);
		Assert.Equal("레벨 업", toast.m_TitleNameLabel.text);
		Assert.Equal("Lv.2 새 기술", toast.m_NameLabel.text);
		Assert.Equal("Event_LevelUp", toast.m_ImageSprite.spriteName);
		// its 3 seconds over: gone, and the events screen hides
		Assert.True(s.Until(() => section.m_Guid.transform.childCount == 0 && !section.m_MyObject.activeSelf, 400), "toast not gone");

		// The quest toast's name comes from the quest's parchment, in the current language.
		QuestParchMent quest = PlayerScene.Get<GameNpcTalktManager>().GetQusetIndexToParchMent(1);
		section.SetQuestStartEvent(1);
		Assert.True(s.Until(() => section.m_QuestListObject.activeSelf), "no quest toast");
		SectionEventList questToast = section.m_QuestListObject.GetComponent<SectionEventList>();
		Assert.Equal("퀘스트 시작", questToast.m_TitleNameLabel.text);
		Assert.Equal(quest.m_Name.MyLanguageString(), questToast.m_NameLabel.text);

		// the subjugation popup's auto start hands on to the section events
		s.Run("call UIManager SetSubjugationSectionEvent true Boss");
		Assert.True(s.Until(() => section.m_SubjugationListObject.activeSelf), "no subjugation toast");
		SectionEventList subjugation = section.m_SubjugationListObject.GetComponent<SectionEventList>();
		Assert.Equal("토벌 시작", subjugation.m_TitleNameLabel.text);
		Assert.Equal("Boss", subjugation.m_NameLabel.text);
		Assert.True(s.Until(() => !section.m_SubjugationListObject.activeSelf && !section.m_QuestListObject.activeSelf, 400), "toasts not gone");
		// The end toast reuses the same object, so only its title changes.
		s.Run("call UIManager SetSubjugationSectionEvent false Boss");
		Assert.True(s.Until(() => section.m_SubjugationListObject.activeSelf), "no subjugation end toast");
		Assert.Equal("토벌 종료", subjugation.m_TitleNameLabel.text);
	}
}
