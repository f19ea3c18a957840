/*
 * Builds and sends the LoginC2L remote calls. Each public method creates a Message, copies the
 * packet mode from the inherited core, writes the call's RmiID and then its arguments in parameter
 * order, and hands the message to RmiSend with the matching ID. Every call comes in two overloads:
 * one takes a single host and wraps it in a one-element array, and one takes an array of hosts.
 * Both return RmiSend's bool unchanged. GetRmiIDList exposes the ID set shared with Common.
 */
namespace LoginC2L
{
	class Proxy : Nettention.Proud.RmiProxy
	{
		const string RmiName_C2LLogIn = "";
		/// <summary>
		/// Single-host form of the first call; its body matches the array form below except for
		/// wrapping remote, so edits to the write sequence must be made in both.
		/// </summary>
		public bool C2LLogIn(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string id, string pass, SyncClient.JInt clientVersion)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The mode is copied onto the message before the first write, and every method here
			// repeats this step.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
				Nettention.Proud.RmiID __msgid=Common.C2LLogIn;
				// The RmiID is written ahead of the arguments, so the ID written here and the one
				// passed to RmiSend must name the same call.
				__msg.Write(__msgid);
				// Strings go through the library marshaler, while clientVersion, a SyncClient
				// type, needs the SyncClient marshaler; the write order id, pass, clientVersion is
				// the layout a reader of this message must follow.
				Nettention.Proud.Marshaler.Write(__msg, id);
				Nettention.Proud.Marshaler.Write(__msg, pass);
				SyncClient.Marshaler.Write(__msg, clientVersion);

			// RmiSend takes an array of hosts, so the single remote is placed in a fresh
			// one-element array.
			Nettention.Proud.HostID[] __remoteArray = new Nettention.Proud.HostID[1];
			__remoteArray[0] = remote;

			return RmiSend(__remoteArray,rmiContext,__msg,RmiName_C2LLogIn,Common.C2LLogIn);
		}
		/// <summary>
		/// Array form: remotes is passed to RmiSend as given, so one message with one layout goes
		/// to every listed host.
		/// </summary>
		public bool C2LLogIn(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string id, string pass, SyncClient.JInt clientVersion)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
				Nettention.Proud.RmiID __msgid=Common.C2LLogIn;
				__msg.Write(__msgid);
				Nettention.Proud.Marshaler.Write(__msg, id);
				Nettention.Proud.Marshaler.Write(__msg, pass);
				SyncClient.Marshaler.Write(__msg, clientVersion);

			return RmiSend(remotes,rmiContext,__msg,RmiName_C2LLogIn,Common.C2LLogIn);
		}
		
		const string RmiName_C2LCreateAccount = "";
		/// <summary>
		/// Sends the same three values as the login call, in the same order, under its own ID; only
		/// the ID distinguishes the two messages.
		/// </summary>
		public bool C2LCreateAccount(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, string id, string pass, SyncClient.JInt clientVersion)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
				Nettention.Proud.RmiID __msgid=Common.C2LCreateAccount;
				__msg.Write(__msgid);
				Nettention.Proud.Marshaler.Write(__msg, id);
				Nettention.Proud.Marshaler.Write(__msg, pass);
				SyncClient.Marshaler.Write(__msg, clientVersion);

			Nettention.Proud.HostID[] __remoteArray = new Nettention.Proud.HostID[1];
			__remoteArray[0] = remote;

			return RmiSend(__remoteArray,rmiContext,__msg,RmiName_C2LCreateAccount,Common.C2LCreateAccount);
		}
		public bool C2LCreateAccount(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, string id, string pass, SyncClient.JInt clientVersion)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
				Nettention.Proud.RmiID __msgid=Common.C2LCreateAccount;
				__msg.Write(__msgid);
				Nettention.Proud.Marshaler.Write(__msg, id);
				Nettention.Proud.Marshaler.Write(__msg, pass);
				SyncClient.Marshaler.Write(__msg, clientVersion);

			return RmiSend(remotes,rmiContext,__msg,RmiName_C2LCreateAccount,Common.C2LCreateAccount);
		}
		
		const string RmiName_C2LChoiceServer = "";
		/// <summary>
		/// Carries one int after the ID; serverIdx is written as given, with no range check here.
		/// </summary>
		public bool C2LChoiceServer(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int serverIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
				Nettention.Proud.RmiID __msgid=Common.C2LChoiceServer;
				__msg.Write(__msgid);
				Nettention.Proud.Marshaler.Write(__msg, serverIdx);

			Nettention.Proud.HostID[] __remoteArray = new Nettention.Proud.HostID[1];
			__remoteArray[0] = remote;

			return RmiSend(__remoteArray,rmiContext,__msg,RmiName_C2LChoiceServer,Common.C2LChoiceServer);
		}
		public bool C2LChoiceServer(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int serverIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
				Nettention.Proud.RmiID __msgid=Common.C2LChoiceServer;
				__msg.Write(__msgid);
				Nettention.Proud.Marshaler.Write(__msg, serverIdx);

			return RmiSend(remotes,rmiContext,__msg,RmiName_C2LChoiceServer,Common.C2LChoiceServer);
		}
		
		const string RmiName_C2LChoiceCharacter = "";
		/// <summary>
		/// Same shape as the server choice, with characterIdx as the only argument.
		/// </summary>
		public bool C2LChoiceCharacter(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int characterIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
				Nettention.Proud.RmiID __msgid=Common.C2LChoiceCharacter;
				__msg.Write(__msgid);
				Nettention.Proud.Marshaler.Write(__msg, characterIdx);

			Nettention.Proud.HostID[] __remoteArray = new Nettention.Proud.HostID[1];
			__remoteArray[0] = remote;

			return RmiSend(__remoteArray,rmiContext,__msg,RmiName_C2LChoiceCharacter,Common.C2LChoiceCharacter);
		}
		public bool C2LChoiceCharacter(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int characterIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
				Nettention.Proud.RmiID __msgid=Common.C2LChoiceCharacter;
				__msg.Write(__msgid);
				Nettention.Proud.Marshaler.Write(__msg, characterIdx);

			return RmiSend(remotes,rmiContext,__msg,RmiName_C2LChoiceCharacter,Common.C2LChoiceCharacter);
		}
		
		const string RmiName_C2LRemoveCharacter = "";
		/// <summary>
		/// Shares its argument layout with the character choice, so only the RmiID written first
		/// tells the two apart.
		/// </summary>
		public bool C2LRemoveCharacter(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, int characterIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
				Nettention.Proud.RmiID __msgid=Common.C2LRemoveCharacter;
				__msg.Write(__msgid);
				Nettention.Proud.Marshaler.Write(__msg, characterIdx);

			Nettention.Proud.HostID[] __remoteArray = new Nettention.Proud.HostID[1];
			__remoteArray[0] = remote;

			return RmiSend(__remoteArray,rmiContext,__msg,RmiName_C2LRemoveCharacter,Common.C2LRemoveCharacter);
		}
		public bool C2LRemoveCharacter(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int characterIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
				Nettention.Proud.RmiID __msgid=Common.C2LRemoveCharacter;
				__msg.Write(__msgid);
				Nettention.Proud.Marshaler.Write(__msg, characterIdx);

			return RmiSend(remotes,rmiContext,__msg,RmiName_C2LRemoveCharacter,Common.C2LRemoveCharacter);
		}
		
		const string RmiName_C2LCreateCharacter = "";
		/// <summary>
		/// The whole createInfo object is serialized by the SyncClient marshaler in one call, so
		/// its field layout is defined there rather than in this proxy.
		/// </summary>
		public bool C2LCreateCharacter(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext, SyncClient.ACharacterCreate createInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
				Nettention.Proud.RmiID __msgid=Common.C2LCreateCharacter;
				__msg.Write(__msgid);
				SyncClient.Marshaler.Write(__msg, createInfo);

			Nettention.Proud.HostID[] __remoteArray = new Nettention.Proud.HostID[1];
			__remoteArray[0] = remote;

			return RmiSend(__remoteArray,rmiContext,__msg,RmiName_C2LCreateCharacter,Common.C2LCreateCharacter);
		}
		/// <summary>
		/// Array form of character creation; like the others it builds one message and sends it to
		/// all given hosts in one RmiSend call.
		/// </summary>
		public bool C2LCreateCharacter(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.ACharacterCreate createInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
				Nettention.Proud.RmiID __msgid=Common.C2LCreateCharacter;
				__msg.Write(__msgid);
				SyncClient.Marshaler.Write(__msg, createInfo);

			return RmiSend(remotes,rmiContext,__msg,RmiName_C2LCreateCharacter,Common.C2LCreateCharacter);
		}
		
		const string RmiName_First = "";
		/// <summary>
		/// Returns Common's static array itself, not a copy, so anything altering the returned
		/// array alters Common.RmiIDList.
		/// </summary>
		public override Nettention.Proud.RmiID[] GetRmiIDList() {return Common.RmiIDList;}
	}
} // namespace LoginC2L
