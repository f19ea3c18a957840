using System;
using System.Diagnostics;
using Nettention.Proud;
using StandIn;
using SyncClient;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class NetworkManagerTests
{
	// A NetworkManager wired to an idle GameController (no managers), as SetManagers does in the scene.
	private static NetworkManager MakeNetworkManager()
	{
		Engine.Reset();
		NetworkManager manager = new GameObject("GameController").AddComponent<NetworkManager>();
		GameController controller = new GameObject("Hub").AddComponent<GameController>();
		controller.enabled = false;
		manager.SetManagers(controller);
		return manager;
	}

	// Runs the servers and the engine's frames until _done holds (or 5 s pass).
	private static void Pump(Func<bool> _done, params NetServer[] _servers)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (!_done() && watch.ElapsedMilliseconds < 5000)
		{
			foreach (NetServer server in _servers)
			{
				server.FrameMove();
			}
			Engine.Frame();
			System.Threading.Thread.Sleep(5);
		}
		Assert.True(_done());
	}

	[Fact]
	public void TextChecks()
	{
		NetworkManager manager = MakeNetworkManager();
		manager.m_GameData.m_LimitText.Add(1, new DB_DATA_LIMIT_TEXT() { Idx = 1, LimitMinorkind = 2, Text = "bad" });

		Assert.True(manager.GetNoEmojiString("hello 하루"));
		Assert.False(manager.GetNoEmojiString("hi \U0001F600"));
		Assert.Equal("abc하루1", manager.IsSpecialString("a!b@c 하루#1"));
		Assert.True(manager.CheckString("Haru12"));
		Assert.False(manager.CheckString("Ha ru"));
		Assert.True(manager.ArrayLengthCheck("가나"));
		Assert.False(manager.ArrayLengthCheck("abc"));
		Assert.False(manager.ArrayLengthCheck("abcdefghijklmnopq"));
		Assert.False(manager.LimitTextCheck("a BAD word", false, true, false));
		Assert.True(manager.LimitTextCheck("a BAD word", true, false, true));
		Assert.Equal("so *** here", manager.ProhibitionString("so bad here"));
	}

	[Fact]
	public void OrderTypeTransitions()
	{
		NetworkManager manager = MakeNetworkManager();
		manager.m_CharacterListFunc = new GameObject("CharacterList").AddComponent<GameCharacterListManager>();

		Assert.Equal(ClientOrderType.None, manager.m_OrderType);
		manager.ClientOrder(ClientOrderType.Order_CharacterCreate);
		Assert.Equal(ClientOrderType.Order_CharacterCreate, manager.m_OrderType);
		Assert.False(manager.m_CharacterListFunc.gameObject.activeSelf);

		manager.C2LChoiceCharacter(2);
		Assert.Equal(ClientOrderType.Order_ConnectWaitting, manager.m_OrderType);

		manager.ClientOrder(ClientOrderType.Order_Game);
		Assert.Equal(ClientOrderType.Order_Game, manager.m_OrderType);
	}

	// Login server: C2LLogIn with the account of the sign-in setting, L2CCharacterJoinAddr reaches its handler,
	// which connects to the game server and sends C2SCharacterJoin; the game server's S2CSendServerInfo is kept.
	[Fact]
	public void LoginJoinAddressAndServerInfo()
	{
		NetworkManager manager = MakeNetworkManager();

		NetServer login = new NetServer();
		LoginC2L.Stub loginStub = new LoginC2L.Stub();
		LoginL2C.Proxy loginProxy = new LoginL2C.Proxy();
		login.AttachStub(loginStub);
		login.AttachProxy(loginProxy);
		NetServer game = new NetServer();
		SyncC2S.Stub gameStub = new SyncC2S.Stub();
		SyncS2C.Proxy gameProxy = new SyncS2C.Proxy();
		game.AttachStub(gameStub);
		game.AttachProxy(gameProxy);
		login.Start("127.0.0.1", 0);
		game.Start("127.0.0.1", 0);

		string gotAccount = null;
		loginStub.C2LLogIn = delegate(HostID remote, RmiContext rmiContext, string id, string pass, JInt clientVersion)
		{
			gotAccount = id;
			loginProxy.L2CCharacterJoinAddr(remote, RmiContext.ReliableSend, "127.0.0.1", game.Port, "session-7", 3, 0L);
			return true;
		};
		string gotSession = null;
		gameStub.C2SCharacterJoin = delegate(HostID remote, RmiContext rmiContext, string id, int characterIdx, string sessionKey, int dbCacheIdx, long roomIdx, string countryCode, long ticketID)
		{
			gotSession = sessionKey;
			gameProxy.S2CSendServerInfo(remote, RmiContext.ReliableSend, "127.0.0.1", 30005, 1);
			return true;
		};

		manager.m_LoginServerIP = "127.0.0.1";
		manager.m_LoginServerPort = login.Port;
		manager.m_GoogleAccount = "tester@example";
		manager.LoginServerConnect();
		Pump(() => manager.m_MessageServerPort != 0, login, game);
		login.Stop();
		game.Stop();

		Assert.Equal("tester@example", gotAccount);
		Assert.Equal("session-7", gotSession);
		Assert.Equal(ClientOrderType.Order_GameServerConnect, manager.m_OrderType);
		Assert.Equal(game.Port, manager.m_GameServerPort);
		Assert.Equal("127.0.0.1", manager.m_MessageServerIP);
		Assert.Equal((ushort)30005, manager.m_MessageServerPort);
		Engine.Reset();
	}
}
