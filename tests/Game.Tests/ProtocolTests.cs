/*
 * Checks that a trade-complete call sent through the client's SyncC2S proxy reaches the server's
 * SyncC2S stub with every argument intact. The test starts a NetServer on port 0 with the stub
 * attached, joins a client that carries the proxy, sends one call, and pumps both sides until the
 * stub's handler has stored what it got. Both Join and the test wait through Pump, which fails
 * after 5 s rather than hanging. Items are compared through AssertItem, which checks only the
 * fields it names.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Nettention.Proud;
using SyncClient;
using Xunit;

public class ProtocolTests
{
	// Runs both sides' FrameMove until _done holds (or 5 s pass).
	private static void Pump(NetServer _server, NetClient _client, Func<bool> _done)
	{
		Stopwatch watch = Stopwatch.StartNew();
		// Both sides are stepped on every pass, so the client's send and the server's receive can
		// each make progress; the loop ends at the first pass where _done holds.
		while (!_done() && watch.ElapsedMilliseconds < 5000)
		{
			_server.FrameMove();
			_client.FrameMove();
			System.Threading.Thread.Sleep(5);
		}
		// The condition is checked again after the loop, so a timeout fails the test instead of
		// returning quietly.
		Assert.True(_done());
	}

	private static NetClient Join(NetServer _server, RmiProxy _proxy)
	{
		NetClient client = new NetClient();
		client.AttachProxy(_proxy);
		bool joined = false;
		// joined becomes true only on an Ok result, so a refused join leaves it false and Pump
		// fails after 5 s.
		client.JoinServerCompleteHandler = delegate(ErrorInfo info, ByteArray reply) { joined = info.errorType == ErrorType.ErrorType_Ok; };
		NetConnectionParam param = new NetConnectionParam();
		param.serverIP = "127.0.0.1";
		// The server was started on port 0, so the port is read back from the running server.
		param.serverPort = (ushort)_server.Port;
		client.Connect(param);
		Pump(_server, client, () => joined);
		return client;
	}

	private static Uuid MakeUuid(uint _data1)
	{
		Uuid uuid = new Uuid();
		uuid.Data1 = _data1;
		uuid.Data2 = 7;
		uuid.Data3 = 9;
		// Data2 to Data4 are fixed, so two calls with the same _data1 build equal Uuids, which the
		// later Assert.Equal checks rely on.
		uuid.Data4 = new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 };
		return uuid;
	}

	private static AItem MakeItem(int _index)
	{
		AItem item = new AItem();
		item.Index = _index;
		item.MajorKind = 3;
		item.Count = 12;
		item.Cooldown = new JInt(25000, true);
		item.BaseOption.Type = 4;
		item.BaseOption.Value = new JInt(30, false);
		item.EnhanceOption = new AItemOption[] { new AItemOption() { Type = 2, Value = new JInt(5, false) } };
		item.SkillOption = new AItemSkillOption[] { new AItemSkillOption() { Idx = 8, Count = 1 } };
		return item;
	}

	private static void AssertItem(AItem _sent, AItem _got)
	{
		Assert.Equal(_sent.Index, _got.Index);
		Assert.Equal(_sent.MajorKind, _got.MajorKind);
		Assert.Equal(_sent.Count, _got.Count);
		Assert.Equal(_sent.Cooldown, _got.Cooldown);
		Assert.Equal(_sent.BaseOption.Type, _got.BaseOption.Type);
		Assert.Equal(_sent.BaseOption.Value, _got.BaseOption.Value);
		Assert.Equal(_sent.EnhanceOption.Length, _got.EnhanceOption.Length);
		// Only index 0 of each option array is compared; MakeItem builds exactly one of each.
		Assert.Equal(_sent.EnhanceOption[0].Value, _got.EnhanceOption[0].Value);
		Assert.Equal(_sent.SkillOption[0].Idx, _got.SkillOption[0].Idx);
	}

	[Fact]
	public void C2SMessageReachesSyncC2SStub()
	{
		NetServer server = new NetServer();
		SyncC2S.Stub stub = new SyncC2S.Stub();
		server.AttachStub(stub);
		Uuid gotUser = null, gotOther = null;
		int gotOnoff = 0;
		List<AItem> gotUserItems = null, gotOtherItems = null;
		JInt gotUserGold = null, gotOtherGold = null;
		stub.C2STradeComplete = delegate(HostID remote, RmiContext rmiContext, Uuid userID, Uuid otherID, int onoff, List<AItem> userItemList, JInt userGold, List<AItem> otherItemList, JInt otherGold)
		{
			// Setting gotUser ends the Pump wait after the send.
			gotUser = userID; gotOther = otherID; gotOnoff = onoff;
			gotUserItems = userItemList; gotUserGold = userGold; gotOtherItems = otherItemList; gotOtherGold = otherGold;
			return true;
		};
		server.Start("127.0.0.1", 0);
		SyncC2S.Proxy proxy = new SyncC2S.Proxy();
		NetClient client = Join(server, proxy);

		List<AItem> userItems = new List<AItem>() { MakeItem(101), MakeItem(102) };
		List<AItem> otherItems = new List<AItem>() { MakeItem(201) };
		Assert.True(proxy.C2STradeComplete(HostID.HostID_Server, RmiContext.ReliableSend, MakeUuid(1), MakeUuid(2), 1, userItems, new JInt(500, false), otherItems, new JInt(75, false)));
		Pump(server, client, () => gotUser != null);
		// The client and server are shut down before the asserts, so a failing assert cannot leave
		// them running.
		client.Disconnect();
		server.Stop();

		Assert.Equal(MakeUuid(1), gotUser);
		Assert.Equal(MakeUuid(2), gotOther);
		Assert.Equal(1, gotOnoff);
		Assert.Equal(500, gotUserGold.GetLeftValue());
		Assert.Equal(75, gotOtherGold.GetLeftValue());
		Assert.Equal(2, gotUserItems.Count);
		AssertItem(userItems[0], gotUserItems[0]);
		AssertItem(userItems[1], gotUserItems[1]);
		Assert.Single(gotOtherItems);
		AssertItem(otherItems[0], gotOtherItems[0]);
	}
}
