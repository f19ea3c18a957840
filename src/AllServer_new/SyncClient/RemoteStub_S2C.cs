/*
 * Builds and sends server-to-client remote calls, one outgoing message per call, through the
 * networking proxy this class extends. Every call has two overloads: one takes a single host and
 * wraps it in a one-element array, the other takes an array of hosts directly. Both fill a fresh
 * Message in the same way. They copy the packet mode from core, write the call's RmiID first, then
 * write the arguments in parameter order. They end by handing the message to RmiSend, whose bool
 * they return. Project types go through SyncClient.Marshaler and built-in values through
 * Nettention.Proud.Marshaler.
 */
using System.Collections.Generic;
using Nettention.Proud;
using SyncClient;
namespace SyncS2C
{
	internal partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Single-host form: sends a log entry about userID with a type, an index and the text, and
		/// returns whatever RmiSend reports for the one-element target array.
		/// </summary>
		public bool S2CLogMessage(HostID remote, RmiContext rmiContext,Uuid userID, int logType, int logIdx, string logMessage)
		{
			Message __msg = new Message();
			// The mode is read from core on every call, not cached, so a mode change takes effect
			// on the next message built.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1054 = RemoteStub_S2C.RmiIDs.RmiID_S2CLogMessage;
			// The RmiID must be written before any argument, because the receiver reads it first
			// to pick the matching handler and to know how to read the rest.
			__msg.Write(RmiID__p1054);
			// Uuid is a project type, so it goes through the SyncClient marshaler; the ints and
			// string below use the library's own overloads.
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, logType);
			Nettention.Proud.Marshaler.Write(__msg, logIdx);
			// Fields form a plain sequential stream, so the receiver must read userID, logType,
			// logIdx, logMessage in exactly this order; reordering or retyping any Write breaks
			// the receiving side.
			Nettention.Proud.Marshaler.Write(__msg, logMessage);
			// RmiSend only takes an array, so the single target becomes a one-element array, for
			// example remote 7 gives remotes = { 7 }.
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			// The result of RmiSend is passed straight back; nothing here retries or reports a
			// false result.
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1054);
		}

		/// <summary>
		/// Array form: the message is built once and the whole array is given to a single RmiSend,
		/// so three hosts share one encoded payload instead of three builds.
		/// </summary>
		public bool S2CLogMessage(HostID[] remotes, RmiContext rmiContext,Uuid userID, int logType, int logIdx, string logMessage)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1054 = RemoteStub_S2C.RmiIDs.RmiID_S2CLogMessage;
			__msg.Write(RmiID__p1054);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, logType);
			Nettention.Proud.Marshaler.Write(__msg, logIdx);
			Nettention.Proud.Marshaler.Write(__msg, logMessage);
			// No copy of the array is made here; the caller's array itself is passed to RmiSend.
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1054);
		}

		/// <summary>
		/// Same argument layout as S2CLogMessage; only the RmiID differs, so the receiver tells the
		/// two calls apart by that ID alone.
		/// </summary>
		public bool S2CLogMessageString(HostID remote, RmiContext rmiContext,Uuid userID, int logType, int logIdx, string logMessage)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// Using the wrong RmiID here would make the receiver run the S2CLogMessage handler on
			// an identical-looking payload, with no decode error to reveal it.
			RmiID RmiID__p1055 = RemoteStub_S2C.RmiIDs.RmiID_S2CLogMessageString;
			__msg.Write(RmiID__p1055);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, logType);
			Nettention.Proud.Marshaler.Write(__msg, logIdx);
			Nettention.Proud.Marshaler.Write(__msg, logMessage);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1055);
		}

		/// <summary>
		/// Array form of S2CLogMessageString; the field order must stay identical to the
		/// single-host overload so both decode the same way.
		/// </summary>
		public bool S2CLogMessageString(HostID[] remotes, RmiContext rmiContext,Uuid userID, int logType, int logIdx, string logMessage)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1055 = RemoteStub_S2C.RmiIDs.RmiID_S2CLogMessageString;
			__msg.Write(RmiID__p1055);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, logType);
			Nettention.Proud.Marshaler.Write(__msg, logIdx);
			Nettention.Proud.Marshaler.Write(__msg, logMessage);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1055);
		}

		/// <summary>
		/// Sends userID followed by an ASummonFriends value, both written by the SyncClient
		/// marshaler because neither is a built-in type.
		/// </summary>
		public bool S2CChangeSummonFriends(HostID remote, RmiContext rmiContext,Uuid userID, ASummonFriends friends)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1056 = RemoteStub_S2C.RmiIDs.RmiID_S2CChangeSummonFriends;
			__msg.Write(RmiID__p1056);
			SyncClient.Marshaler.Write(__msg, userID);
			// How friends is laid out is decided by SyncClient.Marshaler's overload for
			// ASummonFriends, so a change there changes this message's wire format too.
			SyncClient.Marshaler.Write(__msg, friends);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1056);
		}

		/// <summary>
		/// Array form of S2CChangeSummonFriends with the same two fields in the same order.
		/// </summary>
		public bool S2CChangeSummonFriends(HostID[] remotes, RmiContext rmiContext,Uuid userID, ASummonFriends friends)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1056 = RemoteStub_S2C.RmiIDs.RmiID_S2CChangeSummonFriends;
			__msg.Write(RmiID__p1056);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, friends);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1056);
		}

		/// <summary>
		/// Sends userID, an int result and a room description, in that order; the result sits
		/// between the two project-typed fields.
		/// </summary>
		public bool S2CGameRoomInfo(HostID remote, RmiContext rmiContext,Uuid userID, int result, AGameRoomBase roomInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1057 = RemoteStub_S2C.RmiIDs.RmiID_S2CGameRoomInfo;
			__msg.Write(RmiID__p1057);
			SyncClient.Marshaler.Write(__msg, userID);
			// result is written as a plain int, so any meaning given to particular values lives
			// with the sender and the receiver, not in this method.
			Nettention.Proud.Marshaler.Write(__msg, result);
			SyncClient.Marshaler.Write(__msg, roomInfo);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1057);
		}

		/// <summary>
		/// Array form of S2CGameRoomInfo; it keeps the userID, result, roomInfo order.
		/// </summary>
		public bool S2CGameRoomInfo(HostID[] remotes, RmiContext rmiContext,Uuid userID, int result, AGameRoomBase roomInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1057 = RemoteStub_S2C.RmiIDs.RmiID_S2CGameRoomInfo;
			__msg.Write(RmiID__p1057);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, result);
			SyncClient.Marshaler.Write(__msg, roomInfo);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1057);
		}

		/// <summary>
		/// Same as S2CGameRoomInfo but without the result field, so the payload is only userID then
		/// roomInfo.
		/// </summary>
		public bool S2CAcceptGameRoom(HostID remote, RmiContext rmiContext,Uuid userID, AGameRoomBase roomInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1058 = RemoteStub_S2C.RmiIDs.RmiID_S2CAcceptGameRoom;
			__msg.Write(RmiID__p1058);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, roomInfo);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1058);
		}

		/// <summary>
		/// Array form of S2CAcceptGameRoom; roomInfo directly follows userID here too.
		/// </summary>
		public bool S2CAcceptGameRoom(HostID[] remotes, RmiContext rmiContext,Uuid userID, AGameRoomBase roomInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1058 = RemoteStub_S2C.RmiIDs.RmiID_S2CAcceptGameRoom;
			__msg.Write(RmiID__p1058);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, roomInfo);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1058);
		}

		/// <summary>
		/// Sends userID and a single bool flag, written with the library's bool overload.
		/// </summary>
		public bool S2CCancelSignUpGameRoom(HostID remote, RmiContext rmiContext,Uuid userID, bool isCancelOK)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1059 = RemoteStub_S2C.RmiIDs.RmiID_S2CCancelSignUpGameRoom;
			__msg.Write(RmiID__p1059);
			SyncClient.Marshaler.Write(__msg, userID);
			// The flag is the last field, so a receiver stops reading after it.
			Nettention.Proud.Marshaler.Write(__msg, isCancelOK);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1059);
		}

		/// <summary>
		/// Array form of S2CCancelSignUpGameRoom, with the same two fields.
		/// </summary>
		public bool S2CCancelSignUpGameRoom(HostID[] remotes, RmiContext rmiContext,Uuid userID, bool isCancelOK)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1059 = RemoteStub_S2C.RmiIDs.RmiID_S2CCancelSignUpGameRoom;
			__msg.Write(RmiID__p1059);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, isCancelOK);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1059);
		}

		/// <summary>
		/// Unlike most calls here it carries no userID; the first field after the RmiID is the ip
		/// string, then port and serverKind as ints.
		/// </summary>
		public bool S2CSendServerInfo(HostID remote, RmiContext rmiContext,string ip, int port, int serverKind)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1060 = RemoteStub_S2C.RmiIDs.RmiID_S2CSendServerInfo;
			__msg.Write(RmiID__p1060);
			// All three arguments are built-in types, so only the library marshaler is used in
			// this call.
			Nettention.Proud.Marshaler.Write(__msg, ip);
			Nettention.Proud.Marshaler.Write(__msg, port);
			Nettention.Proud.Marshaler.Write(__msg, serverKind);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1060);
		}

		/// <summary>
		/// Array form of S2CSendServerInfo; one address payload goes to every host in remotes.
		/// </summary>
		public bool S2CSendServerInfo(HostID[] remotes, RmiContext rmiContext,string ip, int port, int serverKind)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1060 = RemoteStub_S2C.RmiIDs.RmiID_S2CSendServerInfo;
			__msg.Write(RmiID__p1060);
			Nettention.Proud.Marshaler.Write(__msg, ip);
			Nettention.Proud.Marshaler.Write(__msg, port);
			Nettention.Proud.Marshaler.Write(__msg, serverKind);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1060);
		}

		/// <summary>
		/// Sends userID followed by an AParty value written by the project marshaler.
		/// </summary>
		public bool S2CMyPartyInfo(HostID remote, RmiContext rmiContext,Uuid userID, AParty party)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1061 = RemoteStub_S2C.RmiIDs.RmiID_S2CMyPartyInfo;
			__msg.Write(RmiID__p1061);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, party);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1061);
		}

		/// <summary>
		/// Array form of S2CMyPartyInfo, with the same userID then party layout.
		/// </summary>
		public bool S2CMyPartyInfo(HostID[] remotes, RmiContext rmiContext,Uuid userID, AParty party)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1061 = RemoteStub_S2C.RmiIDs.RmiID_S2CMyPartyInfo;
			__msg.Write(RmiID__p1061);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, party);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1061);
		}

		/// <summary>
		/// Payload is captainID, captainName, inviteID: two Uuids around a string, so the receiver
		/// must switch marshalers in the same pattern when reading.
		/// </summary>
		public bool S2CAcceptParty(HostID remote, RmiContext rmiContext,Uuid captainID, string captainName, Uuid inviteID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1062 = RemoteStub_S2C.RmiIDs.RmiID_S2CAcceptParty;
			__msg.Write(RmiID__p1062);
			SyncClient.Marshaler.Write(__msg, captainID);
			Nettention.Proud.Marshaler.Write(__msg, captainName);
			// inviteID comes last; swapping it with captainID would still decode without error but
			// give the receiver the two IDs the wrong way round.
			SyncClient.Marshaler.Write(__msg, inviteID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1062);
		}

		/// <summary>
		/// Array form of S2CAcceptParty, with the same three-field order.
		/// </summary>
		public bool S2CAcceptParty(HostID[] remotes, RmiContext rmiContext,Uuid captainID, string captainName, Uuid inviteID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1062 = RemoteStub_S2C.RmiIDs.RmiID_S2CAcceptParty;
			__msg.Write(RmiID__p1062);
			SyncClient.Marshaler.Write(__msg, captainID);
			Nettention.Proud.Marshaler.Write(__msg, captainName);
			SyncClient.Marshaler.Write(__msg, inviteID);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1062);
		}

		/// <summary>
		/// The smallest payload in this class: the RmiID plus one userID.
		/// </summary>
		public bool S2CGameRoomLogInClient(HostID remote, RmiContext rmiContext,Uuid userID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1063 = RemoteStub_S2C.RmiIDs.RmiID_S2CGameRoomLogInClient;
			__msg.Write(RmiID__p1063);
			SyncClient.Marshaler.Write(__msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1063);
		}

		/// <summary>
		/// Array form of S2CGameRoomLogInClient; each target receives the same userID.
		/// </summary>
		public bool S2CGameRoomLogInClient(HostID[] remotes, RmiContext rmiContext,Uuid userID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1063 = RemoteStub_S2C.RmiIDs.RmiID_S2CGameRoomLogInClient;
			__msg.Write(RmiID__p1063);
			SyncClient.Marshaler.Write(__msg, userID);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1063);
		}

		/// <summary>
		/// Sends userID and a list of AStandbyPartyBase entries; the list is written by the project
		/// marshaler, not the library one.
		/// </summary>
		public bool S2CStandbyPartyList(HostID remote, RmiContext rmiContext,Uuid userID, List<AStandbyPartyBase> standbyPartyList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1064 = RemoteStub_S2C.RmiIDs.RmiID_S2CStandbyPartyList;
			__msg.Write(RmiID__p1064);
			SyncClient.Marshaler.Write(__msg, userID);
			// How the element count and each entry are encoded is decided by
			// SyncClient.Marshaler's list overload; this method only hands it the list.
			SyncClient.Marshaler.Write(__msg, standbyPartyList);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1064);
		}

		/// <summary>
		/// Array form of S2CStandbyPartyList, with the same userID then list order.
		/// </summary>
		public bool S2CStandbyPartyList(HostID[] remotes, RmiContext rmiContext,Uuid userID, List<AStandbyPartyBase> standbyPartyList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1064 = RemoteStub_S2C.RmiIDs.RmiID_S2CStandbyPartyList;
			__msg.Write(RmiID__p1064);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, standbyPartyList);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1064);
		}

		/// <summary>
		/// Sends userID and an int type; the int is passed through unchanged.
		/// </summary>
		public bool S2CEmotion(HostID remote, RmiContext rmiContext,Uuid userID, int type)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1065 = RemoteStub_S2C.RmiIDs.RmiID_S2CEmotion;
			__msg.Write(RmiID__p1065);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, type);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1065);
		}

		/// <summary>
		/// Array form of S2CEmotion, useful when several hosts must receive the same emotion for
		/// one user.
		/// </summary>
		public bool S2CEmotion(HostID[] remotes, RmiContext rmiContext,Uuid userID, int type)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1065 = RemoteStub_S2C.RmiIDs.RmiID_S2CEmotion;
			__msg.Write(RmiID__p1065);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, type);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1065);
		}

		/// <summary>
		/// Sends userID and an int weaponStance, with the same two-field layout as S2CEmotion but
		/// its own RmiID.
		/// </summary>
		public bool S2CChangeWeaponStance(HostID remote, RmiContext rmiContext,Uuid userID, int weaponStance)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1066 = RemoteStub_S2C.RmiIDs.RmiID_S2CChangeWeaponStance;
			__msg.Write(RmiID__p1066);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, weaponStance);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1066);
		}

		/// <summary>
		/// Array form of S2CChangeWeaponStance.
		/// </summary>
		public bool S2CChangeWeaponStance(HostID[] remotes, RmiContext rmiContext,Uuid userID, int weaponStance)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1066 = RemoteStub_S2C.RmiIDs.RmiID_S2CChangeWeaponStance;
			__msg.Write(RmiID__p1066);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, weaponStance);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1066);
		}

		/// <summary>
		/// Payload is userID, the int wayPointIdx, then two JVector3 values, position before
		/// rotation.
		/// </summary>
		public bool S2CMoveWayPoint(HostID remote, RmiContext rmiContext,Uuid userID, int wayPointIdx, JVector3 userPos, JVector3 userRot)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1067 = RemoteStub_S2C.RmiIDs.RmiID_S2CMoveWayPoint;
			__msg.Write(RmiID__p1067);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, wayPointIdx);
			SyncClient.Marshaler.Write(__msg, userPos);
			// userPos and userRot have the same type, so swapping these two lines would not fail
			// to decode but would swap position and rotation on the receiver.
			SyncClient.Marshaler.Write(__msg, userRot);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1067);
		}

		/// <summary>
		/// Array form of S2CMoveWayPoint; it keeps the position-then-rotation order.
		/// </summary>
		public bool S2CMoveWayPoint(HostID[] remotes, RmiContext rmiContext,Uuid userID, int wayPointIdx, JVector3 userPos, JVector3 userRot)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1067 = RemoteStub_S2C.RmiIDs.RmiID_S2CMoveWayPoint;
			__msg.Write(RmiID__p1067);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, wayPointIdx);
			SyncClient.Marshaler.Write(__msg, userPos);
			SyncClient.Marshaler.Write(__msg, userRot);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1067);
		}

		/// <summary>
		/// Sends userID and a single int returnPointIdx.
		/// </summary>
		public bool S2CSetReturnPointIdx(HostID remote, RmiContext rmiContext,Uuid userID, int returnPointIdx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1068 = RemoteStub_S2C.RmiIDs.RmiID_S2CSetReturnPointIdx;
			__msg.Write(RmiID__p1068);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, returnPointIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1068);
		}

		/// <summary>
		/// Array form of S2CSetReturnPointIdx.
		/// </summary>
		public bool S2CSetReturnPointIdx(HostID[] remotes, RmiContext rmiContext,Uuid userID, int returnPointIdx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1068 = RemoteStub_S2C.RmiIDs.RmiID_S2CSetReturnPointIdx;
			__msg.Write(RmiID__p1068);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, returnPointIdx);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1068);
		}

		/// <summary>
		/// Sends userID and an int characterStatus, passed through unchanged.
		/// </summary>
		public bool S2CChangeStatus(HostID remote, RmiContext rmiContext,Uuid userID, int characterStatus)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1069 = RemoteStub_S2C.RmiIDs.RmiID_S2CChangeStatus;
			__msg.Write(RmiID__p1069);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, characterStatus);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1069);
		}

		/// <summary>
		/// Array form of S2CChangeStatus.
		/// </summary>
		public bool S2CChangeStatus(HostID[] remotes, RmiContext rmiContext,Uuid userID, int characterStatus)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1069 = RemoteStub_S2C.RmiIDs.RmiID_S2CChangeStatus;
			__msg.Write(RmiID__p1069);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, characterStatus);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1069);
		}

		/// <summary>
		/// Payload is userID, three ints in the order instrumentType, octave, scale, then the bool
		/// onoff.
		/// </summary>
		public bool S2CMusicality(HostID remote, RmiContext rmiContext,Uuid userID, int instrumentType, int octave, int scale, bool onoff)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1070 = RemoteStub_S2C.RmiIDs.RmiID_S2CMusicality;
			__msg.Write(RmiID__p1070);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, instrumentType);
			Nettention.Proud.Marshaler.Write(__msg, octave);
			Nettention.Proud.Marshaler.Write(__msg, scale);
			// The three ints share a type, so their order is the only thing telling them apart on
			// the receiving side.
			Nettention.Proud.Marshaler.Write(__msg, onoff);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1070);
		}

		/// <summary>
		/// Array form of S2CMusicality, with the same five-field order.
		/// </summary>
		public bool S2CMusicality(HostID[] remotes, RmiContext rmiContext,Uuid userID, int instrumentType, int octave, int scale, bool onoff)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1070 = RemoteStub_S2C.RmiIDs.RmiID_S2CMusicality;
			__msg.Write(RmiID__p1070);
			SyncClient.Marshaler.Write(__msg, userID);
			Nettention.Proud.Marshaler.Write(__msg, instrumentType);
			Nettention.Proud.Marshaler.Write(__msg, octave);
			Nettention.Proud.Marshaler.Write(__msg, scale);
			Nettention.Proud.Marshaler.Write(__msg, onoff);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1070);
		}

		/// <summary>
		/// Carries only userID after the RmiID, like S2CGameRoomLogInClient but under its own ID.
		/// </summary>
		public bool S2CPicture(HostID remote, RmiContext rmiContext,Uuid userID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1071 = RemoteStub_S2C.RmiIDs.RmiID_S2CPicture;
			__msg.Write(RmiID__p1071);
			SyncClient.Marshaler.Write(__msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1071);
		}

		/// <summary>
		/// Array form of S2CPicture.
		/// </summary>
		public bool S2CPicture(HostID[] remotes, RmiContext rmiContext,Uuid userID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1071 = RemoteStub_S2C.RmiIDs.RmiID_S2CPicture;
			__msg.Write(RmiID__p1071);
			SyncClient.Marshaler.Write(__msg, userID);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1071);
		}

		/// <summary>
		/// Carries no separate userID; it writes an AUserConstructor followed by position then
		/// rotation JVector3 values.
		/// </summary>
		public bool S2CReborn(HostID remote, RmiContext rmiContext,AUserConstructor userCon, JVector3 userPos, JVector3 userRot)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1072 = RemoteStub_S2C.RmiIDs.RmiID_S2CReborn;
			__msg.Write(RmiID__p1072);
			// userCon is written first, so the receiver must decode the whole constructor value
			// before it reaches the vectors.
			SyncClient.Marshaler.Write(__msg, userCon);
			SyncClient.Marshaler.Write(__msg, userPos);
			SyncClient.Marshaler.Write(__msg, userRot);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1072);
		}

		/// <summary>
		/// Array form of S2CReborn, with the same constructor, position, rotation order.
		/// </summary>
		public bool S2CReborn(HostID[] remotes, RmiContext rmiContext,AUserConstructor userCon, JVector3 userPos, JVector3 userRot)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1072 = RemoteStub_S2C.RmiIDs.RmiID_S2CReborn;
			__msg.Write(RmiID__p1072);
			SyncClient.Marshaler.Write(__msg, userCon);
			SyncClient.Marshaler.Write(__msg, userPos);
			SyncClient.Marshaler.Write(__msg, userRot);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1072);
		}

		/// <summary>
		/// Sends userID and a list of bytes; the list goes through SyncClient.Marshaler even though
		/// its elements are a built-in type.
		/// </summary>
		public bool S2CCharacterSpellLevelList(HostID remote, RmiContext rmiContext,Uuid userID, List<byte> CSLList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1073 = RemoteStub_S2C.RmiIDs.RmiID_S2CCharacterSpellLevelList;
			__msg.Write(RmiID__p1073);
			SyncClient.Marshaler.Write(__msg, userID);
			// An empty list is still handed to the marshaler as is; this method does not check its
			// length or contents.
			SyncClient.Marshaler.Write(__msg, CSLList);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1073);
		}

		/// <summary>
		/// Array form of S2CCharacterSpellLevelList.
		/// </summary>
		public bool S2CCharacterSpellLevelList(HostID[] remotes, RmiContext rmiContext,Uuid userID, List<byte> CSLList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1073 = RemoteStub_S2C.RmiIDs.RmiID_S2CCharacterSpellLevelList;
			__msg.Write(RmiID__p1073);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, CSLList);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1073);
		}

		/// <summary>
		/// Same layout as S2CCharacterSpellLevelList, userID then a byte list, told apart only by
		/// its RmiID.
		/// </summary>
		public bool S2CEquipSpellLevelList(HostID remote, RmiContext rmiContext,Uuid userID, List<byte> ESLList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1074 = RemoteStub_S2C.RmiIDs.RmiID_S2CEquipSpellLevelList;
			__msg.Write(RmiID__p1074);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, ESLList);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1074);
		}

		/// <summary>
		/// Array form of S2CEquipSpellLevelList; it keeps the userID then list order.
		/// </summary>
		public bool S2CEquipSpellLevelList(HostID[] remotes, RmiContext rmiContext,Uuid userID, List<byte> ESLList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID RmiID__p1074 = RemoteStub_S2C.RmiIDs.RmiID_S2CEquipSpellLevelList;
			__msg.Write(RmiID__p1074);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, ESLList);
			return RmiSend( remotes,rmiContext,__msg,string.Empty,RmiID__p1074);
		}

	}
}
