/*
 * Builds and sends server-to-client remote calls for game rooms, arena and flag-domination
 * scoring, chat, store lists, parties and trades, on top of Nettention Proud's RmiProxy. Every
 * method runs the same pipeline: create a fresh Message, copy the simple-packet mode from the
 * proxy's core, write that method's fixed RmiID, write each argument in parameter order, then pass
 * the message and the same RmiID to RmiSend and return its bool. Most RMIs have two overloads that
 * differ only in taking one HostID or an array of them; the single-host form wraps its target in a
 * one-element array so both reach RmiSend the same way. S2CTradeAccept has only the single-host
 * form. No method here keeps state between calls; the only shared member read is core.
 */
namespace SyncS2C
{
	internal partial class Proxy : Nettention.Proud.RmiProxy
	{
			/// <summary>
			/// Single-host S2CStartGameRoom: the payload is RmiID 1075 followed by one Uuid. The
			/// receiving side has to read fields in exactly the order they are written here, so
			/// reordering or inserting a Write call changes the wire layout for both ends.
			/// </summary>
			public bool S2CStartGameRoom(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid userID)
		{
			// Each call builds its own Message, so two calls never write into the same buffer.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The packet mode is taken from core before any field is written, so the whole message
			// is built under a single mode.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// 1075 identifies this RMI. The same number is repeated as the last argument of
			// RmiSend below, so changing one without the other makes the written header and the
			// send call disagree.
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1075);
			// The RmiID is written first, ahead of every argument.
			__msg.Write(__rmiID);
			// Uuid is not a Proud built-in type, so it goes through SyncClient.Marshaler; the int,
			// long and string arguments elsewhere in this class go through
			// Nettention.Proud.Marshaler instead.
			SyncClient.Marshaler.Write(__msg,userID);

			// Wrapping the one target into a one-element array lets this overload use the array
			// form of RmiSend; for example remote = H gives __sendTo = [H].
			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			// Returns RmiSend's result unchanged; this method adds no checks or retries of its
			// own.
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1075));
		}
		/// <summary>
		/// Array overload: the message is built once and remotes is handed to RmiSend as given,
		/// with no null or length check here, so sending to three hosts costs one serialization,
		/// not three.
		/// </summary>
		public bool S2CStartGameRoom(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid userID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1075);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			// Same RmiID and payload as the single-host form; only the recipient list differs.
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1075));
		}
			/// <summary>
			/// ArenaPoint payload order is RmiID 1076, userID, pointType, point. For example (H,
			/// ctx, u, 2, 50) writes 1076, u, 2, 50 and sends that message to [H].
			/// </summary>
			public bool S2CArenaPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid userID ,int pointType ,int point)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1076);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			// pointType and point are both ints, so the compiler cannot catch a swap between them;
			// their write order is the only thing that tells them apart on the receiving side.
			Nettention.Proud.Marshaler.Write(__msg,pointType);
			Nettention.Proud.Marshaler.Write(__msg,point);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1076));
		}
		/// <summary>
		/// Multi-host ArenaPoint: the same three fields after RmiID 1076, written once and sent to
		/// every host in remotes.
		/// </summary>
		public bool S2CArenaPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid userID ,int pointType ,int point)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1076);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,pointType);
			Nettention.Proud.Marshaler.Write(__msg,point);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1076));
		}
			/// <summary>
			/// FlagDominationPoint carries RmiID 1077, the user's Uuid, then a single int point.
			/// </summary>
			public bool S2CFlagDominationPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid userID ,int point)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1077);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			// The int goes through Nettention.Proud.Marshaler while the Uuid before it went
			// through SyncClient.Marshaler; both write into the same message in call order.
			Nettention.Proud.Marshaler.Write(__msg,point);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1077));
		}
		/// <summary>
		/// Array form of 1077; for the same arguments it writes the same fields as the single-host
		/// form.
		/// </summary>
		public bool S2CFlagDominationPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid userID ,int point)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1077);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,point);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1077));
		}
			/// <summary>
			/// ArenaResult writes RmiID 1078, the Uuid, then an AArenaResult object, both through
			/// SyncClient.Marshaler since neither is a Proud built-in type.
			/// </summary>
			public bool S2CArenaResult(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid userID ,SyncClient.AArenaResult resultList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1078);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			// How resultList is laid out, and what happens if it is null, is decided by the
			// SyncClient.Marshaler overload for AArenaResult, not by this method.
			SyncClient.Marshaler.Write(__msg,resultList);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1078));
		}
		/// <summary>
		/// Array form of 1078; one message built for all recipients.
		/// </summary>
		public bool S2CArenaResult(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid userID ,SyncClient.AArenaResult resultList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1078);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,resultList);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1078));
		}
			/// <summary>
			/// FlagDominationResult mirrors ArenaResult, with RmiID 1079 and an
			/// AFlagDominationResult in place of the AArenaResult.
			/// </summary>
			public bool S2CFlagDominationResult(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid userID ,SyncClient.AFlagDominationResult resultList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1079);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,resultList);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1079));
		}
		/// <summary>
		/// Array form of 1079.
		/// </summary>
		public bool S2CFlagDominationResult(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid userID ,SyncClient.AFlagDominationResult resultList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1079);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,resultList);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1079));
		}
			/// <summary>
			/// ChatMessage is the only RMI here whose first field after the RmiID is a plain int:
			/// the layout is 1080, chatKind, sendUuid, message, addItem.
			/// </summary>
			public bool S2CChatMessage(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int chatKind ,SyncClient.Uuid sendUuid ,string message ,System.Collections.Generic.List<SyncClient.AItem> addItem)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1080);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,chatKind);
			SyncClient.Marshaler.Write(__msg,sendUuid);
			// The string goes through Nettention.Proud.Marshaler; the item list after it goes
			// through SyncClient.Marshaler's List<AItem> overload.
			Nettention.Proud.Marshaler.Write(__msg,message);
			// addItem is written even when it is empty; no branch here skips it, so every 1080
			// message carries all four fields.
			SyncClient.Marshaler.Write(__msg,addItem);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1080));
		}
		/// <summary>
		/// Array form of 1080, with the same four fields in the same order.
		/// </summary>
		public bool S2CChatMessage(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int chatKind ,SyncClient.Uuid sendUuid ,string message ,System.Collections.Generic.List<SyncClient.AItem> addItem)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1080);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,chatKind);
			SyncClient.Marshaler.Write(__msg,sendUuid);
			Nettention.Proud.Marshaler.Write(__msg,message);
			SyncClient.Marshaler.Write(__msg,addItem);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1080));
		}
			/// <summary>
			/// StoreItemList writes 1081, userID, the storeType int, then a List&lt;AStoreItem&gt;
			/// through SyncClient.Marshaler.
			/// </summary>
			public bool S2CStoreItemList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid userID ,int storeType ,System.Collections.Generic.List<SyncClient.AStoreItem> itemList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1081);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,storeType);
			SyncClient.Marshaler.Write(__msg,itemList);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1081));
		}
		/// <summary>
		/// Array form of 1081.
		/// </summary>
		public bool S2CStoreItemList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid userID ,int storeType ,System.Collections.Generic.List<SyncClient.AStoreItem> itemList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1081);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,storeType);
			SyncClient.Marshaler.Write(__msg,itemList);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1081));
		}
			/// <summary>
			/// ChangeRoomStatus carries no Uuid: RmiID 1082, then roomIdx as a long and roomStatus
			/// as an int.
			/// </summary>
			public bool S2CChangeRoomStatus(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,long roomIdx ,int roomStatus)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1082);
			__msg.Write(__rmiID);
			// roomIdx is written with the long overload, so the receiver must read it back as a
			// long before reading roomStatus as an int.
			Nettention.Proud.Marshaler.Write(__msg,roomIdx);
			Nettention.Proud.Marshaler.Write(__msg,roomStatus);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1082));
		}
		/// <summary>
		/// Array form of 1082.
		/// </summary>
		public bool S2CChangeRoomStatus(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,long roomIdx ,int roomStatus)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1082);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,roomIdx);
			Nettention.Proud.Marshaler.Write(__msg,roomStatus);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1082));
		}
			/// <summary>
			/// ChangeGameStatus adds a minor-kind int to the room-status layout: 1083, roomIdx,
			/// roomMinorKind, gameStatus.
			/// </summary>
			public bool S2CChangeGameStatus(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,long roomIdx ,int roomMinorKind ,int gameStatus)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1083);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,roomIdx);
			// roomMinorKind sits between roomIdx and gameStatus; since both trailing fields are
			// ints, only their order keeps them apart.
			Nettention.Proud.Marshaler.Write(__msg,roomMinorKind);
			Nettention.Proud.Marshaler.Write(__msg,gameStatus);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1083));
		}
		/// <summary>
		/// Array form of 1083.
		/// </summary>
		public bool S2CChangeGameStatus(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,long roomIdx ,int roomMinorKind ,int gameStatus)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1083);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,roomIdx);
			Nettention.Proud.Marshaler.Write(__msg,roomMinorKind);
			Nettention.Proud.Marshaler.Write(__msg,gameStatus);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1083));
		}
			/// <summary>
			/// FlagDominationScore writes 1084, userID, then a List&lt;AFlagDominationScore&gt;
			/// marshaled by SyncClient.Marshaler.
			/// </summary>
			public bool S2CFlagDominationScore(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid userID ,System.Collections.Generic.List<SyncClient.AFlagDominationScore> scoreList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1084);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,scoreList);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1084));
		}
		/// <summary>
		/// Array form of 1084.
		/// </summary>
		public bool S2CFlagDominationScore(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid userID ,System.Collections.Generic.List<SyncClient.AFlagDominationScore> scoreList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1084);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,scoreList);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1084));
		}
			/// <summary>
			/// CreateGameRoom writes only RmiID 1085 and one AGameRoomBase; the whole room
			/// description travels inside that object's marshaled form.
			/// </summary>
			public bool S2CCreateGameRoom(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,SyncClient.AGameRoomBase newRoom)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1085);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,newRoom);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1085));
		}
		/// <summary>
		/// Array form of 1085.
		/// </summary>
		public bool S2CCreateGameRoom(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,SyncClient.AGameRoomBase newRoom)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1085);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,newRoom);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1085));
		}
			/// <summary>
			/// DeleteGameRoom needs just the room index: 1086, then roomIdx as a long.
			/// </summary>
			public bool S2CDeleteGameRoom(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,long roomIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1086);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,roomIdx);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1086));
		}
		/// <summary>
		/// Array form of 1086.
		/// </summary>
		public bool S2CDeleteGameRoom(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,long roomIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1086);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,roomIdx);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1086));
		}
			/// <summary>
			/// CreateParty writes 1087 and one AParty object, with no separate index field.
			/// </summary>
			public bool S2CCreateParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,SyncClient.AParty partyInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1087);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,partyInfo);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1087));
		}
		/// <summary>
		/// Array form of 1087.
		/// </summary>
		public bool S2CCreateParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,SyncClient.AParty partyInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1087);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,partyInfo);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1087));
		}
			/// <summary>
			/// DeleteParty writes 1088, then partyIdx as a long.
			/// </summary>
			public bool S2CDeleteParty(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,long partyIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1088);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,partyIdx);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1088));
		}
		/// <summary>
		/// Array form of 1088.
		/// </summary>
		public bool S2CDeleteParty(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,long partyIdx)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1088);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,partyIdx);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1088));
		}
			/// <summary>
			/// InsertPartyMember writes 1089, partyIdx, then an APartyMember object through
			/// SyncClient.Marshaler.
			/// </summary>
			public bool S2CInsertPartyMember(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,long partyIdx ,SyncClient.APartyMember memberInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1089);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,partyIdx);
			SyncClient.Marshaler.Write(__msg,memberInfo);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1089));
		}
		/// <summary>
		/// Array form of 1089.
		/// </summary>
		public bool S2CInsertPartyMember(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,long partyIdx ,SyncClient.APartyMember memberInfo)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1089);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,partyIdx);
			SyncClient.Marshaler.Write(__msg,memberInfo);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1089));
		}
			/// <summary>
			/// DeletePartyMember names the member by Uuid rather than a member object: 1090,
			/// partyIdx, memberUUID.
			/// </summary>
			public bool S2CDeletePartyMember(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,long partyIdx ,SyncClient.Uuid memberUUID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1090);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,partyIdx);
			SyncClient.Marshaler.Write(__msg,memberUUID);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1090));
		}
		/// <summary>
		/// Array form of 1090.
		/// </summary>
		public bool S2CDeletePartyMember(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,long partyIdx ,SyncClient.Uuid memberUUID)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1090);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,partyIdx);
			SyncClient.Marshaler.Write(__msg,memberUUID);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1090));
		}
			/// <summary>
			/// AudienceMemberOnOff writes 1091, the onoff int, then the member's Uuid; here the
			/// flag comes before the Uuid, the reverse of the methods where the Uuid leads.
			/// </summary>
			public bool S2CAudienceMemberOnOff(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int onoff ,SyncClient.Uuid member)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1091);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,onoff);
			SyncClient.Marshaler.Write(__msg,member);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1091));
		}
		/// <summary>
		/// Array form of 1091.
		/// </summary>
		public bool S2CAudienceMemberOnOff(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int onoff ,SyncClient.Uuid member)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1091);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,onoff);
			SyncClient.Marshaler.Write(__msg,member);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1091));
		}
			/// <summary>
			/// RoomCaptainMemberOnOff has the same two-field layout as 1091 but RmiID 1092, so the
			/// two calls differ on the wire only by their ID.
			/// </summary>
			public bool S2CRoomCaptainMemberOnOff(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,int onoff ,SyncClient.Uuid member)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1092);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,onoff);
			SyncClient.Marshaler.Write(__msg,member);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1092));
		}
		/// <summary>
		/// Array form of 1092.
		/// </summary>
		public bool S2CRoomCaptainMemberOnOff(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,int onoff ,SyncClient.Uuid member)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1092);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,onoff);
			SyncClient.Marshaler.Write(__msg,member);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1092));
		}
			/// <summary>
			/// ChangePartyCaptainMember writes 1093, partyIdx, then the member's Uuid.
			/// </summary>
			public bool S2CChangePartyCaptainMember(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,long partyIdx ,SyncClient.Uuid member)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1093);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,partyIdx);
			SyncClient.Marshaler.Write(__msg,member);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1093));
		}
		/// <summary>
		/// Array form of 1093.
		/// </summary>
		public bool S2CChangePartyCaptainMember(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,long partyIdx ,SyncClient.Uuid member)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1093);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,partyIdx);
			SyncClient.Marshaler.Write(__msg,member);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1093));
		}
			/// <summary>
			/// RoomUserList sends a room snapshot: 1094, roomIdx, the party list, the captain Uuid
			/// list, then the audience Uuid list.
			/// </summary>
			public bool S2CRoomUserList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,long roomIdx ,System.Collections.Generic.List<SyncClient.AParty> partyList ,System.Collections.Generic.List<SyncClient.Uuid> captainList ,System.Collections.Generic.List<SyncClient.Uuid> AudienceList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1094);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,roomIdx);
			SyncClient.Marshaler.Write(__msg,partyList);
			// captainList and AudienceList are both List<Uuid> and use the same marshaler
			// overload, so only their position tells the receiver which list is which.
			SyncClient.Marshaler.Write(__msg,captainList);
			SyncClient.Marshaler.Write(__msg,AudienceList);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1094));
		}
		/// <summary>
		/// Array form of 1094; the lists are serialized once for all recipients.
		/// </summary>
		public bool S2CRoomUserList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,long roomIdx ,System.Collections.Generic.List<SyncClient.AParty> partyList ,System.Collections.Generic.List<SyncClient.Uuid> captainList ,System.Collections.Generic.List<SyncClient.Uuid> AudienceList)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1094);
			__msg.Write(__rmiID);
			Nettention.Proud.Marshaler.Write(__msg,roomIdx);
			SyncClient.Marshaler.Write(__msg,partyList);
			SyncClient.Marshaler.Write(__msg,captainList);
			SyncClient.Marshaler.Write(__msg,AudienceList);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1094));
		}
			/// <summary>
			/// TradeStart writes two Uuids after RmiID 1095, in parameter order; because both have
			/// the same type, swapping them at a call site swaps the roles the receiver sees.
			/// </summary>
			public bool S2CTradeStart(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid attacker ,SyncClient.Uuid defender)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1095);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,attacker);
			SyncClient.Marshaler.Write(__msg,defender);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1095));
		}
		/// <summary>
		/// Array form of 1095.
		/// </summary>
		public bool S2CTradeStart(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid attacker ,SyncClient.Uuid defender)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1095);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,attacker);
			SyncClient.Marshaler.Write(__msg,defender);
			return RmiSend(remotes,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1095));
		}
			/// <summary>
			/// TradeAccept (1096) mixes both marshalers: first Uuid, a name string, second Uuid,
			/// then an onoff int. Only this single-host overload exists, so reaching several hosts
			/// means one call per host, each building its own message.
			/// </summary>
			public bool S2CTradeAccept(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext ,SyncClient.Uuid attacker ,string attackerName ,SyncClient.Uuid defender ,int onoff)
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			Nettention.Proud.RmiID __rmiID = (Nettention.Proud.RmiID)(1096);
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg,attacker);
			Nettention.Proud.Marshaler.Write(__msg,attackerName);
			SyncClient.Marshaler.Write(__msg,defender);
			Nettention.Proud.Marshaler.Write(__msg,onoff);

			Nettention.Proud.HostID[] __sendTo = new Nettention.Proud.HostID[1];
			__sendTo[0] = remote;
			return RmiSend(__sendTo,rmiContext, __msg, string.Empty, (Nettention.Proud.RmiID)(1096));
		}
	}
}
