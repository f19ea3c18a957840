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
		ExtensionTools.m_languageType = SystemLanguage.English;

		GameObject root = new GameObject("GameController");
		_net = root.AddComponent<NetworkManager>();
		UIManager ui = root.AddComponent<UIManager>();

		ui.m_SystemMentLabel = new GameObject("SystemMent").AddComponent<UILabel>();
		ui.m_LoadingBarSprite = new GameObject("LoadingBar").AddComponent<UISprite>();
		ui.m_LoadingBarLabel = new GameObject("LoadingLabel").AddComponent<UILabel>();
		ui.m_MainUI = new GameObject("MainUI");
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
		Assert.False(ui.m_SystemMentLabel.gameObject.activeSelf);
	}

	[Fact]
	public void SystemMentFillsServerLogText()
	{
		NetworkManager net;
		UIManager ui = MakeUIManager(out net);
		net.m_GameData.m_DataLog.Add(1, new DB_DATA_LOG() { Idx = 1, LogType = 21, LogIdx = 3, LogMessage = "&1{0} 님이 파티에 참가했습니다&&2{0} joined the party&" });

		ui.SystemMent(21, 3, "Haru");
		Assert.Equal("Haru joined the party", ui.m_SystemMentLabel.text);

		// no row: the server's own text
		ui.SystemMent(99, 1, "&1서버 점검&&2Server check&");
		Assert.Equal("Server check", ui.m_SystemMentLabel.text);
	}

	[Fact]
	public void LoadingBarAndMainUI()
	{
		NetworkManager net;
		UIManager ui = MakeUIManager(out net);

		ui.LoadingBarProgress(0.5f);
		Assert.True(ui.m_LoadingBarSprite.gameObject.activeSelf);
		Assert.Equal(0.5f, ui.m_LoadingBarSprite.fillAmount);
		Assert.Equal("50%", ui.m_LoadingBarLabel.text);
		ui.LoadingBarDisplay(false);
		Assert.False(ui.m_LoadingBarSprite.gameObject.activeSelf);

		ui.TurnOffMain();
		Assert.False(ui.m_MainUIOnOff);
		Assert.False(ui.m_MainUI.activeSelf);
		ui.UpdateFuncCheck();
		Assert.True(ui.m_MainUIOnOff);
		Assert.True(ui.m_MainUI.activeSelf);
	}

	// GamePopupSwap: a tab click lights its own mark only, in each of its two rows, and a second click on it changes nothing
	[Fact]
	public void TabSwapLightsOnlyTheClickedMark()
	{
		Engine.Reset();
		GamePopupSwap swap = new GameObject("Tabs").AddComponent<GamePopupSwap>();
		for (int i = 0; i < 3; ++i)
		{
			swap.m_ClickObject[i] = new GameObject("Mark" + i);
			swap.m_ClickObjectTwo[i] = new GameObject("Second" + i);
		}
		swap.SetClick(swap.m_ClickObject[2]);
		swap.SetClickTwo(swap.m_ClickObjectTwo[0]);
		Assert.Equal(new[] { false, false, true }, System.Array.ConvertAll(swap.m_ClickObject, o => o.activeSelf));
		Assert.Equal(new[] { true, false, false }, System.Array.ConvertAll(swap.m_ClickObjectTwo, o => o.activeSelf));
		swap.m_ClickObject[0].SetActive(true);
		swap.SetClick(swap.m_ClickObject[2]);
		Assert.True(swap.m_ClickObject[0].activeSelf);
	}
}
