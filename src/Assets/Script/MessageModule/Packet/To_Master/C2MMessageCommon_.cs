/*
 * Builds and sends the client-to-master remote calls over Nettention ProudNet. Each send method
 * creates a Message, sets its simple packet mode from the core, writes the call's RmiID first,
 * then writes the arguments in a fixed order, and passes the message to RmiSend with the same ID.
 * Common holds the IDs the send methods write and the list that GetRmiIDList returns. Each call
 * has two overloads: one wraps a single HostID in a one-element array, the other passes a host
 * array unchanged, so both build the same payload.
 */
using System;

using System.Collections.Generic;

using Nettention.Proud;

namespace MessageC2M
{
	class Common
	{
		// RMI ID: C2M(Client To Master)
		public const RmiID C2MCharacterJoin = (RmiID)21001;
		public const RmiID C2MChangeIndex = (RmiID)21002;
		public const RmiID C2MMessengerChat = (RmiID)21003;
		public const RmiID C2MMessengerGroupChat = (RmiID)21004;

		/// <summary>
		/// These numbers repeat the constants above instead of referring to them, so adding or
		/// renumbering a call means editing both places.
		/// </summary>
		public static RmiID[] RmiIDList = {
			(RmiID)21001,
			(RmiID)21002,
			(RmiID)21003,
			(RmiID)21004,
		};	// array of RMI IDs
	}

	/// <summary>
	/// All send methods share one pattern, and the argument order written inside each method is the
	/// wire layout the receiver must read back.
	/// </summary>
	class Proxy : RmiProxy
	{
		// declaration of name of RMI functions
		const string RmiName_C2MCharacterJoin = "C2MCharacterJoin";
		const string RmiName_C2MChangeIndex = "C2MChangeIndex";
		const string RmiName_C2MMessengerChat = "C2MMessengerChat";
		const string RmiName_C2MMessengerGroupChat = "C2MMessengerGroupChat";
		const string RmiName_First = "First";

		// RMI IDs of sent RMI calls.
		public bool C2MCharacterJoin( HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, Int64 partyIdx, Int64 guildIdx, String name )
		{
			Message msg = new Message();
			// The mode is copied onto the message before anything is written, so every later write
			// uses the core's current setting.
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			RmiID rmiID = Common.C2MCharacterJoin;
			// The ID goes first, ahead of the arguments, and the same ID is passed again to
			// RmiSend.
			msg.Write(rmiID);
			// The Uuid goes through SyncClient.Marshaler, while the plain Int64 and String values
			// use the base Marshaler.
			SyncClient.Marshaler.Write(msg, userID);
			Marshaler.Write(msg, partyIdx);
			Marshaler.Write(msg, guildIdx);
			Marshaler.Write(msg, name);

			// The single host is wrapped in a one-element array so this overload can use the same
			// array-based RmiSend as the multi-host overload.
			HostID[] __remote = new HostID[1] { remote };
			// The method returns whatever bool RmiSend returns.
			return RmiSend(__remote, rmiContext, msg, String.Empty, Common.C2MCharacterJoin);
		}
		public bool C2MCharacterJoin( HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, Int64 partyIdx, Int64 guildIdx, String name )
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			RmiID rmiID = Common.C2MCharacterJoin;
			msg.Write(rmiID);
			SyncClient.Marshaler.Write(msg, userID);
			Marshaler.Write(msg, partyIdx);
			Marshaler.Write(msg, guildIdx);
			Marshaler.Write(msg, name);

			return RmiSend( remotes, rmiContext, msg, String.Empty, Common.C2MCharacterJoin );
		}

		/// <summary>
		/// Layout is userID, changeType as an int, then changeIdx as an Int64; swapping the two
		/// numeric writes would change their sizes on the wire.
		/// </summary>
		public bool C2MChangeIndex( HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, int changeType, Int64 changeIdx )
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			RmiID rmiID = Common.C2MChangeIndex;
			msg.Write(rmiID);
			SyncClient.Marshaler.Write(msg, userID);
			Marshaler.Write(msg, changeType);
			Marshaler.Write(msg, changeIdx);

			HostID[] __remote = new HostID[1] { remote };
			return RmiSend(__remote, rmiContext, msg, String.Empty, Common.C2MChangeIndex);
		}
		public bool C2MChangeIndex( HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, int changeType, Int64 changeIdx )
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			RmiID rmiID = Common.C2MChangeIndex;
			msg.Write(rmiID);
			SyncClient.Marshaler.Write(msg, userID);
			Marshaler.Write(msg, changeType);
			Marshaler.Write(msg, changeIdx);

			return RmiSend( remotes, rmiContext, msg, String.Empty, Common.C2MChangeIndex );
		}

		/// <summary>
		/// Unlike the join and index calls, chatKind is written before the sender's Uuid, followed
		/// by receiveName, message and the item list.
		/// </summary>
		public bool C2MMessengerChat( HostID remote, RmiContext rmiContext, int chatKind, SyncClient.Uuid sendUuid, String receiveName, String message, List<SyncClient.AItem> addItem )
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			RmiID rmiID = Common.C2MMessengerChat;
			msg.Write(rmiID);
			Marshaler.Write(msg, chatKind);
			SyncClient.Marshaler.Write(msg, sendUuid);
			Marshaler.Write(msg, receiveName);
			Marshaler.Write(msg, message);
			SyncClient.Marshaler.Write(msg, addItem);

			HostID[] __remote = new HostID[1] { remote };
			return RmiSend(__remote, rmiContext, msg, String.Empty, Common.C2MMessengerChat);
		}
		public bool C2MMessengerChat( HostID[] remotes, RmiContext rmiContext, int chatKind, SyncClient.Uuid sendUuid, String receiveName, String message, List<SyncClient.AItem> addItem )
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			RmiID rmiID = Common.C2MMessengerChat;
			msg.Write(rmiID);
			Marshaler.Write(msg, chatKind);
			SyncClient.Marshaler.Write(msg, sendUuid);
			Marshaler.Write(msg, receiveName);
			Marshaler.Write(msg, message);
			SyncClient.Marshaler.Write(msg, addItem);

			return RmiSend( remotes, rmiContext, msg, String.Empty, Common.C2MMessengerChat );
		}

		/// <summary>
		/// Layout is chatKind, userID, the party index list, message and then the item list; both
		/// lists are written by SyncClient.Marshaler.
		/// </summary>
		public bool C2MMessengerGroupChat( HostID remote, RmiContext rmiContext, int chatKind, SyncClient.Uuid userID, List<Int64> partyIdxList, String message, List<SyncClient.AItem> addItem )
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			RmiID rmiID = Common.C2MMessengerGroupChat;
			msg.Write(rmiID);
			Marshaler.Write(msg, chatKind);
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, partyIdxList);
			Marshaler.Write(msg, message);
			SyncClient.Marshaler.Write(msg, addItem);

			HostID[] __remote = new HostID[1] { remote };
			return RmiSend(__remote, rmiContext, msg, String.Empty, Common.C2MMessengerGroupChat);
		}
		public bool C2MMessengerGroupChat( HostID[] remotes, RmiContext rmiContext, int chatKind, SyncClient.Uuid userID, List<Int64> partyIdxList, String message, List<SyncClient.AItem> addItem )
		{
			Message msg = new Message();
			msg.SimplePacketMode = this.core.IsSimplePacketMode();

			RmiID rmiID = Common.C2MMessengerGroupChat;
			msg.Write(rmiID);
			Marshaler.Write(msg, chatKind);
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, partyIdxList);
			Marshaler.Write(msg, message);
			SyncClient.Marshaler.Write(msg, addItem);

			return RmiSend( remotes, rmiContext, msg, String.Empty, Common.C2MMessengerGroupChat );
		}

		/// <summary>
		/// Returns the shared static array itself rather than a copy, so a caller that changes its
		/// elements also changes Common.RmiIDList.
		/// </summary>
		public override RmiID[] GetRmiIDList()
		{
			return Common.RmiIDList;
		}
	}
}// namespace
