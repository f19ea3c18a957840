/*
 * Tests for UIManager's system message label. Each test resets the engine, puts a NetworkManager
 * and a UIManager on one GameObject, and adds log rows to the NetworkManager's game data. It then
 * calls SystemMentClient or SystemMent and checks the label. The label should show the English
 * part of each message with any argument filled in, and it should hide once its timer runs out.
 */
using StandIn;
using SyncClient;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class UIManagerTests
{
	// A UIManager beside a NetworkManager (its CSV tables), with the HUD labels it writes to.
	private static UIManager MakeUIManager(out NetworkManager _net)
	{
		Engine.Reset();
		// English makes the label show each message's &2 segment, not its &1 segment.
		ExtensionTools.m_languageType = SystemLanguage.English;

		GameObject root = new GameObject("GameController");
		_net = root.AddComponent<NetworkManager>();
		UIManager ui = root.AddComponent<UIManager>();

		ui.m_SystemMentLabel = new GameObject("SystemMent").AddComponent<UILabel>();
		return ui;
	}

	[Fact]
	public void SystemMentClientShowsClientLogText()
	{
		NetworkManager net;
		UIManager ui = MakeUIManager(out net);
		net.m_GameData.m_DataClientLog.Add((int)ClientLogType.Type_NotUse, new DB_DATA_LOG_CLIENT() { Idx = (int)ClientLogType.Type_NotUse, LogIndex = (int)ClientLogType.Type_NotUse, LogMessage = "&1사용할 수 없습니다&&2Cannot be used here&" });
		Engine.Frame();

		ui.SystemMentClient(ClientLogType.Type_NotUse);
		Assert.Equal("Cannot be used here", ui.m_SystemMentLabel.text);
		Assert.True(ui.m_SystemMentLabel.gameObject.activeSelf);

		// the message goes away after m_SystemMentTime
		Engine.Frames((int)(ui.m_SystemMentTime / Engine.DeltaTime) + 2);
		// m_SystemMentTime divided by the frame delta, plus two more frames, gets past the label's
		// display time.
		Assert.False(ui.m_SystemMentLabel.gameObject.activeSelf);
	}

	[Fact]
	public void SystemMentFillsServerLogText()
	{
		NetworkManager net;
		UIManager ui = MakeUIManager(out net);
		net.m_GameData.m_DataLog.Add(1, new DB_DATA_LOG() { Idx = 1, LogType = 21, LogIdx = 3, LogMessage = "&1{0} 님이 파티에 참가했습니다&&2{0} joined the party&" });

		// The row is found by LogType 21 and LogIdx 3, and "Haru" fills {0} in the English text.
		ui.SystemMent(21, 3, "Haru");
		Assert.Equal("Haru joined the party", ui.m_SystemMentLabel.text);

		// no row: the server's own text
		ui.SystemMent(99, 1, "&1서버 점검&&2Server check&");
		// With no row for 99 and 1, the third argument itself is read as the message and split by
		// language.
		Assert.Equal("Server check", ui.m_SystemMentLabel.text);
	}
}
