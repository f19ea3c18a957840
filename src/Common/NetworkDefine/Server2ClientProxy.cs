/*
 * Builds and sends server-to-client remote calls over ProudNet. Each send method creates a fresh
 * Message and copies the packet mode from the shared base.core. It then writes a numeric RmiID and
 * appends its arguments in a fixed order before handing the message to RmiSend. Project types such
 * as Uuid, JVector3, JInt and lists go through SyncClient.Marshaler, while int, long and string go
 * through Nettention.Proud.Marshaler. Most messages come as a pair of overloads: one takes an
 * array of HostIDs, the other takes one HostID and wraps it in a one-element array, so both
 * produce the same payload. GetRmiIDList gives the RmiProxy base the ID list this proxy reports.
 */
using System.Collections.Generic;
using SyncClient;
using Nettention.Proud;

namespace SyncS2C
{
	partial class Proxy : Nettention.Proud.RmiProxy
	{ 
		/// <summary>
		/// Sends message 1116 with userID followed by modelIdx. This message only has a form that
		/// takes an array of target hosts, so a caller with a single HostID builds the array
		/// itself, for example new[] { host }.
		/// </summary>
		public bool S2CClientMODELIDX(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int modelIdx )
		{
			// A new Message is created on each call, so the bytes written for one send are never
			// appended to another send's buffer.
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			// The mode is read from base.core, the state this proxy shares with its RmiProxy base,
			// and is set before the first field is written.
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			// The plain number is cast to the RmiID that heads the payload. Both overloads of a
			// message use the same number, and changing it on only one side would make the
			// receiver treat the bytes as a different call.
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1116;
			// The ID is written before any argument so a receiver can identify the call before it
			// decodes the fields that follow.
			__msg.Write(__msgRmiID);
			// The Uuid goes through the project's marshaler. The int that follows uses the library
			// one, and the receiver must read them back in the order userID, modelIdx.
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,modelIdx);
			// Returns RmiSend's result unchanged, passing an empty string and the same ID
			// alongside the message.
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Array form of message 1117. The payload is the ID, then userID, then changedNormalTitle
		/// written as a string by the library marshaler.
		/// </summary>
		public bool S2CClientNORMALTITLE(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, string changedNormalTitle )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1117;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			// Because the title is the last field, any new field added after it must also be read
			// after it on the receiving side.
			Nettention.Proud.Marshaler.Write(__msg,changedNormalTitle);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1117. It writes the same bytes as the array form and differs only in
		/// how remote is passed. For example, S2CClientNORMALTITLE(h, ctx, id, "x") sends exactly
		/// what the array overload sends with new[] { h }.
		/// </summary>
		public bool S2CClientNORMALTITLE(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, SyncClient.Uuid userID, string changedNormalTitle )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1117;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,changedNormalTitle);
			// RmiSend accepts only an array of targets, so the single host is placed in a
			// one-element array first.
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			// Passes the wrapped array, so from RmiSend's side a one-host call looks the same as
			// an array call with one entry.
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Message 1118 carries userID and then a JVector3 scale. Both go through
		/// SyncClient.Marshaler because neither is a built-in type.
		/// </summary>
		public bool S2CClientScale(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.JVector3 scale )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1118;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,scale);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1118. A change to the field order has to be made here and in the
		/// array overload together, or the two would send different layouts under one ID.
		/// </summary>
		public bool S2CClientScale(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, SyncClient.Uuid userID, SyncClient.JVector3 scale )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1118;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,scale);
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Message 1119 writes a List of ASubjugation after userID as a single value through
		/// SyncClient.Marshaler. How an empty or null list ends up in the payload is decided by
		/// that marshaler, not here.
		/// </summary>
		public bool S2CSubjugationList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, List<SyncClient.ASubjugation> subjugationList )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1119;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,subjugationList);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1119 with the same two-field layout after the ID.
		/// </summary>
		public bool S2CSubjugationList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, SyncClient.Uuid userID, List<SyncClient.ASubjugation> subjugationList )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1119;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,subjugationList);
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Message 1120 has the longest payload in this class: the ID, userID, leaderBoardType,
		/// boardPage, myRanking, then the ALeaderBoard list. The three ints share a type, so
		/// swapping two of them would still send without error but would land in the wrong fields
		/// on the receiver.
		/// </summary>
		public bool S2CLeaderBoardList(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int leaderBoardType, int boardPage, int myRanking, List<SyncClient.ALeaderBoard> leaderBoardList )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1120;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,leaderBoardType);
			Nettention.Proud.Marshaler.Write(__msg,boardPage);
			Nettention.Proud.Marshaler.Write(__msg,myRanking);
			SyncClient.Marshaler.Write(__msg,leaderBoardList);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1120. The four writes after userID must stay in the same order as in
		/// the array overload.
		/// </summary>
		public bool S2CLeaderBoardList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, SyncClient.Uuid userID, int leaderBoardType, int boardPage, int myRanking, List<SyncClient.ALeaderBoard> leaderBoardList )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1120;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,leaderBoardType);
			Nettention.Proud.Marshaler.Write(__msg,boardPage);
			Nettention.Proud.Marshaler.Write(__msg,myRanking);
			SyncClient.Marshaler.Write(__msg,leaderBoardList);
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Message 1121 has no userID. The payload is only the ID and reconnectionType, so the
		/// receiver cannot tie it to a user from the message alone.
		/// </summary>
		public bool S2CReconnection(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, int reconnectionType )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1121;
			__msg.Write(__msgRmiID);
			Nettention.Proud.Marshaler.Write(__msg,reconnectionType);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1121, carrying the same two-field payload to one connection.
		/// </summary>
		public bool S2CReconnection(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, int reconnectionType )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1121;
			__msg.Write(__msgRmiID);
			Nettention.Proud.Marshaler.Write(__msg,reconnectionType);
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Message 1122 sends userID and then remainSpellPoint. The point value is a JInt, so it is
		/// written by SyncClient.Marshaler rather than by the int writer used for plain ints.
		/// </summary>
		public bool S2CClientRemainSpellPoint(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.JInt remainSpellPoint )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1122;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,remainSpellPoint);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1122. Its payload layout is identical to the array form.
		/// </summary>
		public bool S2CClientRemainSpellPoint(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, SyncClient.Uuid userID, SyncClient.JInt remainSpellPoint )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1122;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,remainSpellPoint);
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Message 1123 uses both writers. The payload order is the ID, userID, freePassCount as a
		/// plain int through Nettention.Proud.Marshaler, then lastFreePassTime as a JInt through
		/// SyncClient.Marshaler.
		/// </summary>
		public bool S2CSubjugationFreePassInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int freePassCount, SyncClient.JInt lastFreePassTime )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1123;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,freePassCount);
			SyncClient.Marshaler.Write(__msg,lastFreePassTime);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1123. The two count and time fields keep the same writers and order
		/// as in the array form.
		/// </summary>
		public bool S2CSubjugationFreePassInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, SyncClient.Uuid userID, int freePassCount, SyncClient.JInt lastFreePassTime )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1123;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,freePassCount);
			SyncClient.Marshaler.Write(__msg,lastFreePassTime);
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Message 1124 sends two Uuids, userID then otherID. Since both have the same type,
		/// swapped arguments compile and send fine, and only the receiver would see the roles
		/// reversed.
		/// </summary>
		public bool S2CTradeCompleteReady(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid otherID )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1124;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,otherID);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1124 with the same pair of Uuids.
		/// </summary>
		public bool S2CTradeCompleteReady(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, SyncClient.Uuid userID, SyncClient.Uuid otherID )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1124;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,otherID);
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Message 1125 carries userID, doReviveID and doReviveName as a string. The two Uuids
		/// share a type, so their position is all that tells them apart in the payload.
		/// </summary>
		public bool S2CReviveAccept(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid doReviveID, string doReviveName )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1125;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,doReviveID);
			Nettention.Proud.Marshaler.Write(__msg,doReviveName);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1125. The three fields follow the ID in the same order as the array
		/// form.
		/// </summary>
		public bool S2CReviveAccept(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, SyncClient.Uuid userID, SyncClient.Uuid doReviveID, string doReviveName )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1125;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,doReviveID);
			Nettention.Proud.Marshaler.Write(__msg,doReviveName);
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Message 1126 sends only a long ticketID after the ID, with no user field. It is the only
		/// payload in this class written as a long.
		/// </summary>
		public bool S2CSendTicket(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, long ticketID )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1126;
			__msg.Write(__msgRmiID);
			Nettention.Proud.Marshaler.Write(__msg,ticketID);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1126. The same long value is written after the ID.
		/// </summary>
		public bool S2CSendTicket(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, long ticketID )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1126;
			__msg.Write(__msgRmiID);
			Nettention.Proud.Marshaler.Write(__msg,ticketID);
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Message 1127 has no user field: waittingAverageTime as a JInt is followed by
		/// waittingUserCount as an int. The array overload lets one call send the same message to
		/// many hosts.
		/// </summary>
		public bool S2CBroadCastStandbyTicketInfo(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.JInt waittingAverageTime, int waittingUserCount )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1127;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,waittingAverageTime);
			Nettention.Proud.Marshaler.Write(__msg,waittingUserCount);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1127, sending the same two values to one host.
		/// </summary>
		public bool S2CBroadCastStandbyTicketInfo(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, SyncClient.JInt waittingAverageTime, int waittingUserCount )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1127;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,waittingAverageTime);
			Nettention.Proud.Marshaler.Write(__msg,waittingUserCount);
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Message 1128 sends userID and then targetID, both as Uuids through SyncClient.Marshaler.
		/// </summary>
		public bool S2CClientTargetOn(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1128;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,targetID);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1128. The two Uuids keep the same order.
		/// </summary>
		public bool S2CClientTargetOn(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1128;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			SyncClient.Marshaler.Write(__msg,targetID);
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Message 1129 carries userID alone, the shortest payload here that names a user.
		/// </summary>
		public bool S2CClientTargetOff(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1129;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1129, with the same one-field payload after the ID.
		/// </summary>
		public bool S2CClientTargetOff(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, SyncClient.Uuid userID )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1129;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Message 1130 sends userID followed by three ints: itemMinorType, lotIdx and
		/// isMustReconnect. isMustReconnect goes through the int writer, not as a bool, so the
		/// receiver has to read it as an int.
		/// </summary>
		public bool S2CUseCashItemResult(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int itemMinorType, int lotIdx, int isMustReconnect )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1130;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,itemMinorType);
			Nettention.Proud.Marshaler.Write(__msg,lotIdx);
			Nettention.Proud.Marshaler.Write(__msg,isMustReconnect);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1130. The three ints keep the same order as the array form.
		/// </summary>
		public bool S2CUseCashItemResult(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, SyncClient.Uuid userID, int itemMinorType, int lotIdx, int isMustReconnect )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1130;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,itemMinorType);
			Nettention.Proud.Marshaler.Write(__msg,lotIdx);
			Nettention.Proud.Marshaler.Write(__msg,isMustReconnect);
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Message 1131 sends userID and an int result.
		/// </summary>
		public bool S2CPurchaseCash(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int result )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1131;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,result);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1131 with the same two fields.
		/// </summary>
		public bool S2CPurchaseCash(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, SyncClient.Uuid userID, int result )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1131;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,result);
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Message 1132 has the same layout as 1131, userID and an int result. Only the ID tells
		/// the two apart, so each needs its own number.
		/// </summary>
		public bool S2CPurchaseCashItem(Nettention.Proud.HostID[] remotes, Nettention.Proud.RmiContext rmiContext, SyncClient.Uuid userID, int result )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1132;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,result);
			return RmiSend(remotes, rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Single-host form of 1132. It writes the same ID and fields as the array form.
		/// </summary>
		public bool S2CPurchaseCashItem(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext  rmiContext, SyncClient.Uuid userID, int result )
		{
			Nettention.Proud.Message __msg = new Nettention.Proud.Message();
			__msg.SimplePacketMode = base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __msgRmiID = (RmiID)1132;
			__msg.Write(__msgRmiID);
			SyncClient.Marshaler.Write(__msg,userID);
			Nettention.Proud.Marshaler.Write(__msg,result);
			Nettention.Proud.HostID[] __list = new Nettention.Proud.HostID[1];
			__list[0] = remote;
			return RmiSend(__list,rmiContext, __msg, string.Empty, __msgRmiID);
		}

		/// <summary>
		/// Overrides the RmiProxy base member by returning Common.RmiIDList; this proxy does not
		/// build a list of its own.
		/// </summary>
		public override RmiID[] GetRmiIDList()
		{
			return Common.RmiIDList;
		}
	}
}
