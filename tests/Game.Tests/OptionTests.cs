// Jobs L7–L11: the graphics and game options, the options tabs, the language switch (each saved in Data1.bin, applied, and
// read back and applied again on the next start), the background music of an area and the sound effects, the frame counter;
// and M2, the other save files.
using System.Collections.Generic;
using System.IO;
using SyncClient;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// The tests share one collection so xUnit never runs them in parallel. They change global engine
/// settings and the files in the player's data folder, which parallel tests would overwrite.
/// </summary>
[Collection("Engine")]
public class OptionTests
{
	// the scene with OptionManager's save files read and the options applied
	static OptionManager Started(out GameSession _s)
	{
		GameSession s = GameSession.Start();
		OptionManager om = PlayerScene.Get<OptionManager>();
		// A push label of "ON" and non-empty macro and chat setups show that Data1.bin, Data3.bin
		// and Data4.bin have been read and applied. The five frames let the applied options settle
		// before a test changes them.
		Assert.True(s.Until(() => om.m_GamePushTextLabel.text == "ON" && om.m_MacroData.Count > 0 && om.m_ChatSetup.Count > 0), "options not applied");
		s.Frames(5);
		_s = s;
		return om;
	}

	// the player started again on the same data folder (the files kept)
	static OptionManager Restarted(out GameSession _s)
	{
		// The rebuilt scene gets the same persistentDataPath, so it reads the files the previous
		// run wrote.
		PlayerSettings settings = PlayerSettings.Load();
		settings.DataPath = Application.persistentDataPath;
		PlayerScene.Build(settings);
		GameSession s = new GameSession();
		OptionManager om = PlayerScene.Get<OptionManager>();
		// Any non-empty push label is accepted, because an earlier run may have saved GamePush as
		// OFF.
		Assert.True(s.Until(() => !string.IsNullOrEmpty(om.m_GamePushTextLabel.text) && om.m_MacroData.Count > 0 && om.m_ChatSetup.Count > 0), "options not applied");
		s.Frames(5);
		_s = s;
		return om;
	}

	static SystemData Saved()
	{
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "Data1.bin")), "no Data1.bin in the player's folder");
		// This reads the file on disk, not the manager's fields, so a check on it proves the
		// option was written.
		return (SystemData)new GameData().readStringFromFile(new SystemData(), "Data1.bin");
	}

	[Fact]
	public void GraphicsOptionsAreAppliedSavedAndAppliedAgainOnTheNextStart()
	{
		GameSession s;
		OptionManager om = Started(out s);

		s.Run("call OptionManager LowSight");
		Assert.Equal(50f, RenderSettings.fogStartDistance);
		Assert.Equal(100f, RenderSettings.fogEndDistance);
		Assert.True(om.m_SightList[0].activeSelf);
		Assert.False(om.m_SightList[2].activeSelf);
		s.Run("call OptionManager MediumSight");
		Assert.Equal(200f, RenderSettings.fogEndDistance);
		// MediumSight culls layer 0 at half the fog end: 100 of 200.
		Assert.Equal(100f, om.m_Camera.layerCullDistances[0]);

		s.Run("call OptionManager OffShadow");
		Assert.Equal(0f, QualitySettings.shadowDistance);
		Assert.True(om.m_BlobShadow.activeSelf);
		s.Run("call OptionManager HighShadow");
		Assert.Equal(60f, QualitySettings.shadowDistance);
		Assert.False(om.m_BlobShadow.activeSelf);

		s.Run("call OptionManager LowFPS");
		Assert.Equal(30, Application.targetFrameRate);
		s.Run("call OptionManager ShortDetailDistance");
		Assert.Equal(50f, DynamicLoadingKit.CustomBaseSceneLoader.detailObjectDistance);
		s.Run("call OptionManager TODOff");
		Assert.False(om.m_PlayTOD.gameObject.activeSelf);
		s.Run("call OptionManager TODrealtime");
		Assert.True(om.m_PlayTOD.gameObject.activeSelf);
		Assert.True(om.m_PlayTOD.SkyUpdate);
		s.Run("call OptionManager HighEffectQuality");

		// No save call comes before this, so each option call has already written Data1.bin.
		SystemData saved = Saved();
		Assert.Equal((byte)SightOption.Medium, saved.Sight);
		Assert.Equal((byte)ShadowOption.High, saved.Shadow);
		Assert.Equal((byte)FrameOption.Low, saved.Fps);
		Assert.Equal((byte)DetailDistanceOption.Short, saved.Detail);
		Assert.Equal((byte)TODspeed.Real, saved.TODspeed);
		Assert.Equal((byte)EffectQuality.High, saved.EffectQuality);

		// the power modes set every graphics option over a few frames
		s.Run("call OptionManager HyperMode");
		// The power modes change the options over several frames, so ten frames pass before the
		// values are read.
		s.Frames(10);
		Assert.Equal(300f, RenderSettings.fogEndDistance);
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(100f, DynamicLoadingKit.CustomBaseSceneLoader.detailObjectDistance);
		Assert.Equal((byte)OptionMode.Hyper, Saved().Mode);
		s.Run("call OptionManager SaveMode");
		s.Frames(10);
		Assert.Equal(100f, RenderSettings.fogEndDistance);
		Assert.Equal(0f, QualitySettings.shadowDistance);
		Assert.Equal(30, Application.targetFrameRate);
		Assert.False(om.m_PlayTOD.gameObject.activeSelf);
		saved = Saved();
		// SaveMode stores every option it sets, not only Mode. Sight and EffectQuality are saved
		// as Low too.
		Assert.Equal((byte)OptionMode.Save, saved.Mode);
		Assert.Equal((byte)SightOption.Low, saved.Sight);
		Assert.Equal((byte)EffectQuality.Low, saved.EffectQuality);

		// the next start reads them back and applies them
		RenderSettings.fogEndDistance = 1f;
		QualitySettings.shadowDistance = 150f;
		Application.targetFrameRate = -1;
		DynamicLoadingKit.CustomBaseSceneLoader.detailObjectDistance = 0f;
		// The globals were just set to values no option gives, so the checks below pass only if
		// the restart applies Data1.bin again.
		om = Restarted(out s);
		Assert.Equal(100f, RenderSettings.fogEndDistance);
		Assert.Equal(0f, QualitySettings.shadowDistance);
		Assert.Equal(30, Application.targetFrameRate);
		// 50 is the short detail distance, so SaveMode also moved the detail distance back from
		// Hyper's 100.
		Assert.Equal(50f, DynamicLoadingKit.CustomBaseSceneLoader.detailObjectDistance);
		Assert.True(om.m_SightList[0].activeSelf);
		Assert.True(om.m_ModeList[0].activeSelf);
		Assert.False(om.m_PlayTOD.gameObject.activeSelf);
	}

	[Fact]
	public void GameOptionsToggleAreSavedAndReadBack()
	{
		GameSession s;
		OptionManager om = Started(out s);
		SoundManager sound = PlayerScene.Get<SoundManager>();

		// invitations: on → off, the label and the check the requests read
		foreach (string button in new[] { "PartModeButton", "PvpModeButton", "GuildInviteModeButton", "CoupleModeButton", "TradeModeButton" })
			s.Run("call OptionManager " + button);
		Assert.Equal("OFF", om.m_DuelRequestTextLabel.text);
		Assert.Equal("OFF", om.m_TraderRequestTextLabel.text);
		Assert.False(om.GetDataOnoff(DataGather.Part));
		Assert.False(om.GetDataOnoff(DataGather.Trade));
		s.Run("call OptionManager PvpModeButton");
		Assert.Equal("ON", om.m_DuelRequestTextLabel.text);

		// background music: once → repeat → mute → once
		Assert.True(sound.m_BGMONOFF);
		// The sound button takes the path of its label. It cycles once → repeat → mute, so two
		// presses from the default reach mute.
		s.Run("call OptionManager BackGroundSoundButton UI/Popup_System/m_GameSetupObjects/m_BackSoundTextLabel");
		Assert.True(sound.m_BGMLOOP);
		Assert.Equal("반복재생", om.m_BackSoundTextLabel.text);
		s.Run("call OptionManager BackGroundSoundButton UI/Popup_System/m_GameSetupObjects/m_BackSoundTextLabel");
		Assert.False(sound.m_BGMONOFF);
		Assert.Equal("음소거", om.m_BackSoundTextLabel.text);
		s.Run("call OptionManager EffectSoundButton");
		Assert.False(sound.FXONOFF);
		Assert.Equal("OFF", om.m_EffectSoundTextLabel.text);

		s.Run("call OptionManager MiniMapButton");
		Assert.Equal(MiniMapOpenType.Full, om.m_MiniMapType);
		s.Run("call OptionManager QuestGuideLineOnOff");
		Assert.Equal(QuestGuideLineOption.Off, om.m_GuideLine);
		s.Run("call OptionManager CameraSightButton");
		// fixed → free; the label names the other view
		Assert.Equal(CameraFixFree.Free, om.m_CameraSight);
		Assert.Equal("고정", om.m_CameraFixTextLabel.text);
		s.Run("call OptionManager SubjugationPushButton");
		s.Run("call OptionManager GamePushButton");
		Assert.Equal("OFF", om.m_GamePushTextLabel.text);

		SystemData saved = Saved();
		Assert.Equal((byte)PartOption.Off, saved.Part);
		Assert.Equal((byte)PvpOption.On, saved.Pvp);
		Assert.Equal((byte)InviteOption.Off, saved.Invite);
		Assert.Equal((byte)CoupleOption.Off, saved.Couple);
		Assert.Equal((byte)TradeOption.Off, saved.Trade);
		Assert.Equal((byte)BackSoundOption.Off, saved.BGM);
		Assert.Equal((byte)EffectSoundOption.Off, saved.Effect);
		Assert.Equal((byte)MiniMapOpenType.Full, saved.MiniMapType);
		// Unlike the other options, the guide line is compared as a number: Off is stored as 1.
		Assert.Equal(1, saved.QuestGuideLine);
		Assert.Equal((byte)CameraFixFree.Free, saved.CameraFixFreeType);
		Assert.Equal((byte)SubjugationPush.Off, saved.SubjugationPush);
		Assert.Equal((byte)GamePush.Off, saved.GamePush);

		// the next start applies them
		om = Restarted(out s);
		sound = PlayerScene.Get<SoundManager>();
		// The party and couple labels are read only after the restart, so they must be set from
		// Data1.bin, not only by their buttons.
		Assert.Equal("OFF", om.m_PartyRequestTextLabel.text);
		Assert.Equal("ON", om.m_DuelRequestTextLabel.text);
		Assert.Equal("OFF", om.m_CoupleRequestTextLabel.text);
		Assert.Equal("음소거", om.m_BackSoundTextLabel.text);
		Assert.False(sound.m_BGMONOFF);
		Assert.False(sound.FXONOFF);
		Assert.Equal(MiniMapOpenType.Full, om.m_MiniMapType);
		Assert.Equal(QuestGuideLineOption.Off, om.m_GuideLine);
		Assert.Equal(CameraFixFree.Free, om.m_CameraSight);
		Assert.Equal("OFF", om.m_SubjugationPushTextLabel.text);
	}

	[Fact]
	public void LanguageSwitchChangesTheTextsAndIsKeptForTheNextStart()
	{
		GameSession s;
		OptionManager om = Started(out s);
		// The start is in Korean. Each LanguageButton press switches language and rewrites the
		// option labels in the new language.
		Assert.Equal("한국어", om.m_LanguageChangeTextLabel.text);
		Assert.Equal("한번재생", om.m_BackSoundTextLabel.text);

		s.Run("call OptionManager LanguageButton");
		Assert.Equal(SystemLanguage.English, ExtensionTools.m_languageType);
		Assert.Equal("English", Localization.language);
		Assert.Equal("English", om.m_LanguageChangeTextLabel.text);
		Assert.Equal("Play once", om.m_BackSoundTextLabel.text);
		Assert.Equal("Free", om.m_CameraFixTextLabel.text);
		Assert.Equal((byte)LanguageOption.English, Saved().Language);

		// Restarted applies the saved language before any label is read, so these English texts
		// come from Data1.bin.
		om = Restarted(out s);
		Assert.Equal(SystemLanguage.English, ExtensionTools.m_languageType);
		Assert.Equal("English", om.m_LanguageChangeTextLabel.text);
		Assert.Equal("Play once", om.m_BackSoundTextLabel.text);

		// and back
		s.Run("call OptionManager LanguageButton");
		Assert.Equal(SystemLanguage.Korean, ExtensionTools.m_languageType);
		Assert.Equal("한번재생", om.m_BackSoundTextLabel.text);
		Assert.Equal((byte)LanguageOption.Korean, Saved().Language);
	}

	[Fact]
	public void OptionsPopupOpensOnTheGameTabAndTheTabsSwitchThePages()
	{
		GameSession s = GameSession.InGame();
		OptionManager om = PlayerScene.Get<OptionManager>();

		s.Run("call GamePopupManager OpenPopup UI/Popup_System");
		// OpenPopup makes Popup_System the open popup, and it opens on the game tab.
		Assert.Equal(PlayerScene.Get<GamePopupManager>().GetPopupObject(PopupType.Popup_System), PlayerScene.Get<GamePopupManager>().m_OpenPopup);
		Assert.True(om.m_GameSetupObjects.activeSelf);
		Assert.False(om.m_GraphicSetupObjects.activeSelf);
		// The selected tab's label is white and the other tabs' labels are not.
		Assert.Equal(Color.white, om.m_OptionListLabel[0].color);
		Assert.Contains("m_BackSoundTextLabel", s.Show("UI/Popup_System"));

		s.Run("click UI/Popup_System/GraphicSetupTab");
		// s.Show lists only what is shown, so the missing back sound label means the game page is
		// hidden.
		Assert.DoesNotContain("m_BackSoundTextLabel", s.Show("UI/Popup_System"));
		Assert.True(om.m_GraphicSetupObjects.activeSelf);
		Assert.False(om.m_GameSetupObjects.activeSelf);
		Assert.False(om.m_OptionList[0].activeSelf);
		Assert.Equal(Color.white, om.m_OptionListLabel[1].color);
		Assert.NotEqual(Color.white, om.m_OptionListLabel[0].color);
		s.Run("click UI/Popup_System/m_GraphicSetupObjects/Sight/LowSight");
		// A click marks one sight choice and clears the mark from the others in the same group.
		Assert.Contains("On [Check]", s.Show("UI/Popup_System/m_GraphicSetupObjects/Sight/LowSight"));
		Assert.DoesNotContain("On [Check]", s.Show("UI/Popup_System/m_GraphicSetupObjects/Sight/HighSight"));

		s.Run("click UI/Popup_System/AccountTab");
		Assert.Contains("m_LanguageChangeTextLabel \"한국어\"", s.Show("UI/Popup_System"));
		Assert.True(om.m_AccountObjects.activeSelf);
		Assert.False(om.m_GraphicSetupObjects.activeSelf);
	}

	// M2: the message macros (Data3.bin), the chat tabs' setup (Data4.bin), the characters' data (Data5.bin) written as the game
	// changes them and read back on the next start
	[Fact]
	public void MacrosChatSetupAndCharacterDataAreSavedAndReadBack()
	{
		GameSession s;
		OptionManager om = Started(out s);
		GameData files = new GameData();

		// macros: 30 slots; an index past the end or below 0 changes nothing
		s.Run("call OptionManager MessageMacroUpdate 3 hello");
		s.Run("call OptionManager MessageMacroUpdate 29 last");
		s.Run("call OptionManager MessageMacroUpdate 30 past");
		s.Run("call OptionManager MessageMacroUpdate -1 before");
		// Slots never written read back as the empty string, as slot 0 shows.
		List<string> macros = (List<string>)files.ReadMessageMacroData(new List<string>(), "Data3.bin");
		Assert.Equal(30, macros.Count);
		Assert.Equal("hello", macros[3]);
		Assert.Equal("last", macros[29]);
		Assert.Equal(string.Empty, macros[0]);
		Assert.DoesNotContain("past", macros);
		Assert.DoesNotContain("before", macros);

		// chat setup: each tab shows its own type at first; a toggle flips one entry of one tab
		s.Run("call OptionManager ChatSetupUpdate ChatType_Party 0");
		s.Run("call OptionManager ChatSetupUpdate ChatType_Party 2");
		Dictionary<int, List<int>> chat = (Dictionary<int, List<int>>)files.ReadMessageChatSetupData(new Dictionary<int, List<int>>(), "Data4.bin");
		// Party starts with only its own entry 2 set. Toggling 0 and then 2 leaves {1,0,0,0,0}.
		// Normal's own entry is 0 and All's is 4, and neither changes.
		Assert.Equal(new List<int> { 1, 0, 0, 0, 0 }, chat[(int)ChatType.ChatType_Party]);
		Assert.Equal(new List<int> { 1, 0, 0, 0, 0 }, chat[(int)ChatType.ChatType_Normal]);
		Assert.Equal(new List<int> { 0, 0, 0, 0, 1 }, chat[(int)ChatType.ChatType_All]);

		// the character's record: made on entering the world, then quick slots, equip sets and auto-potion
		AUserConstructor user = new AUserConstructor();
		user.UUID.Data1 = 99;
		AClient me = new AClient { m_UserCon = user };
		s.NM.m_MyClient = me;
		// The record is keyed by this hash. With Data1 fixed at 99, both runs look up the same
		// key.
		int hash = user.UUID.GetJHash();
		// A new record starts with auto potion at 30.
		om.GetMyCharacterDataFile(me);
		Assert.Equal(AutoPotion.Auto30, om.m_AutoPotion);
		om.MyDataKeyboardSlotUpdate(hash, 7, 10001);
		// Slot 7 is Keyboard8. The write under hash + 1 goes to another key, so this record's
		// Keyboard1 stays 0.
		om.MyDataKeyboardSlotUpdate(hash + 1, 0, 10002);
		om.EquipSetListInsert(EquipSetType.Type_BSet, new List<long> { 5L, 6L });
		// Deleting 5 from {5, 6} leaves {6}, and the B set is recorded as the last one changed.
		om.EquipSetListDelete(EquipSetType.Type_BSet, new List<long> { 5L });
		s.Run("call OptionManager AutoPotionButton");
		Assert.Equal(AutoPotion.Off, om.m_AutoPotion);

		// the next start finds the same record, not a new one
		om = Restarted(out s);
		s.NM.m_MyClient = me;
		om.GetMyCharacterDataFile(me);
		// Assert.Single shows that the restart found the record by its hash and did not add a
		// second one.
		CharactersData back = Assert.Single(((CharactersDataList)files.ReadCharactersListData(new CharactersDataList(), "Data5.bin")).CharacterDataList);
		Assert.Equal(hash, back.CharacterHashCode);
		Assert.Equal(10001, back.Keyboard8);
		Assert.Equal(0, back.Keyboard1);
		Assert.Equal((int)EquipSetType.Type_BSet, back.LastChangeEquipSet);
		Assert.Equal(new List<long> { 6L }, back.EquipBSet);
		Assert.Equal((byte)AutoPotion.Off, back.AutoPotionType);
		Assert.Equal(AutoPotion.Off, om.m_AutoPotion);
		Assert.Equal(10001, om.m_MyDataFile.Keyboard8);
		s.NM.m_MyClient = null;

		// the per-character file <hash>.bin: made with the defaults when missing, then read back as written
		CharactersData own = (CharactersData)files.ReadCharactersData(new CharactersData(), hash, ".bin");
		Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, hash + ".bin")));
		Assert.Equal(1, own.LastChangeEquipSet);
		own.TutorialEvent = 3;
		own.Keyboard2 = 7;
		files.WriteCharactersData(own, hash + ".bin");
		CharactersData ownBack = (CharactersData)files.ReadCharactersData(new CharactersData(), hash, ".bin");
		Assert.Equal(3, ownBack.TutorialEvent);
		Assert.Equal(7, ownBack.Keyboard2);
	}

	// L10: the title music fades in; entering the world's village fades it out and the village's (WORLD_POINT) in, moving into
	// the forest the forest's, `show` writing the clip playing; out of every area it fades out and stays silent; muted,
	// nothing plays; an effect sound plays once at full volume, silent with the effects off
	[Fact]
	public void AreaMusicCrossFadesAndTheSoundButtonsSilenceIt()
	{
		GameSession s;
		Started(out s);
		SoundManager sound = PlayerScene.Get<SoundManager>();
		// A volume of 0.7 counts as faded in. The fade takes many frames, so the wait is long.
		Assert.True(s.Until(() => sound.m_BGM.isPlaying && sound.m_BGM.volume >= 0.7f, 900), "title music not up");
		Assert.Contains("m_BGM (playing \"Battle Theme 1 (Looped)\")", s.Show("GameController"));
		GameSession.InGame(s);
		Assert.True(s.Until(() => sound.m_BGM.clip.name == "BGM_Village" && sound.m_BGM.volume >= 0.7f, 900), "village music not up");
		Assert.Contains("m_BGM (playing \"BGM_Village\")", s.Show("GameController"));

		// moved by the server into the forest: the village's music fades out, the forest's in
		s.Server("S2CForceMovePosition [" + GameSession.Id(1) + ",{\"X\":600,\"Y\":177,\"Z\":100}]");
		// Thirty frames in, the village clip is still loaded at a lower volume: the clip changes
		// only after the fade-out.
		s.Frames(30);
		Assert.True(sound.m_BGM.volume < 0.7f);
		Assert.Equal("BGM_Village", sound.m_BGM.clip.name);
		Assert.True(s.Until(() => sound.m_BGM.clip.name == "BGM_Forest", 900), "forest music not loaded");
		Assert.True(s.Until(() => sound.m_BGM.volume >= 0.7f, 900), "forest music not up");
		Assert.Contains("m_BGM (playing \"BGM_Forest\")", s.Show("GameController"));

		// no music out of every area: it fades out and stays silent
		s.Server("S2CForceMovePosition [" + GameSession.Id(1) + ",{\"X\":100,\"Y\":177,\"Z\":2100}]");
		Assert.True(s.Until(() => sound.m_BGM.volume == 0f, 900), "music not faded out");
		s.Frames(30);
		// Thirty more frames at 0 show that nothing starts again outside every area.
		Assert.Equal(0f, sound.m_BGM.volume);

		// muted (once → repeat → mute): stopped, and the village starts nothing
		s.Run("call OptionManager BackGroundSoundButton UI/Popup_System/m_GameSetupObjects/m_BackSoundTextLabel");
		s.Run("call OptionManager BackGroundSoundButton UI/Popup_System/m_GameSetupObjects/m_BackSoundTextLabel");
		Assert.False(sound.m_BGM.isPlaying);
		s.Server("S2CForceMovePosition [" + GameSession.Id(1) + ",{\"X\":100,\"Y\":177,\"Z\":100}]");
		s.Frames(300);
		Assert.False(sound.m_BGM.isPlaying);
		// Even back in the village, the muted music stays stopped and keeps the forest's clip, so
		// the village clip is not loaded.
		Assert.Contains("m_BGM (stopped \"BGM_Forest\")", s.Show("GameController"));

		// effects: played where asked at full volume, removed when done; silent when off
		GameObject at = new GameObject("Here");
		// GetSound makes the source under the given transform, and AddSound plays it.
		sound.AddSound(sound.GetSound("Sound/Hit", at.transform));
		s.Frames(1);
		AudioSource effect = at.GetComponentInChildren<AudioSource>();
		Assert.NotNull(effect);
		Assert.Equal(1f, effect.volume);
		Assert.Equal("Hit", effect.clip.name);
		s.Frames(3);
		Assert.Null(at.GetComponentInChildren<AudioSource>());
		s.Run("call OptionManager EffectSoundButton");
		sound.AddSound(sound.GetSound("Sound/Hit", at.transform));
		s.Frames(1);
		// With effects off, the source is still made but plays at volume 0.
		Assert.Equal(0f, at.GetComponentInChildren<AudioSource>().volume);
	}

	// L11: the frame counter shows the frames of the last second, as many as the frame-rate option asks for
	[Fact]
	public void FrameCounterShowsTheFramesPerSecond()
	{
		GameSession s;
		Started(out s);
		s.Run("call OptionManager LowFPS");
		// Each wait is twice the target rate plus ten frames, so at least one whole second passes
		// after the rate changes.
		s.Frames(70);
		// Show writes the label's text in quotes, and Split('"')[1] takes just that text.
		Assert.Equal("Frame 30", s.Show("UI/FPS").Split('"')[1]);
		s.Run("call OptionManager HighFPS");
		s.Frames(130);
		Assert.Equal("Frame 60", s.Show("UI/FPS").Split('"')[1]);
	}
}
