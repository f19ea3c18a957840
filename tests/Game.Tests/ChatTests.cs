// Jobs G1–G8: sending chat (game server / chat server), whispers, receiving lines, notices and bubbles, the chat window's
// modes and tabs, macros (Data3.bin), per-tab filters (Data4.bin), acting on a line, the chat commands; through the
// player's scene with the stand-in server.
using System;
using System.IO;
using System.Text;
using SyncClient;
using UnityEngine;
using Xunit;
using static GameSession;

[Collection("Engine")]
public class ChatTests
{
	const string Full = "UI/Chat/Full/";
	const string Input = Full + "InputZone/Input";
	const string Other = "{\"Data1\":7}";

	// in the world, joined to the chat server, the chat window opened in full mode by the Enter key
	static GameSession InChat()
	{
		GameSession s = GameSession.InGame();
		Assert.True(s.Received("C2MCharacterJoin"), "not joined to the chat server");
		s.Frames(5);
		s.Run("key Return");
		Assert.Equal(ChattingModeType.Type_FullMode, Chat.ChatModeType);
		return s;
	}

	static ChattingManager Chat { get { return PlayerScene.Get<ChattingManager>(); } }

	[Fact]
	public void ChatGoesToTheGameOrTheChatServerByKind()
	{
		GameSession s = InChat();
		s.Run("type " + Input + " hello there");
		Assert.True(s.Received("C2SSyncChat"));
		Assert.Contains("< C2SSyncChat [1,{\"Data1\":1,\"Data2\":0,\"Data3\":0,\"Data4\":\"AAAAAAAAAAA=\"},\"hello there\",[]]", s.Output);

		// a whisper: the name, then the text
		s.Run("type " + Full + "InputZone/Whisper Friend1");
		s.Run("type " + Input + " psst");
		Assert.True(s.Received("C2MMessengerChat"));
		Assert.Contains("\"Friend1\",\"psst\"", s.Output);
		Assert.StartsWith("chat < C2MMessengerChat [2,", s.Output.Substring(s.Output.IndexOf("chat < C2MMessengerChat")));

		// guild chat once the guild is known: its index goes to the chat server, the line to the guild
		s.Server("S2CGuildInfo [" + Other + ",{\"GuildIdx\":5,\"Name\":\"Knights\"}]");
		Assert.True(s.Received("C2MChangeIndex"));
		s.Run("click GameController/ChatTabChatType_Guild");
		s.Run("type " + Input + " guild hi");
		Assert.True(s.Until(() => s.Printed("C2MMessengerChat [4,")));
		Assert.Contains("\"guild hi\"", s.Output);
	}

	[Fact]
	public void ChatTextChecks()
	{
		GameSession s = InChat();
		// name (Tester, 6) and text together at most 50 letters
		s.Run("type " + Input + " " + new string('a', 45));
		Assert.Equal(Ment(ClientLogType.Type_ManyLetters), SystemLine);
		s.Run("type " + Input + " " + new string('b', 44));
		Assert.True(s.Received("C2SSyncChat"));

		// an emoji is refused
		s.Run("type " + Input + " hi \U0001F600");
		Assert.Equal(Ment(ClientLogType.Type_NotCharacterused), SystemLine);

		// a forbidden word is starred while typed
		s.Run("type " + Input + " you admin");
		Assert.True(s.Until(() => s.Printed("\"you *****\"")));
		Assert.Equal(2, s.Count("C2SSyncChat"));

		// no party, no guild, level 1 under the world chat's level 10
		s.Run("click GameController/ChatTabChatType_Party");
		s.Run("type " + Input + " party hi");
		Assert.Equal(Ment(ClientLogType.Type_NotParty), SystemLine);
		s.Run("click GameController/ChatTabChatType_Guild");
		s.Run("type " + Input + " guild hi");
		Assert.Equal(Ment(ClientLogType.Type_NotGuild), SystemLine);
		s.Run("click GameController/ChatTabChatType_All");
		s.Run("type " + Input + " all hi");
		Assert.Equal(Ment(ClientLogType.Type_AllChatLevelLimit), SystemLine);
		s.Frames(10);
		Assert.False(s.Printed("C2MMessengerChat"));
		Assert.Equal(2, s.Count("C2SSyncChat"));
	}

	[Fact]
	public void ReceivedLinesNoticesSystemLinesAndBubbles()
	{
		GameSession s = GameSession.InGame();
		Assert.True(s.Received("C2MCharacterJoin"));
		s.Frames(5);
		// a line from another player shows in the small (base) window
		s.Server("M2CChatMessage [1," + Other + ",\"Other\",\"hi all\",[]]");
		Assert.Contains("Other[-]: [FFFFFF]hi all[-]", s.Show("UI/Chat/Base"));

		// a notice runs across the top
		s.Server("M2CChatMessage [5," + Other + ",\"GM\",\"server restarts\",[]]");
		Assert.True(s.Until(() => Chat.m_TopNoticeLabel.text.Contains("GM : server restarts")));
		Assert.True(s.Until(() => !Chat.m_TopNoticeBackground.activeSelf, 2000), "the notice never ends");

		// a server's line through the game server goes to the system line
		s.Server("S2CLogMessageString [" + Other + ",3,0,\"maintenance soon\"]");
		Assert.Equal("maintenance soon [ID : 3]", SystemLine);

		// my own line echoed by the game server: a speech bubble over my head
		s.Server("S2CChatMessage [1,{\"Data1\":1},\"my words\",[]]");
		GameChatBox box = s.NM.m_MyClient.m_MyUIPanel.m_TalkBoxSave.GetComponent<GameChatBox>();
		Assert.Equal("my words", box.m_TextLabel.text);
	}

	[Fact]
	public void WindowModesAndTabs()
	{
		GameSession s = InChat();
		s.Server("M2CChatMessage [2," + Other + ",\"Other\",\"secret\",[]]");
		s.Server("M2CChatMessage [1," + Other + ",\"Other\",\"public\",[]]");
		s.Run("click GameController/ChatTabChatType_Wisper");
		Assert.Equal(ChatType.ChatType_Wisper, Chat.m_CurrentTabType);
		string lines = s.Show(Full + "Lines");
		Assert.Contains("secret", lines);
		Assert.DoesNotContain("public", lines);
		s.Run("click " + Full + "Close");
		Assert.Equal(ChattingModeType.Type_BaseMode, Chat.ChatModeType);
		Assert.False(Chat.m_FullChatting.activeSelf);
		Assert.Contains("secret", s.Show("UI/Chat/Base"));
	}

	[Fact]
	public void MacrosAreSavedAndSent()
	{
		GameSession s = InChat();
		s.Run("click " + Full + "MacroButton");
		Assert.True(Chat.m_MessageMacroScrollView.activeSelf);
		s.Run("type " + Full + "Macros/Grid/Macro3/Input gg all");
		Assert.Equal("gg all", PlayerScene.Get<OptionManager>().m_MacroData[3]);
		byte[] file = File.ReadAllBytes(System.IO.Path.Combine(Application.persistentDataPath, "Data3.bin"));
		Assert.Contains("gg all", Encoding.UTF8.GetString(file));

		s.Run("click " + Full + "Macros/Grid/Macro3");
		Assert.True(s.Until(() => s.Printed("\"gg all\",[]]")));
		Assert.False(Chat.m_MessageMacroScrollView.activeSelf);
	}

	[Fact]
	public void TabFiltersAreSavedAndApplied()
	{
		GameSession s = InChat();
		s.Run("click " + Full + "SetupButton");
		Assert.True(Chat.m_ChatSetupObject.activeSelf);
		// the normal tab shows whispers too
		s.Run("click " + Full + "Setup/Normal/Wisper");
		Assert.Equal(1, PlayerScene.Get<OptionManager>().m_ChatSetup[(int)ChatType.ChatType_Normal][1]);
		Assert.True(Chat.m_ChatSetupNormalList[1].activeSelf);
		s.Server("M2CChatMessage [2," + Other + ",\"Other\",\"secret\",[]]");
		Assert.Contains("secret", s.Show(Full + "Lines"));
		Assert.Contains("Data4.bin", string.Join(" ", Directory.GetFiles(Application.persistentDataPath)));
		// the normal kind itself cannot be switched off
		s.Run("click " + Full + "Setup/Normal/Normal");
		Assert.Equal(1, PlayerScene.Get<OptionManager>().m_ChatSetup[(int)ChatType.ChatType_Normal][0]);
	}

	[Fact]
	public void ActingOnAChatLine()
	{
		GameSession s = InChat();
		// the area's discovery is the first line, the other's the second
		s.Server("M2CChatMessage [1," + Other + ",\"Other\",\"hello\",[]]");
		s.Run("click " + Full + "Lines/List/m_FullModeTextObject(Clone)#2");
		Assert.True(Chat.m_FullModeListClickPopup.activeSelf);
		Assert.Equal("Other", Chat.m_FullModeListNickNameLabel.text);
		Assert.Equal("Other", Chat.m_WhisperUIInput.value);

		s.Run("click " + Full + "LineMenu/FriendButton");
		Assert.True(s.Received("C2SInsertFriendMember"));
		Assert.Contains("\"Other\"]", s.Output);

		s.Run("click " + Full + "Lines/List/m_FullModeTextObject(Clone)#2");
		s.Run("click " + Full + "LineMenu/BlockButton");
		Assert.True(s.Received("C2SInsertBlockMember"));

		// my location goes into the input as text
		s.Run("click " + Full + "InputZone/MyLocation");
		Assert.Contains("[100 / 100]", Chat.m_ChatTextUIInput.value);

		// a line with a linked item: the item's name in the line, its info opened from the menu
		s.Server("M2CChatMessage [1," + Other + ",\"Other\",\"look &!link!&\",[{\"Index\":10001,\"Quality\":1,\"Count\":1}]]");
		Assert.Contains("look [FFFFFF][ 체력 물약 ][-]", s.Show(Full + "Lines/List/m_FullModeTextObject(Clone)#3"));
		s.Run("click " + Full + "Lines/List/m_FullModeTextObject(Clone)#3");
		s.Run("click " + Full + "LineMenu/LinkItemButton");
		Assert.True(PlayerScene.Get<GamePopupManager>().m_InventoryFunc.m_ItemInfoPopup.m_ThisObject.activeSelf);
		Assert.Equal(ChattingModeType.Type_BaseMode, Chat.ChatModeType);

		// the sender's location opens the map's waypoint window
		s.Run("key Return");
		s.Run("click " + Full + "Lines/List/m_FullModeTextObject(Clone)#3");
		s.Run("click " + Full + "LineMenu/LocationButton");
		Assert.True(PlayerScene.Get<GamePopupWayPoint>().gameObject.activeSelf);
	}

	[Fact]
	public void ChatCommands()
	{
		GameSession s = InChat();
		// the speed only changes in the game manager mode
		s.Run("type " + Input + " /ms 150");
		Assert.Equal(1f, PlayerScene.Get<CharacterManager>().m_IndependentSpeedRate, 3);
		Assert.Equal("속도 바꾸기 실패", SystemLine);
		s.Run("type " + Input + " /tms");
		Assert.True(Chat.m_GameManagerMode);
		s.Run("type " + Input + " /ms 150");
		Assert.Equal(1.5f, PlayerScene.Get<CharacterManager>().m_IndependentSpeedRate, 3);
		s.Run("type " + Input + " /ms fast");
		Assert.Equal("속도 바꾸기 실패", SystemLine);
		s.Run("type " + Input + " /tme");
		Assert.False(Chat.m_GameManagerMode);
		s.Frames(10);
		Assert.False(s.Printed("< C2SSyncChat"));
	}
}
