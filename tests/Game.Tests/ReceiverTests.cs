// The client's receivers (SyncS2C.Stub, LoginL2C.Stub, MessageM2C.Stub) read each message exactly as the senders write it.
using System.Collections.Generic;
using Nettention.Proud;
using SyncClient;
using Xunit;

/// <summary>
/// Each test passes a message through Loopback, either from a proxy or written by hand. It then
/// checks that the stub's handler received the same argument values and that the handler's read
/// used up every byte.
/// </summary>
public class ReceiverTests
{
	// Hands what a proxy sends straight to one stub, as the client's core would, and notes what the stub left unread.
	private class Loopback : IRmiHost
	{
		public RmiStub m_Stub;
		/// <summary>
		/// Starts at -1, so a later reading of 0 shows that PostCheckReadMessage ran and that
		/// Length minus ReadOffset came to nothing left over.
		/// </summary>
		public int m_Unread = -1;

		public Loopback(RmiProxy _proxy, RmiStub _stub)
		{
			m_Stub = _stub;
			// Both the stub and the proxy route through this object, so a proxy call lands in Send
			// below; the proxy is null when the test writes the message itself.
			_stub.core = this;
			if (_proxy != null)
			{
				_proxy.core = this;
			}
		}

		public bool IsSimplePacketMode() { return false; }
		public void PostCheckReadMessage(Message _msg, string _rmiName) { m_Unread = _msg.Length - _msg.ReadOffset; }
		public void ShowNotImplementedRmiWarning(string _rmiName) { }

		public bool Send(HostID[] _remotes, RmiContext _rmiContext, Message _msg)
		{
			ReceivedMessage pa = new ReceivedMessage();
			pa.RemoteHostID = HostID.HostID_Server;
			// The stub receives a new Message built from the sent bytes, wrapped as if it came
			// from the server host.
			pa.ReadOnlyMessage = new Message(_msg.ToArray());
			// Send returns the stub's answer, so a true result from the proxy call means the stub
			// knew the id and its handler returned true.
			return m_Stub.ProcessReceivedMessage(pa, null);
		}
	}

	private static Uuid MakeUuid(uint _data1)
	{
		Uuid uuid = new Uuid();
		uuid.Data1 = _data1;
		uuid.Data2 = 0x1234;
		// Data2 and one byte of Data4 are set as well as Data1, so a Uuid equality check after the
		// round trip covers more than its first field.
		uuid.Data4[7] = 9;
		return uuid;
	}

	private static AItem MakeItem(int _index, int _count)
	{
		AItem item = new AItem();
		item.Index = _index;
		item.Count = _count;
		// The price is ten times the index (item 102 → 1020), so the check below shows that each
		// item's own fields travelled with it.
		item.BasisPrice = new JInt(_index * 10, false);
		return item;
	}

	[Fact]
	public void S2CMyClientInCarriesTheUserConstructor()
	{
		SyncS2C.Proxy proxy = new SyncS2C.Proxy();
		SyncS2C.Stub stub = new SyncS2C.Stub();
		Loopback core = new Loopback(proxy, stub);
		AUserConstructor sent = new AUserConstructor();
		sent.UUID = MakeUuid(77);
		sent.NAME = "Tester";
		sent.ACLASS = 3;
		sent.LEVEL = new JInt(12, false);
		JRect rect = new JRect();
		rect.X = new JInt(1, false); rect.Y = new JInt(2, false); rect.Z = new JInt(3, false);
		rect.m_Width = new JInt(4, false); rect.m_Height = new JInt(5, false); rect.m_Depth = new JInt(6, false);
		AUserConstructor got = null;
		JRect gotRect = null;
		JVector3 gotSca = null;
		stub.S2CMyClientIn = (HostID remote, RmiContext rmiContext, AUserConstructor userCon, JRect userRect, JVector3 userRot, JVector3 userSca) =>
		{
			got = userCon;
			gotRect = userRect;
			gotSca = userSca;
			return true;
		};

		Assert.True(proxy.S2CMyClientIn(HostID.HostID_Server, RmiContext.ReliableSend, sent, rect, new JVector3(), new JVector3(new JInt(2, false))));
		// NotSame shows that the handler got an object read back from the bytes, not the instance
		// that was sent.
		Assert.NotSame(sent, got);
		Assert.Equal(sent.UUID, got.UUID);
		Assert.Equal("Tester", got.NAME);
		Assert.Equal(3, got.ACLASS);
		Assert.Equal(12, got.LEVEL.GetLeftValue());
		Assert.Equal(5, gotRect.m_Height.GetLeftValue());
		Assert.Equal(2, gotSca.Z.GetLeftValue());
		// Zero unread means the stub consumed exactly what the proxy wrote, so the field order and
		// count agree on both sides.
		Assert.Equal(0, core.m_Unread);
	}

	[Fact]
	public void S2CTradeCompleteCarriesItsLists()
	{
		SyncS2C.Proxy proxy = new SyncS2C.Proxy();
		SyncS2C.Stub stub = new SyncS2C.Stub();
		Loopback core = new Loopback(proxy, stub);
		List<AItem> mine = new List<AItem> { MakeItem(101, 1), MakeItem(102, 5) };
		List<AItem> theirs = new List<AItem> { MakeItem(201, 3) };
		List<AItem> gotMine = null;
		List<AItem> gotTheirs = null;
		Uuid gotOther = null;
		long gotOtherGold = 0;
		stub.S2CTradeComplete = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid otherID, int onoff, List<AItem> userItemList, JInt userGold, List<AItem> otherItemList, JInt otherGold) =>
		{
			gotOther = otherID;
			gotMine = userItemList;
			gotTheirs = otherItemList;
			gotOtherGold = otherGold.GetLeftValue();
			return true;
		};

		Assert.True(proxy.S2CTradeComplete(new HostID[] { HostID.HostID_Server }, RmiContext.ReliableSend, MakeUuid(1), MakeUuid(2), 1, mine, new JInt(500, false), theirs, new JInt(70, false)));
		Assert.Equal(MakeUuid(2), gotOther);
		Assert.Equal(new[] { 101, 102 }, gotMine.ConvertAll(x => x.Index));
		Assert.Equal(5, gotMine[1].Count);
		Assert.Equal(1020, gotMine[1].BasisPrice.GetLeftValue());
		Assert.Equal(201, Assert.Single(gotTheirs).Index);
		Assert.Equal(70, gotOtherGold);
		Assert.Equal(0, core.m_Unread);
	}

	[Fact]
	public void L2CCharacterJoinAddrReachesTheLoginStub()
	{
		LoginL2C.Proxy proxy = new LoginL2C.Proxy();
		LoginL2C.Stub stub = new LoginL2C.Stub();
		Loopback core = new Loopback(proxy, stub);
		string got = null;
		stub.L2CCharacterJoinAddr = (HostID remote, RmiContext rmiContext, string serverIP, int serverPort, string sessionKey, int dbCacheIdx, long roomIdx) =>
		{
			got = serverIP + ":" + serverPort + " " + sessionKey + " " + dbCacheIdx + " " + roomIdx;
			return true;
		};

		// 9000000000 does not fit in an int, so this round trip checks that roomIdx keeps all 64
		// bits.
		Assert.True(proxy.L2CCharacterJoinAddr(HostID.HostID_Server, RmiContext.ReliableSend, "127.0.0.1", 7001, "key-1", 4, 9000000000L));
		Assert.Equal("127.0.0.1:7001 key-1 4 9000000000", got);
		Assert.Equal(0, core.m_Unread);
	}

	[Fact]
	public void M2CChatMessageReachesTheMessageStub()
	{
		MessageM2C.Stub stub = new MessageM2C.Stub();
		Loopback core = new Loopback(null, stub);
		string got = null;
		List<AItem> gotItems = null;
		stub.M2CChatMessage = (HostID remote, RmiContext rmiContext, int chatKind, Uuid sendUuid, string sendName, string message, List<AItem> addItem) =>
		{
			got = chatKind + " " + sendUuid.Data1 + " " + sendName + ": " + message;
			gotItems = addItem;
			return true;
		};
		// The messenger server writes the arguments in the order the handler takes them.
		Message msg = new Message();
		// The message id comes first, then the arguments in the handler's order.
		// Nettention.Proud.Marshaler writes the int and strings, and SyncClient.Marshaler writes
		// the Uuid and the item list.
		msg.Write(MessageM2C.Common.M2CChatMessage);
		Nettention.Proud.Marshaler.Write(msg, 2);
		SyncClient.Marshaler.Write(msg, MakeUuid(31));
		Nettention.Proud.Marshaler.Write(msg, "Friend");
		Nettention.Proud.Marshaler.Write(msg, "hello");
		SyncClient.Marshaler.Write(msg, new List<AItem> { MakeItem(7, 1) });

		// The loopback ignores the remotes, so null is enough here.
		Assert.True(core.Send(null, RmiContext.ReliableSend, msg));
		Assert.Equal("2 31 Friend: hello", got);
		Assert.Equal(7, Assert.Single(gotItems).Index);
		Assert.Equal(0, core.m_Unread);

		// An id the stub does not know is left for the next stub, unread.
		Message other = new Message();
		// S2CClientOut belongs to SyncS2C, so the MessageM2C stub has no case for this id.
		other.Write(SyncS2C.Common.S2CClientOut);
		ReceivedMessage pa = new ReceivedMessage();
		pa.RemoteHostID = HostID.HostID_Server;
		pa.ReadOnlyMessage = other;
		Assert.False(stub.ProcessReceivedMessage(pa, null));
		// ReadOffset still at 0 means the stub did not consume the id before refusing it.
		Assert.Equal(0, other.ReadOffset);
	}
}
