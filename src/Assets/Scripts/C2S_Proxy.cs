//RmiProxy File use with Proud Engine

using Nettention.Proud;

namespace SyncC2S
{
	/// <summary>
	/// Client-side sender for the C2S remote calls. Each public method builds a fresh Message,
	/// writes the call's RmiID first, then writes every argument in declared order, and passes the
	/// bytes to the RmiSend of the RmiProxy base. Every call has two overloads: one takes a single
	/// HostID and one takes an array, and both build identical bytes. The order of the Write calls
	/// is the wire layout, so the receiving side must read the same types in the same order. The
	/// compiler cannot catch a mismatch between the two ends, so any edit here needs a matching
	/// edit in the reader.
	/// </summary>
	internal class Proxy : Nettention.Proud.RmiProxy
	{
		private const string RmiName_C2SCharacterJoin = "";
		private const string RmiName_C2SClientMove = "";
		private const string RmiName_C2SClientOut = "";
		private const string RmiName_C2SClientJump = "";
		private const string RmiName_C2SClientFly = "";
		private const string RmiName_C2SClientRevive = "";
		private const string RmiName_C2SChangeStance = "";
		private const string RmiName_C2SSpellUse = "";
		private const string RmiName_C2SSpellCancel = "";
		private const string RmiName_C2SStorageList = "";
		private const string RmiName_C2SUserInfo = "";
		private const string RmiName_C2SItemSwap = "";
		private const string RmiName_C2SItemUse = "";
		private const string RmiName_C2SItemRelease = "";
		private const string RmiName_C2SItemAging = "";
		private const string RmiName_C2SItemRebirth = "";
		private const string RmiName_C2SItemDisassemble = "";
		private const string RmiName_C2SItemEnhance = "";
		private const string RmiName_C2SItemEnchant = "";
		private const string RmiName_C2SItemLocked = "";
		private const string RmiName_C2SIllustratedBook = "";
		private const string RmiName_C2SUseIllustratedBookPage = "";
		private const string RmiName_C2SAddStatPoint = "";
		private const string RmiName_C2SResetStatPoint = "";
		private const string RmiName_C2SQuestStart = "";
		private const string RmiName_C2SQuestEnd = "";
		private const string RmiName_C2SQuestCancel = "";
		private const string RmiName_C2SQuestLock = "";
		private const string RmiName_C2SItemMake = "";
		private const string RmiName_C2SSignUpGameRoom = "";
		private const string RmiName_C2SAcceptGameRoom = "";
		private const string RmiName_C2SCancelSignUpGameRoom = "";
		private const string RmiName_C2SOutGameRoom = "";
		private const string RmiName_C2SCreateParty = "";
		private const string RmiName_C2SInviteParty = "";
		private const string RmiName_C2SOutParty = "";
		private const string RmiName_C2SAcceptParty = "";
		private const string RmiName_C2SItemSell = "";
		private const string RmiName_C2SItemSellList = "";
		private const string RmiName_C2SEmotion = "";
		private const string RmiName_C2SChangeWeaponStance = "";
		private const string RmiName_C2SMoveWayPoint = "";
		private const string RmiName_C2SSetReturnPointIdx = "";
		private const string RmiName_C2SMusicality = "";
		private const string RmiName_C2SPicture = "";
		private const string RmiName_C2SReborn = "";
		private const string RmiName_C2SEnhanceSpell = "";
		private const string RmiName_C2SCharacterFall = "";
		private const string RmiName_C2SSyncChat = "";
		private const string RmiName_C2SAudienceMode = "";
		private const string RmiName_C2SBoostUse = "";
		
		private const string RmiName_C2SStoreItemList = "";
		private const string RmiName_C2SItemBuy = "";
		private const string RmiName_C2STradeStart = "";
		private const string RmiName_C2STradeAccept = "";
		private const string RmiName_C2STradeItem = "";
		private const string RmiName_C2STradeGold = "";
		private const string RmiName_C2STradeReady = "";
		private const string RmiName_C2STradeComplete = "";
		private const string RmiName_C2STradeFail = "";
		
		private const string RmiName_C2SFriendMemberInfo = "";
		private const string RmiName_C2SInsertFriendMember = "";
		private const string RmiName_C2SInsertFriendMemberAccept = "";
		private const string RmiName_C2SDeleteFriendMember = "";
		private const string RmiName_C2SBlockMemberInfo = "";
		private const string RmiName_C2SInsertBlockMember = "";
		private const string RmiName_C2SDeleteBlockMember = "";
		
		private const string RmiName_C2SCreateGuild = "";
		private const string RmiName_C2SGuildInfo = "";
		private const string RmiName_C2SGuildMemberInfo = "";
		private const string RmiName_C2SDoGuildAuthority = "";
		private const string RmiName_C2SFindGuildName = "";
		private const string RmiName_C2SGuildInfoByIdx = "";
		private const string RmiName_C2SInsertGuildMemberAccept = "";
		
		private const string RmiName_C2SCreateFamily = "";
		private const string RmiName_C2SCreateFamilyAccept = "";
		private const string RmiName_C2SDoFamilyAuthority = "";
		private const string RmiName_C2SFamilyInfo = "";
		private const string RmiName_C2SFamilyMemberInfo = "";
		
		private const string RmiName_C2SNowServerTime = "";
		private const string RmiName_C2SRecallAccept = "";
		private const string RmiName_C2SVOTCancel = "";
		
		private const string RmiName_C2SSubjugationStart = "";
		private const string RmiName_C2SSubjugationEnd = "";
		private const string RmiName_C2SLeaderBoardList = "";
		private const string RmiName_C2SResetSpellPoint = "";
		private const string RmiName_C2SGetSubjugationFreePassCount = "";
		private const string RmiName_C2SReviveAccept = "";
		private const string RmiName_C2SPublishTicket = "";
		private const string RmiName_C2SClientTargetOn = "";
		private const string RmiName_C2SClientTargetOff = "";
		private const string RmiName_C2SUseCashItem = "";
		private const string RmiName_C2SUseCashItemString = "";
		private const string RmiName_C2SPurchaseCash = "";
		private const string RmiName_C2SPurchaseCashItem = "";

		private const string RmiName_First = "";
		
		/// <summary>
		/// Sets no state of its own. Every send reads the core from the base class, and
		/// GetRmiIDList reads its list from Common, so nothing in this class has to be initialised
		/// before use beyond what the base provides.
		/// </summary>
		public Proxy()
		{
		}

		/// <summary>
		/// Layout after the ID, seven fields: id (String), characterIdx (Int32), sessionKey
		/// (String), dbCacheIdx (Int32), roomIdx (Int64), countryCode (String), ticketID (Int64).
		/// characterIdx and dbCacheIdx share a type, and so do roomIdx and ticketID. Swapping
		/// either pair at a call site or in this body would still compile, but the far side would
		/// read each value into the other's field.
		/// </summary>
		public bool C2SCharacterJoin(HostID remote, RmiContext rmiContext, System.String id, System.Int32 characterIdx, System.String sessionKey, System.Int32 dbCacheIdx, System.Int64 roomIdx, System.String countryCode, System.Int64 ticketID)
		{
			// Each call builds its own Message, so nothing written by an earlier call carries into
			// this one.
			Message msg = new Message();
			// The packet mode is copied from the core when the message is built, so a message
			// always matches the mode the core reports at that moment rather than a value fixed
			// when the proxy was created.
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SCharacterJoin;
			// The ID is written before any argument, so a reader can tell which call this is
			// before parsing the rest. Moving any Write above this line would shift every field by
			// one slot on the far side.
			msg.Write((RmiID)(rmiID));
			// Strings and primitive values go through the library's Nettention.Proud.Marshaler.
			// The project's own types, seen in later methods, go through SyncClient.Marshaler
			// instead.
			Nettention.Proud.Marshaler.Write(msg, id);
			Nettention.Proud.Marshaler.Write(msg, characterIdx);
			Nettention.Proud.Marshaler.Write(msg, sessionKey);
			Nettention.Proud.Marshaler.Write(msg, dbCacheIdx);
			// roomIdx is written through the Int64 overload. A caller passing an int is widened by
			// the parameter type, so the wire width does not depend on what the caller held.
			Nettention.Proud.Marshaler.Write(msg, roomIdx);
			Nettention.Proud.Marshaler.Write(msg, countryCode);
			Nettention.Proud.Marshaler.Write(msg, ticketID);
			// The single-host form wraps its one HostID in a one-element array so that both
			// overloads end in the same RmiSend call. For example, a remote h becomes remotes =
			// [h], with Length 1.
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			// The RmiID is passed to RmiSend here as well as written into the message, and the two
			// must name the same call; every method in this class keeps them identical. The bool
			// from RmiSend is returned unchanged, with no retry or logging when it is false.
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SCharacterJoin);
		}
		
		/// <summary>
		/// Array form of the join call. It writes the same seven fields in the same order and hands
		/// the caller's array straight to RmiSend, so the message goes to whatever hosts the caller
		/// put in it. A one-element array gives the same result as the single-host overload.
		/// </summary>
		public bool C2SCharacterJoin(HostID[] remotes, RmiContext rmiContext, System.String id, System.Int32 characterIdx, System.String sessionKey, System.Int32 dbCacheIdx, System.Int64 roomIdx, System.String countryCode, System.Int64 ticketID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SCharacterJoin;
			msg.Write((RmiID)(rmiID));
			Nettention.Proud.Marshaler.Write(msg, id);
			Nettention.Proud.Marshaler.Write(msg, characterIdx);
			Nettention.Proud.Marshaler.Write(msg, sessionKey);
			Nettention.Proud.Marshaler.Write(msg, dbCacheIdx);
			Nettention.Proud.Marshaler.Write(msg, roomIdx);
			Nettention.Proud.Marshaler.Write(msg, countryCode);
			Nettention.Proud.Marshaler.Write(msg, ticketID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SCharacterJoin);
		}
		

		/// <summary>
		/// Layout: userID (Uuid), userMoveStatus (Int32), then userPos and userRadian, both
		/// JVector3. Position and rotation share a type, so only this sequence and its reader keep
		/// them apart. Custom types are encoded by SyncClient.Marshaler, whose format is defined in
		/// that project and not in this class.
		/// </summary>
		public bool C2SClientMove(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 userMoveStatus, SyncClient.JVector3 userPos, SyncClient.JVector3 userRadian)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SClientMove;
			msg.Write((RmiID)(rmiID));
			// Uuid and JVector3 go through the project marshaler, while the Int32 next to them
			// goes through the library one. Changing a parameter's type can therefore move it from
			// one marshaler to the other and change its encoding.
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, userMoveStatus);
			SyncClient.Marshaler.Write(msg, userPos);
			SyncClient.Marshaler.Write(msg, userRadian);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SClientMove);
		}
		
		/// <summary>
		/// Multi-host move. It writes the same four fields after the ID, in the order userID,
		/// status, position, rotation, to each host listed in remotes.
		/// </summary>
		public bool C2SClientMove(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 userMoveStatus, SyncClient.JVector3 userPos, SyncClient.JVector3 userRadian)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SClientMove;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, userMoveStatus);
			SyncClient.Marshaler.Write(msg, userPos);
			SyncClient.Marshaler.Write(msg, userRadian);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SClientMove);
		}
		

		/// <summary>
		/// The payload is only the user's Uuid after the ID, so the RmiID alone says what the
		/// message means.
		/// </summary>
		public bool C2SClientOut(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SClientOut;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SClientOut);
		}
		
		/// <summary>
		/// Array form of the out call: it sends the same single-Uuid payload to each listed host.
		/// </summary>
		public bool C2SClientOut(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SClientOut;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SClientOut);
		}
		

		/// <summary>
		/// The payload is just userID. The message carries no position or other value, so any jump
		/// details must come from the receiver's own state.
		/// </summary>
		public bool C2SClientJump(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SClientJump;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SClientJump);
		}
		
		/// <summary>
		/// Jump message for several hosts. The bytes are the same as in the single-host form.
		/// </summary>
		public bool C2SClientJump(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SClientJump;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SClientJump);
		}
		

		/// <summary>
		/// userID, then isFly as a Boolean through the library marshaler. Both true and false are
		/// written, so the message has one shape for either state and the receiver always reads the
		/// flag.
		/// </summary>
		public bool C2SClientFly(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Boolean isFly)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SClientFly;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			// The flag is a Boolean here. Several other on/off fields in this class are Int32, so
			// each reader has to follow the type used by its own call.
			Nettention.Proud.Marshaler.Write(msg, isFly);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SClientFly);
		}
		
		/// <summary>
		/// Array form of the fly message, with the same Uuid-then-Boolean layout.
		/// </summary>
		public bool C2SClientFly(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Boolean isFly)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SClientFly;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, isFly);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SClientFly);
		}
		

		/// <summary>
		/// After userID come two Int32 fields, reviveType and then wayPointIdx. They have the same
		/// type, so swapping them compiles and only this order of writes keeps them apart.
		/// </summary>
		public bool C2SClientRevive(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 reviveType, System.Int32 wayPointIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SClientRevive;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, reviveType);
			Nettention.Proud.Marshaler.Write(msg, wayPointIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SClientRevive);
		}
		
		/// <summary>
		/// The same three-field revive payload, sent to every host in the array.
		/// </summary>
		public bool C2SClientRevive(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 reviveType, System.Int32 wayPointIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SClientRevive;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, reviveType);
			Nettention.Proud.Marshaler.Write(msg, wayPointIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SClientRevive);
		}
		

		/// <summary>
		/// userID, then changedStance as an Int32. C2SChangeWeaponStance has exactly the same shape
		/// under its own RmiID, so only the leading ID tells the two apart on the wire.
		/// </summary>
		public bool C2SChangeStance(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 changedStance)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SChangeStance;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, changedStance);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SChangeStance);
		}
		
		/// <summary>
		/// Multi-host stance change, with the same Uuid-plus-Int32 bytes.
		/// </summary>
		public bool C2SChangeStance(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 changedStance)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SChangeStance;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, changedStance);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SChangeStance);
		}
		

		/// <summary>
		/// Layout: userID and targetID (both Uuid), userPos and userRot (both JVector3), skillIdx
		/// (Int32), then usePos (JVector3). There are three JVector3 values and two Uuids among six
		/// fields, so many same-typed arguments sit next to each other. The Int32 between userRot
		/// and usePos is the only type break, and a reorder among the vectors compiles without
		/// complaint.
		/// </summary>
		public bool C2SSpellUse(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, SyncClient.JVector3 userPos, SyncClient.JVector3 userRot, System.Int32 skillIdx, SyncClient.JVector3 usePos)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SSpellUse;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			SyncClient.Marshaler.Write(msg, userPos);
			SyncClient.Marshaler.Write(msg, userRot);
			Nettention.Proud.Marshaler.Write(msg, skillIdx);
			// usePos is written after skillIdx and not with the other vectors. A reader that takes
			// all three JVector3 values in a row would misread the skill index.
			SyncClient.Marshaler.Write(msg, usePos);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SSpellUse);
		}
		
		/// <summary>
		/// Array form of the spell call: the same six fields after the ID, written in the same
		/// order.
		/// </summary>
		public bool C2SSpellUse(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, SyncClient.JVector3 userPos, SyncClient.JVector3 userRot, System.Int32 skillIdx, SyncClient.JVector3 usePos)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SSpellUse;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			SyncClient.Marshaler.Write(msg, userPos);
			SyncClient.Marshaler.Write(msg, userRot);
			Nettention.Proud.Marshaler.Write(msg, skillIdx);
			SyncClient.Marshaler.Write(msg, usePos);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SSpellUse);
		}
		

		/// <summary>
		/// userID, then skillIdx. The cancel carries no target or position, unlike C2SSpellUse.
		/// </summary>
		public bool C2SSpellCancel(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 skillIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SSpellCancel;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, skillIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SSpellCancel);
		}
		
		/// <summary>
		/// Multi-host cancel, with the same two fields.
		/// </summary>
		public bool C2SSpellCancel(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 skillIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SSpellCancel;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, skillIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SSpellCancel);
		}
		

		/// <summary>
		/// Unlike most calls here, the Int32 storageType is written before userID. A reader copied
		/// from the usual userID-first pattern would try to parse an int as a Uuid.
		/// </summary>
		public bool C2SStorageList(HostID remote, RmiContext rmiContext, System.Int32 storageType, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SStorageList;
			msg.Write((RmiID)(rmiID));
			// storageType comes first on purpose in this layout. Keep it in first place if this
			// method is edited, or the reader must change too.
			Nettention.Proud.Marshaler.Write(msg, storageType);
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SStorageList);
		}
		
		/// <summary>
		/// The array form keeps the same storageType-then-userID order.
		/// </summary>
		public bool C2SStorageList(HostID[] remotes, RmiContext rmiContext, System.Int32 storageType, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SStorageList;
			msg.Write((RmiID)(rmiID));
			Nettention.Proud.Marshaler.Write(msg, storageType);
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SStorageList);
		}
		

		/// <summary>
		/// Only the user's Uuid follows the ID.
		/// </summary>
		public bool C2SUserInfo(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SUserInfo;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SUserInfo);
		}
		
		/// <summary>
		/// Array form of the user-info request, with the same one-field payload.
		/// </summary>
		public bool C2SUserInfo(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SUserInfo;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SUserInfo);
		}
		
		/// <summary>
		/// userID, then four Int32 values in the order nowStorageType, nextStorageType, nowSlot,
		/// nextSlot. Both storage types come before both slots; they are not written as
		/// storage/slot pairs. For example, moving from storage 1 slot 3 to storage 2 slot 5 is
		/// written as 1, 2, 3, 5.
		/// </summary>
		public bool C2SItemSwap(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 nowStorageType, System.Int32 nextStorageType, System.Int32 nowSlot, System.Int32 nextSlot)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemSwap;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, nowStorageType);
			Nettention.Proud.Marshaler.Write(msg, nextStorageType);
			Nettention.Proud.Marshaler.Write(msg, nowSlot);
			Nettention.Proud.Marshaler.Write(msg, nextSlot);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemSwap);
		}
		
		/// <summary>
		/// Multi-host swap, with the same storage-types-then-slots order.
		/// </summary>
		public bool C2SItemSwap(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 nowStorageType, System.Int32 nextStorageType, System.Int32 nowSlot, System.Int32 nextSlot)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemSwap;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, nowStorageType);
			Nettention.Proud.Marshaler.Write(msg, nextStorageType);
			Nettention.Proud.Marshaler.Write(msg, nowSlot);
			Nettention.Proud.Marshaler.Write(msg, nextSlot);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemSwap);
		}
		

		/// <summary>
		/// userID, storageType, slotIdx. Release, Aging and Rebirth share this exact three-field
		/// shape, so only the RmiID tells these four item calls apart.
		/// </summary>
		public bool C2SItemUse(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 slotIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemUse;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, slotIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemUse);
		}
		
		/// <summary>
		/// Array form of the item-use call.
		/// </summary>
		public bool C2SItemUse(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 slotIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemUse;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, slotIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemUse);
		}
		

		/// <summary>
		/// Same userID/storageType/slotIdx layout as C2SItemUse, under its own RmiID.
		/// </summary>
		public bool C2SItemRelease(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 slotIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemRelease;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, slotIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemRelease);
		}
		
		/// <summary>
		/// Multi-host release, with the same three fields.
		/// </summary>
		public bool C2SItemRelease(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 slotIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemRelease;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, slotIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemRelease);
		}
		

		/// <summary>
		/// The third call with the storage-type-plus-slot shape. Changing the field order here
		/// without changing the receiver would break only this call, because each call is decoded
		/// on its own.
		/// </summary>
		public bool C2SItemAging(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 slotIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemAging;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, slotIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemAging);
		}
		
		/// <summary>
		/// Array form of the aging call.
		/// </summary>
		public bool C2SItemAging(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 slotIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemAging;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, slotIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemAging);
		}
		

		/// <summary>
		/// The fourth call with the userID/storageType/slotIdx layout.
		/// </summary>
		public bool C2SItemRebirth(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 slotIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemRebirth;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, slotIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemRebirth);
		}
		
		/// <summary>
		/// Multi-host rebirth, with identical bytes.
		/// </summary>
		public bool C2SItemRebirth(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 slotIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemRebirth;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, slotIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemRebirth);
		}
		

		/// <summary>
		/// userID, storageType, then slotIdxArray, a List of Int32 written by SyncClient.Marshaler.
		/// Several slots in one storage go in one message; for example storage 0 with slots [2, 4,
		/// 7] is a single call. All listed slots share the one storage type.
		/// </summary>
		public bool C2SItemDisassemble(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Collections.Generic.List<System.Int32> slotIdxArray)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemDisassemble;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			// The list is written by the project marshaler, not by the library, so its length
			// prefix and element format are whatever SyncClient.Marshaler defines for List<Int32>.
			SyncClient.Marshaler.Write(msg, slotIdxArray);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemDisassemble);
		}
		
		/// <summary>
		/// Array form of the disassemble call, with the same list payload.
		/// </summary>
		public bool C2SItemDisassemble(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Collections.Generic.List<System.Int32> slotIdxArray)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemDisassemble;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			SyncClient.Marshaler.Write(msg, slotIdxArray);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemDisassemble);
		}
		

		/// <summary>
		/// userID, scrollSlotIdx, storageType, itemSlotIdx. The scroll slot comes first and is sent
		/// without a storage type of its own, while the item slot follows its storage type. All
		/// three are Int32, so an argument-order slip compiles.
		/// </summary>
		public bool C2SItemEnhance(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 scrollSlotIdx, System.Int32 storageType, System.Int32 itemSlotIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemEnhance;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, scrollSlotIdx);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, itemSlotIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemEnhance);
		}
		
		/// <summary>
		/// Multi-host enhance, with the same four fields.
		/// </summary>
		public bool C2SItemEnhance(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 scrollSlotIdx, System.Int32 storageType, System.Int32 itemSlotIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemEnhance;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, scrollSlotIdx);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, itemSlotIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemEnhance);
		}
		

		/// <summary>
		/// Same field order as C2SItemEnhance, scroll slot first; only the RmiID differs.
		/// </summary>
		public bool C2SItemEnchant(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 scrollSlotIdx, System.Int32 storageType, System.Int32 itemSlotIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemEnchant;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, scrollSlotIdx);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, itemSlotIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemEnchant);
		}
		
		/// <summary>
		/// Array form of the enchant call.
		/// </summary>
		public bool C2SItemEnchant(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 scrollSlotIdx, System.Int32 storageType, System.Int32 itemSlotIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemEnchant;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, scrollSlotIdx);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, itemSlotIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemEnchant);
		}
		

		/// <summary>
		/// userID, storageType, storagePos (Int32), then isLocked as a Boolean. C2SQuestLock also
		/// carries a lock flag but writes it as an Int32, so the two flags go through different
		/// Write overloads.
		/// </summary>
		public bool C2SItemLocked(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 storagePos, System.Boolean isLocked)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemLocked;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, storagePos);
			Nettention.Proud.Marshaler.Write(msg, isLocked);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemLocked);
		}
		
		/// <summary>
		/// Multi-host item lock, with the same Boolean last field.
		/// </summary>
		public bool C2SItemLocked(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 storagePos, System.Boolean isLocked)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemLocked;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, storagePos);
			Nettention.Proud.Marshaler.Write(msg, isLocked);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemLocked);
		}
		

		/// <summary>
		/// userID, then illustratedBookType as an Int32.
		/// </summary>
		public bool C2SIllustratedBook(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 illustratedBookType)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SIllustratedBook;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, illustratedBookType);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SIllustratedBook);
		}
		
		/// <summary>
		/// Array form of the book request.
		/// </summary>
		public bool C2SIllustratedBook(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 illustratedBookType)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SIllustratedBook;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, illustratedBookType);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SIllustratedBook);
		}
		

		/// <summary>
		/// userID, illustratedBookType, useIdx. The book type comes before the index.
		/// </summary>
		public bool C2SUseIllustratedBookPage(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 illustratedBookType, System.Int32 useIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SUseIllustratedBookPage;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, illustratedBookType);
			Nettention.Proud.Marshaler.Write(msg, useIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SUseIllustratedBookPage);
		}
		
		/// <summary>
		/// Multi-host page use.
		/// </summary>
		public bool C2SUseIllustratedBookPage(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 illustratedBookType, System.Int32 useIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SUseIllustratedBookPage;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, illustratedBookType);
			Nettention.Proud.Marshaler.Write(msg, useIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SUseIllustratedBookPage);
		}
		

		/// <summary>
		/// userID, addStatType, addStatCount, both Int32. The count is written as given, so adding
		/// 3 points is one message carrying 3.
		/// </summary>
		public bool C2SAddStatPoint(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 addStatType, System.Int32 addStatCount)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SAddStatPoint;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, addStatType);
			Nettention.Proud.Marshaler.Write(msg, addStatCount);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SAddStatPoint);
		}
		
		/// <summary>
		/// Array form of the stat call.
		/// </summary>
		public bool C2SAddStatPoint(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 addStatType, System.Int32 addStatCount)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SAddStatPoint;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, addStatType);
			Nettention.Proud.Marshaler.Write(msg, addStatCount);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SAddStatPoint);
		}
		

		/// <summary>
		/// Only userID follows the ID, so the reset has no parameters beyond the user.
		/// </summary>
		public bool C2SResetStatPoint(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SResetStatPoint;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SResetStatPoint);
		}
		
		/// <summary>
		/// Multi-host reset.
		/// </summary>
		public bool C2SResetStatPoint(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SResetStatPoint;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SResetStatPoint);
		}
		

		/// <summary>
		/// userID, targetID, questIdx. Start, End and Cancel share this exact layout, so the RmiID
		/// is the only difference between them on the wire.
		/// </summary>
		public bool C2SQuestStart(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 questIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SQuestStart;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			Nettention.Proud.Marshaler.Write(msg, questIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SQuestStart);
		}
		
		/// <summary>
		/// Array form of quest start.
		/// </summary>
		public bool C2SQuestStart(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 questIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SQuestStart;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			Nettention.Proud.Marshaler.Write(msg, questIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SQuestStart);
		}
		

		/// <summary>
		/// Same two-Uuid-plus-Int32 layout as C2SQuestStart.
		/// </summary>
		public bool C2SQuestEnd(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 questIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SQuestEnd;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			Nettention.Proud.Marshaler.Write(msg, questIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SQuestEnd);
		}
		
		/// <summary>
		/// Multi-host quest end.
		/// </summary>
		public bool C2SQuestEnd(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 questIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SQuestEnd;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			Nettention.Proud.Marshaler.Write(msg, questIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SQuestEnd);
		}
		

		/// <summary>
		/// The third call with the quest layout, told apart from the others by its RmiID only.
		/// </summary>
		public bool C2SQuestCancel(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 questIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SQuestCancel;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			Nettention.Proud.Marshaler.Write(msg, questIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SQuestCancel);
		}
		
		/// <summary>
		/// Array form of quest cancel.
		/// </summary>
		public bool C2SQuestCancel(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 questIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SQuestCancel;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			Nettention.Proud.Marshaler.Write(msg, questIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SQuestCancel);
		}
		

		/// <summary>
		/// userID, questIdx, then isLocked. Here isLocked is an Int32, not a Boolean, so the reader
		/// must use the Int32 read even though the name suggests a flag.
		/// </summary>
		public bool C2SQuestLock(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 questIdx, System.Int32 isLocked)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SQuestLock;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, questIdx);
			// The Int32 overload is chosen because of the parameter type. Changing that type to
			// Boolean would change the bytes and require a matching reader change.
			Nettention.Proud.Marshaler.Write(msg, isLocked);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SQuestLock);
		}
		
		/// <summary>
		/// Multi-host quest lock, with the same Int32 flag.
		/// </summary>
		public bool C2SQuestLock(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 questIdx, System.Int32 isLocked)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SQuestLock;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, questIdx);
			Nettention.Proud.Marshaler.Write(msg, isLocked);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SQuestLock);
		}
		

		/// <summary>
		/// userID, professionsKind, makeRecipeIdx, then materialPos1 through materialPos4. All six
		/// values after the Uuid are Int32 and purely positional. All four material slots are
		/// always written, whatever values the caller passes.
		/// </summary>
		public bool C2SItemMake(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 professionsKind, System.Int32 makeRecipeIdx, System.Int32 materialPos1, System.Int32 materialPos2, System.Int32 materialPos3, System.Int32 materialPos4)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemMake;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, professionsKind);
			Nettention.Proud.Marshaler.Write(msg, makeRecipeIdx);
			Nettention.Proud.Marshaler.Write(msg, materialPos1);
			Nettention.Proud.Marshaler.Write(msg, materialPos2);
			Nettention.Proud.Marshaler.Write(msg, materialPos3);
			Nettention.Proud.Marshaler.Write(msg, materialPos4);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemMake);
		}
		
		/// <summary>
		/// Array form of the make call, with seven fields after the ID.
		/// </summary>
		public bool C2SItemMake(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 professionsKind, System.Int32 makeRecipeIdx, System.Int32 materialPos1, System.Int32 materialPos2, System.Int32 materialPos3, System.Int32 materialPos4)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemMake;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, professionsKind);
			Nettention.Proud.Marshaler.Write(msg, makeRecipeIdx);
			Nettention.Proud.Marshaler.Write(msg, materialPos1);
			Nettention.Proud.Marshaler.Write(msg, materialPos2);
			Nettention.Proud.Marshaler.Write(msg, materialPos3);
			Nettention.Proud.Marshaler.Write(msg, materialPos4);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemMake);
		}
		

		/// <summary>
		/// userID, roomKind, roomMinorKind, isAutoMatching. The auto-matching flag is an Int32, not
		/// a Boolean, and the two kinds are written major first.
		/// </summary>
		public bool C2SSignUpGameRoom(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 roomKind, System.Int32 roomMinorKind, System.Int32 isAutoMatching)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SSignUpGameRoom;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, roomKind);
			Nettention.Proud.Marshaler.Write(msg, roomMinorKind);
			Nettention.Proud.Marshaler.Write(msg, isAutoMatching);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SSignUpGameRoom);
		}
		
		/// <summary>
		/// Multi-host room sign-up.
		/// </summary>
		public bool C2SSignUpGameRoom(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 roomKind, System.Int32 roomMinorKind, System.Int32 isAutoMatching)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SSignUpGameRoom;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, roomKind);
			Nettention.Proud.Marshaler.Write(msg, roomMinorKind);
			Nettention.Proud.Marshaler.Write(msg, isAutoMatching);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SSignUpGameRoom);
		}
		

		/// <summary>
		/// userID, roomIdx as Int64, isAccept as Int32. roomIdx has the same Int64 width as roomIdx
		/// in C2SCharacterJoin; an int argument is widened by the signature, so the wire type stays
		/// Int64.
		/// </summary>
		public bool C2SAcceptGameRoom(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int64 roomIdx, System.Int32 isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SAcceptGameRoom;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			// Written through the Int64 overload. The reader must take a 64-bit value here, not
			// the Int32 used for most indexes in this class.
			Nettention.Proud.Marshaler.Write(msg, roomIdx);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SAcceptGameRoom);
		}
		
		/// <summary>
		/// Array form of the room accept call.
		/// </summary>
		public bool C2SAcceptGameRoom(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int64 roomIdx, System.Int32 isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SAcceptGameRoom;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, roomIdx);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SAcceptGameRoom);
		}
		

		/// <summary>
		/// userID, then requestIdx as an Int32.
		/// </summary>
		public bool C2SCancelSignUpGameRoom(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 requestIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SCancelSignUpGameRoom;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, requestIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SCancelSignUpGameRoom);
		}
		
		/// <summary>
		/// Multi-host cancel of a sign-up.
		/// </summary>
		public bool C2SCancelSignUpGameRoom(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 requestIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SCancelSignUpGameRoom;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, requestIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SCancelSignUpGameRoom);
		}
		

		/// <summary>
		/// Only userID; the RmiID carries the whole meaning.
		/// </summary>
		public bool C2SOutGameRoom(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SOutGameRoom;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SOutGameRoom);
		}
		
		/// <summary>
		/// Array form of leaving a room.
		/// </summary>
		public bool C2SOutGameRoom(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SOutGameRoom;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SOutGameRoom);
		}
		

		/// <summary>
		/// userID, targetID. This is the same two-Uuid shape as C2SInviteParty, with a different
		/// RmiID.
		/// </summary>
		public bool C2SCreateParty(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SCreateParty;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SCreateParty);
		}
		
		/// <summary>
		/// Multi-host party creation.
		/// </summary>
		public bool C2SCreateParty(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SCreateParty;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SCreateParty);
		}
		

		/// <summary>
		/// Two Uuids in the same order as C2SCreateParty, user first and target second.
		/// </summary>
		public bool C2SInviteParty(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SInviteParty;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SInviteParty);
		}
		
		/// <summary>
		/// Array form of the invite.
		/// </summary>
		public bool C2SInviteParty(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SInviteParty;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SInviteParty);
		}
		

		/// <summary>
		/// Only userID follows the ID.
		/// </summary>
		public bool C2SOutParty(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SOutParty;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SOutParty);
		}
		
		/// <summary>
		/// Multi-host leave-party.
		/// </summary>
		public bool C2SOutParty(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SOutParty;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SOutParty);
		}
		

		/// <summary>
		/// captainID, then inviteID, then isAccept as a Boolean. The leading Uuid is named
		/// captainID rather than userID, so a reader must not assume the first Uuid is the caller's
		/// own as it is in most calls here.
		/// </summary>
		public bool C2SAcceptParty(HostID remote, RmiContext rmiContext, SyncClient.Uuid captainID, SyncClient.Uuid inviteID, System.Boolean isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SAcceptParty;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, captainID);
			SyncClient.Marshaler.Write(msg, inviteID);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SAcceptParty);
		}
		
		/// <summary>
		/// Array form of the party accept.
		/// </summary>
		public bool C2SAcceptParty(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid captainID, SyncClient.Uuid inviteID, System.Boolean isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SAcceptParty;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, captainID);
			SyncClient.Marshaler.Write(msg, inviteID);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SAcceptParty);
		}
		

		/// <summary>
		/// userID, storageType, storagePos, sellCount, all three after the Uuid are Int32.
		/// sellCount is written last, after the position it refers to.
		/// </summary>
		public bool C2SItemSell(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 storagePos, System.Int32 sellCount)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemSell;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, storagePos);
			Nettention.Proud.Marshaler.Write(msg, sellCount);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemSell);
		}
		
		/// <summary>
		/// Multi-host single-slot sale.
		/// </summary>
		public bool C2SItemSell(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 storagePos, System.Int32 sellCount)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemSell;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, storagePos);
			Nettention.Proud.Marshaler.Write(msg, sellCount);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemSell);
		}
		

		/// <summary>
		/// userID, storageType, slotIdxArray. Unlike C2SItemSell there is no count for each slot;
		/// the list holds slot indices only, all in one storage type.
		/// </summary>
		public bool C2SItemSellList(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Collections.Generic.List<System.Int32> slotIdxArray)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemSellList;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			// The slot list uses the project marshaler's List<Int32> encoding, the same one used
			// for C2SItemDisassemble.
			SyncClient.Marshaler.Write(msg, slotIdxArray);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemSellList);
		}
		
		/// <summary>
		/// Array form of the multi-slot sale.
		/// </summary>
		public bool C2SItemSellList(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Collections.Generic.List<System.Int32> slotIdxArray)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemSellList;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			SyncClient.Marshaler.Write(msg, slotIdxArray);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemSellList);
		}
		

		/// <summary>
		/// userID, then type as an Int32.
		/// </summary>
		public bool C2SEmotion(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 type)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SEmotion;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, type);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SEmotion);
		}
		
		/// <summary>
		/// Multi-host emotion.
		/// </summary>
		public bool C2SEmotion(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 type)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SEmotion;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, type);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SEmotion);
		}
		

		/// <summary>
		/// Same userID-plus-Int32 shape as C2SChangeStance. Only the RmiID distinguishes the two on
		/// the wire.
		/// </summary>
		public bool C2SChangeWeaponStance(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 weaponStance)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SChangeWeaponStance;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, weaponStance);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SChangeWeaponStance);
		}
		
		/// <summary>
		/// Array form of the weapon stance change.
		/// </summary>
		public bool C2SChangeWeaponStance(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 weaponStance)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SChangeWeaponStance;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, weaponStance);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SChangeWeaponStance);
		}
		

		/// <summary>
		/// userID, startWayPoint, destWayPoint, with the start written before the destination. Both
		/// are Int32, so reversing them compiles.
		/// </summary>
		public bool C2SMoveWayPoint(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 startWayPoint, System.Int32 destWayPoint)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SMoveWayPoint;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, startWayPoint);
			Nettention.Proud.Marshaler.Write(msg, destWayPoint);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SMoveWayPoint);
		}
		
		/// <summary>
		/// Multi-host waypoint move.
		/// </summary>
		public bool C2SMoveWayPoint(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 startWayPoint, System.Int32 destWayPoint)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SMoveWayPoint;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, startWayPoint);
			Nettention.Proud.Marshaler.Write(msg, destWayPoint);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SMoveWayPoint);
		}
		

		/// <summary>
		/// userID, then returnPointIdx as an Int32.
		/// </summary>
		public bool C2SSetReturnPointIdx(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 returnPointIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SSetReturnPointIdx;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, returnPointIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SSetReturnPointIdx);
		}
		
		/// <summary>
		/// Array form of setting the return point.
		/// </summary>
		public bool C2SSetReturnPointIdx(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 returnPointIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SSetReturnPointIdx;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, returnPointIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SSetReturnPointIdx);
		}
		

		/// <summary>
		/// userID, then instrumentType, octave and scale (three Int32), then onoff as a Boolean.
		/// For example, instrument 2, octave 4, scale 7, on is written as 2, 4, 7, true after the
		/// Uuid.
		/// </summary>
		public bool C2SMusicality(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 instrumentType, System.Int32 octave, System.Int32 scale, System.Boolean onoff)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SMusicality;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, instrumentType);
			Nettention.Proud.Marshaler.Write(msg, octave);
			Nettention.Proud.Marshaler.Write(msg, scale);
			Nettention.Proud.Marshaler.Write(msg, onoff);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SMusicality);
		}
		
		/// <summary>
		/// Multi-host musicality message, same five fields.
		/// </summary>
		public bool C2SMusicality(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 instrumentType, System.Int32 octave, System.Int32 scale, System.Boolean onoff)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SMusicality;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, instrumentType);
			Nettention.Proud.Marshaler.Write(msg, octave);
			Nettention.Proud.Marshaler.Write(msg, scale);
			Nettention.Proud.Marshaler.Write(msg, onoff);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SMusicality);
		}
		

		/// <summary>
		/// Only userID is written.
		/// </summary>
		public bool C2SPicture(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SPicture;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SPicture);
		}
		
		/// <summary>
		/// Array form of the picture call.
		/// </summary>
		public bool C2SPicture(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SPicture;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SPicture);
		}
		

		/// <summary>
		/// Only userID follows the ID.
		/// </summary>
		public bool C2SReborn(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SReborn;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SReborn);
		}
		
		/// <summary>
		/// Multi-host reborn.
		/// </summary>
		public bool C2SReborn(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SReborn;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SReborn);
		}
		

		/// <summary>
		/// userID, enhanceSpellIdx, materialPos1. There is a single material position, where
		/// C2SItemMake writes four.
		/// </summary>
		public bool C2SEnhanceSpell(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 enhanceSpellIdx, System.Int32 materialPos1)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SEnhanceSpell;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, enhanceSpellIdx);
			Nettention.Proud.Marshaler.Write(msg, materialPos1);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SEnhanceSpell);
		}
		
		/// <summary>
		/// Array form of spell enhancement.
		/// </summary>
		public bool C2SEnhanceSpell(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 enhanceSpellIdx, System.Int32 materialPos1)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SEnhanceSpell;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, enhanceSpellIdx);
			Nettention.Proud.Marshaler.Write(msg, materialPos1);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SEnhanceSpell);
		}
		

		/// <summary>
		/// userID, then gravityAcceleration as a SyncClient.JInt, written by the project marshaler
		/// and not as a plain Int32.
		/// </summary>
		public bool C2SCharacterFall(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.JInt gravityAcceleration)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SCharacterFall;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			// JInt goes through SyncClient.Marshaler, so its byte form is set there. Replacing it
			// with an Int32 would switch to the library overload and change the bytes.
			SyncClient.Marshaler.Write(msg, gravityAcceleration);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SCharacterFall);
		}
		
		/// <summary>
		/// Multi-host fall message.
		/// </summary>
		public bool C2SCharacterFall(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.JInt gravityAcceleration)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SCharacterFall;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, gravityAcceleration);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SCharacterFall);
		}
		

		/// <summary>
		/// chatKind (Int32) is written first, then sendUuid, message (String) and addItem (List of
		/// AItem). This is one of the few calls not led by a Uuid, so a reader expecting the usual
		/// Uuid-first layout would misread it.
		/// </summary>
		public bool C2SSyncChat(HostID remote, RmiContext rmiContext, System.Int32 chatKind, SyncClient.Uuid sendUuid, System.String message, System.Collections.Generic.List<SyncClient.AItem> addItem)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SSyncChat;
			msg.Write((RmiID)(rmiID));
			Nettention.Proud.Marshaler.Write(msg, chatKind);
			SyncClient.Marshaler.Write(msg, sendUuid);
			Nettention.Proud.Marshaler.Write(msg, message);
			// The item list is written even when the chat has no items. What an empty or null list
			// produces is up to SyncClient.Marshaler.
			SyncClient.Marshaler.Write(msg, addItem);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SSyncChat);
		}
		
		/// <summary>
		/// Array form of the chat call, with the same kind-first order.
		/// </summary>
		public bool C2SSyncChat(HostID[] remotes, RmiContext rmiContext, System.Int32 chatKind, SyncClient.Uuid sendUuid, System.String message, System.Collections.Generic.List<SyncClient.AItem> addItem)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SSyncChat;
			msg.Write((RmiID)(rmiID));
			Nettention.Proud.Marshaler.Write(msg, chatKind);
			SyncClient.Marshaler.Write(msg, sendUuid);
			Nettention.Proud.Marshaler.Write(msg, message);
			SyncClient.Marshaler.Write(msg, addItem);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SSyncChat);
		}
		

		/// <summary>
		/// userID, targetID.
		/// </summary>
		public bool C2SAudienceMode(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SAudienceMode;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SAudienceMode);
		}
		
		/// <summary>
		/// Multi-host audience mode.
		/// </summary>
		public bool C2SAudienceMode(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SAudienceMode;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SAudienceMode);
		}
		

		/// <summary>
		/// Only userID follows the ID.
		/// </summary>
		public bool C2SBoostUse(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SBoostUse;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SBoostUse);
		}
		
		/// <summary>
		/// Array form of boost use.
		/// </summary>
		public bool C2SBoostUse(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SBoostUse;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SBoostUse);
		}
		

		/// <summary>
		/// userID, then storeType as an Int32.
		/// </summary>
		public bool C2SStoreItemList(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storeType)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SStoreItemList;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storeType);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SStoreItemList);
		}
		
		/// <summary>
		/// Multi-host store list request.
		/// </summary>
		public bool C2SStoreItemList(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storeType)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SStoreItemList;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storeType);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SStoreItemList);
		}
		

		/// <summary>
		/// userID, storeType, itemIdx, itemCount. These three Int32 values are positional, and
		/// itemCount is written last.
		/// </summary>
		public bool C2SItemBuy(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storeType, System.Int32 itemIdx, System.Int32 itemCount)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemBuy;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storeType);
			Nettention.Proud.Marshaler.Write(msg, itemIdx);
			Nettention.Proud.Marshaler.Write(msg, itemCount);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemBuy);
		}
		
		/// <summary>
		/// Array form of the buy call.
		/// </summary>
		public bool C2SItemBuy(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storeType, System.Int32 itemIdx, System.Int32 itemCount)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SItemBuy;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storeType);
			Nettention.Proud.Marshaler.Write(msg, itemIdx);
			Nettention.Proud.Marshaler.Write(msg, itemCount);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SItemBuy);
		}
		

		/// <summary>
		/// Two Uuids: the first parameter, then defender. No separate user ID comes before them, so
		/// the first Uuid takes the place userID holds in most calls.
		/// </summary>
		public bool C2STradeStart(HostID remote, RmiContext rmiContext, SyncClient.Uuid attacker, SyncClient.Uuid defender)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2STradeStart;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, attacker);
			SyncClient.Marshaler.Write(msg, defender);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2STradeStart);
		}
		
		/// <summary>
		/// Multi-host trade start, with the same two Uuids in the same order.
		/// </summary>
		public bool C2STradeStart(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid attacker, SyncClient.Uuid defender)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2STradeStart;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, attacker);
			SyncClient.Marshaler.Write(msg, defender);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2STradeStart);
		}
		

		/// <summary>
		/// The same two Uuids as C2STradeStart, then onoff as an Int32, not a Boolean.
		/// </summary>
		public bool C2STradeAccept(HostID remote, RmiContext rmiContext, SyncClient.Uuid attacker, SyncClient.Uuid defender, System.Int32 onoff)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2STradeAccept;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, attacker);
			SyncClient.Marshaler.Write(msg, defender);
			Nettention.Proud.Marshaler.Write(msg, onoff);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2STradeAccept);
		}
		
		/// <summary>
		/// Array form of the trade accept.
		/// </summary>
		public bool C2STradeAccept(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid attacker, SyncClient.Uuid defender, System.Int32 onoff)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2STradeAccept;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, attacker);
			SyncClient.Marshaler.Write(msg, defender);
			Nettention.Proud.Marshaler.Write(msg, onoff);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2STradeAccept);
		}
		

		/// <summary>
		/// userID, otherID, onoff (Int32), then one AItem through SyncClient.Marshaler. Each
		/// message carries exactly one item.
		/// </summary>
		public bool C2STradeItem(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid otherID, System.Int32 onoff, SyncClient.AItem item)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2STradeItem;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, otherID);
			Nettention.Proud.Marshaler.Write(msg, onoff);
			SyncClient.Marshaler.Write(msg, item);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2STradeItem);
		}
		
		/// <summary>
		/// Multi-host trade item.
		/// </summary>
		public bool C2STradeItem(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid otherID, System.Int32 onoff, SyncClient.AItem item)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2STradeItem;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, otherID);
			Nettention.Proud.Marshaler.Write(msg, onoff);
			SyncClient.Marshaler.Write(msg, item);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2STradeItem);
		}
		

		/// <summary>
		/// userID, otherID, then nowGold as a JInt.
		/// </summary>
		public bool C2STradeGold(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid otherID, SyncClient.JInt nowGold)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2STradeGold;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, otherID);
			SyncClient.Marshaler.Write(msg, nowGold);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2STradeGold);
		}
		
		/// <summary>
		/// Array form of the trade gold message.
		/// </summary>
		public bool C2STradeGold(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid otherID, SyncClient.JInt nowGold)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2STradeGold;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, otherID);
			SyncClient.Marshaler.Write(msg, nowGold);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2STradeGold);
		}
		

		/// <summary>
		/// userID, otherID, onoff as an Int32.
		/// </summary>
		public bool C2STradeReady(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid otherID, System.Int32 onoff)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2STradeReady;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, otherID);
			Nettention.Proud.Marshaler.Write(msg, onoff);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2STradeReady);
		}
		
		/// <summary>
		/// Multi-host trade ready.
		/// </summary>
		public bool C2STradeReady(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid otherID, System.Int32 onoff)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2STradeReady;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, otherID);
			Nettention.Proud.Marshaler.Write(msg, onoff);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2STradeReady);
		}
		

		/// <summary>
		/// Largest payload here: userID, otherID, onoff, userItemList, userGold, otherItemList,
		/// otherGold. Each side's item list is followed by that side's gold, so the order runs
		/// list, gold, list, gold. The two lists and the two JInt values are same-typed pairs that
		/// a call site could swap without any compile error.
		/// </summary>
		public bool C2STradeComplete(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid otherID, System.Int32 onoff, System.Collections.Generic.List<SyncClient.AItem> userItemList, SyncClient.JInt userGold, System.Collections.Generic.List<SyncClient.AItem> otherItemList, SyncClient.JInt otherGold)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2STradeComplete;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, otherID);
			Nettention.Proud.Marshaler.Write(msg, onoff);
			// The user's list and gold are written before the other side's. The reader must follow
			// the same user-then-other order.
			SyncClient.Marshaler.Write(msg, userItemList);
			SyncClient.Marshaler.Write(msg, userGold);
			SyncClient.Marshaler.Write(msg, otherItemList);
			SyncClient.Marshaler.Write(msg, otherGold);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2STradeComplete);
		}
		
		/// <summary>
		/// Array form of the trade completion, with all seven fields in the same order.
		/// </summary>
		public bool C2STradeComplete(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid otherID, System.Int32 onoff, System.Collections.Generic.List<SyncClient.AItem> userItemList, SyncClient.JInt userGold, System.Collections.Generic.List<SyncClient.AItem> otherItemList, SyncClient.JInt otherGold)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2STradeComplete;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, otherID);
			Nettention.Proud.Marshaler.Write(msg, onoff);
			SyncClient.Marshaler.Write(msg, userItemList);
			SyncClient.Marshaler.Write(msg, userGold);
			SyncClient.Marshaler.Write(msg, otherItemList);
			SyncClient.Marshaler.Write(msg, otherGold);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2STradeComplete);
		}
		

		/// <summary>
		/// userID, otherID.
		/// </summary>
		public bool C2STradeFail(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid otherID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2STradeFail;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, otherID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2STradeFail);
		}
		
		/// <summary>
		/// Multi-host trade failure.
		/// </summary>
		public bool C2STradeFail(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid otherID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2STradeFail;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, otherID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2STradeFail);
		}
		

		/// <summary>
		/// Only userID is written.
		/// </summary>
		public bool C2SFriendMemberInfo(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SFriendMemberInfo;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SFriendMemberInfo);
		}
		
		/// <summary>
		/// Array form of the friend list request.
		/// </summary>
		public bool C2SFriendMemberInfo(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SFriendMemberInfo;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SFriendMemberInfo);
		}
		

		/// <summary>
		/// userID, then friendName as a String. The friend is given by name here, while
		/// C2SDeleteFriendMember gives one by Uuid.
		/// </summary>
		public bool C2SInsertFriendMember(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.String friendName)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SInsertFriendMember;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, friendName);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SInsertFriendMember);
		}
		
		/// <summary>
		/// Multi-host friend add.
		/// </summary>
		public bool C2SInsertFriendMember(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.String friendName)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SInsertFriendMember;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, friendName);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SInsertFriendMember);
		}
		

		/// <summary>
		/// userID, inviteUserID, isAccept as a Boolean.
		/// </summary>
		public bool C2SInsertFriendMemberAccept(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid inviteUserID, System.Boolean isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SInsertFriendMemberAccept;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, inviteUserID);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SInsertFriendMemberAccept);
		}
		
		/// <summary>
		/// Array form of the friend accept.
		/// </summary>
		public bool C2SInsertFriendMemberAccept(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid inviteUserID, System.Boolean isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SInsertFriendMemberAccept;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, inviteUserID);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SInsertFriendMemberAccept);
		}
		

		/// <summary>
		/// userID, then friendUuid.
		/// </summary>
		public bool C2SDeleteFriendMember(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid friendUuid)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SDeleteFriendMember;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, friendUuid);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SDeleteFriendMember);
		}
		
		/// <summary>
		/// Multi-host friend delete.
		/// </summary>
		public bool C2SDeleteFriendMember(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid friendUuid)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SDeleteFriendMember;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, friendUuid);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SDeleteFriendMember);
		}
		

		/// <summary>
		/// Only userID follows the ID.
		/// </summary>
		public bool C2SBlockMemberInfo(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SBlockMemberInfo;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SBlockMemberInfo);
		}
		
		/// <summary>
		/// Array form of the block list request.
		/// </summary>
		public bool C2SBlockMemberInfo(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SBlockMemberInfo;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SBlockMemberInfo);
		}
		

		/// <summary>
		/// userID, then blockName as a String, the same shape as C2SInsertFriendMember.
		/// </summary>
		public bool C2SInsertBlockMember(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.String blockName)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SInsertBlockMember;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, blockName);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SInsertBlockMember);
		}
		
		/// <summary>
		/// Multi-host block add.
		/// </summary>
		public bool C2SInsertBlockMember(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.String blockName)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SInsertBlockMember;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, blockName);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SInsertBlockMember);
		}
		

		/// <summary>
		/// userID, then blockUuid.
		/// </summary>
		public bool C2SDeleteBlockMember(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid blockUuid)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SDeleteBlockMember;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, blockUuid);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SDeleteBlockMember);
		}
		
		/// <summary>
		/// Array form of the block delete.
		/// </summary>
		public bool C2SDeleteBlockMember(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid blockUuid)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SDeleteBlockMember;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, blockUuid);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SDeleteBlockMember);
		}

		/// <summary>
		/// userID, then guildName as a String.
		/// </summary>
		public bool C2SCreateGuild(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.String guildName)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SCreateGuild;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, guildName);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SCreateGuild);
		}
		
		/// <summary>
		/// Multi-host guild creation.
		/// </summary>
		public bool C2SCreateGuild(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.String guildName)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SCreateGuild;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, guildName);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SCreateGuild);
		}
		

		/// <summary>
		/// Only userID is written.
		/// </summary>
		public bool C2SGuildInfo(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SGuildInfo;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SGuildInfo);
		}
		
		/// <summary>
		/// Array form of the guild info request.
		/// </summary>
		public bool C2SGuildInfo(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SGuildInfo;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SGuildInfo);
		}
		

		/// <summary>
		/// Only userID follows the ID.
		/// </summary>
		public bool C2SGuildMemberInfo(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SGuildMemberInfo;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SGuildMemberInfo);
		}
		
		/// <summary>
		/// Multi-host guild member request.
		/// </summary>
		public bool C2SGuildMemberInfo(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SGuildMemberInfo;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SGuildMemberInfo);
		}
		

		/// <summary>
		/// userID, targetID, authorityKind (Int32), context (String), guildRank (Int32).
		/// C2SDoFamilyAuthority writes the same sequence, including a field named guildRank, under
		/// its own RmiID.
		/// </summary>
		public bool C2SDoGuildAuthority(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 authorityKind, System.String context, System.Int32 guildRank)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SDoGuildAuthority;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			Nettention.Proud.Marshaler.Write(msg, authorityKind);
			Nettention.Proud.Marshaler.Write(msg, context);
			Nettention.Proud.Marshaler.Write(msg, guildRank);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SDoGuildAuthority);
		}
		
		/// <summary>
		/// Array form of the guild authority call.
		/// </summary>
		public bool C2SDoGuildAuthority(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 authorityKind, System.String context, System.Int32 guildRank)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SDoGuildAuthority;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			Nettention.Proud.Marshaler.Write(msg, authorityKind);
			Nettention.Proud.Marshaler.Write(msg, context);
			Nettention.Proud.Marshaler.Write(msg, guildRank);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SDoGuildAuthority);
		}
		

		/// <summary>
		/// userID, guildName. The shape is the same as C2SCreateGuild and is told apart by the
		/// RmiID only.
		/// </summary>
		public bool C2SFindGuildName(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.String guildName)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SFindGuildName;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, guildName);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SFindGuildName);
		}
		
		/// <summary>
		/// Multi-host guild name search.
		/// </summary>
		public bool C2SFindGuildName(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.String guildName)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SFindGuildName;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, guildName);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SFindGuildName);
		}
		

		/// <summary>
		/// userID, then guildIdx as an Int64. It is one of the few 64-bit indexes here, so the
		/// reader must take a 64-bit value.
		/// </summary>
		public bool C2SGuildInfoByIdx(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int64 guildIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SGuildInfoByIdx;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, guildIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SGuildInfoByIdx);
		}
		
		/// <summary>
		/// Array form of the guild lookup by index.
		/// </summary>
		public bool C2SGuildInfoByIdx(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int64 guildIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SGuildInfoByIdx;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, guildIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SGuildInfoByIdx);
		}
		

		/// <summary>
		/// userID, inviteUserID, inviteGuildName, inviteUserName, isAccept. The two Strings are
		/// next to each other and have the same type, so only this order of writes keeps guild name
		/// before user name.
		/// </summary>
		public bool C2SInsertGuildMemberAccept(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid inviteUserID, System.String inviteGuildName, System.String inviteUserName, System.Boolean isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SInsertGuildMemberAccept;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, inviteUserID);
			Nettention.Proud.Marshaler.Write(msg, inviteGuildName);
			Nettention.Proud.Marshaler.Write(msg, inviteUserName);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SInsertGuildMemberAccept);
		}
		
		/// <summary>
		/// Multi-host guild invite accept.
		/// </summary>
		public bool C2SInsertGuildMemberAccept(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid inviteUserID, System.String inviteGuildName, System.String inviteUserName, System.Boolean isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SInsertGuildMemberAccept;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, inviteUserID);
			Nettention.Proud.Marshaler.Write(msg, inviteGuildName);
			Nettention.Proud.Marshaler.Write(msg, inviteUserName);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SInsertGuildMemberAccept);
		}
		

		/// <summary>
		/// userID, targetID.
		/// </summary>
		public bool C2SCreateFamily(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SCreateFamily;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SCreateFamily);
		}
		
		/// <summary>
		/// Array form of family creation.
		/// </summary>
		public bool C2SCreateFamily(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SCreateFamily;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SCreateFamily);
		}
		

		/// <summary>
		/// userID, inviteUserID, isAccept as a Boolean.
		/// </summary>
		public bool C2SCreateFamilyAccept(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid inviteUserID, System.Boolean isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SCreateFamilyAccept;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, inviteUserID);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SCreateFamilyAccept);
		}
		
		/// <summary>
		/// Multi-host family accept.
		/// </summary>
		public bool C2SCreateFamilyAccept(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid inviteUserID, System.Boolean isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SCreateFamilyAccept;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, inviteUserID);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SCreateFamilyAccept);
		}
		

		/// <summary>
		/// The same five-field sequence as C2SDoGuildAuthority: two Uuids, an Int32, a String, an
		/// Int32.
		/// </summary>
		public bool C2SDoFamilyAuthority(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 authorityKind, System.String context, System.Int32 guildRank)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SDoFamilyAuthority;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			Nettention.Proud.Marshaler.Write(msg, authorityKind);
			Nettention.Proud.Marshaler.Write(msg, context);
			Nettention.Proud.Marshaler.Write(msg, guildRank);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SDoFamilyAuthority);
		}
		
		/// <summary>
		/// Array form of the family authority call.
		/// </summary>
		public bool C2SDoFamilyAuthority(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID, System.Int32 authorityKind, System.String context, System.Int32 guildRank)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SDoFamilyAuthority;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			Nettention.Proud.Marshaler.Write(msg, authorityKind);
			Nettention.Proud.Marshaler.Write(msg, context);
			Nettention.Proud.Marshaler.Write(msg, guildRank);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SDoFamilyAuthority);
		}
		

		/// <summary>
		/// Only userID is written.
		/// </summary>
		public bool C2SFamilyInfo(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SFamilyInfo;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SFamilyInfo);
		}
		
		/// <summary>
		/// Multi-host family info request.
		/// </summary>
		public bool C2SFamilyInfo(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SFamilyInfo;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SFamilyInfo);
		}
		

		/// <summary>
		/// Only userID follows the ID.
		/// </summary>
		public bool C2SFamilyMemberInfo(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SFamilyMemberInfo;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SFamilyMemberInfo);
		}
		
		/// <summary>
		/// Array form of the family member request.
		/// </summary>
		public bool C2SFamilyMemberInfo(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SFamilyMemberInfo;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SFamilyMemberInfo);
		}
		

		/// <summary>
		/// Only userID is sent.
		/// </summary>
		public bool C2SNowServerTime(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SNowServerTime;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SNowServerTime);
		}
		
		/// <summary>
		/// Multi-host server time request.
		/// </summary>
		public bool C2SNowServerTime(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SNowServerTime;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SNowServerTime);
		}
		

		/// <summary>
		/// userID, recallUserID, isAccept as a Boolean.
		/// </summary>
		public bool C2SRecallAccept(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid recallUserID, System.Boolean isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SRecallAccept;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, recallUserID);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SRecallAccept);
		}
		
		/// <summary>
		/// Array form of the recall accept.
		/// </summary>
		public bool C2SRecallAccept(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid recallUserID, System.Boolean isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SRecallAccept;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, recallUserID);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SRecallAccept);
		}
		

		/// <summary>
		/// userID, then votIdx as an Int64.
		/// </summary>
		public bool C2SVOTCancel(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int64 votIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SVOTCancel;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			// Uses the Int64 overload, like roomIdx and guildIdx elsewhere. A caller's int is
			// widened here, not truncated.
			Nettention.Proud.Marshaler.Write(msg, votIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SVOTCancel);
		}
		
		/// <summary>
		/// Multi-host cancel by votIdx.
		/// </summary>
		public bool C2SVOTCancel(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int64 votIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SVOTCancel;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, votIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SVOTCancel);
		}
		

		/// <summary>
		/// userID, then subjugationIdx as an Int32. C2SSubjugationEnd uses the same layout.
		/// </summary>
		public bool C2SSubjugationStart(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 subjugationIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SSubjugationStart;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, subjugationIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SSubjugationStart);
		}
		
		/// <summary>
		/// Array form of subjugation start.
		/// </summary>
		public bool C2SSubjugationStart(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 subjugationIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SSubjugationStart;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, subjugationIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SSubjugationStart);
		}
		

		/// <summary>
		/// Same userID-plus-Int32 layout as C2SSubjugationStart, under its own RmiID.
		/// </summary>
		public bool C2SSubjugationEnd(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 subjugationIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SSubjugationEnd;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, subjugationIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SSubjugationEnd);
		}
		
		/// <summary>
		/// Multi-host subjugation end.
		/// </summary>
		public bool C2SSubjugationEnd(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 subjugationIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SSubjugationEnd;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, subjugationIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SSubjugationEnd);
		}
		

		/// <summary>
		/// userID, leaderBoardType, boardPage, with the type before the page.
		/// </summary>
		public bool C2SLeaderBoardList(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 leaderBoardType, System.Int32 boardPage)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SLeaderBoardList;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, leaderBoardType);
			Nettention.Proud.Marshaler.Write(msg, boardPage);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SLeaderBoardList);
		}
		
		/// <summary>
		/// Array form of the leaderboard request.
		/// </summary>
		public bool C2SLeaderBoardList(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 leaderBoardType, System.Int32 boardPage)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SLeaderBoardList;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, leaderBoardType);
			Nettention.Proud.Marshaler.Write(msg, boardPage);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SLeaderBoardList);
		}
		

		/// <summary>
		/// userID, then enhanceSpellIdx as an Int32.
		/// </summary>
		public bool C2SResetSpellPoint(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 enhanceSpellIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SResetSpellPoint;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, enhanceSpellIdx);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SResetSpellPoint);
		}
		
		/// <summary>
		/// Multi-host spell point reset.
		/// </summary>
		public bool C2SResetSpellPoint(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 enhanceSpellIdx)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SResetSpellPoint;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, enhanceSpellIdx);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SResetSpellPoint);
		}
		

		/// <summary>
		/// Only userID follows the ID.
		/// </summary>
		public bool C2SGetSubjugationFreePassCount(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SGetSubjugationFreePassCount;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SGetSubjugationFreePassCount);
		}
		
		/// <summary>
		/// Array form of the free pass count request.
		/// </summary>
		public bool C2SGetSubjugationFreePassCount(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SGetSubjugationFreePassCount;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SGetSubjugationFreePassCount);
		}
		

		/// <summary>
		/// userID, doReviveID, isAccept as a Boolean.
		/// </summary>
		public bool C2SReviveAccept(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid doReviveID, System.Boolean isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SReviveAccept;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, doReviveID);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SReviveAccept);
		}
		
		/// <summary>
		/// Multi-host revive accept.
		/// </summary>
		public bool C2SReviveAccept(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid doReviveID, System.Boolean isAccept)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SReviveAccept;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, doReviveID);
			Nettention.Proud.Marshaler.Write(msg, isAccept);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SReviveAccept);
		}
		

		/// <summary>
		/// The only call here with no arguments: the message holds just the RmiID, so the call type
		/// is the whole request.
		/// </summary>
		public bool C2SPublishTicket(HostID remote, RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SPublishTicket;
			msg.Write((RmiID)(rmiID));
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SPublishTicket);
		}
		
		/// <summary>
		/// Array form of the argument-free ticket call.
		/// </summary>
		public bool C2SPublishTicket(HostID[] remotes, RmiContext rmiContext)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SPublishTicket;
			msg.Write((RmiID)(rmiID));
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SPublishTicket);
		}
		

		/// <summary>
		/// userID, targetID. C2SClientTargetOff sends the userID alone.
		/// </summary>
		public bool C2SClientTargetOn(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SClientTargetOn;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SClientTargetOn);
		}
		
		/// <summary>
		/// Multi-host target on.
		/// </summary>
		public bool C2SClientTargetOn(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, SyncClient.Uuid targetID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SClientTargetOn;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			SyncClient.Marshaler.Write(msg, targetID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SClientTargetOn);
		}
		

		/// <summary>
		/// Only userID; no target Uuid is sent to turn targeting off.
		/// </summary>
		public bool C2SClientTargetOff(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SClientTargetOff;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SClientTargetOff);
		}
		
		/// <summary>
		/// Array form of target off.
		/// </summary>
		public bool C2SClientTargetOff(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SClientTargetOff;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SClientTargetOff);
		}

		/// <summary>
		/// userID, storageType, slotIdx, then selectionList as a List of Int32 through
		/// SyncClient.Marshaler.
		/// </summary>
		public bool C2SUseCashItem(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 slotIdx, System.Collections.Generic.List<System.Int32> selectionList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SUseCashItem;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, slotIdx);
            // The list is written last, after the two slot fields, so the reader takes it after
            // the fixed-size values.
            SyncClient.Marshaler.Write(msg, selectionList);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SUseCashItem);
		}
		
		/// <summary>
		/// Multi-host cash item use with an int list.
		/// </summary>
		public bool C2SUseCashItem(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 slotIdx, System.Collections.Generic.List<System.Int32> selectionList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SUseCashItem;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, slotIdx);
            SyncClient.Marshaler.Write(msg, selectionList);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SUseCashItem);
		}

		/// <summary>
		/// Same as C2SUseCashItem except that selectionList is a List of String, so a different
		/// SyncClient.Marshaler overload writes it. The receiver learns from the RmiID which list
		/// type follows.
		/// </summary>
		public bool C2SUseCashItemString(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 slotIdx, System.Collections.Generic.List<System.String> selectionList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SUseCashItemString;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, slotIdx);
            // The String list overload is chosen from the parameter type; passing a List of Int32
            // would select the other overload at compile time.
            SyncClient.Marshaler.Write(msg, selectionList);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SUseCashItemString);
		}
		
		/// <summary>
		/// Array form of the string-list cash item call.
		/// </summary>
		public bool C2SUseCashItemString(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 storageType, System.Int32 slotIdx, System.Collections.Generic.List<System.String> selectionList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SUseCashItemString;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, storageType);
			Nettention.Proud.Marshaler.Write(msg, slotIdx);
            SyncClient.Marshaler.Write(msg, selectionList);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SUseCashItemString);
		}

		/// <summary>
		/// userID, itemIdx, then four Strings: storeID, skuID, orderToken, jasonID. Four strings in
		/// a row are the easiest fields here to swap without notice, because none of them differs
		/// in type.
		/// </summary>
		public bool C2SPurchaseCash(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 itemIdx, System.String storeID, System.String skuID, System.String orderToken, System.String jasonID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SPurchaseCash;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, itemIdx);
			Nettention.Proud.Marshaler.Write(msg, storeID);
			Nettention.Proud.Marshaler.Write(msg, skuID);
			Nettention.Proud.Marshaler.Write(msg, orderToken);
			Nettention.Proud.Marshaler.Write(msg, jasonID);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SPurchaseCash);
		}
		
		/// <summary>
		/// Multi-host purchase, with the same six fields.
		/// </summary>
		public bool C2SPurchaseCash(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 itemIdx, System.String storeID, System.String skuID, System.String orderToken, System.String jasonID)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SPurchaseCash;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, itemIdx);
			Nettention.Proud.Marshaler.Write(msg, storeID);
			Nettention.Proud.Marshaler.Write(msg, skuID);
			Nettention.Proud.Marshaler.Write(msg, orderToken);
			Nettention.Proud.Marshaler.Write(msg, jasonID);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SPurchaseCash);
		}

		/// <summary>
		/// userID, then four Int32 values (cashMajorKind, cashMinorKind, itemIdx, buyCount), then
		/// intList and stringList. The int list is always written before the string list, and both
		/// are written every call.
		/// </summary>
		public bool C2SPurchaseCashItem(HostID remote, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 cashMajorKind, System.Int32 cashMinorKind, System.Int32 itemIdx, System.Int32 buyCount, System.Collections.Generic.List<System.Int32> intList, System.Collections.Generic.List<System.String> stringList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SPurchaseCashItem;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, cashMajorKind);
			Nettention.Proud.Marshaler.Write(msg, cashMinorKind);
			Nettention.Proud.Marshaler.Write(msg, itemIdx);
			Nettention.Proud.Marshaler.Write(msg, buyCount);
            SyncClient.Marshaler.Write(msg, intList);
            SyncClient.Marshaler.Write(msg, stringList);
			HostID[] remotes = new HostID[1];
			remotes[0] = remote;
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SPurchaseCashItem);
		}
		
		/// <summary>
		/// Array form of the cash item purchase, same seven fields after the ID.
		/// </summary>
		public bool C2SPurchaseCashItem(HostID[] remotes, RmiContext rmiContext, SyncClient.Uuid userID, System.Int32 cashMajorKind, System.Int32 cashMinorKind, System.Int32 itemIdx, System.Int32 buyCount, System.Collections.Generic.List<System.Int32> intList, System.Collections.Generic.List<System.String> stringList)
		{
			Message msg = new Message();
			msg.SimplePacketMode = base.core.IsSimplePacketMode();
			RmiID rmiID = (RmiID)RmiID2.RmiID_C2SPurchaseCashItem;
			msg.Write((RmiID)(rmiID));
			SyncClient.Marshaler.Write(msg, userID);
			Nettention.Proud.Marshaler.Write(msg, cashMajorKind);
			Nettention.Proud.Marshaler.Write(msg, cashMinorKind);
			Nettention.Proud.Marshaler.Write(msg, itemIdx);
			Nettention.Proud.Marshaler.Write(msg, buyCount);
            SyncClient.Marshaler.Write(msg, intList);
            SyncClient.Marshaler.Write(msg, stringList);
			return base.RmiSend(remotes, rmiContext, msg, System.String.Empty, (RmiID)RmiID2.RmiID_C2SPurchaseCashItem);
		}


		/// <summary>
		/// Override required by RmiProxy. It returns Common.RmiIDList and builds nothing from this
		/// class, so the reported ID list is kept in Common, apart from the RmiID2 values used in
		/// the send methods.
		/// </summary>
		public override Nettention.Proud.RmiID[] GetRmiIDList()
		{
			return Common.RmiIDList;
		}
	} /*class Proxy*/
	
} /* namespace SyncC2S */
