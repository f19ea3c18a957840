/*
 * Builds and sends server-to-client remote calls for trading, friend, block, guild, family,
 * recall, server-time and model-index updates. Each public method creates a fresh Message, copies
 * the packet mode from core, writes a fixed RmiID, writes its arguments one after another, and
 * hands the buffer to RmiSend, returning whatever that call reports. Most calls come in two
 * overloads that write identical bytes: one takes an array of recipients, the other first wraps a
 * single HostID into a one-element array. Fields are written by position with no names or tags, so
 * the reading side must decode the same types in the same order for each RmiID.
 */
using SyncClient;
using Nettention.Proud;
using System.Collections.Generic;
using Marshaler = Nettention.Proud.Marshaler;

#region Proxy
namespace SyncS2C
{
	internal partial class Proxy : RmiProxy
	{
		/// <summary>
		/// Sends one message to every host in remotes. The field order is Uuid, string, Uuid, int.
		/// Uuids go through SyncClient.Marshaler, while the string and int use the Proud library
		/// Marshaler alias. Changing a parameter's type therefore changes which Write overload is
		/// chosen, and the reader has to change to match.
		/// </summary>
		public bool S2CTradeAccept(HostID[] remotes, RmiContext rmiContext, Uuid attacker, string attackerName, Uuid defender, int onoff)
		{
			// A new Message on each call means nothing written by an earlier send can carry over
			// into this one.
			Message __msg = new Message();
			// The packet mode is read from core on every send rather than cached, so a change to
			// core's mode applies to the next message built.
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			// The RmiID is written before any argument and is what tells the receiver which field
			// layout follows. The two overloads of a call share a value because they write
			// identical layouts. In the methods shown, 1096 is used only here.
			RmiID __rmiID = (RmiID)1096; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, attacker);
			Marshaler.Write(__msg, attackerName);
			SyncClient.Marshaler.Write(__msg, defender);
			Marshaler.Write(__msg, onoff);
			// RmiSend's bool is returned unchanged, and nothing here retries or reacts when it is
			// false.
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// This single-recipient form of S2CTradeItem writes the same bytes as the array overload
		/// below. The two differ only in how the recipient array is obtained.
		/// </summary>
		public bool S2CTradeItem(HostID remote, RmiContext rmiContext, Uuid userID, Uuid otherID, int onoff, AItem item)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1097; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, otherID);
			Marshaler.Write(__msg, onoff);
			// AItem is serialized by SyncClient.Marshaler, so its layout on the wire is defined
			// there, not in this file.
			SyncClient.Marshaler.Write(__msg, item);
			// Wraps the single HostID in a new one-element array, because every RmiSend call in
			// this class takes a HostID array.
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// In the array form, remotes is passed straight to RmiSend, so the caller alone decides
		/// which hosts receive the message.
		/// </summary>
		public bool S2CTradeItem(HostID[] remotes, RmiContext rmiContext, Uuid userID, Uuid otherID, int onoff, AItem item)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1097; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, otherID);
			Marshaler.Write(__msg, onoff);
			SyncClient.Marshaler.Write(__msg, item);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// nowGold is a JInt, not an int, so it goes through SyncClient.Marshaler instead of the
		/// library integer writer. Replacing it with a plain int would change the encoding the
		/// receiver expects.
		/// </summary>
		public bool S2CTradeGold(HostID remote, RmiContext rmiContext, Uuid userID, Uuid otherID, JInt nowGold)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1098; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, otherID);
			SyncClient.Marshaler.Write(__msg, nowGold);
			// The Message is fully written before the recipients are set up, so the recipient
			// array plays no part in the payload.
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CTradeGold(HostID[] remotes, RmiContext rmiContext, Uuid userID, Uuid otherID, JInt nowGold)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1098; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, otherID);
			SyncClient.Marshaler.Write(__msg, nowGold);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// Writes the same two Uuids as S2CTradeFail, followed by one int. onoff is written as a
		/// raw int with no range check, so any value the caller passes reaches the client.
		/// </summary>
		public bool S2CTradeReady(HostID remote, RmiContext rmiContext, Uuid userID, Uuid otherID, int onoff)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1099; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, otherID);
			Marshaler.Write(__msg, onoff);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CTradeReady(HostID[] remotes, RmiContext rmiContext, Uuid userID, Uuid otherID, int onoff)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1099; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, otherID);
			Marshaler.Write(__msg, onoff);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// This is the largest payload here, with seven fields: userID, otherID, onoff, user item
		/// list, user gold, other item list, other gold. Each side's list and gold are written
		/// together, so a reader must take the user's list and then the user's gold before reading
		/// the other side.
		/// </summary>
		public bool S2CTradeComplete(HostID remote, RmiContext rmiContext, Uuid userID, Uuid otherID, int onoff, List<AItem> userItemList, JInt userGold, List<AItem> otherItemList, JInt otherGold)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1100; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, otherID);
			Marshaler.Write(__msg, onoff);
			// Lists are written whole through SyncClient.Marshaler. The element count and the
			// per-item layout are decided there.
			SyncClient.Marshaler.Write(__msg, userItemList);
			SyncClient.Marshaler.Write(__msg, userGold);
			SyncClient.Marshaler.Write(__msg, otherItemList);
			SyncClient.Marshaler.Write(__msg, otherGold);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// Writes the same byte sequence as the single-host overload above. Any change to field
		/// order must be made in both overloads, or clients will decode one of them wrongly.
		/// </summary>
		public bool S2CTradeComplete(HostID[] remotes, RmiContext rmiContext, Uuid userID, Uuid otherID, int onoff, List<AItem> userItemList, JInt userGold, List<AItem> otherItemList, JInt otherGold)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1100; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, otherID);
			Marshaler.Write(__msg, onoff);
			SyncClient.Marshaler.Write(__msg, userItemList);
			SyncClient.Marshaler.Write(__msg, userGold);
			SyncClient.Marshaler.Write(__msg, otherItemList);
			SyncClient.Marshaler.Write(__msg, otherGold);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// Carries only the two Uuids after the RmiID, so no reason code or item state travels with
		/// this message.
		/// </summary>
		public bool S2CTradeFail(HostID remote, RmiContext rmiContext, Uuid userID, Uuid otherID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1101; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, otherID);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CTradeFail(HostID[] remotes, RmiContext rmiContext, Uuid userID, Uuid otherID)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1101; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, otherID);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// The friend, block, guild member and family member messages (1102, 1104, 1106, 1113) all
		/// write a Uuid followed by a List&lt;ASocial&gt;. They are told apart only by RmiID, so
		/// those values must stay distinct.
		/// </summary>
		public bool S2CFriendMemberInfo(HostID remote, RmiContext rmiContext, Uuid userID, List<ASocial> memberList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1102; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, memberList);
			// As in every single-host overload, the array is allocated per call and is not kept
			// after RmiSend returns from this method.
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CFriendMemberInfo(HostID[] remotes, RmiContext rmiContext, Uuid userID, List<ASocial> memberList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1102; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, memberList);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// Writes two Uuids and then a string. S2CInsertGuildMemberAccept adds a guild-name string
		/// before the user-name string, so the readers for the two messages are not
		/// interchangeable.
		/// </summary>
		public bool S2CInsertFriendMemberAccept(HostID remote, RmiContext rmiContext, Uuid userID, Uuid inviteUserID, string inviteUserName)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1103; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, inviteUserID);
			Marshaler.Write(__msg, inviteUserName);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CInsertFriendMemberAccept(HostID[] remotes, RmiContext rmiContext, Uuid userID, Uuid inviteUserID, string inviteUserName)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1103; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, inviteUserID);
			Marshaler.Write(__msg, inviteUserName);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// The body has the same shape as S2CFriendMemberInfo. Only the RmiID marks this list as
		/// the block list.
		/// </summary>
		public bool S2CBlockMemberInfo(HostID remote, RmiContext rmiContext, Uuid userID, List<ASocial> memberList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1104; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, memberList);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CBlockMemberInfo(HostID[] remotes, RmiContext rmiContext, Uuid userID, List<ASocial> memberList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1104; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, memberList);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// Sends an AGuildInfo, whereas S2CGuildInfoByIdx sends an AGuildSurfaceInfo under its own
		/// RmiID. Both types are serialized by SyncClient.Marshaler.
		/// </summary>
		public bool S2CGuildInfo(HostID remote, RmiContext rmiContext, Uuid userID, AGuildInfo guildInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1105; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, guildInfo);
			// The single-host and array overloads of S2CGuildInfo both write 1105, so the receiver
			// handles them identically.
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CGuildInfo(HostID[] remotes, RmiContext rmiContext, Uuid userID, AGuildInfo guildInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1105; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, guildInfo);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CGuildMemberInfo(HostID remote, RmiContext rmiContext, Uuid userID, List<ASocial> memberList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1106; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, memberList);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CGuildMemberInfo(HostID[] remotes, RmiContext rmiContext, Uuid userID, List<ASocial> memberList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1106; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, memberList);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// Result rows are sent as a List&lt;AResultSelectRow&gt; in the order the caller built it.
		/// No sorting, filtering or trimming happens here.
		/// </summary>
		public bool S2CFindGuildName(HostID remote, RmiContext rmiContext, Uuid userID, List<AResultSelectRow> resultList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1107; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			// The row list follows the user Uuid directly, with no separate count field written in
			// this method.
			SyncClient.Marshaler.Write(__msg, resultList);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CFindGuildName(HostID[] remotes, RmiContext rmiContext, Uuid userID, List<AResultSelectRow> resultList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1107; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, resultList);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// The guild argument is an AGuildSurfaceInfo, a different type from S2CGuildInfo's
		/// AGuildInfo. The reader must use the type that matches RmiID 1108.
		/// </summary>
		public bool S2CGuildInfoByIdx(HostID remote, RmiContext rmiContext, Uuid userID, AGuildSurfaceInfo guildInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1108; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, guildInfo);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CGuildInfoByIdx(HostID[] remotes, RmiContext rmiContext, Uuid userID, AGuildSurfaceInfo guildInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1108; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, guildInfo);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// This is one of two messages here with no leading user Uuid; the other is
		/// S2CNowServerTime. The ASocial payload is the whole body.
		/// </summary>
		public bool S2CMySocial(HostID remote, RmiContext rmiContext, ASocial mySocial)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1109; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, mySocial);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CMySocial(HostID[] remotes, RmiContext rmiContext, ASocial mySocial)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1109; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, mySocial);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// Writes the guild name first and then the user name. Both are strings, so swapping them
		/// at a call site still compiles and silently shows the wrong text on the client.
		/// </summary>
		public bool S2CInsertGuildMemberAccept(HostID remote, RmiContext rmiContext, Uuid userID, Uuid inviteUserID, string inviteGuildName, string inviteUserName)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1110; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, inviteUserID);
			Marshaler.Write(__msg, inviteGuildName);
			Marshaler.Write(__msg, inviteUserName);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CInsertGuildMemberAccept(HostID[] remotes, RmiContext rmiContext, Uuid userID, Uuid inviteUserID, string inviteGuildName, string inviteUserName)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1110; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, inviteUserID);
			Marshaler.Write(__msg, inviteGuildName);
			Marshaler.Write(__msg, inviteUserName);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// Uses the same field layout as S2CRecallAccept (Uuid, Uuid, string, bool) under a
		/// different RmiID. isAccept is written as a bool by the library Marshaler, unlike the int
		/// onoff flags used by the trade calls.
		/// </summary>
		public bool S2CCreateFamilyAccept(HostID remote, RmiContext rmiContext, Uuid userID, Uuid inviteUserID, string inviteUserName, bool isAccept)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1111; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, inviteUserID);
			Marshaler.Write(__msg, inviteUserName);
			// The bool is the last field, so a reader stopping after the name string would leave
			// it unread.
			Marshaler.Write(__msg, isAccept);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CCreateFamilyAccept(HostID[] remotes, RmiContext rmiContext, Uuid userID, Uuid inviteUserID, string inviteUserName, bool isAccept)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1111; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, inviteUserID);
			Marshaler.Write(__msg, inviteUserName);
			Marshaler.Write(__msg, isAccept);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// familyInfo is serialized by SyncClient.Marshaler after the user Uuid, following the same
		/// pattern as S2CGuildInfo.
		/// </summary>
		public bool S2CFamilyInfo(HostID remote, RmiContext rmiContext, Uuid userID, AFamilyInfo familyInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1112; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, familyInfo);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CFamilyInfo(HostID[] remotes, RmiContext rmiContext, Uuid userID, AFamilyInfo familyInfo)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1112; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, familyInfo);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// Shares the Uuid-plus-List&lt;ASocial&gt; layout of the other member-list messages. Only
		/// RmiID 1113 marks it as the family list.
		/// </summary>
		public bool S2CFamilyMemberInfo(HostID remote, RmiContext rmiContext, Uuid userID, List<ASocial> memberList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1113; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, memberList);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CFamilyMemberInfo(HostID[] remotes, RmiContext rmiContext, Uuid userID, List<ASocial> memberList)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1113; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, memberList);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// The time is a double written by the library Marshaler, with no target user attached.
		/// Nothing here converts or checks it, so its units and starting point are whatever the
		/// caller passes.
		/// </summary>
		public bool S2CNowServerTime(HostID remote, RmiContext rmiContext, double nowServerTime)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1114; 
			__msg.Write(__rmiID);
			Marshaler.Write(__msg, nowServerTime);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CNowServerTime(HostID[] remotes, RmiContext rmiContext, double nowServerTime)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1114; 
			__msg.Write(__rmiID);
			// The array overload lets one clock value go to many hosts from a single Message
			// build.
			Marshaler.Write(__msg, nowServerTime);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// The field order is user Uuid, recall user Uuid, recall user name, and isAccept. The two
		/// Uuids are easy to swap at a call site, because nothing here checks which is which.
		/// </summary>
		public bool S2CRecallAccept(HostID remote, RmiContext rmiContext, Uuid userID, Uuid recallUserID, string recallUserName, bool isAccept)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1115; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, recallUserID);
			Marshaler.Write(__msg, recallUserName);
			Marshaler.Write(__msg, isAccept);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		public bool S2CRecallAccept(HostID[] remotes, RmiContext rmiContext, Uuid userID, Uuid recallUserID, string recallUserName, bool isAccept)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1115; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, recallUserID);
			Marshaler.Write(__msg, recallUserName);
			Marshaler.Write(__msg, isAccept);
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
		/// <summary>
		/// modelIdx is written as a plain int after the user Uuid. Reaching several hosts through
		/// this overload takes one call per host, and each call builds and sends its own Message.
		/// </summary>
		public bool S2CClientMODELIDX(HostID remote, RmiContext rmiContext, Uuid userID, int modelIdx)
		{
			Message __msg = new Message();
			__msg.SimplePacketMode = core.IsSimplePacketMode();
			RmiID __rmiID = (RmiID)1116; 
			__msg.Write(__rmiID);
			SyncClient.Marshaler.Write(__msg, userID);
			Marshaler.Write(__msg, modelIdx);
			HostID[] remotes = new HostID[1];remotes[0] = remote;
			return RmiSend(remotes, rmiContext,__msg, string.Empty, __rmiID);
		}
	}
}
#endregion
