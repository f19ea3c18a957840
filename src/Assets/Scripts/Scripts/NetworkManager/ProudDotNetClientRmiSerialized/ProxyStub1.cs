/*
 * Builds and sends the server-to-client remote calls of the SyncS2C set over the ProudNet RMI
 * layer, one proxy method per message. Every method follows the same path: create a new Message,
 * copy the host's simple-packet mode onto it, write a numeric RmiID, marshal each argument in
 * parameter order, then hand the message to RmiSend. Arguments of game types go through
 * SyncClient.Marshaler, and plain int, bool, long and float values go through
 * Nettention.Proud.Marshaler. Most messages have two overloads, one for a single HostID and one
 * for an array of them, and both build identical bytes. The only state they share is base.core,
 * read on every call.
 */
using System.Collections.Generic;
using Nettention.Proud;
using SyncClient;

#pragma warning disable 1591 // XML 주석이 없는 public 멤버
#pragma warning disable 156
#pragma warning disable 109
#pragma warning disable 1998

namespace SyncS2C
{
	partial class Proxy : Nettention.Proud.RmiProxy
	{
		/// <summary>
		/// One name constant per message of this proxy, plus RmiName_First. The send methods below
		/// identify each message by its numeric RmiID and pass string.Empty as the name, not these
		/// constants.
		/// </summary>
		private const string RmiName_S2CMyClientIn = "";
		private const string RmiName_S2CClientIn = "";
		private const string RmiName_S2CClientMove = "";
		private const string RmiName_S2CClientOut = "";
		private const string RmiName_S2CClientJump = "";
		private const string RmiName_S2CClientFly = "";
		private const string RmiName_S2CForceMovePosition = "";
		private const string RmiName_S2CClientRevive = "";
		private const string RmiName_S2CSkillList = "";
		private const string RmiName_S2CChangeStance = "";
		private const string RmiName_S2CSkillUse = "";
		private const string RmiName_S2CSkillCancel = "";
		private const string RmiName_S2CSkillEnd = "";
		private const string RmiName_S2CBattleStance = "";
		private const string RmiName_S2CObjectIn = "";
		private const string RmiName_S2CObjectMove = "";
		private const string RmiName_S2CObjectOut = "";
		private const string RmiName_S2CCCStart = "";
		private const string RmiName_S2CCCEnd = "";
		private const string RmiName_S2CCCResistance = "";
		private const string RmiName_S2CCAUse = "";
		private const string RmiName_S2CVOTStart = "";
		private const string RmiName_S2CVOTEnd = "";
		private const string RmiName_S2CBattle = "";
		private const string RmiName_S2CCharDie = "";
		private const string RmiName_S2CCharRevive = "";
		private const string RmiName_S2CClientHP = "";
		private const string RmiName_S2CClientMP = "";
		private const string RmiName_S2CItemList = "";
		private const string RmiName_S2CItemRemove = "";
		private const string RmiName_S2CItemUse = "";
		private const string RmiName_S2CItemRelease = "";
		private const string RmiName_S2CItemWorkResult = "";
		private const string RmiName_S2CIllustratedBook = "";
		private const string RmiName_ClientLootList = "";
		private const string RmiName_S2CClientSendExp = "";
		private const string RmiName_S2CClientLevelUp = "";
		private const string RmiName_S2CChangeMoveSpeed = "";
		private const string RmiName_S2CForceTargetStart = "";
		private const string RmiName_S2CForceTargetEnd = "";
		private const string RmiName_S2CCostumeAppearence = "";
		private const string RmiName_S2CQuestListComplete = "";
		private const string RmiName_S2CQuestListDoing = "";
		private const string RmiName_S2CQuestStart = "";
		private const string RmiName_S2CQuestEnd = "";
		private const string RmiName_S2CQuestCancel = "";
		private const string RmiName_S2CUserInfo = "";
		private const string RmiName_S2CClientVD = "";
		private const string RmiName_S2CUserCoin = "";
		private const string RmiName_S2CProjectileStart = "";
		private const string RmiName_S2CProjectileEnd = "";
		private const string RmiName_S2CUserProfessionsInfo = "";
		private const string RmiName_S2CProfessionsInfo = "";
		private const string RmiName_S2CLogMessage = "";
		private const string RmiName_S2CLogMessageString = "";
		private const string RmiName_S2CChangeSummonFriends = "";
		private const string RmiName_S2CGameRoomInfo = "";
		private const string RmiName_S2CAcceptGameRoom = "";
		private const string RmiName_S2CCancelSignUpGameRoom = "";
		private const string RmiName_S2CSendServerInfo = "";
		private const string RmiName_S2CMyPartyInfo = "";
		private const string RmiName_S2CAcceptParty = "";
		private const string RmiName_S2CGameRoomLogInClient = "";
		private const string RmiName_S2CStandbyPartyList = "";
		private const string RmiName_S2CEmotion = "";
		private const string RmiName_S2CChangeWeaponStance = "";
		private const string RmiName_S2CMoveWayPoint = "";
		private const string RmiName_S2CSetReturnPointIdx = "";
		private const string RmiName_S2CChangeStatus = "";
		private const string RmiName_S2CMusicality = "";
		private const string RmiName_S2CPicture = "";
		private const string RmiName_S2CReborn = "";
		private const string RmiName_S2CCharacterSpellLevelList = "";
		private const string RmiName_S2CEquipSpellLevelList = "";
		private const string RmiName_S2CStartGameRoom = "";
		private const string RmiName_S2CArenaPoint = "";
		private const string RmiName_S2CFlagDominationPoint = "";
		private const string RmiName_S2CArenaResult = "";
		private const string RmiName_S2CFlagDominationResult = "";
		private const string RmiName_S2CChatMessage = "";
		private const string RmiName_S2CStoreItemList = "";
		private const string RmiName_S2CChangeRoomStatus = "";
		private const string RmiName_S2CChangeGameStatus = "";
		private const string RmiName_S2CFlagDominationScore = "";
		private const string RmiName_S2CCreateGameRoom = "";
		private const string RmiName_S2CDeleteGameRoom = "";
		private const string RmiName_S2CCreateParty = "";
		private const string RmiName_S2CDeleteParty = "";
		private const string RmiName_S2CInsertPartyMember = "";
		private const string RmiName_S2CDeletePartyMember = "";
		private const string RmiName_S2CAudienceMemberOnOff = "";
		private const string RmiName_S2CRoomCaptainMemberOnOff = "";
		private const string RmiName_S2CChangePartyCaptainMember = "";
		private const string RmiName_S2CRoomUserList = "";
		private const string RmiName_S2CTradeStart = "";
		private const string RmiName_S2CTradeAccept = "";
		private const string RmiName_S2CTradeItem = "";
		private const string RmiName_S2CTradeGold = "";
		private const string RmiName_S2CTradeReady = "";
		private const string RmiName_S2CTradeComplete = "";
		private const string RmiName_S2CTradeFail = "";
		private const string RmiName_S2CFriendMemberInfo = "";
		private const string RmiName_S2CInsertFriendMemberAccept = "";
		private const string RmiName_S2CBlockMemberInfo = "";
		private const string RmiName_S2CGuildInfo = "";
		private const string RmiName_S2CGuildMemberInfo = "";
		private const string RmiName_S2CFindGuildName = "";
		private const string RmiName_S2CGuildInfoByIdx = "";
		private const string RmiName_S2CMySocial = "";
		private const string RmiName_S2CInsertGuildMemberAccept = "";
		private const string RmiName_S2CCreateFamilyAccept = "";
		private const string RmiName_S2CFamilyInfo = "";
		private const string RmiName_S2CFamilyMemberInfo = "";
		private const string RmiName_S2CNowServerTime = "";
		private const string RmiName_S2CRecallAccept = "";
		private const string RmiName_S2CClientMODELIDX = "";
		private const string RmiName_S2CClientNORMALTITLE = "";
		private const string RmiName_S2CClientScale = "";
		private const string RmiName_S2CSubjugationList = "";
		private const string RmiName_S2CLeaderBoardList = "";
		private const string RmiName_S2CReconnection = "";
		private const string RmiName_S2CClientRemainSpellPoint = "";
		private const string RmiName_S2CSubjugationFreePassInfo = "";
		private const string RmiName_S2CTradeCompleteReady = "";
		private const string RmiName_S2CReviveAccept = "";
		private const string RmiName_S2CSendTicket = "";
		private const string RmiName_S2CBroadCastStandbyTicketInfo = "";
		private const string RmiName_S2CClientTargetOn = "";
		private const string RmiName_S2CClientTargetOff = "";
		private const string RmiName_S2CUseCashItemResult = "";
		private const string RmiName_S2CPurchaseCash = "";
		private const string RmiName_S2CPurchaseCashItem = "";
		private const string RmiName_First = "";

		/// <summary>
		/// Sets nothing itself. Every send method reads base.core, so the RmiProxy base must have
		/// that core set before any send is attempted.
		/// </summary>
		public Proxy()
		{
		}
		/// <summary>
		/// Sends ID 1001 to one host. The payload is userCon, userRect, userRot and userSca, in
		/// that order, after the ID.
		/// </summary>
		public bool S2CMyClientIn(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , SyncClient.AUserConstructor userCon , SyncClient.JRect userRect , SyncClient.JVector3 userRot , SyncClient.JVector3 userSca )
		{
			// A new Message is created on every call, so no buffer is shared between sends or
			// between the two overloads.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			// The mode is taken from the host core before anything is written, so the whole
			// message is built in the mode the host uses at the time of the call.
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			// The ID is written first so the receiver can pick the matching decoder before reading
			// any argument. The same 1001 is passed again to RmiSend below, and the two values
			// have to stay equal.
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1001;
			__msg.Write(__id); 
			// Game types are written by SyncClient.Marshaler. Changing the order of these four
			// writes changes the byte layout, and any reader of ID 1001 would then take fields
			// from the wrong offsets.
			SyncClient.Marshaler.Write(__msg,userCon); 
			SyncClient.Marshaler.Write(__msg,userRect); 
			SyncClient.Marshaler.Write(__msg,userRot); 
			SyncClient.Marshaler.Write(__msg,userSca); 
			// Wraps the single host in a one-element array so this overload can use the same
			// RmiSend call as the array overload.
			Nettention.Proud.HostID[] __remote={remote};
			// The bool from RmiSend is returned unchanged. The name argument is string.Empty
			// rather than a name constant.
			return RmiSend(__remote,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1001);
		}
		/// <summary>
		/// Array form of ID 1001. It writes the same ID and the same four fields in the same order,
		/// then passes the caller's remotes array straight to RmiSend without wrapping it.
		/// </summary>
		public bool S2CMyClientIn(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , SyncClient.AUserConstructor userCon , SyncClient.JRect userRect , SyncClient.JVector3 userRot , SyncClient.JVector3 userSca )
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1001;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userCon); 
			SyncClient.Marshaler.Write(__msg,userRect); 
			SyncClient.Marshaler.Write(__msg,userRot); 
			SyncClient.Marshaler.Write(__msg,userSca); 
			return RmiSend(remotes,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1001);
		}		public bool S2CClientIn(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , SyncClient.AUserConstructor userCon , SyncClient.JRect userRect , SyncClient.JVector3 userRot , SyncClient.JVector3 userSca )
		{
			// Sends ID 1002 to one host. The payload has the same four fields in the same order as
			// ID 1001, so the receiver can tell the two messages apart only by the ID.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1002;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userCon); 
			SyncClient.Marshaler.Write(__msg,userRect); 
			SyncClient.Marshaler.Write(__msg,userRot); 
			SyncClient.Marshaler.Write(__msg,userSca); 
			Nettention.Proud.HostID[] __remote={remote};
			return RmiSend(__remote,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1002);
		}
		/// <summary>
		/// Array form of ID 1002, with the same layout as the single-host overload.
		/// </summary>
		public bool S2CClientIn(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , SyncClient.AUserConstructor userCon , SyncClient.JRect userRect , SyncClient.JVector3 userRot , SyncClient.JVector3 userSca )
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1002;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userCon); 
			SyncClient.Marshaler.Write(__msg,userRect); 
			SyncClient.Marshaler.Write(__msg,userRot); 
			SyncClient.Marshaler.Write(__msg,userSca); 
			return RmiSend(remotes,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1002);
		}		public bool S2CClientMove(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID , int userMoveStatus , SyncClient.JVector3 userPos , SyncClient.JVector3 userRot )
		{
			// Sends ID 1003. The layout mixes both marshalers: userID (SyncClient), userMoveStatus
			// as a plain int (Proud), then userPos and userRot (SyncClient). For example, a status
			// of 2 with two vectors becomes ID 1003, the Uuid, the int 2, position, then rotation.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1003;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			// The status is a plain int, so it is written by the library's own marshaler rather
			// than the game one.
			Nettention.Proud.Marshaler.Write(__msg,userMoveStatus); 
			SyncClient.Marshaler.Write(__msg,userPos); 
			SyncClient.Marshaler.Write(__msg,userRot); 
			Nettention.Proud.HostID[] __remote={remote};
			return RmiSend(__remote,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1003);
		}
		/// <summary>
		/// Array form of ID 1003. It writes the same four fields in the same order and passes
		/// remotes through unchanged.
		/// </summary>
		public bool S2CClientMove(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID , int userMoveStatus , SyncClient.JVector3 userPos , SyncClient.JVector3 userRot )
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1003;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			Nettention.Proud.Marshaler.Write(__msg,userMoveStatus); 
			SyncClient.Marshaler.Write(__msg,userPos); 
			SyncClient.Marshaler.Write(__msg,userRot); 
			return RmiSend(remotes,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1003);
		}		public bool S2CClientOut(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID )
		{
			// Sends ID 1004 to one host, carrying only the userID after the ID.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1004;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			Nettention.Proud.HostID[] __remote={remote};
			return RmiSend(__remote,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1004);
		}
		/// <summary>
		/// Array form of ID 1004, with the userID as the only field.
		/// </summary>
		public bool S2CClientOut(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID )
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1004;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			return RmiSend(remotes,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1004);
		}		public bool S2CClientJump(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID )
		{
			// Sends ID 1005. The payload is a lone userID, the same shape as ID 1004, so only the
			// ID separates the two on the wire.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1005;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			Nettention.Proud.HostID[] __remote={remote};
			return RmiSend(__remote,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1005);
		}
		/// <summary>
		/// Array form of ID 1005.
		/// </summary>
		public bool S2CClientJump(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID )
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1005;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			return RmiSend(remotes,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1005);
		}		public bool S2CClientFly(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID , bool isFly , int mountIndex )
		{
			// Sends ID 1006. The payload is userID, then the isFly bool, then the mountIndex int,
			// with both primitives written by the Proud marshaler.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1006;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			Nettention.Proud.Marshaler.Write(__msg,isFly); 
			Nettention.Proud.Marshaler.Write(__msg,mountIndex); 
			Nettention.Proud.HostID[] __remote={remote};
			return RmiSend(__remote,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1006);
		}
		/// <summary>
		/// Array form of ID 1006, with the same three fields in the same order.
		/// </summary>
		public bool S2CClientFly(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID , bool isFly , int mountIndex )
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1006;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			Nettention.Proud.Marshaler.Write(__msg,isFly); 
			Nettention.Proud.Marshaler.Write(__msg,mountIndex); 
			return RmiSend(remotes,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1006);
		}		public bool S2CForceMovePosition(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID , SyncClient.JVector3 forcePos )
		{
			// Sends ID 1007. The payload is userID followed by the forcePos vector.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1007;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			SyncClient.Marshaler.Write(__msg,forcePos); 
			Nettention.Proud.HostID[] __remote={remote};
			return RmiSend(__remote,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1007);
		}
		/// <summary>
		/// Array form of ID 1007.
		/// </summary>
		public bool S2CForceMovePosition(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID , SyncClient.JVector3 forcePos )
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1007;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			SyncClient.Marshaler.Write(__msg,forcePos); 
			return RmiSend(remotes,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1007);
		}		public bool S2CClientRevive(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , SyncClient.AUserConstructor userCon , SyncClient.JVector3 userPos , SyncClient.JVector3 userRot )
		{
			// Sends ID 1008. The payload is userCon, userPos and userRot. Unlike ID 1001, it has
			// no JRect and no scale vector, so a reader cannot reuse the ID 1001 decoder for this
			// message.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1008;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userCon); 
			SyncClient.Marshaler.Write(__msg,userPos); 
			SyncClient.Marshaler.Write(__msg,userRot); 
			Nettention.Proud.HostID[] __remote={remote};
			return RmiSend(__remote,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1008);
		}
		/// <summary>
		/// Array form of ID 1008, with the same three fields in the same order.
		/// </summary>
		public bool S2CClientRevive(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , SyncClient.AUserConstructor userCon , SyncClient.JVector3 userPos , SyncClient.JVector3 userRot )
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1008;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userCon); 
			SyncClient.Marshaler.Write(__msg,userPos); 
			SyncClient.Marshaler.Write(__msg,userRot); 
			return RmiSend(remotes,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1008);
		}		public bool S2CSkillList(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID , SyncClient.JInt globalCooldown , System.Collections.Generic.List<SyncClient.ASpellSlot> skillList1 , System.Collections.Generic.List<SyncClient.ASpellSlot> skillList2 , System.Collections.Generic.List<SyncClient.ASpellSlot> skillList3 , System.Collections.Generic.List<SyncClient.ASpellSlot> skillList4 , int stanceType )
		{
			// Sends ID 1009. The payload is userID, the JInt globalCooldown, four ASpellSlot lists
			// written one after another, and finally stanceType as a plain int. The lists are
			// distinguished only by position, so passing skillList2 where skillList1 is expected
			// silently swaps those groups for the receiver.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1009;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			// The cooldown is a JInt, a game type, so it uses SyncClient.Marshaler. The trailing
			// stanceType is a plain int and uses the Proud marshaler.
			SyncClient.Marshaler.Write(__msg,globalCooldown); 
			SyncClient.Marshaler.Write(__msg,skillList1); 
			SyncClient.Marshaler.Write(__msg,skillList2); 
			SyncClient.Marshaler.Write(__msg,skillList3); 
			SyncClient.Marshaler.Write(__msg,skillList4); 
			// stanceType is written last, after all four lists, so a reader reaches it only after
			// consuming every list.
			Nettention.Proud.Marshaler.Write(__msg,stanceType); 
			Nettention.Proud.HostID[] __remote={remote};
			return RmiSend(__remote,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1009);
		}
		/// <summary>
		/// Array form of ID 1009, with the same seven fields in the same order.
		/// </summary>
		public bool S2CSkillList(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID , SyncClient.JInt globalCooldown , System.Collections.Generic.List<SyncClient.ASpellSlot> skillList1 , System.Collections.Generic.List<SyncClient.ASpellSlot> skillList2 , System.Collections.Generic.List<SyncClient.ASpellSlot> skillList3 , System.Collections.Generic.List<SyncClient.ASpellSlot> skillList4 , int stanceType )
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1009;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			SyncClient.Marshaler.Write(__msg,globalCooldown); 
			SyncClient.Marshaler.Write(__msg,skillList1); 
			SyncClient.Marshaler.Write(__msg,skillList2); 
			SyncClient.Marshaler.Write(__msg,skillList3); 
			SyncClient.Marshaler.Write(__msg,skillList4); 
			Nettention.Proud.Marshaler.Write(__msg,stanceType); 
			return RmiSend(remotes,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1009);
		}		public bool S2CChangeStance(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID , int changedStance )
		{
			// Sends ID 1010. The payload is userID, then changedStance as a plain int.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1010;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			Nettention.Proud.Marshaler.Write(__msg,changedStance); 
			Nettention.Proud.HostID[] __remote={remote};
			return RmiSend(__remote,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1010);
		}
		/// <summary>
		/// Array form of ID 1010.
		/// </summary>
		public bool S2CChangeStance(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID , int changedStance )
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1010;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			Nettention.Proud.Marshaler.Write(__msg,changedStance); 
			return RmiSend(remotes,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1010);
		}		public bool S2CSkillUse(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int Idx , SyncClient.Uuid userID , SyncClient.Uuid targetID , SyncClient.JVector3 userPos , SyncClient.JVector3 userRot , int skillIdx , SyncClient.JInt castingTime , SyncClient.JVector3 usePos )
		{
			// Sends ID 1011. Unlike the earlier messages, the int Idx comes first, before userID.
			// It is followed by targetID, userPos, userRot, skillIdx, castingTime and usePos.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1011;
			__msg.Write(__id); 
			// Idx is written before the user and target IDs, so a reader of ID 1011 must read an
			// int first, not a Uuid.
			Nettention.Proud.Marshaler.Write(__msg,Idx); 
			SyncClient.Marshaler.Write(__msg,userID); 
			SyncClient.Marshaler.Write(__msg,targetID); 
			SyncClient.Marshaler.Write(__msg,userPos); 
			SyncClient.Marshaler.Write(__msg,userRot); 
			Nettention.Proud.Marshaler.Write(__msg,skillIdx); 
			// The casting time travels as a JInt through SyncClient.Marshaler, while skillIdx just
			// above is a plain int through the Proud marshaler.
			SyncClient.Marshaler.Write(__msg,castingTime); 
			SyncClient.Marshaler.Write(__msg,usePos); 
			Nettention.Proud.HostID[] __remote={remote};
			return RmiSend(__remote,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1011);
		}
		/// <summary>
		/// Array form of ID 1011, with the same eight fields in the same order.
		/// </summary>
		public bool S2CSkillUse(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , int Idx , SyncClient.Uuid userID , SyncClient.Uuid targetID , SyncClient.JVector3 userPos , SyncClient.JVector3 userRot , int skillIdx , SyncClient.JInt castingTime , SyncClient.JVector3 usePos )
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1011;
			__msg.Write(__id); 
			Nettention.Proud.Marshaler.Write(__msg,Idx); 
			SyncClient.Marshaler.Write(__msg,userID); 
			SyncClient.Marshaler.Write(__msg,targetID); 
			SyncClient.Marshaler.Write(__msg,userPos); 
			SyncClient.Marshaler.Write(__msg,userRot); 
			Nettention.Proud.Marshaler.Write(__msg,skillIdx); 
			SyncClient.Marshaler.Write(__msg,castingTime); 
			SyncClient.Marshaler.Write(__msg,usePos); 
			return RmiSend(remotes,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1011);
		}		public bool S2CSkillCancel(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int Idx , SyncClient.Uuid userID , int skillIdx )
		{
			// Sends ID 1012. The payload is Idx, userID and skillIdx, in that order.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1012;
			__msg.Write(__id); 
			Nettention.Proud.Marshaler.Write(__msg,Idx); 
			SyncClient.Marshaler.Write(__msg,userID); 
			Nettention.Proud.Marshaler.Write(__msg,skillIdx); 
			Nettention.Proud.HostID[] __remote={remote};
			return RmiSend(__remote,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1012);
		}
		/// <summary>
		/// Array form of ID 1012.
		/// </summary>
		public bool S2CSkillCancel(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , int Idx , SyncClient.Uuid userID , int skillIdx )
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1012;
			__msg.Write(__id); 
			Nettention.Proud.Marshaler.Write(__msg,Idx); 
			SyncClient.Marshaler.Write(__msg,userID); 
			Nettention.Proud.Marshaler.Write(__msg,skillIdx); 
			return RmiSend(remotes,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1012);
		}		public bool S2CSkillEnd(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , int Idx , SyncClient.Uuid userID , int skillIdx )
		{
			// Sends ID 1013. Its field shape is identical to ID 1012 (Idx, userID, skillIdx), so
			// the ID alone tells the receiver which one arrived.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1013;
			__msg.Write(__id); 
			Nettention.Proud.Marshaler.Write(__msg,Idx); 
			SyncClient.Marshaler.Write(__msg,userID); 
			Nettention.Proud.Marshaler.Write(__msg,skillIdx); 
			Nettention.Proud.HostID[] __remote={remote};
			return RmiSend(__remote,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1013);
		}
		/// <summary>
		/// Array form of ID 1013.
		/// </summary>
		public bool S2CSkillEnd(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , int Idx , SyncClient.Uuid userID , int skillIdx )
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1013;
			__msg.Write(__id); 
			Nettention.Proud.Marshaler.Write(__msg,Idx); 
			SyncClient.Marshaler.Write(__msg,userID); 
			Nettention.Proud.Marshaler.Write(__msg,skillIdx); 
			return RmiSend(remotes,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1013);
		}		public bool S2CBattleStance(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID , int battleStance )
		{
			// Sends ID 1014. The payload is userID, then battleStance as a plain int, the same
			// shape as ID 1010.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1014;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			Nettention.Proud.Marshaler.Write(__msg,battleStance); 
			Nettention.Proud.HostID[] __remote={remote};
			return RmiSend(__remote,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1014);
		}
		/// <summary>
		/// Array form of ID 1014.
		/// </summary>
		public bool S2CBattleStance(Nettention.Proud.HostID[] remotes , Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID , int battleStance )
		{
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1014;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			Nettention.Proud.Marshaler.Write(__msg,battleStance); 
			return RmiSend(remotes,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1014);
		}		public bool S2CObjectIn(Nettention.Proud.HostID remote, Nettention.Proud.RmiContext rmiContext , SyncClient.Uuid userID , long objectID , SyncClient.JRect objectRect , float objectDirection )
		{
			// Sends ID 1015 to one host. The payload is userID, the long objectID, the JRect
			// objectRect and the float objectDirection. The long and the float use the Proud
			// marshaler, and the Uuid and JRect use the game one.
			Nettention.Proud.Message __msg=new Nettention.Proud.Message();
			__msg.SimplePacketMode=base.core.IsSimplePacketMode();
			Nettention.Proud.RmiID __id=(Nettention.Proud.RmiID)1015;
			__msg.Write(__id); 
			SyncClient.Marshaler.Write(__msg,userID); 
			Nettention.Proud.Marshaler.Write(__msg,objectID); 
			SyncClient.Marshaler.Write(__msg,objectRect); 
			Nettention.Proud.Marshaler.Write(__msg,objectDirection); 
			// As in the other single-host overloads, the one HostID is wrapped in an array before
			// RmiSend.
			Nettention.Proud.HostID[] __remote={remote};
			return RmiSend(__remote,rmiContext, __msg,string.Empty,(Nettention.Proud.RmiID)1015);
		}
	}
}
#pragma warning restore 1591
