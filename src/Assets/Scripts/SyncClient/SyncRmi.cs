/*
 * Serializes server-to-client calls into Proud library messages and sends them to one or more
 * hosts. Every method follows the same steps: create a Message, copy the core's simple-packet flag
 * onto it, write a numeric RmiID, write the arguments in parameter order, then hand the message to
 * RmiSend with that same ID. Built-in Int32 values go through the unqualified Marshaler. Uuid,
 * JInt, the A-prefixed types and their lists go through SyncClient.Marshaler. The IDs run from
 * 1033 to 1053, one per call name, and the single-host overloads only wrap the host in a
 * one-element array.
 */
using System;
using Nettention.Proud;

namespace SyncS2C
{
    partial class Proxy : RmiProxy
    {
		/// <summary>
		/// Only a multi-host form exists for ID 1033, so a single recipient has to be passed as a
		/// one-element array. The payload is userID, then workType, then result, then
		/// resultItemArray. The boolean that comes back is RmiSend's result, unchanged.
		/// </summary>
		public bool S2CItemWorkResult(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 workType, System.Int32 result, System.Collections.Generic.List<SyncClient.AItem> resultItemArray)
        {
            // A new Message is built for each call, so no buffer is shared between sends or
            // between recipients of one send.
            Message __msg = new Message();
            // The flag is set before anything is written, so every field is encoded under the
            // core's current simple-packet mode rather than the Message default.
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            // The ID is written first so the receiving side can read it before any argument. It
            // must equal the ID passed to RmiSend below.
            RmiID __id = (RmiID)1033;
            __msg.Write(__id);
             // Custom types such as Uuid are routed to SyncClient.Marshaler, while the Int32
             // fields below use the unqualified Marshaler. The choice of overload follows the
             // static type of each argument.
             SyncClient.Marshaler.Write(__msg, userID);
			Marshaler.Write(__msg, workType);
			// workType and result are both Int32, so swapping these two writes would still compile
			// but would change the meaning on the wire.
			Marshaler.Write(__msg, result);
			// The whole list goes through one SyncClient.Marshaler call, so how its element count
			// is encoded depends entirely on that overload.
			SyncClient.Marshaler.Write(__msg, resultItemArray);
      
           // RmiSend receives the caller's array unchanged, and its boolean is returned directly.
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1033);
        }
		/// <summary>
		/// Sends ID 1034 with userID, illustratedBookType and illustratedBook. This single-host
		/// overload differs from the array form only in how the recipient is passed.
		/// </summary>
		public bool S2CIllustratedBook(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 illustratedBookType, SyncClient.AIllustratedBook illustratedBook)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1034;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			Marshaler.Write(__msg, illustratedBookType);
			SyncClient.Marshaler.Write(__msg, illustratedBook);
			// Wrapping the host in a new one-element array lets the single-host form share the
			// same RmiSend path as the multi-host overload.
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1034);
        }
		/// <summary>
		/// The multi-host twin of ID 1034 writes the same three fields in the same order, so both
		/// overloads produce identical payloads.
		/// </summary>
		public bool S2CIllustratedBook(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 illustratedBookType, SyncClient.AIllustratedBook illustratedBook)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1034;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			Marshaler.Write(__msg, illustratedBookType);
			SyncClient.Marshaler.Write(__msg, illustratedBook);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1034);
        }
		/// <summary>
		/// ID 1035 carries no S2C prefix but is built exactly like its neighbours. The payload is
		/// sender, dropResult, then itemList.
		/// </summary>
		public bool ClientLootList(HostID remote, RmiContext rmiContext, SyncClient.Uuid sender, SyncClient.ADropResult dropResult, System.Collections.Generic.List<SyncClient.AItem> itemList)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1035;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, sender);
			SyncClient.Marshaler.Write(__msg, dropResult);
			// itemList is written last, after the fixed-size fields, and goes through the same
			// list overload as resultItemArray in ID 1033.
			SyncClient.Marshaler.Write(__msg, itemList);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1035);
        }
		/// <summary>
		/// The multi-host form of ID 1035 writes sender, dropResult and itemList in the same order
		/// as the single-host form.
		/// </summary>
		public bool ClientLootList(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid sender, SyncClient.ADropResult dropResult, System.Collections.Generic.List<SyncClient.AItem> itemList)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1035;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, sender);
			SyncClient.Marshaler.Write(__msg, dropResult);
			SyncClient.Marshaler.Write(__msg, itemList);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1035);
        }
		/// <summary>
		/// ID 1036 sends userID and addExp. addExp is a JInt rather than an Int32, so it is routed
		/// through SyncClient.Marshaler.
		/// </summary>
		public bool S2CClientSendExp(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.JInt addExp)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1036;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, addExp);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1036);
        }
		/// <summary>
		/// The array overload of ID 1036 differs from the single-host one only by skipping the
		/// array wrap.
		/// </summary>
		public bool S2CClientSendExp(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.JInt addExp)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1036;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, addExp);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1036);
        }
		/// <summary>
		/// ID 1037 carries only userCon, with no separate user ID field, unlike most calls in this
		/// class.
		/// </summary>
		public bool S2CClientLevelUp(HostID remote, RmiContext rmiContext, SyncClient.AUserConstructor userCon)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1037;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userCon);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1037);
        }
		/// <summary>
		/// The multi-host form of ID 1037 writes the single userCon value and sends it to every
		/// host in remotes.
		/// </summary>
		public bool S2CClientLevelUp(HostID[] remotes, RmiContext rmiContext, SyncClient.AUserConstructor userCon)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1037;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userCon);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1037);
        }
		/// <summary>
		/// ID 1038 writes three JInt speeds after userID, in the order walk, run, fly. All three
		/// share one type, so reordering them would compile and silently relabel the speeds.
		/// </summary>
		public bool S2CChangeMoveSpeed(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.JInt walkSpeed, SyncClient.JInt runSpeed, SyncClient.JInt flySpeed)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1038;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, walkSpeed);
			SyncClient.Marshaler.Write(__msg, runSpeed);
			SyncClient.Marshaler.Write(__msg, flySpeed);
			// The single recipient is wrapped as an array, exactly as in every other single-host
			// overload here.
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1038);
        }
		/// <summary>
		/// This overload writes the same four fields as the single-host one, and the order matters
		/// just as much.
		/// </summary>
		public bool S2CChangeMoveSpeed(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.JInt walkSpeed, SyncClient.JInt runSpeed, SyncClient.JInt flySpeed)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1038;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, walkSpeed);
			SyncClient.Marshaler.Write(__msg, runSpeed);
			SyncClient.Marshaler.Write(__msg, flySpeed);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1038);
        }
		/// <summary>
		/// ID 1039 writes userID and then targetID. Both are Uuid, so a swapped argument at the
		/// call site or a swapped write here goes unnoticed by the compiler.
		/// </summary>
		public bool S2CForceTargetStart(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1039;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, targetID);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1039);
        }
		/// <summary>
		/// The multi-host form of ID 1039 uses the same two-Uuid layout.
		/// </summary>
		public bool S2CForceTargetStart(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1039;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, targetID);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1039);
        }
		/// <summary>
		/// ID 1040 carries only userID and has no target field, although its name pairs it with ID
		/// 1039.
		/// </summary>
		public bool S2CForceTargetEnd(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1040;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1040);
        }
		/// <summary>
		/// The multi-host form of ID 1040 writes just the ID and one Uuid.
		/// </summary>
		public bool S2CForceTargetEnd(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1040;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1040);
        }
		/// <summary>
		/// ID 1041 sends userID followed by a list of ACostumeItem. The same list type also appears
		/// in ID 1047.
		/// </summary>
		public bool S2CCostumeAppearence(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Collections.Generic.List<SyncClient.ACostumeItem> costumeList)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1041;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, costumeList);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1041);
        }
		/// <summary>
		/// The multi-host form of ID 1041 uses the same two-field payload.
		/// </summary>
		public bool S2CCostumeAppearence(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Collections.Generic.List<SyncClient.ACostumeItem> costumeList)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1041;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, costumeList);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1041);
        }
		/// <summary>
		/// Despite the List in its name, ID 1042 sends a single AQuestComplete value, not a list.
		/// </summary>
		public bool S2CQuestListComplete(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.AQuestComplete completeQuest)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1042;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, completeQuest);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1042);
        }
		/// <summary>
		/// The multi-host form of ID 1042 also sends a single AQuestComplete value.
		/// </summary>
		public bool S2CQuestListComplete(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.AQuestComplete completeQuest)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1042;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, completeQuest);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1042);
        }
		/// <summary>
		/// ID 1043 sends userID and then a List of AQuestDoing, encoded by one list call.
		/// </summary>
		public bool S2CQuestListDoing(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Collections.Generic.List<SyncClient.AQuestDoing> doingList)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1043;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, doingList);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1043);
        }
		/// <summary>
		/// The multi-host form of ID 1043 uses the same layout.
		/// </summary>
		public bool S2CQuestListDoing(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Collections.Generic.List<SyncClient.AQuestDoing> doingList)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1043;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, doingList);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1043);
        }
		/// <summary>
		/// IDs 1044, 1045 and 1046 share an identical parameter list and write order, so the RmiID
		/// is the only thing that tells them apart on the wire. For example, S2CQuestStart(h, ctx,
		/// u, t, 7) produces the fields 1044, u, t, 7 and sends them to {h}.
		/// </summary>
		public bool S2CQuestStart(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 questIdx)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1044;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, targetID);
			Marshaler.Write(__msg, questIdx);
			// The single-host wrap sends one message, and the ID 1044 given here matches the one
			// written at the start.
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1044);
        }
		/// <summary>
		/// The multi-host form of ID 1044 uses the same userID, targetID, questIdx layout.
		/// </summary>
		public bool S2CQuestStart(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 questIdx)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1044;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, targetID);
			Marshaler.Write(__msg, questIdx);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1044);
        }
		/// <summary>
		/// ID 1045 has the same fields as ID 1044, so copying a method between these two without
		/// changing both ID literals would send the wrong call.
		/// </summary>
		public bool S2CQuestEnd(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 questIdx)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1045;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, targetID);
			Marshaler.Write(__msg, questIdx);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1045);
        }
		/// <summary>
		/// In the multi-host form of ID 1045, both ID literals must stay in step as well.
		/// </summary>
		public bool S2CQuestEnd(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 questIdx)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1045;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, targetID);
			Marshaler.Write(__msg, questIdx);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1045);
        }
		/// <summary>
		/// ID 1046 follows the same three-field pattern as IDs 1044 and 1045.
		/// </summary>
		public bool S2CQuestCancel(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 questIdx)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1046;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, targetID);
			// questIdx is an Int32, so it goes through the unqualified Marshaler like every other
			// Int32 field here.
			Marshaler.Write(__msg, questIdx);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1046);
        }
		/// <summary>
		/// The multi-host form of ID 1046 writes the same fields in the same order.
		/// </summary>
		public bool S2CQuestCancel(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 questIdx)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1046;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, targetID);
			Marshaler.Write(__msg, questIdx);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1046);
        }
		/// <summary>
		/// ID 1047 pairs userCon with a costume list and has no separate userID field, like ID
		/// 1037.
		/// </summary>
		public bool S2CUserInfo(HostID remote, RmiContext rmiContext, SyncClient.AUserConstructor userCon, System.Collections.Generic.List<SyncClient.ACostumeItem> costumeList)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1047;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userCon);
			SyncClient.Marshaler.Write(__msg, costumeList);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1047);
        }
		/// <summary>
		/// The multi-host form of ID 1047 writes userCon and then costumeList.
		/// </summary>
		public bool S2CUserInfo(HostID[] remotes, RmiContext rmiContext, SyncClient.AUserConstructor userCon, System.Collections.Generic.List<SyncClient.ACostumeItem> costumeList)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1047;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userCon);
			SyncClient.Marshaler.Write(__msg, costumeList);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1047);
        }
		/// <summary>
		/// ID 1048 sends userID and a JInt userVD in the same two-field shape as ID 1036.
		/// </summary>
		public bool S2CClientVD(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.JInt userVD)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1048;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, userVD);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1048);
        }
		/// <summary>
		/// The multi-host form of ID 1048 uses the same layout.
		/// </summary>
		public bool S2CClientVD(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.JInt userVD)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1048;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, userVD);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1048);
        }
		/// <summary>
		/// ID 1049 mixes field types: a Uuid, then an Int32 coinType through the unqualified
		/// Marshaler, then a JInt nowCoin through SyncClient.Marshaler.
		/// </summary>
		public bool S2CUserCoin(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 coinType, SyncClient.JInt nowCoin)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1049;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			Marshaler.Write(__msg, coinType);
			SyncClient.Marshaler.Write(__msg, nowCoin);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1049);
        }
		/// <summary>
		/// The multi-host form of ID 1049 writes the same three fields in the same order.
		/// </summary>
		public bool S2CUserCoin(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 coinType, SyncClient.JInt nowCoin)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1049;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			Marshaler.Write(__msg, coinType);
			SyncClient.Marshaler.Write(__msg, nowCoin);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1049);
        }
		/// <summary>
		/// ID 1050 writes attackerID and defenderID, both Uuid, followed by damageIdx and
		/// projectileIdx, both Int32. Each adjacent pair shares a type, so swaps compile without
		/// error.
		/// </summary>
		public bool S2CProjectileStart(HostID remote, RmiContext rmiContext, SyncClient.Uuid attackerID, SyncClient.Uuid defenderID, System.Int32 damageIdx, System.Int32 projectileIdx)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1050;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, attackerID);
			SyncClient.Marshaler.Write(__msg, defenderID);
			Marshaler.Write(__msg, damageIdx);
			Marshaler.Write(__msg, projectileIdx);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1050);
        }
		/// <summary>
		/// The multi-host form of ID 1050 uses the identical four-field layout.
		/// </summary>
		public bool S2CProjectileStart(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid attackerID, SyncClient.Uuid defenderID, System.Int32 damageIdx, System.Int32 projectileIdx)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1050;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, attackerID);
			SyncClient.Marshaler.Write(__msg, defenderID);
			Marshaler.Write(__msg, damageIdx);
			Marshaler.Write(__msg, projectileIdx);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1050);
        }
		/// <summary>
		/// ID 1051 sends attackerID and projectileIdx with no defender field, so it writes two
		/// fewer values than ID 1050.
		/// </summary>
		public bool S2CProjectileEnd(HostID remote, RmiContext rmiContext, SyncClient.Uuid attackerID, System.Int32 projectileIdx)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1051;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, attackerID);
			Marshaler.Write(__msg, projectileIdx);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1051);
        }
		/// <summary>
		/// The multi-host form of ID 1051 writes the same two fields.
		/// </summary>
		public bool S2CProjectileEnd(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid attackerID, System.Int32 projectileIdx)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1051;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, attackerID);
			Marshaler.Write(__msg, projectileIdx);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1051);
        }
		/// <summary>
		/// ID 1052 sends userID and a whole list of AProfessionsInfo.
		/// </summary>
		public bool S2CUserProfessionsInfo(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Collections.Generic.List<SyncClient.AProfessionsInfo> professionsList)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1052;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, professionsList);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1052);
        }
		/// <summary>
		/// The multi-host form of ID 1052 uses the same layout.
		/// </summary>
		public bool S2CUserProfessionsInfo(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Collections.Generic.List<SyncClient.AProfessionsInfo> professionsList)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1052;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			SyncClient.Marshaler.Write(__msg, professionsList);
      
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1052);
        }
		/// <summary>
		/// ID 1053 sends one AProfessionsInfo, preceded by an Int32 professionsType written between
		/// userID and the info value.
		/// </summary>
		public bool S2CProfessionsInfo(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 professionsType, SyncClient.AProfessionsInfo professionsInfo)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1053;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			Marshaler.Write(__msg, professionsType);
			SyncClient.Marshaler.Write(__msg, professionsInfo);
			return RmiSend(new HostID[] { remote }, rmiContext, __msg, string.Empty,(RmiID)1053);
        }
		/// <summary>
		/// The multi-host form of ID 1053 is the last call in this class, with the same three-field
		/// layout as its single-host twin.
		/// </summary>
		public bool S2CProfessionsInfo(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 professionsType, SyncClient.AProfessionsInfo professionsInfo)
        {
            Message __msg = new Message();
            __msg.SimplePacketMode = core.IsSimplePacketMode();
            RmiID __id = (RmiID)1053;
            __msg.Write(__id);
             SyncClient.Marshaler.Write(__msg, userID);
			Marshaler.Write(__msg, professionsType);
			SyncClient.Marshaler.Write(__msg, professionsInfo);
      
           // As everywhere in this class, the ID given to RmiSend repeats the one written first
           // into the message.
           return RmiSend(remotes, rmiContext, __msg, string.Empty,(RmiID)1053);
        }
	}
}
