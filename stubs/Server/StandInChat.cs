// The stand-in for the game's chat (message) server: its own small C2M reader and M2C sender, with the ids of MessageC2M.Common and MessageM2C.Common.
// C2MCharacterJoin is answered with M2CMyClientIn; everything else is only printed.
using System;
using System.Collections.Generic;
using Nettention.Proud;
using SyncClient;
using PMarshaler = Nettention.Proud.Marshaler;
using SMarshaler = SyncClient.Marshaler;

public static class StandInChat
{
	static StandInM2C s_Proxy = new StandInM2C();

	public static StandInHost Start(string _ip, int _port)
	{
		StandInHost host = new StandInHost("chat", _ip, _port);
		host.AttachProxy(s_Proxy);
		StandInC2M stub = new StandInC2M();
		stub.m_CharacterJoin = (HostID _remote, Uuid _userID) => StandInRmi.Send(s_Proxy, "M2CMyClientIn", _remote, _userID);
		host.m_Net.AttachStub(stub);
		return host;
	}

	// An RMI id from the game's (internal) MessageC2M.Common / MessageM2C.Common.
	public static RmiID Id(string _common, string _name)
	{
		return (RmiID)typeof(JInt).Assembly.GetType(_common, true).GetField(_name).GetValue(null);
	}
}

// Reads the four C2M messages.
public class StandInC2M : RmiStub
{
	static RmiID s_CharacterJoin = StandInChat.Id("MessageC2M.Common", "C2MCharacterJoin");
	static RmiID s_ChangeIndex = StandInChat.Id("MessageC2M.Common", "C2MChangeIndex");
	static RmiID s_MessengerChat = StandInChat.Id("MessageC2M.Common", "C2MMessengerChat");
	static RmiID s_MessengerGroupChat = StandInChat.Id("MessageC2M.Common", "C2MMessengerGroupChat");

	public Action<HostID, Uuid> m_CharacterJoin;

	public override RmiID[] GetRmiIDList
	{
		get { return new RmiID[] { s_CharacterJoin, s_ChangeIndex, s_MessengerChat, s_MessengerGroupChat }; }
	}

	public override bool ProcessReceivedMessage(ReceivedMessage _pa, object _hostTag)
	{
		Message msg = _pa.ReadOnlyMessage;
		RmiID id;
		if (!msg.Read(out id))
			return false;

		Uuid uuid;
		int kind;
		long idx1, idx2;
		string text1, text2;
		List<AItem> items;
		List<long> idxList;
		if (id == s_CharacterJoin)
		{
			SMarshaler.Read(msg, out uuid);
			PMarshaler.Read(msg, out idx1);
			PMarshaler.Read(msg, out idx2);
			PMarshaler.Read(msg, out text1);
			Print("C2MCharacterJoin", uuid, idx1, idx2, text1);
			m_CharacterJoin(_pa.RemoteHostID, uuid);
		}
		else if (id == s_ChangeIndex)
		{
			SMarshaler.Read(msg, out uuid);
			PMarshaler.Read(msg, out kind);
			PMarshaler.Read(msg, out idx1);
			Print("C2MChangeIndex", uuid, kind, idx1);
		}
		else if (id == s_MessengerChat)
		{
			PMarshaler.Read(msg, out kind);
			SMarshaler.Read(msg, out uuid);
			PMarshaler.Read(msg, out text1);
			PMarshaler.Read(msg, out text2);
			SMarshaler.Read(msg, out items);
			Print("C2MMessengerChat", kind, uuid, text1, text2, items);
		}
		else if (id == s_MessengerGroupChat)
		{
			PMarshaler.Read(msg, out kind);
			SMarshaler.Read(msg, out uuid);
			SMarshaler.Read(msg, out idxList);
			PMarshaler.Read(msg, out text2);
			SMarshaler.Read(msg, out items);
			Print("C2MMessengerGroupChat", kind, uuid, idxList, text2, items);
		}
		else
		{
			return false;
		}
		return true;
	}

	static void Print(string _name, params object[] _args)
	{
		Console.WriteLine("chat < " + _name + " " + StandInRmi.ToJson(_args));
	}
}

// Sends the three M2C messages.
public class StandInM2C : RmiProxy
{
	static RmiID s_MyClientIn = StandInChat.Id("MessageM2C.Common", "M2CMyClientIn");
	static RmiID s_ChatMessage = StandInChat.Id("MessageM2C.Common", "M2CChatMessage");
	static RmiID s_ChatLog = StandInChat.Id("MessageM2C.Common", "M2CChatLog");

	public override RmiID[] GetRmiIDList()
	{
		return new RmiID[] { s_MyClientIn, s_ChatMessage, s_ChatLog };
	}

	public bool M2CMyClientIn(HostID[] _remotes, RmiContext _rmiContext, Uuid userID)
	{
		Message msg = new Message();
		msg.Write(s_MyClientIn);
		SMarshaler.Write(msg, userID);
		return RmiSend(_remotes, _rmiContext, msg, "M2CMyClientIn", s_MyClientIn);
	}

	public bool M2CChatMessage(HostID[] _remotes, RmiContext _rmiContext, int chatKind, Uuid sendUuid, string sendName, string message, List<AItem> addItem)
	{
		Message msg = new Message();
		msg.Write(s_ChatMessage);
		PMarshaler.Write(msg, chatKind);
		SMarshaler.Write(msg, sendUuid);
		PMarshaler.Write(msg, sendName);
		PMarshaler.Write(msg, message);
		SMarshaler.Write(msg, addItem);
		return RmiSend(_remotes, _rmiContext, msg, "M2CChatMessage", s_ChatMessage);
	}

	public bool M2CChatLog(HostID[] _remotes, RmiContext _rmiContext, Uuid userID, int logType, int logIdx, string logMessage)
	{
		Message msg = new Message();
		msg.Write(s_ChatLog);
		SMarshaler.Write(msg, userID);
		PMarshaler.Write(msg, logType);
		PMarshaler.Write(msg, logIdx);
		PMarshaler.Write(msg, logMessage);
		return RmiSend(_remotes, _rmiContext, msg, "M2CChatLog", s_ChatLog);
	}
}
