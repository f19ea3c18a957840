// Jobs A1–A16: launch, CSV patch, login, server and character choice, entering the world, leaving; through the player's scene
// with the stand-in server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StandIn;
using SyncClient;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests in the same xunit collection never run in parallel. These share static state: the server's
/// world, PlayerScene and Engine.QuitRequested.
/// </summary>
[Collection("Engine")]
public class StartTests : IDisposable
{
	// the stand-in server's characters put back as server.json has them after each test (other tests enter with the first one)
	public void Dispose()
	{
		// No test has started the server yet, so there is nothing to put back.
		if (StandInServer.s_World == null)
			return;
		// server.json is read afresh each time. Characters created or deleted by one test then
		// never reach the next.
		StandInWorld world = System.Text.Json.JsonSerializer.Deserialize<StandInWorld>(File.ReadAllText(Path.Combine(PlayerSettings.Root, "stubs/Server/server.json")), StandInRmi.s_Json);
		// The list is refilled in place rather than replaced, so whatever holds s_World sees the
		// restored characters.
		StandInServer.s_World.Characters.Clear();
		StandInServer.s_World.Characters.AddRange(world.Characters);
		// Cleared with the characters, so no choice from this test carries over into the next
		// login.
		StandInLogin.s_Chosen = null;
	}

	const string Create = "UI/CharacterCreate/";
	const string Message = "GameController/m_SystemMentLabel";

	// logged in, the server chosen, the character list up with its latest character chosen
	static GameSession AtCharacterList()
	{
		GameSession s = GameSession.Start();
		// Until steps frames until the condition holds. The first row turning active is the sign
		// that the list arrived, and ChoiceServer needs it.
		Assert.True(s.Until(() => PlayerScene.Get<GameServerListManager>().m_ServerList[0].activeSelf), "no server list");
		s.Run("call GameServerListManager ChoiceServer UI/ServerList/Server0");
		// m_LastClickList is set only once the list has chosen its latest character. Callers rely
		// on a chosen character.
		Assert.True(s.Until(() => PlayerScene.Get<GameCharacterListManager>().m_LastClickList != null), "no character list");
		return s;
	}

	[Fact]
	public void LaunchPatchesTablesLogsInAndShowsTheServerList()
	{
		GameSession s = GameSession.Start();
		// "L2CServerList" is printed only after the patch and the login, so the table count below
		// is already filled.
		Assert.True(s.Until(() => s.Printed("L2CServerList")), "no server list");
		Assert.True(s.NM.m_GameData.m_ItamData.Count > 0);
		Assert.True(s.Received("C2LLogIn"));
		// A few frames let the rows take their names before Show reads them.
		s.Frames(5);
		Assert.Contains("m_ServerName", s.Show("UI/ServerList"));
	}

	// A3, A5: the patch keeps the server's hash list and files; the terms and privacy texts are read from them
	[Fact]
	public void ThePatchKeepsTheFilesAndTheTermsAreReadFromThem()
	{
		GameSession s = GameSession.Start();
		Assert.True(s.Until(() => s.Printed("L2CServerList")), "no server list");
		string local = Path.Combine(Application.persistentDataPath, "CSV");
		string served = Path.Combine(PlayerSettings.Root, "src/Data/CSV");
		// Equal text means the patch wrote the served files unchanged into persistentDataPath.
		Assert.Equal(File.ReadAllText(Path.Combine(served, "CSV_HASH.csv")), File.ReadAllText(Path.Combine(local, "CSV_HASH.csv")));
		Assert.Equal(File.ReadAllText(Path.Combine(served, "DATA_CATALOG.csv")), File.ReadAllText(Path.Combine(local, "DATA_CATALOG.csv")));
		Assert.False(PlayerScene.Get<UIManager>().m_LoadingBarLabel.gameObject.activeSelf, "the patch's progress bar stayed up");
		string terms = s.NM.m_GameData.GetCSVtext(NoticePopupType.Type_TermsofService);
		Assert.NotEmpty(terms);
		Assert.NotEqual(terms, s.NM.m_GameData.GetCSVtext(NoticePopupType.Type_PrivacyPolicy));
		// Type_None gives an empty string rather than falling through to another text.
		Assert.Equal(string.Empty, s.NM.m_GameData.GetCSVtext(NoticePopupType.Type_None));
	}

	// A3: a table file the patch server fails to give is asked for again, with the failure shown, until it comes; only then the login
	[Fact]
	public void AFailedTableDownloadIsRetriedUntilItComes()
	{
		// The process id keeps concurrent test runs out of each other's folder.
		string folder = Path.Combine(Path.GetTempPath(), "game-tests-patch-" + Environment.ProcessId);
		Directory.CreateDirectory(folder);
		foreach (string file in Directory.GetFiles(Path.Combine(PlayerSettings.Root, "src/Data/CSV")))
		{
			// Every table but DATA_LOG.csv is served, so exactly that one download fails.
			if (Path.GetFileName(file) != "DATA_LOG.csv")
				File.Copy(file, Path.Combine(folder, Path.GetFileName(file)), true);
		}
		// Removes a DATA_LOG.csv left by an earlier run with the same process id. The copy later
		// in this test has no overwrite and would throw.
		File.Delete(Path.Combine(folder, "DATA_LOG.csv"));
		// Port 0 lets the OS pick a free port. The probe is stopped so the HTTP server can take
		// it.
		System.Net.Sockets.TcpListener probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
		probe.Start();
		int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		StandInHttp.Start("127.0.0.1", port, folder);

		GameSession s = GameSession.Start();
		s.NM.m_CSVServerURL = "http://127.0.0.1:" + port + "/";
		// Split gives n + 1 pieces for n matches. More than 3 pieces means at least three failed
		// requests, so the file was asked for again at least twice.
		Assert.True(s.Until(() => s.Output.Split("TDATA_LOG.csv (not found)").Length > 3), "not asked again");
		Assert.Contains("다운로드에 실패했습니다", s.Show(Message));
		// No login while a table is still missing.
		Assert.False(s.Printed("C2LLogIn"));

		// With the file in place, the next retry succeeds.
		File.Copy(Path.Combine(PlayerSettings.Root, "src/Data/CSV/DATA_LOG.csv"), Path.Combine(folder, "DATA_LOG.csv"));
		Assert.True(s.Until(() => s.Printed("< C2LLogIn")), "no login after the file came");
		Assert.NotEmpty(s.NM.m_GameData.m_DataLog);
	}

	// A8: the rows show each server's tag; a "latest" server (tag 2) makes the recent-server button, which only it opens
	[Fact]
	public void ServerRowsShowTheirTagsAndOnlyALatestServerIsRecent()
	{
		GameSession s = GameSession.Start();
		Assert.True(s.Until(() => PlayerScene.Get<GameServerListManager>().m_ServerList[0].activeSelf), "no server list");
		s.Run("call GameServerListManager RecentServerConnect");
		// The default list has no tag-2 server, so the recent button sends nothing within the
		// short wait.
		Assert.False(s.Received("C2LChoiceServer", 20), "a server without the latest tag was taken as the recent one");

		s.Server("L2CServerList [[{\"ServerIdx\":1,\"ServerName\":\"One\",\"ServerStatus\":1,\"ServerTag\":1,\"CharacterCount\":1},"
			+ "{\"ServerIdx\":7,\"ServerName\":\"Seven\",\"ServerStatus\":2,\"ServerTag\":2,\"CharacterCount\":0}]]");
		string list = s.Show("UI/ServerList");
		// Server1 is the second row's object, so both servers were laid out.
		Assert.Contains("Server1", list);
		Assert.Contains("\"Seven\"", list);
		Assert.Contains("Seven )", list);
		s.Run("call GameServerListManager RecentServerConnect");
		Assert.True(s.Received("C2LChoiceServer"));
		// The message carries ServerIdx 7, not the row position 1.
		Assert.Contains("C2LChoiceServer [7]", s.Output);

		// the review gate: on that login address only the server m_ServerLimit names is listed (the address is compared, never called)
		PlayerScene.Get<GameServerListManager>().m_ServerLimit = 7;
		s.NM.m_LoginServerIP = "203.0.113.45";
		s.Server("L2CServerList [[{\"ServerIdx\":1,\"ServerName\":\"One\",\"ServerStatus\":1,\"ServerTag\":1,\"CharacterCount\":1},"
			+ "{\"ServerIdx\":7,\"ServerName\":\"Seven\",\"ServerStatus\":2,\"ServerTag\":2,\"CharacterCount\":0}]]");
		// Seven is second in the message but fills row 0, so One was left out.
		Assert.Contains("\"Seven\"", s.Show("UI/ServerList/Server0"));
	}

	// A10, A13, A14: the character list's start button brings the chosen character into the world and onto the chat server
	[Fact]
	public void StartGameEntersTheWorld()
	{
		GameSession s = GameSession.InGame();
		Assert.True(s.Received("C2SCharacterJoin"));
		Assert.True(s.Received("C2SFamilyInfo"), "the character's data was not asked for");
		Assert.True(s.Received("C2MCharacterJoin"), "not joined to the chat server");
		Assert.NotNull(s.NM.m_MyClient.m_Avatar);
		// The character list closes once the world is entered.
		Assert.False(PlayerScene.Get<GameCharacterListManager>().gameObject.activeSelf);
		Assert.Contains("\"Tester\"", s.Show());
	}

	// A2, A9: the list chooses the latest character, a row click another; the title art follows its camp; a drag turns the preview
	[Fact]
	public void TheListChoosesTheLatestCharacterAndTheTitleFollowsItsCamp()
	{
		GameSession s = AtCharacterList();
		// The first value names the latest character by CharacterIdx: 2 chooses "Second", the
		// second row.
		s.Server("L2CCharacterList [2,[{\"CharacterIdx\":1,\"CharCampKind\":1,\"CharRace\":30,\"CharClass\":1,\"CharGender\":1,\"Nick\":\"Tester\",\"Level\":1,\"CostumeList\":[]},"
			+ "{\"CharacterIdx\":2,\"CharCampKind\":2,\"CharRace\":1,\"CharClass\":4,\"CharGender\":2,\"Nick\":\"Second\",\"Level\":7,\"CostumeList\":[]}]]");
		GameCharacterListManager list = PlayerScene.Get<GameCharacterListManager>();
		TitleBackGround title = PlayerScene.Get<TitleBackGround>();
		Assert.Equal("Second", list.m_LastClickList.m_MyData.Nick);
		Assert.Contains("Lv. 7", s.Show("UI/CharacterList/Character1"));
		// Camp 2 shows the female title art; camp 1, below, shows the male one.
		Assert.True(title.m_TitleFemale.activeSelf && !title.m_TitleMale.activeSelf);

		s.Run("call GameCharacterListManager SetChatacterChoice UI/CharacterList/Character0");
		Assert.Equal("Tester", list.m_LastClickList.m_MyData.Nick);
		Assert.True(title.m_TitleMale.activeSelf && !title.m_TitleFemale.activeSelf);

		// a drag turns the preview against the drag, at most 30 degrees a move
		Transform avatar = list.m_CharacterAnchor.transform.GetChild(list.m_CharacterAnchor.transform.childCount - 1);
		s.Run("drag UI/CharacterList 10 0");
		// Dragging right 10 turns the preview by -10, which reads 350 since Euler angles wrap to
		// 0..360. Dragging left 100 would turn it +100, but it is capped at 30: 350 + 30 = 380,
		// read as 20.
		Assert.Equal(350f, avatar.eulerAngles.y, 1);
		s.Run("drag UI/CharacterList -100 0");
		Assert.Equal(20f, avatar.eulerAngles.y, 1);
	}

	// A12: the name is checked (empty, length, banned word) before anything is sent; a camp gives only its classes;
	// the server refuses a taken name; a good one is created with the camp, race, class and gender chosen
	[Fact]
	public void CreatingACharacterChecksTheNameThenSendsTheChoices()
	{
		GameSession s = AtCharacterList();
		s.Run("call GameCharacterListManager SetCharacterCreate");
		Assert.True(PlayerScene.Get<GameCharacterCreateManager>().gameObject.activeSelf);
		s.Run("click " + Create + "Camp0");
		// Camp0 does not offer Class3. The click is refused with the CampNotjob message.
		s.Run("click " + Create + "Class3");
		Assert.Equal(PlayerScene.Get<UIManager>().GetClientLogMessage(ClientLogType.Type_CampNotjob), PlayerScene.Get<UIManager>().m_SystemMentLabel.text);
		s.Run("click " + Create + "Race2");
		s.Run("click " + Create + "Class4");
		Assert.Contains("\"암살자\"", s.Show("UI/CharacterCreate"));

		// Empty, too short and banned names are each refused with their own message, and the
		// confirm popup stays closed.
		foreach ((string name, ClientLogType log) in new[] { ("", ClientLogType.Type_NotInNickName), ("Abc", ClientLogType.Type_NickNameCharactersError),
			("Admin99", ClientLogType.Type_NotCharacterused) })
		{
			s.Run("type " + Create + "NickName " + name);
			s.Run("call GameCharacterCreateManager CharecterCreatePopupOpen");
			s.Run("call GameCharacterCreateManager CharacterCreateOk");
			Assert.Equal(PlayerScene.Get<UIManager>().GetClientLogMessage(log), PlayerScene.Get<UIManager>().m_SystemMentLabel.text);
			Assert.False(PlayerScene.Get<GameCharacterCreateManager>().m_CharacterCreatePopup.activeSelf);
		}
		Assert.False(s.Printed("< C2LCreateCharacter"));

		// "tester" differs only in case from the list's "Tester", and the server still refuses it
		// as taken.
		s.Run("type " + Create + "NickName tester");
		s.Run("call GameCharacterCreateManager CharacterCreateOk");
		Assert.True(s.Received("C2LCreateCharacter"));
		// Frames let the refusal reach the message label.
		s.Frames(10);
		Assert.Contains("이미 사용 중인 이름입니다: tester", s.Show(Message));

		// a second hair style, hair colour and face (MODEL_COSTUMIZE)
		foreach (string press in new[] { "ChangeAvatarHairStyle", "ChangeAvatarHairColor", "ChangeAvatarFace" })
			s.Run("call GameCharacterCreateManager " + press);
		// a drag turns the preview against the drag
		Transform preview = PlayerScene.Get<GameCharacterCreateManager>().m_CharacterAnchor.GetComponentsInChildren<BasicPart>().Single().transform;
		// Dragging left 20 turns the preview to +20.
		s.Run("drag " + Create.TrimEnd('/') + " -20 0");
		Assert.Equal(20f, preview.eulerAngles.y, 1);
		s.Run("type " + Create + "NickName Rogue#1");
		// The '#' is dropped from the input as it is typed.
		Assert.Equal("Rogue1", PlayerScene.Get<GameCharacterCreateManager>().m_NickNameInput.value);
		s.Run("call GameCharacterCreateManager CharacterCreateOk");
		Assert.True(s.Until(() => s.Printed("\"Nick\":\"Rogue1\"")));
		// The buttons map to sent values: Camp0 gives camp 1, Race2 race 2, Class4 class 5.
		Assert.Contains("\"CharCampKind\":1,\"CharRace\":2,\"CharClass\":5,\"CharGender\":1", s.Output);
		// One press of each button gives kind 2.
		Assert.Contains("\"HairKind\":2,\"HairColorKind\":2,\"FaceKind\":2", s.Output);
		Assert.True(s.Until(() => PlayerScene.Get<GameCharacterListManager>().gameObject.activeSelf));
		Assert.Contains("\"Rogue1\"", s.Show("UI/CharacterList"));
	}

	// A10: a character made in this session first sees the intro; skipping it starts the game with that character
	[Fact]
	public void ANewCharacterSeesTheIntroThenStarts()
	{
		GameSession s = AtCharacterList();
		s.Run("call GameCharacterListManager SetCharacterCreate");
		s.Run("type " + Create + "NickName Newbie");
		s.Run("call GameCharacterCreateManager CharacterCreateOk");
		// After creation the list comes back with the new character chosen.
		Assert.True(s.Until(() => PlayerScene.Get<GameCharacterListManager>().m_LastClickList.m_MyData.Nick == "Newbie"));
		int idx = PlayerScene.Get<GameCharacterListManager>().m_LastClickList.m_MyData.CharacterIdx;

		// A character created in this session gets the intro first. No choice is sent until it is
		// skipped.
		s.Run("call GameCharacterListManager GameStart");
		Assert.Contains("오래전, 세상은 평화로웠다.", s.Show("UI/Catalog"));
		Assert.False(s.Printed("< C2LChoiceCharacter"));
		s.Run("call GameCatalogManager SkipButton");
		Assert.True(s.Received("C2LChoiceCharacter"));
		Assert.Contains("C2LChoiceCharacter [" + idx + "]", s.Output);
		Assert.False(PlayerScene.Get<GameCatalogManager>().m_ThisObject.activeSelf);
		// Entering the world takes longer, hence the wider wait.
		Assert.True(s.Until(() => s.NM.m_OrderType == ClientOrderType.Order_Game, 1200), "not in game");
		Assert.Equal("Newbie", s.NM.m_MyClient.m_UserCon.NAME);
	}

	// A11: deleting asks for the word "delete" (any case) and then removes the chosen character
	[Fact]
	public void DeletingAsksForTheWordThenRemovesTheCharacter()
	{
		GameSession s = AtCharacterList();
		UIManager ui = PlayerScene.Get<UIManager>();
		s.Run("call GameCharacterListManager CharacterDeletePopupOpen");
		Assert.Contains("[Delete]", s.Show("UI/CharacterList/DeletePopup"));
		// Empty input and a wrong word each get their own message. Only "delete" in any case
		// passes, as "DeLeTe" below shows.
		s.Run("call GameCharacterListManager CharacterDelete");
		Assert.Equal(ui.GetClientLogMessage(ClientLogType.Type_ChrDeleteTextDontInput), ui.m_SystemMentLabel.text);
		s.Run("type UI/CharacterList/DeletePopup/Input remove");
		s.Run("call GameCharacterListManager CharacterDelete");
		Assert.Equal(ui.GetClientLogMessage(ClientLogType.Type_ChrDeleteTextWrong), ui.m_SystemMentLabel.text);
		Assert.False(s.Printed("< C2LRemoveCharacter"));

		s.Run("type UI/CharacterList/DeletePopup/Input DeLeTe");
		s.Run("call GameCharacterListManager CharacterDelete");
		Assert.True(s.Received("C2LRemoveCharacter"));
		Assert.Contains("C2LRemoveCharacter [1]", s.Output);
		GameCharacterListManager list = PlayerScene.Get<GameCharacterListManager>();
		Assert.True(s.Until(() => !list.m_CharacterList[0].activeSelf), "the row stayed");
		// With no rows left, the create button is shown.
		Assert.True(list.m_CreateCharacter.activeSelf);
		Assert.DoesNotContain("Tester", s.Show("UI/CharacterList"));
		// no character left: the start does nothing
		s.Run("call GameCharacterListManager GameStart");
		// Output is scanned for errors, since a start with no character is meant to do nothing.
		Assert.DoesNotContain("error:", s.Output);
	}

	// A15: Escape asks to quit (again closes the question, its Ok quits); from the world back to the character list, a
	// reconnect, a log-out to the login, and the quit that saves the camera
	[Fact]
	public void LeavingGoesBackToTheListReconnectsLogsOutOrQuits()
	{
		GameSession s = GameSession.InGame();
		// QuitRequested is static, so a value from an earlier test must not count.
		Engine.QuitRequested = false;
		Assert.Equal("", s.Show("UI/Identify"));
		s.Run("key Escape");
		Assert.Contains("게임을 종료하시겠습니까?", s.Show("UI/Identify"));
		// A second Escape closes the question rather than quitting.
		s.Run("key Escape");
		Assert.Equal("", s.Show("UI/Identify"));
		s.Run("key Escape");
		s.Run("click UI/Identify/Ok");
		Assert.True(Engine.QuitRequested);
		Engine.QuitRequested = false;

		s.Run("call GamePopupManager GameQuitToCharacterList");
		Assert.Contains("캐릭터 선택 창으로 이동하시겠습니까?", s.Show("UI/Identify"));
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Received("C2SClientOut"));
		// Leaving the world also drops m_MyClient.
		Assert.True(s.Until(() => PlayerScene.Get<GameCharacterListManager>().gameObject.activeSelf && s.NM.m_MyClient == null), "not at the list");
		Assert.NotEqual(ClientOrderType.Order_Game, s.NM.m_OrderType);
		// No name label keeps the old character.
		Assert.DoesNotContain("Tester", s.Show("GameController") + s.Show("UI/UserToPanel"));

		s.Run("call GameCharacterListManager GameStart");
		Assert.True(s.Until(() => s.NM.m_OrderType == ClientOrderType.Order_Game, 1200), "not back in game");
		Assert.Contains("m_MyNameLabel \"Tester\"", s.Show("GameController"));
		// Only the rise in the count matters, so the extra piece from Split does no harm.
		int joins = s.Output.Split("< C2SCharacterJoin").Length;
		s.Run("call GamePopupManager GameReconnection");
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Until(() => s.Output.Split("< C2SCharacterJoin").Length > joins), "no reconnect");
		Assert.True(s.Until(() => s.NM.m_OrderType == ClientOrderType.Order_Game, 1200), "not in game after the reconnect");

		int logins = s.Output.Split("< C2LLogIn").Length;
		s.Run("call GamePopupManager GameLogoutToTitle");
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Until(() => s.Output.Split("< C2LLogIn").Length > logins), "no new login");
		Assert.True(s.Until(() => PlayerScene.Get<GameServerListManager>().gameObject.activeSelf));
		Assert.Null(s.NM.m_MyClient);

		Engine.QuitRequested = false;
		s.Run("call GamePopupManager GameQuit");
		// GameQuit only asks; quitting happens only on Ok.
		Assert.False(Engine.QuitRequested);
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(Engine.QuitRequested);
		Engine.QuitRequested = false;
	}

	// A15: the game server gone, the player is told and taken back to the character list
	[Fact]
	public void TheServerLeftTakesThePlayerBackToTheList()
	{
		GameSession s = GameSession.InGame();
		// Called directly to act as the game server leaving.
		s.Run("call GamePopupManager LeaveServerHandler");
		Assert.True(PlayerScene.Get<GameIdentifyPopup>().gameObject.activeSelf);
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Until(() => PlayerScene.Get<GameCharacterListManager>().gameObject.activeSelf && s.NM.m_MyClient == null), "not at the list");
	}

	// A16: cancelling while waiting for the game server goes back to the list and ignores the join address
	[Fact]
	public void CancellingTheWaitGoesBackToTheList()
	{
		GameSession s = AtCharacterList();
		int choices = s.Output.Split("< C2LChoiceServer").Length;
		// With no wait pending, a cancel must not send the server choice again.
		s.Run("call GamePopupManager GameConnectWaittingCancel");
		s.Frames(10);
		Assert.Equal(choices, s.Output.Split("< C2LChoiceServer").Length);
		Player.Run("call GameCharacterListManager GameStart");
		// After GameStart the client waits for the game server's join address.
		Assert.Equal(ClientOrderType.Order_ConnectWaitting, s.NM.m_OrderType);
		s.Run("call GamePopupManager GameConnectWaittingCancel");
		// Sixty frames give the join address time to arrive. It must be ignored after the cancel.
		s.Frames(60);
		Assert.False(s.Printed("< C2SCharacterJoin"), "joined the game after the cancel");
		Assert.True(PlayerScene.Get<GameCharacterListManager>().gameObject.activeSelf);
		Assert.Equal(ClientOrderType.None, s.NM.m_OrderType);
	}

	// A7: the login server's forced update shows the message and opens the store page
	[Fact]
	public void AForcedUpdateOpensTheStorePage()
	{
		GameSession s = GameSession.Start();
		Assert.True(s.Until(() => s.Printed("L2CServerList")), "no server list");
		s.Server("L2CClientVersionURL [\"http://127.0.0.1/store\"]");
		// The store URL comes from the login server's message.
		Assert.True(s.Until(() => s.Printed("OpenURL: http://127.0.0.1/store")));
		Assert.Contains("새 버전이 있습니다", s.Show(Message));
	}
}
