/*
 * Unpacks server-to-client remote calls and hands each one to a replaceable handler delegate.
 * ProcessReceivedMessage reads the message id. For a known id it reads the arguments in a fixed
 * order, fills an RmiContext from the received message, and optionally builds notify text and
 * fires profiling hooks. It then calls the handler stored in the matching public field. Every
 * field starts as a handler returning false, and false triggers a not-implemented warning, so any
 * unassigned field warns whenever its message arrives. An unknown id rewinds the read offset and
 * returns false.
 */
using Nettention.Proud;
using System;
using System.Collections.Generic;

namespace SyncS2C
{
internal partial class Stub : RmiStub
{
	/// <summary>
	/// Profiling hooks called around each handler while enableStubProfiling is on. They start as
	/// empty delegates, so the Invoke calls in the switch find a target unless null is assigned
	/// later.
	/// </summary>
	public AfterRmiInvocationDelegate AfterRmiInvocation = delegate(AfterRmiSummary summary) {  };
	public BeforeRmiInvocationDelegate BeforeRmiInvocation = delegate(BeforeRmiSummary summary) {  };
	/// <summary>
	/// One delegate type per message. Every signature starts with the sending host and the
	/// RmiContext, followed by the message arguments in the same order the switch reads them off
	/// the wire. Each returns whether the message was handled.
	/// </summary>
	public delegate bool S2CMyClientInDelegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor userCon,SyncClient.JRect userRect,SyncClient.JVector3 userRot,SyncClient.JVector3 userSca);
	public delegate bool S2CClientInDelegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor userCon,SyncClient.JRect userRect,SyncClient.JVector3 userRot,SyncClient.JVector3 userSca);
	public delegate bool S2CClientMoveDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int userMoveStatus,SyncClient.JVector3 userPos,SyncClient.JVector3 userRot);
	public delegate bool S2CClientOutDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID);
	public delegate bool S2CClientJumpDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID);
	public delegate bool S2CClientFlyDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,bool isFly,int mountIndex);
	public delegate bool S2CForceMovePositionDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.JVector3 forcePos);
	public delegate bool S2CClientReviveDelegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor userCon,SyncClient.JVector3 userPos,SyncClient.JVector3 userRot);
	/// <summary>
	/// Four separate spell slot lists of one element type, then the stance type last. They arrive
	/// as four consecutive lists, so only their position tells them apart.
	/// </summary>
	public delegate bool S2CSkillListDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.JInt globalCooldown,List<SyncClient.ASpellSlot> skillList1,List<SyncClient.ASpellSlot> skillList2,List<SyncClient.ASpellSlot> skillList3,List<SyncClient.ASpellSlot> skillList4,int stanceType);
	public delegate bool S2CChangeStanceDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int changedStance);
	public delegate bool S2CSkillUseDelegate(HostID remote,RmiContext rmiContext,int Idx,SyncClient.Uuid userID,SyncClient.Uuid targetID,SyncClient.JVector3 userPos,SyncClient.JVector3 userRot,int skillIdx,SyncClient.JInt castingTime,SyncClient.JVector3 usePos);
	public delegate bool S2CSkillCancelDelegate(HostID remote,RmiContext rmiContext,int Idx,SyncClient.Uuid userID,int skillIdx);
	public delegate bool S2CSkillEndDelegate(HostID remote,RmiContext rmiContext,int Idx,SyncClient.Uuid userID,int skillIdx);
	public delegate bool S2CBattleStanceDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int battleStance);
	public delegate bool S2CObjectInDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,long objectID,SyncClient.JRect objectRect,float objectDirection);
	public delegate bool S2CObjectMoveDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,long objectID,SyncClient.JRect objectRect,float objectDirection);
	public delegate bool S2CObjectOutDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,long objectID);
	public delegate bool S2CCCStartDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid attacker,SyncClient.Uuid defender,int ccIdx,float applyTime,float applyValue);
	public delegate bool S2CCCEndDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid attacker,SyncClient.Uuid defender,int ccIdx,float applyTime,float applyValue);
	public delegate bool S2CCCResistanceDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userId,int ccIdx);
	public delegate bool S2CCAUseDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int caIdx,SyncClient.JVector3 usePos,SyncClient.JVector3 userRot);
	/// <summary>
	/// The largest argument set among these messages: two Uuids, a long keyIdx, int votIdx and
	/// buffType, a JInt applyTime, and then two pairs, each an int trait type followed by a JInt
	/// trait value.
	/// </summary>
	public delegate bool S2CVOTStartDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid attacker,long keyIdx,int votIdx,int buffType,SyncClient.JInt applyTime,int traitType1,SyncClient.JInt traitValue1,int traitType2,SyncClient.JInt traitValue2);
	public delegate bool S2CVOTEndDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,long votIdx);
	public delegate bool S2CBattleDelegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor attackCon,SyncClient.AUserConstructor defenceCon,int spellType,int spellIdx,SyncClient.FightResult fightRes);
	public delegate bool S2CCharDieDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid attackerID,SyncClient.AUserConstructor dieCon,SyncClient.JVector3 userPos,SyncClient.JVector3 userRot);
	public delegate bool S2CCharReviveDelegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor reviveCon,SyncClient.JVector3 userPos,SyncClient.JVector3 userRot);
	public delegate bool S2CClientHPDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int type,int isCritical,SyncClient.AHealth userHP,SyncClient.JInt hpValue);
	public delegate bool S2CClientMPDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int type,int isCritical,SyncClient.APrice userMP,SyncClient.JInt mpValue);
	public delegate bool S2CItemListDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int storageType,List<SyncClient.AItem> itemList);
	public delegate bool S2CItemRemoveDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int storageType,SyncClient.AItem removeItem);
	public delegate bool S2CItemUseDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int storageType,SyncClient.AItem useItem);
	public delegate bool S2CItemReleaseDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int storageType,SyncClient.AItem releaseItem);
	public delegate bool S2CItemWorkResultDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int workType,int result,List<SyncClient.AItem> resultItemArray);
	public delegate bool S2CIllustratedBookDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int illustratedBookType,SyncClient.AIllustratedBook illustratedBook);
	public delegate bool ClientLootListDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid sender,SyncClient.ADropResult dropResult,List<SyncClient.AItem> itemList);
	public delegate bool S2CClientSendExpDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.JInt addExp);
	public delegate bool S2CClientLevelUpDelegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor userCon);
	public delegate bool S2CChangeMoveSpeedDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.JInt walkSpeed,SyncClient.JInt runSpeed,SyncClient.JInt flySpeed);
	public delegate bool S2CForceTargetStartDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid targetID);
	public delegate bool S2CForceTargetEndDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID);
	public delegate bool S2CCostumeAppearenceDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.ACostumeItem> costumeList);
	public delegate bool S2CQuestListCompleteDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AQuestComplete completeQuest);
	public delegate bool S2CQuestListDoingDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.AQuestDoing> doingList);
	public delegate bool S2CQuestStartDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid targetID,int questIdx);
	public delegate bool S2CQuestEndDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid targetID,int questIdx);
	public delegate bool S2CQuestCancelDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid targetID,int questIdx);
	public delegate bool S2CUserInfoDelegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor userCon,List<SyncClient.ACostumeItem> costumeList);
	public delegate bool S2CClientVDDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.JInt userVD);
	public delegate bool S2CUserCoinDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int coinType,SyncClient.JInt nowCoin);
	public delegate bool S2CProjectileStartDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid attackerID,SyncClient.Uuid defenderID,int damageIdx,int projectileIdx);
	public delegate bool S2CProjectileEndDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid attackerID,int projectileIdx);
	public delegate bool S2CUserProfessionsInfoDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.AProfessionsInfo> professionsList);
	public delegate bool S2CProfessionsInfoDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int professionsType,SyncClient.AProfessionsInfo professionsInfo);
	public delegate bool S2CLogMessageDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int logType,int logIdx,string logMessage);
	public delegate bool S2CLogMessageStringDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int logType,int logIdx,string logMessage);
	public delegate bool S2CChangeSummonFriendsDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.ASummonFriends friends);
	public delegate bool S2CGameRoomInfoDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int result,SyncClient.AGameRoomBase roomInfo);
	public delegate bool S2CAcceptGameRoomDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AGameRoomBase roomInfo);
	public delegate bool S2CCancelSignUpGameRoomDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,bool isCancelOK);
	/// <summary>
	/// One of the few messages with no user id: an ip string, an int port and an int server kind.
	/// </summary>
	public delegate bool S2CSendServerInfoDelegate(HostID remote,RmiContext rmiContext,string ip,int port,int serverKind);
	public delegate bool S2CMyPartyInfoDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AParty party);
	public delegate bool S2CAcceptPartyDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid captainID,string captainName,SyncClient.Uuid inviteID);
	public delegate bool S2CGameRoomLogInClientDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID);
	public delegate bool S2CStandbyPartyListDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.AStandbyPartyBase> standbyPartyList);
	public delegate bool S2CEmotionDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int type);
	public delegate bool S2CChangeWeaponStanceDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int weaponStance);
	public delegate bool S2CMoveWayPointDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int wayPointIdx,SyncClient.JVector3 userPos,SyncClient.JVector3 userRot);
	public delegate bool S2CSetReturnPointIdxDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int returnPointIdx);
	public delegate bool S2CChangeStatusDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int characterStatus);
	public delegate bool S2CMusicalityDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int instrumentType,int octave,int scale,bool onoff);
	public delegate bool S2CPictureDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID);
	public delegate bool S2CRebornDelegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor userCon,SyncClient.JVector3 userPos,SyncClient.JVector3 userRot);
	public delegate bool S2CCharacterSpellLevelListDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<byte> CSLList);
	public delegate bool S2CEquipSpellLevelListDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<byte> ESLList);
	public delegate bool S2CStartGameRoomDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID);
	public delegate bool S2CArenaPointDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int pointType,int point);
	public delegate bool S2CFlagDominationPointDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int point);
	public delegate bool S2CArenaResultDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AArenaResult resultList);
	public delegate bool S2CFlagDominationResultDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AFlagDominationResult resultList);
	/// <summary>
	/// Chat leads with the int chatKind rather than a Uuid. The sender's Uuid comes second,
	/// followed by the text and a list of attached items.
	/// </summary>
	public delegate bool S2CChatMessageDelegate(HostID remote,RmiContext rmiContext,int chatKind,SyncClient.Uuid sendUuid,string message,List<SyncClient.AItem> addItem);
	public delegate bool S2CStoreItemListDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int storeType,List<SyncClient.AStoreItem> itemList);
	public delegate bool S2CChangeRoomStatusDelegate(HostID remote,RmiContext rmiContext,long roomIdx,int roomStatus);
	public delegate bool S2CChangeGameStatusDelegate(HostID remote,RmiContext rmiContext,long roomIdx,int roomMinorKind,int gameStatus);
	public delegate bool S2CFlagDominationScoreDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.AFlagDominationScore> scoreList);
	public delegate bool S2CCreateGameRoomDelegate(HostID remote,RmiContext rmiContext,SyncClient.AGameRoomBase newRoom);
	public delegate bool S2CDeleteGameRoomDelegate(HostID remote,RmiContext rmiContext,long roomIdx);
	public delegate bool S2CCreatePartyDelegate(HostID remote,RmiContext rmiContext,SyncClient.AParty partyInfo);
	public delegate bool S2CDeletePartyDelegate(HostID remote,RmiContext rmiContext,long partyIdx);
	public delegate bool S2CInsertPartyMemberDelegate(HostID remote,RmiContext rmiContext,long partyIdx,SyncClient.APartyMember memberInfo);
	public delegate bool S2CDeletePartyMemberDelegate(HostID remote,RmiContext rmiContext,long partyIdx,SyncClient.Uuid memberUUID);
	public delegate bool S2CAudienceMemberOnOffDelegate(HostID remote,RmiContext rmiContext,int onoff,SyncClient.Uuid member);
	public delegate bool S2CRoomCaptainMemberOnOffDelegate(HostID remote,RmiContext rmiContext,int onoff,SyncClient.Uuid member);
	public delegate bool S2CChangePartyCaptainMemberDelegate(HostID remote,RmiContext rmiContext,long partyIdx,SyncClient.Uuid member);
	/// <summary>
	/// A room index followed by three lists. The two List of Uuid parameters share a type, so the
	/// argument order is all that separates captains from audience.
	/// </summary>
	public delegate bool S2CRoomUserListDelegate(HostID remote,RmiContext rmiContext,long roomIdx,List<SyncClient.AParty> partyList,List<SyncClient.Uuid> captainList,List<SyncClient.Uuid> AudienceList);
	public delegate bool S2CTradeStartDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid attacker,SyncClient.Uuid defender);
	public delegate bool S2CTradeAcceptDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid attacker,string attackerName,SyncClient.Uuid defender,int onoff);
	public delegate bool S2CTradeItemDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid otherID,int onoff,SyncClient.AItem item);
	public delegate bool S2CTradeGoldDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid otherID,SyncClient.JInt nowGold);
	public delegate bool S2CTradeReadyDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid otherID,int onoff);
	/// <summary>
	/// Both sides of a finished trade: an onoff int, then the user's items and gold, then the other
	/// side's items and gold.
	/// </summary>
	public delegate bool S2CTradeCompleteDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid otherID,int onoff,List<SyncClient.AItem> userItemList,SyncClient.JInt userGold,List<SyncClient.AItem> otherItemList,SyncClient.JInt otherGold);
	public delegate bool S2CTradeFailDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid otherID);
	public delegate bool S2CFriendMemberInfoDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.ASocial> memberList);
	public delegate bool S2CInsertFriendMemberAcceptDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid inviteUserID,string inviteUserName);
	public delegate bool S2CBlockMemberInfoDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.ASocial> memberList);
	public delegate bool S2CGuildInfoDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AGuildInfo guildInfo);
	public delegate bool S2CGuildMemberInfoDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.ASocial> memberList);
	public delegate bool S2CFindGuildNameDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.AResultSelectRow> resultList);
	public delegate bool S2CGuildInfoByIdxDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AGuildSurfaceInfo guildInfo);
	public delegate bool S2CMySocialDelegate(HostID remote,RmiContext rmiContext,SyncClient.ASocial mySocial);
	public delegate bool S2CInsertGuildMemberAcceptDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid inviteUserID,string inviteGuildName,string inviteUserName);
	public delegate bool S2CCreateFamilyAcceptDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid inviteUserID,string inviteUserName,bool isAccept);
	public delegate bool S2CFamilyInfoDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AFamilyInfo familyInfo);
	public delegate bool S2CFamilyMemberInfoDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.ASocial> memberList);
	/// <summary>
	/// The only double argument among these messages; it carries nowServerTime.
	/// </summary>
	public delegate bool S2CNowServerTimeDelegate(HostID remote,RmiContext rmiContext,double nowServerTime);
	public delegate bool S2CRecallAcceptDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid recallUserID,string recallUserName,bool isAccept);
	public delegate bool S2CClientMODELIDXDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int modelIdx);
	public delegate bool S2CClientNORMALTITLEDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,string changedNormalTitle);
	public delegate bool S2CClientScaleDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.JVector3 scale);
	public delegate bool S2CSubjugationListDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.ASubjugation> subjugationList);
	public delegate bool S2CLeaderBoardListDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int leaderBoardType,int boardPage,int myRanking,List<SyncClient.ALeaderBoard> leaderBoardList);
	public delegate bool S2CReconnectionDelegate(HostID remote,RmiContext rmiContext,int reconnectionType);
	public delegate bool S2CClientRemainSpellPointDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.JInt remainSpellPoint);
	public delegate bool S2CSubjugationFreePassInfoDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int freePassCount,SyncClient.JInt lastFreePassTime);
	public delegate bool S2CTradeCompleteReadyDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid otherID);
	public delegate bool S2CReviveAcceptDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid doReviveID,string doReviveName);
	public delegate bool S2CSendTicketDelegate(HostID remote,RmiContext rmiContext,long ticketID);
	public delegate bool S2CBroadCastStandbyTicketInfoDelegate(HostID remote,RmiContext rmiContext,SyncClient.JInt waittingAverageTime,int waittingUserCount);
	public delegate bool S2CClientTargetOnDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid targetID);
	public delegate bool S2CClientTargetOffDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID);
	public delegate bool S2CUseCashItemResultDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int itemMinorType,int lotIdx,int isMustReconnect);
	public delegate bool S2CPurchaseCashDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int result);
	public delegate bool S2CPurchaseCashItemDelegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int result);
	/// <summary>
	/// Every handler field starts as an anonymous method returning false. The switch treats false
	/// as not handled and calls core.ShowNotImplementedRmiWarning, so a field never replaced
	/// produces that call every time its message arrives. A handler that returns true stops it.
	/// </summary>
	public S2CMyClientInDelegate S2CMyClientIn = delegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor userCon,SyncClient.JRect userRect,SyncClient.JVector3 userRot,SyncClient.JVector3 userSca) { return false; };
	public S2CClientInDelegate S2CClientIn = delegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor userCon,SyncClient.JRect userRect,SyncClient.JVector3 userRot,SyncClient.JVector3 userSca) { return false; };
	public S2CClientMoveDelegate S2CClientMove = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int userMoveStatus,SyncClient.JVector3 userPos,SyncClient.JVector3 userRot) { return false; };
	public S2CClientOutDelegate S2CClientOut = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID) { return false; };
	public S2CClientJumpDelegate S2CClientJump = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID) { return false; };
	public S2CClientFlyDelegate S2CClientFly = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,bool isFly,int mountIndex) { return false; };
	public S2CForceMovePositionDelegate S2CForceMovePosition = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.JVector3 forcePos) { return false; };
	public S2CClientReviveDelegate S2CClientRevive = delegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor userCon,SyncClient.JVector3 userPos,SyncClient.JVector3 userRot) { return false; };
	public S2CSkillListDelegate S2CSkillList = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.JInt globalCooldown,List<SyncClient.ASpellSlot> skillList1,List<SyncClient.ASpellSlot> skillList2,List<SyncClient.ASpellSlot> skillList3,List<SyncClient.ASpellSlot> skillList4,int stanceType) { return false; };
	public S2CChangeStanceDelegate S2CChangeStance = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int changedStance) { return false; };
	public S2CSkillUseDelegate S2CSkillUse = delegate(HostID remote,RmiContext rmiContext,int Idx,SyncClient.Uuid userID,SyncClient.Uuid targetID,SyncClient.JVector3 userPos,SyncClient.JVector3 userRot,int skillIdx,SyncClient.JInt castingTime,SyncClient.JVector3 usePos) { return false; };
	public S2CSkillCancelDelegate S2CSkillCancel = delegate(HostID remote,RmiContext rmiContext,int Idx,SyncClient.Uuid userID,int skillIdx) { return false; };
	public S2CSkillEndDelegate S2CSkillEnd = delegate(HostID remote,RmiContext rmiContext,int Idx,SyncClient.Uuid userID,int skillIdx) { return false; };
	public S2CBattleStanceDelegate S2CBattleStance = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int battleStance) { return false; };
	public S2CObjectInDelegate S2CObjectIn = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,long objectID,SyncClient.JRect objectRect,float objectDirection) { return false; };
	public S2CObjectMoveDelegate S2CObjectMove = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,long objectID,SyncClient.JRect objectRect,float objectDirection) { return false; };
	public S2CObjectOutDelegate S2CObjectOut = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,long objectID) { return false; };
	public S2CCCStartDelegate S2CCCStart = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid attacker,SyncClient.Uuid defender,int ccIdx,float applyTime,float applyValue) { return false; };
	public S2CCCEndDelegate S2CCCEnd = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid attacker,SyncClient.Uuid defender,int ccIdx,float applyTime,float applyValue) { return false; };
	public S2CCCResistanceDelegate S2CCCResistance = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userId,int ccIdx) { return false; };
	public S2CCAUseDelegate S2CCAUse = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int caIdx,SyncClient.JVector3 usePos,SyncClient.JVector3 userRot) { return false; };
	public S2CVOTStartDelegate S2CVOTStart = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid attacker,long keyIdx,int votIdx,int buffType,SyncClient.JInt applyTime,int traitType1,SyncClient.JInt traitValue1,int traitType2,SyncClient.JInt traitValue2) { return false; };
	public S2CVOTEndDelegate S2CVOTEnd = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,long votIdx) { return false; };
	public S2CBattleDelegate S2CBattle = delegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor attackCon,SyncClient.AUserConstructor defenceCon,int spellType,int spellIdx,SyncClient.FightResult fightRes) { return false; };
	public S2CCharDieDelegate S2CCharDie = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid attackerID,SyncClient.AUserConstructor dieCon,SyncClient.JVector3 userPos,SyncClient.JVector3 userRot) { return false; };
	public S2CCharReviveDelegate S2CCharRevive = delegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor reviveCon,SyncClient.JVector3 userPos,SyncClient.JVector3 userRot) { return false; };
	public S2CClientHPDelegate S2CClientHP = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int type,int isCritical,SyncClient.AHealth userHP,SyncClient.JInt hpValue) { return false; };
	public S2CClientMPDelegate S2CClientMP = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int type,int isCritical,SyncClient.APrice userMP,SyncClient.JInt mpValue) { return false; };
	public S2CItemListDelegate S2CItemList = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int storageType,List<SyncClient.AItem> itemList) { return false; };
	public S2CItemRemoveDelegate S2CItemRemove = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int storageType,SyncClient.AItem removeItem) { return false; };
	public S2CItemUseDelegate S2CItemUse = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int storageType,SyncClient.AItem useItem) { return false; };
	public S2CItemReleaseDelegate S2CItemRelease = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int storageType,SyncClient.AItem releaseItem) { return false; };
	public S2CItemWorkResultDelegate S2CItemWorkResult = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int workType,int result,List<SyncClient.AItem> resultItemArray) { return false; };
	public S2CIllustratedBookDelegate S2CIllustratedBook = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int illustratedBookType,SyncClient.AIllustratedBook illustratedBook) { return false; };
	/// <summary>
	/// This field, its delegate type and its name constant carry no S2C prefix, so search for
	/// ClientLootList rather than S2CClientLootList when wiring it up.
	/// </summary>
	public ClientLootListDelegate ClientLootList = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid sender,SyncClient.ADropResult dropResult,List<SyncClient.AItem> itemList) { return false; };
	public S2CClientSendExpDelegate S2CClientSendExp = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.JInt addExp) { return false; };
	public S2CClientLevelUpDelegate S2CClientLevelUp = delegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor userCon) { return false; };
	public S2CChangeMoveSpeedDelegate S2CChangeMoveSpeed = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.JInt walkSpeed,SyncClient.JInt runSpeed,SyncClient.JInt flySpeed) { return false; };
	public S2CForceTargetStartDelegate S2CForceTargetStart = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid targetID) { return false; };
	public S2CForceTargetEndDelegate S2CForceTargetEnd = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID) { return false; };
	public S2CCostumeAppearenceDelegate S2CCostumeAppearence = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.ACostumeItem> costumeList) { return false; };
	public S2CQuestListCompleteDelegate S2CQuestListComplete = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AQuestComplete completeQuest) { return false; };
	public S2CQuestListDoingDelegate S2CQuestListDoing = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.AQuestDoing> doingList) { return false; };
	public S2CQuestStartDelegate S2CQuestStart = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid targetID,int questIdx) { return false; };
	public S2CQuestEndDelegate S2CQuestEnd = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid targetID,int questIdx) { return false; };
	public S2CQuestCancelDelegate S2CQuestCancel = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid targetID,int questIdx) { return false; };
	public S2CUserInfoDelegate S2CUserInfo = delegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor userCon,List<SyncClient.ACostumeItem> costumeList) { return false; };
	public S2CClientVDDelegate S2CClientVD = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.JInt userVD) { return false; };
	public S2CUserCoinDelegate S2CUserCoin = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int coinType,SyncClient.JInt nowCoin) { return false; };
	public S2CProjectileStartDelegate S2CProjectileStart = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid attackerID,SyncClient.Uuid defenderID,int damageIdx,int projectileIdx) { return false; };
	public S2CProjectileEndDelegate S2CProjectileEnd = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid attackerID,int projectileIdx) { return false; };
	public S2CUserProfessionsInfoDelegate S2CUserProfessionsInfo = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.AProfessionsInfo> professionsList) { return false; };
	public S2CProfessionsInfoDelegate S2CProfessionsInfo = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int professionsType,SyncClient.AProfessionsInfo professionsInfo) { return false; };
	public S2CLogMessageDelegate S2CLogMessage = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int logType,int logIdx,string logMessage) { return false; };
	public S2CLogMessageStringDelegate S2CLogMessageString = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int logType,int logIdx,string logMessage) { return false; };
	public S2CChangeSummonFriendsDelegate S2CChangeSummonFriends = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.ASummonFriends friends) { return false; };
	public S2CGameRoomInfoDelegate S2CGameRoomInfo = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int result,SyncClient.AGameRoomBase roomInfo) { return false; };
	public S2CAcceptGameRoomDelegate S2CAcceptGameRoom = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AGameRoomBase roomInfo) { return false; };
	public S2CCancelSignUpGameRoomDelegate S2CCancelSignUpGameRoom = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,bool isCancelOK) { return false; };
	public S2CSendServerInfoDelegate S2CSendServerInfo = delegate(HostID remote,RmiContext rmiContext,string ip,int port,int serverKind) { return false; };
	public S2CMyPartyInfoDelegate S2CMyPartyInfo = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AParty party) { return false; };
	public S2CAcceptPartyDelegate S2CAcceptParty = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid captainID,string captainName,SyncClient.Uuid inviteID) { return false; };
	public S2CGameRoomLogInClientDelegate S2CGameRoomLogInClient = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID) { return false; };
	public S2CStandbyPartyListDelegate S2CStandbyPartyList = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.AStandbyPartyBase> standbyPartyList) { return false; };
	public S2CEmotionDelegate S2CEmotion = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int type) { return false; };
	public S2CChangeWeaponStanceDelegate S2CChangeWeaponStance = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int weaponStance) { return false; };
	public S2CMoveWayPointDelegate S2CMoveWayPoint = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int wayPointIdx,SyncClient.JVector3 userPos,SyncClient.JVector3 userRot) { return false; };
	public S2CSetReturnPointIdxDelegate S2CSetReturnPointIdx = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int returnPointIdx) { return false; };
	public S2CChangeStatusDelegate S2CChangeStatus = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int characterStatus) { return false; };
	public S2CMusicalityDelegate S2CMusicality = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int instrumentType,int octave,int scale,bool onoff) { return false; };
	public S2CPictureDelegate S2CPicture = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID) { return false; };
	public S2CRebornDelegate S2CReborn = delegate(HostID remote,RmiContext rmiContext,SyncClient.AUserConstructor userCon,SyncClient.JVector3 userPos,SyncClient.JVector3 userRot) { return false; };
	public S2CCharacterSpellLevelListDelegate S2CCharacterSpellLevelList = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<byte> CSLList) { return false; };
	public S2CEquipSpellLevelListDelegate S2CEquipSpellLevelList = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<byte> ESLList) { return false; };
	public S2CStartGameRoomDelegate S2CStartGameRoom = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID) { return false; };
	public S2CArenaPointDelegate S2CArenaPoint = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int pointType,int point) { return false; };
	public S2CFlagDominationPointDelegate S2CFlagDominationPoint = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int point) { return false; };
	public S2CArenaResultDelegate S2CArenaResult = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AArenaResult resultList) { return false; };
	public S2CFlagDominationResultDelegate S2CFlagDominationResult = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AFlagDominationResult resultList) { return false; };
	public S2CChatMessageDelegate S2CChatMessage = delegate(HostID remote,RmiContext rmiContext,int chatKind,SyncClient.Uuid sendUuid,string message,List<SyncClient.AItem> addItem) { return false; };
	public S2CStoreItemListDelegate S2CStoreItemList = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int storeType,List<SyncClient.AStoreItem> itemList) { return false; };
	public S2CChangeRoomStatusDelegate S2CChangeRoomStatus = delegate(HostID remote,RmiContext rmiContext,long roomIdx,int roomStatus) { return false; };
	public S2CChangeGameStatusDelegate S2CChangeGameStatus = delegate(HostID remote,RmiContext rmiContext,long roomIdx,int roomMinorKind,int gameStatus) { return false; };
	public S2CFlagDominationScoreDelegate S2CFlagDominationScore = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.AFlagDominationScore> scoreList) { return false; };
	public S2CCreateGameRoomDelegate S2CCreateGameRoom = delegate(HostID remote,RmiContext rmiContext,SyncClient.AGameRoomBase newRoom) { return false; };
	public S2CDeleteGameRoomDelegate S2CDeleteGameRoom = delegate(HostID remote,RmiContext rmiContext,long roomIdx) { return false; };
	public S2CCreatePartyDelegate S2CCreateParty = delegate(HostID remote,RmiContext rmiContext,SyncClient.AParty partyInfo) { return false; };
	public S2CDeletePartyDelegate S2CDeleteParty = delegate(HostID remote,RmiContext rmiContext,long partyIdx) { return false; };
	public S2CInsertPartyMemberDelegate S2CInsertPartyMember = delegate(HostID remote,RmiContext rmiContext,long partyIdx,SyncClient.APartyMember memberInfo) { return false; };
	public S2CDeletePartyMemberDelegate S2CDeletePartyMember = delegate(HostID remote,RmiContext rmiContext,long partyIdx,SyncClient.Uuid memberUUID) { return false; };
	public S2CAudienceMemberOnOffDelegate S2CAudienceMemberOnOff = delegate(HostID remote,RmiContext rmiContext,int onoff,SyncClient.Uuid member) { return false; };
	public S2CRoomCaptainMemberOnOffDelegate S2CRoomCaptainMemberOnOff = delegate(HostID remote,RmiContext rmiContext,int onoff,SyncClient.Uuid member) { return false; };
	public S2CChangePartyCaptainMemberDelegate S2CChangePartyCaptainMember = delegate(HostID remote,RmiContext rmiContext,long partyIdx,SyncClient.Uuid member) { return false; };
	public S2CRoomUserListDelegate S2CRoomUserList = delegate(HostID remote,RmiContext rmiContext,long roomIdx,List<SyncClient.AParty> partyList,List<SyncClient.Uuid> captainList,List<SyncClient.Uuid> AudienceList) { return false; };
	public S2CTradeStartDelegate S2CTradeStart = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid attacker,SyncClient.Uuid defender) { return false; };
	public S2CTradeAcceptDelegate S2CTradeAccept = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid attacker,string attackerName,SyncClient.Uuid defender,int onoff) { return false; };
	public S2CTradeItemDelegate S2CTradeItem = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid otherID,int onoff,SyncClient.AItem item) { return false; };
	public S2CTradeGoldDelegate S2CTradeGold = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid otherID,SyncClient.JInt nowGold) { return false; };
	public S2CTradeReadyDelegate S2CTradeReady = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid otherID,int onoff) { return false; };
	public S2CTradeCompleteDelegate S2CTradeComplete = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid otherID,int onoff,List<SyncClient.AItem> userItemList,SyncClient.JInt userGold,List<SyncClient.AItem> otherItemList,SyncClient.JInt otherGold) { return false; };
	public S2CTradeFailDelegate S2CTradeFail = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid otherID) { return false; };
	public S2CFriendMemberInfoDelegate S2CFriendMemberInfo = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.ASocial> memberList) { return false; };
	public S2CInsertFriendMemberAcceptDelegate S2CInsertFriendMemberAccept = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid inviteUserID,string inviteUserName) { return false; };
	public S2CBlockMemberInfoDelegate S2CBlockMemberInfo = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.ASocial> memberList) { return false; };
	public S2CGuildInfoDelegate S2CGuildInfo = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AGuildInfo guildInfo) { return false; };
	public S2CGuildMemberInfoDelegate S2CGuildMemberInfo = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.ASocial> memberList) { return false; };
	public S2CFindGuildNameDelegate S2CFindGuildName = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.AResultSelectRow> resultList) { return false; };
	public S2CGuildInfoByIdxDelegate S2CGuildInfoByIdx = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AGuildSurfaceInfo guildInfo) { return false; };
	public S2CMySocialDelegate S2CMySocial = delegate(HostID remote,RmiContext rmiContext,SyncClient.ASocial mySocial) { return false; };
	public S2CInsertGuildMemberAcceptDelegate S2CInsertGuildMemberAccept = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid inviteUserID,string inviteGuildName,string inviteUserName) { return false; };
	public S2CCreateFamilyAcceptDelegate S2CCreateFamilyAccept = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid inviteUserID,string inviteUserName,bool isAccept) { return false; };
	public S2CFamilyInfoDelegate S2CFamilyInfo = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.AFamilyInfo familyInfo) { return false; };
	public S2CFamilyMemberInfoDelegate S2CFamilyMemberInfo = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.ASocial> memberList) { return false; };
	public S2CNowServerTimeDelegate S2CNowServerTime = delegate(HostID remote,RmiContext rmiContext,double nowServerTime) { return false; };
	public S2CRecallAcceptDelegate S2CRecallAccept = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid recallUserID,string recallUserName,bool isAccept) { return false; };
	public S2CClientMODELIDXDelegate S2CClientMODELIDX = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int modelIdx) { return false; };
	public S2CClientNORMALTITLEDelegate S2CClientNORMALTITLE = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,string changedNormalTitle) { return false; };
	public S2CClientScaleDelegate S2CClientScale = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.JVector3 scale) { return false; };
	public S2CSubjugationListDelegate S2CSubjugationList = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,List<SyncClient.ASubjugation> subjugationList) { return false; };
	public S2CLeaderBoardListDelegate S2CLeaderBoardList = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int leaderBoardType,int boardPage,int myRanking,List<SyncClient.ALeaderBoard> leaderBoardList) { return false; };
	public S2CReconnectionDelegate S2CReconnection = delegate(HostID remote,RmiContext rmiContext,int reconnectionType) { return false; };
	public S2CClientRemainSpellPointDelegate S2CClientRemainSpellPoint = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.JInt remainSpellPoint) { return false; };
	public S2CSubjugationFreePassInfoDelegate S2CSubjugationFreePassInfo = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int freePassCount,SyncClient.JInt lastFreePassTime) { return false; };
	public S2CTradeCompleteReadyDelegate S2CTradeCompleteReady = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid otherID) { return false; };
	public S2CReviveAcceptDelegate S2CReviveAccept = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid doReviveID,string doReviveName) { return false; };
	public S2CSendTicketDelegate S2CSendTicket = delegate(HostID remote,RmiContext rmiContext,long ticketID) { return false; };
	public S2CBroadCastStandbyTicketInfoDelegate S2CBroadCastStandbyTicketInfo = delegate(HostID remote,RmiContext rmiContext,SyncClient.JInt waittingAverageTime,int waittingUserCount) { return false; };
	public S2CClientTargetOnDelegate S2CClientTargetOn = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,SyncClient.Uuid targetID) { return false; };
	public S2CClientTargetOffDelegate S2CClientTargetOff = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID) { return false; };
	public S2CUseCashItemResultDelegate S2CUseCashItemResult = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int itemMinorType,int lotIdx,int isMustReconnect) { return false; };
	public S2CPurchaseCashDelegate S2CPurchaseCash = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int result) { return false; };
	public S2CPurchaseCashItemDelegate S2CPurchaseCashItem = delegate(HostID remote,RmiContext rmiContext,SyncClient.Uuid userID,int result) { return false; };
	/// <summary>
	/// Handles one received message. It returns false without consuming anything when the id cannot
	/// be read or is not one of 1001 to 1132. It returns true for every recognised id, whatever the
	/// handler returned. For a known id the order is: read the arguments, PostCheckReadMessage,
	/// optional notify text, Before hook, the timed handler call with a warning on false, then the
	/// After hook. There is no try/catch, so an exception from a handler leaves the method at once
	/// and skips that message's remaining steps.
	/// </summary>
	public override bool ProcessReceivedMessage(ReceivedMessage pa, object hostTag)
	{
		// Read once and reused as the handler's first argument and as the host in both profiling
		// summaries. rmiContext.sentFrom is filled from the same property in every case.
		HostID remote = pa.RemoteHostID;
		// HostID_None only raises a warning. Processing continues and the handler still receives
		// HostID_None as the remote.
		if(remote == HostID.HostID_None)
		{
			ShowUnknownHostIDWarning(remote);
		}
		// The starting offset is saved before anything is read, so both failure paths can rewind
		// the message to exactly where it was handed in.
		Message __msg = pa.ReadOnlyMessage;
		int __readOffsetOriginal = __msg.ReadOffset;
		RmiID rmiID;
		// If even the id cannot be read, the offset is restored and false returned, so no handler,
		// hook or warning runs.
		if(!__msg.Read(out rmiID))
		{
			__msg.ReadOffset = __readOffsetOriginal;
			return false;
		}

		// Ids are matched as literal numbers, one case per message, from 1001 through 1132 with no
		// gaps. Each case has its own braces, so names such as userID and rmiContext can be
		// declared again in the next case.
		switch(rmiID)
		{
		// S2CMyClientIn: a user constructor, a JRect, then two JVector3 values (userRot, then
		// userSca), all read through SyncClient.Marshaler. Case 1002 has the identical layout, so
		// only the id decides which handler runs.
		case(RmiID)1001:
		{
			// A fresh context per message. It records whether this message was relayed and the
			// encryption and compression modes it arrived with, copied from pa, plus the caller's
			// hostTag unchanged.
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.AUserConstructor userCon;
			SyncClient.Marshaler.Read(__msg,out userCon);
			SyncClient.JRect userRect;
			SyncClient.Marshaler.Read(__msg,out userRect);
			SyncClient.JVector3 userRot;
			SyncClient.Marshaler.Read(__msg,out userRot);
			SyncClient.JVector3 userSca;
			SyncClient.Marshaler.Read(__msg,out userSca);
			// Runs after the last argument is read and before any notify text, hook or handler, so
			// whatever it checks sees the read offset just past userSca.
			core.PostCheckReadMessage(__msg, RmiName_S2CMyClientIn);
			if(enableNotifyCallFromStub)
			{
				// The notify text is each argument's Convert.ToString result followed by a comma,
				// with no names or brackets. Four arguments A, B, C and D give "A,B,C,D,", always
				// ending in a comma.
				string desc = String.Empty;
				desc += Convert.ToString(userCon) + ",";
				desc += Convert.ToString(userRect) + ",";
				desc += Convert.ToString(userRot) + ",";
				desc += Convert.ToString(userSca) + ",";
				NotifyCallFromStub((RmiID)1001, RmiName_S2CMyClientIn, desc);
			}
			if(enableStubProfiling)
			{
				// The Before summary carries id, name, host and tag but no timing. It is fired
				// before __stopWatch is taken, so time spent in BeforeRmiInvocation is not counted
				// in elapsedTime.
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1001;
				beforeRmiSummary.rmiName = RmiName_S2CMyClientIn;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			// The start time is taken whether or not profiling is on. It is used only if
			// enableStubProfiling is still true after the handler returns.
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The handler's bool is its only signal back to the stub. It decides whether the
			// warning below is called, but not this method's return value.
			bool __result = S2CMyClientIn.Invoke(remote,rmiContext,userCon,userRect,userRot,userSca);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CMyClientIn);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1001;
				afterRmiSummary.rmiName = RmiName_S2CMyClientIn;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				// The elapsed time covers the handler and, on a false result, the warning call
				// too. A start of 5000 ms and a reading of 5003 ms give 3.
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientIn: the same four arguments in the same order as 1001 (constructor, JRect, two
		// JVector3), dispatched to the S2CClientIn field instead. A layout change for one of the
		// two needs edits only in its own case.
		case(RmiID)1002:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.AUserConstructor userCon;
			SyncClient.Marshaler.Read(__msg,out userCon);
			SyncClient.JRect userRect;
			SyncClient.Marshaler.Read(__msg,out userRect);
			SyncClient.JVector3 userRot;
			SyncClient.Marshaler.Read(__msg,out userRot);
			SyncClient.JVector3 userSca;
			SyncClient.Marshaler.Read(__msg,out userSca);
			core.PostCheckReadMessage(__msg, RmiName_S2CClientIn);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userCon) + ",";
				desc += Convert.ToString(userRect) + ",";
				desc += Convert.ToString(userRot) + ",";
				desc += Convert.ToString(userSca) + ",";
				NotifyCallFromStub((RmiID)1002, RmiName_S2CClientIn, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1002;
				beforeRmiSummary.rmiName = RmiName_S2CClientIn;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The four decoded values go straight to the handler. Nothing from them is stored by
			// the stub after this call.
			bool __result = S2CClientIn.Invoke(remote,rmiContext,userCon,userRect,userRot,userSca);
			if(!__result)
			{
				// While the default field is still in place, this line runs for every S2CClientIn
				// message.
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientIn);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1002;
				afterRmiSummary.rmiName = RmiName_S2CClientIn;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientMove: a Uuid, an int move status, then position and rotation vectors.
		// Primitives such as the int go through the unqualified Marshaler, and project types
		// through SyncClient.Marshaler.
		case(RmiID)1003:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int userMoveStatus;
			Marshaler.Read(__msg,out userMoveStatus);
			SyncClient.JVector3 userPos;
			SyncClient.Marshaler.Read(__msg,out userPos);
			SyncClient.JVector3 userRot;
			SyncClient.Marshaler.Read(__msg,out userRot);
			core.PostCheckReadMessage(__msg, RmiName_S2CClientMove);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(userMoveStatus) + ",";
				desc += Convert.ToString(userPos) + ",";
				desc += Convert.ToString(userRot) + ",";
				NotifyCallFromStub((RmiID)1003, RmiName_S2CClientMove, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1003;
				beforeRmiSummary.rmiName = RmiName_S2CClientMove;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Arguments are passed in read order. The delegate signature fixes that order too, so
			// a mismatch with the signature fails to compile, while a mismatch with the sender's
			// write order compiles and passes shifted values.
			bool __result = S2CClientMove.Invoke(remote,rmiContext,userID,userMoveStatus,userPos,userRot);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientMove);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1003;
				afterRmiSummary.rmiName = RmiName_S2CClientMove;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				// elapsedTime is the difference of two millisecond readings, so a handler that
				// takes well under a millisecond can report 0.
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientOut: only a Uuid follows the id. Cases 1005, 1040, 1063, 1071, 1075 and 1129
		// use the same one-Uuid layout, so the body of any of them decodes without error under
		// another, and only the id separates them.
		case(RmiID)1004:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			core.PostCheckReadMessage(__msg, RmiName_S2CClientOut);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				// With a single argument, the notify text is that one value and a trailing comma.
				NotifyCallFromStub((RmiID)1004, RmiName_S2CClientOut, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1004;
				beforeRmiSummary.rmiName = RmiName_S2CClientOut;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			bool __result = S2CClientOut.Invoke(remote,rmiContext,userID);
			if(!__result)
			{
				// The call is made again for every unhandled S2CClientOut message, not once per
				// name.
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientOut);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1004;
				afterRmiSummary.rmiName = RmiName_S2CClientOut;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientJump: a single Uuid, the same layout as 1004. Only the id and the handler field
		// differ.
		case(RmiID)1005:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			core.PostCheckReadMessage(__msg, RmiName_S2CClientJump);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				NotifyCallFromStub((RmiID)1005, RmiName_S2CClientJump, desc);
			}
			if(enableStubProfiling)
			{
				// BeforeRmiInvocation and AfterRmiInvocation are shared by every case, so a
				// profiler attached there tells messages apart by the rmiID or rmiName in each
				// summary.
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1005;
				beforeRmiSummary.rmiName = RmiName_S2CClientJump;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Runs on whatever thread called ProcessReceivedMessage. The stub queues nothing, so
			// the handler completes before the next line runs.
			bool __result = S2CClientJump.Invoke(remote,rmiContext,userID);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientJump);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1005;
				afterRmiSummary.rmiName = RmiName_S2CClientJump;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientFly: a Uuid, a bool isFly and an int mountIndex. Both primitives go through the
		// unqualified Marshaler, the bool first.
		case(RmiID)1006:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			bool isFly;
			Marshaler.Read(__msg,out isFly);
			int mountIndex;
			Marshaler.Read(__msg,out mountIndex);
			core.PostCheckReadMessage(__msg, RmiName_S2CClientFly);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				// Convert.ToString on a bool gives True or False, so a message with isFly false
				// and mountIndex 3 produces notify text of the form id,False,3,.
				desc += Convert.ToString(isFly) + ",";
				desc += Convert.ToString(mountIndex) + ",";
				NotifyCallFromStub((RmiID)1006, RmiName_S2CClientFly, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1006;
				beforeRmiSummary.rmiName = RmiName_S2CClientFly;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// No try/catch surrounds this call. If the handler throws, the exception leaves
			// ProcessReceivedMessage and the warning check and After hook below are skipped for
			// this message.
			bool __result = S2CClientFly.Invoke(remote,rmiContext,userID,isFly,mountIndex);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientFly);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1006;
				afterRmiSummary.rmiName = RmiName_S2CClientFly;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CForceMovePosition: a Uuid then one JVector3. Unlike 1003 there is no status and no
		// rotation, so the handler receives a position only. Case 1118 has the same
		// Uuid-plus-JVector3 types.
		case(RmiID)1007:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.JVector3 forcePos;
			SyncClient.Marshaler.Read(__msg,out forcePos);
			// The name constant passed here ties any diagnostic from this check to
			// S2CForceMovePosition rather than to the bare number 1007.
			core.PostCheckReadMessage(__msg, RmiName_S2CForceMovePosition);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(forcePos) + ",";
				NotifyCallFromStub((RmiID)1007, RmiName_S2CForceMovePosition, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1007;
				beforeRmiSummary.rmiName = RmiName_S2CForceMovePosition;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// forcePos is handed over as read; the stub applies no range check or default to it.
			bool __result = S2CForceMovePosition.Invoke(remote,rmiContext,userID,forcePos);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CForceMovePosition);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1007;
				afterRmiSummary.rmiName = RmiName_S2CForceMovePosition;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientRevive: a full user constructor rather than a bare Uuid, then position and
		// rotation. Cases 1026 and 1072 share this exact layout.
		case(RmiID)1008:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.AUserConstructor userCon;
			SyncClient.Marshaler.Read(__msg,out userCon);
			SyncClient.JVector3 userPos;
			SyncClient.Marshaler.Read(__msg,out userPos);
			SyncClient.JVector3 userRot;
			SyncClient.Marshaler.Read(__msg,out userRot);
			// Because the constructor comes first and is a SyncClient type, any change to how
			// SyncClient.Marshaler reads AUserConstructor shifts where position and rotation
			// start.
			core.PostCheckReadMessage(__msg, RmiName_S2CClientRevive);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userCon) + ",";
				desc += Convert.ToString(userPos) + ",";
				desc += Convert.ToString(userRot) + ",";
				NotifyCallFromStub((RmiID)1008, RmiName_S2CClientRevive, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1008;
				beforeRmiSummary.rmiName = RmiName_S2CClientRevive;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// All three values reach the handler unvalidated. A handler that needs the user id
			// takes it from the constructor, since no separate Uuid is sent.
			bool __result = S2CClientRevive.Invoke(remote,rmiContext,userCon,userPos,userRot);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientRevive);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1008;
				afterRmiSummary.rmiName = RmiName_S2CClientRevive;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CSkillList: a Uuid, a JInt global cooldown, four List of ASpellSlot read back to back,
		// and the int stance type last. The lists are consecutive and share a type, so a
		// reordering on either side still decodes, but puts slots in the wrong list.
		case(RmiID)1009:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.JInt globalCooldown;
			SyncClient.Marshaler.Read(__msg,out globalCooldown);
			List<SyncClient.ASpellSlot> skillList1;
			SyncClient.Marshaler.Read(__msg,out skillList1);
			List<SyncClient.ASpellSlot> skillList2;
			SyncClient.Marshaler.Read(__msg,out skillList2);
			List<SyncClient.ASpellSlot> skillList3;
			SyncClient.Marshaler.Read(__msg,out skillList3);
			List<SyncClient.ASpellSlot> skillList4;
			SyncClient.Marshaler.Read(__msg,out skillList4);
			int stanceType;
			Marshaler.Read(__msg,out stanceType);
			core.PostCheckReadMessage(__msg, RmiName_S2CSkillList);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(globalCooldown) + ",";
				// Convert.ToString on a List returns the list's type name, not its elements, so
				// the notify text shows the same four type names whatever the lists hold.
				desc += Convert.ToString(skillList1) + ",";
				desc += Convert.ToString(skillList2) + ",";
				desc += Convert.ToString(skillList3) + ",";
				desc += Convert.ToString(skillList4) + ",";
				desc += Convert.ToString(stanceType) + ",";
				NotifyCallFromStub((RmiID)1009, RmiName_S2CSkillList, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1009;
				beforeRmiSummary.rmiName = RmiName_S2CSkillList;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Seven values in declaration order. The four lists stay separate parameters and are
			// not merged by the stub.
			bool __result = S2CSkillList.Invoke(remote,rmiContext,userID,globalCooldown,skillList1,skillList2,skillList3,skillList4,stanceType);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CSkillList);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1009;
				afterRmiSummary.rmiName = RmiName_S2CSkillList;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CChangeStance: a Uuid and an int changedStance. Cases 1014, 1020, 1065, 1066, 1068,
		// 1069, 1077, 1116, 1131 and 1132 use the same Uuid-plus-int types.
		case(RmiID)1010:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int changedStance;
			Marshaler.Read(__msg,out changedStance);
			// For a two-field body, this check sees the offset just after the int.
			core.PostCheckReadMessage(__msg, RmiName_S2CChangeStance);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(changedStance) + ",";
				NotifyCallFromStub((RmiID)1010, RmiName_S2CChangeStance, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1010;
				beforeRmiSummary.rmiName = RmiName_S2CChangeStance;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// changedStance is passed as a raw int. The stub maps no enum and rejects no value.
			bool __result = S2CChangeStance.Invoke(remote,rmiContext,userID,changedStance);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CChangeStance);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1010;
				afterRmiSummary.rmiName = RmiName_S2CChangeStance;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CSkillUse: the int Idx comes first, before the user Uuid. It is followed by the target
		// Uuid, position, rotation, the int skillIdx, a JInt casting time and a JVector3 use
		// position, eight values in all.
		case(RmiID)1011:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int Idx;
			// Idx is read before any Uuid, so the read order here differs from most cases, where
			// the Uuid leads.
			Marshaler.Read(__msg,out Idx);
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid targetID;
			SyncClient.Marshaler.Read(__msg,out targetID);
			SyncClient.JVector3 userPos;
			SyncClient.Marshaler.Read(__msg,out userPos);
			SyncClient.JVector3 userRot;
			SyncClient.Marshaler.Read(__msg,out userRot);
			int skillIdx;
			Marshaler.Read(__msg,out skillIdx);
			SyncClient.JInt castingTime;
			SyncClient.Marshaler.Read(__msg,out castingTime);
			SyncClient.JVector3 usePos;
			SyncClient.Marshaler.Read(__msg,out usePos);
			// Eight reads alternate between the two Marshaler classes. Each line's Marshaler has
			// to match its variable's type, or the call picks the wrong overload or fails to
			// compile.
			core.PostCheckReadMessage(__msg, RmiName_S2CSkillUse);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(Idx) + ",";
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(targetID) + ",";
				desc += Convert.ToString(userPos) + ",";
				desc += Convert.ToString(userRot) + ",";
				desc += Convert.ToString(skillIdx) + ",";
				desc += Convert.ToString(castingTime) + ",";
				desc += Convert.ToString(usePos) + ",";
				NotifyCallFromStub((RmiID)1011, RmiName_S2CSkillUse, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1011;
				beforeRmiSummary.rmiName = RmiName_S2CSkillUse;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The handler gets Idx first as well, matching the delegate. Cases 1012 and 1013 also
			// lead with Idx.
			bool __result = S2CSkillUse.Invoke(remote,rmiContext,Idx,userID,targetID,userPos,userRot,skillIdx,castingTime,usePos);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CSkillUse);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1011;
				afterRmiSummary.rmiName = RmiName_S2CSkillUse;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CSkillCancel: Idx, Uuid, then the int skillIdx. Case 1013 has the identical layout, so
		// a cancel and an end are told apart only by their ids.
		case(RmiID)1012:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int Idx;
			Marshaler.Read(__msg,out Idx);
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int skillIdx;
			Marshaler.Read(__msg,out skillIdx);
			// Three fixed-size fields, so this check follows the last of them, skillIdx.
			core.PostCheckReadMessage(__msg, RmiName_S2CSkillCancel);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(Idx) + ",";
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(skillIdx) + ",";
				NotifyCallFromStub((RmiID)1012, RmiName_S2CSkillCancel, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1012;
				beforeRmiSummary.rmiName = RmiName_S2CSkillCancel;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Idx, userID and skillIdx reach the handler in wire order.
			bool __result = S2CSkillCancel.Invoke(remote,rmiContext,Idx,userID,skillIdx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CSkillCancel);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1012;
				afterRmiSummary.rmiName = RmiName_S2CSkillCancel;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CSkillEnd: Idx, Uuid, skillIdx, the same as 1012. A handler for both can share one
		// decoding path.
		case(RmiID)1013:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int Idx;
			Marshaler.Read(__msg,out Idx);
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int skillIdx;
			Marshaler.Read(__msg,out skillIdx);
			// Runs before the Before hook, so a profiler never sees S2CSkillEnd ahead of this
			// check.
			core.PostCheckReadMessage(__msg, RmiName_S2CSkillEnd);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(Idx) + ",";
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(skillIdx) + ",";
				NotifyCallFromStub((RmiID)1013, RmiName_S2CSkillEnd, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1013;
				beforeRmiSummary.rmiName = RmiName_S2CSkillEnd;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The method returns true after this case even when the handler returns false. Only
			// the warning line reflects a false result.
			bool __result = S2CSkillEnd.Invoke(remote,rmiContext,Idx,userID,skillIdx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CSkillEnd);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1013;
				afterRmiSummary.rmiName = RmiName_S2CSkillEnd;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CBattleStance: a Uuid plus an int battleStance, the same types as 1010.
		case(RmiID)1014:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int battleStance;
			Marshaler.Read(__msg,out battleStance);
			// The check is made with the battle stance name constant, so a diagnostic names
			// S2CBattleStance.
			core.PostCheckReadMessage(__msg, RmiName_S2CBattleStance);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(battleStance) + ",";
				NotifyCallFromStub((RmiID)1014, RmiName_S2CBattleStance, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1014;
				beforeRmiSummary.rmiName = RmiName_S2CBattleStance;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// battleStance is delivered as an int. Any meaning given to particular values lives in
			// the handler.
			bool __result = S2CBattleStance.Invoke(remote,rmiContext,userID,battleStance);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CBattleStance);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1014;
				afterRmiSummary.rmiName = RmiName_S2CBattleStance;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CObjectIn: the Uuid, a long objectID, a JRect and a float direction. Case 1016 is
		// identical, and 1017 keeps only the first two.
		case(RmiID)1015:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			long objectID;
			// The object id is a long, eight bytes wide in C#, not the int used for most indices
			// here.
			Marshaler.Read(__msg,out objectID);
			SyncClient.JRect objectRect;
			SyncClient.Marshaler.Read(__msg,out objectRect);
			float objectDirection;
			Marshaler.Read(__msg,out objectDirection);
			core.PostCheckReadMessage(__msg, RmiName_S2CObjectIn);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(objectID) + ",";
				desc += Convert.ToString(objectRect) + ",";
				// Convert.ToString on a float follows the current culture, so 1.5 can become 1,5
				// where the decimal mark is a comma. Text split on commas would then show one
				// extra field.
				desc += Convert.ToString(objectDirection) + ",";
				NotifyCallFromStub((RmiID)1015, RmiName_S2CObjectIn, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1015;
				beforeRmiSummary.rmiName = RmiName_S2CObjectIn;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The JRect and the float are passed separately. The stub does not merge them into a
			// transform.
			bool __result = S2CObjectIn.Invoke(remote,rmiContext,userID,objectID,objectRect,objectDirection);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CObjectIn);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1015;
				afterRmiSummary.rmiName = RmiName_S2CObjectIn;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CObjectMove: the same four fields as 1015 (Uuid, long, JRect, float), routed to the
		// move handler.
		case(RmiID)1016:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			long objectID;
			Marshaler.Read(__msg,out objectID);
			SyncClient.JRect objectRect;
			SyncClient.Marshaler.Read(__msg,out objectRect);
			float objectDirection;
			Marshaler.Read(__msg,out objectDirection);
			// Identical reads to 1015 mean this check sees the same end offset for both messages.
			core.PostCheckReadMessage(__msg, RmiName_S2CObjectMove);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(objectID) + ",";
				desc += Convert.ToString(objectRect) + ",";
				desc += Convert.ToString(objectDirection) + ",";
				NotifyCallFromStub((RmiID)1016, RmiName_S2CObjectMove, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1016;
				beforeRmiSummary.rmiName = RmiName_S2CObjectMove;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// No earlier ObjectIn is required by the stub. It dispatches a move for any objectID
			// it reads.
			bool __result = S2CObjectMove.Invoke(remote,rmiContext,userID,objectID,objectRect,objectDirection);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CObjectMove);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1016;
				afterRmiSummary.rmiName = RmiName_S2CObjectMove;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CObjectOut: the Uuid and the long objectID only, with no rect or direction.
		case(RmiID)1017:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			long objectID;
			Marshaler.Read(__msg,out objectID);
			// After two fields the check expects the body to end there.
			core.PostCheckReadMessage(__msg, RmiName_S2CObjectOut);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(objectID) + ",";
				NotifyCallFromStub((RmiID)1017, RmiName_S2CObjectOut, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1017;
				beforeRmiSummary.rmiName = RmiName_S2CObjectOut;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The handler receives the object id as read. The stub keeps no object table to check
			// it against.
			bool __result = S2CObjectOut.Invoke(remote,rmiContext,userID,objectID);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CObjectOut);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1017;
				afterRmiSummary.rmiName = RmiName_S2CObjectOut;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CCCStart: attacker Uuid, defender Uuid, an int ccIdx, then two floats, applyTime
		// before applyValue. Case 1019 repeats this layout exactly.
		case(RmiID)1018:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid attacker;
			SyncClient.Marshaler.Read(__msg,out attacker);
			SyncClient.Uuid defender;
			SyncClient.Marshaler.Read(__msg,out defender);
			int ccIdx;
			Marshaler.Read(__msg,out ccIdx);
			float applyTime;
			Marshaler.Read(__msg,out applyTime);
			float applyValue;
			// The two floats share a type, so their order is fixed only by these two read lines
			// and the sender's write order.
			Marshaler.Read(__msg,out applyValue);
			core.PostCheckReadMessage(__msg, RmiName_S2CCCStart);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(attacker) + ",";
				desc += Convert.ToString(defender) + ",";
				desc += Convert.ToString(ccIdx) + ",";
				desc += Convert.ToString(applyTime) + ",";
				desc += Convert.ToString(applyValue) + ",";
				NotifyCallFromStub((RmiID)1018, RmiName_S2CCCStart, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1018;
				beforeRmiSummary.rmiName = RmiName_S2CCCStart;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Five values reach the handler. attacker and defender are both Uuids, so swapping
			// them in a handler would compile.
			bool __result = S2CCCStart.Invoke(remote,rmiContext,attacker,defender,ccIdx,applyTime,applyValue);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CCCStart);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1018;
				afterRmiSummary.rmiName = RmiName_S2CCCStart;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CCCEnd: the same five fields as 1018, including both floats, so an end message carries
		// the full values and not only the index.
		case(RmiID)1019:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid attacker;
			SyncClient.Marshaler.Read(__msg,out attacker);
			SyncClient.Uuid defender;
			SyncClient.Marshaler.Read(__msg,out defender);
			int ccIdx;
			Marshaler.Read(__msg,out ccIdx);
			float applyTime;
			Marshaler.Read(__msg,out applyTime);
			float applyValue;
			Marshaler.Read(__msg,out applyValue);
			// Same read sequence as 1018, so this check sees the same offset for start and end
			// bodies.
			core.PostCheckReadMessage(__msg, RmiName_S2CCCEnd);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(attacker) + ",";
				desc += Convert.ToString(defender) + ",";
				desc += Convert.ToString(ccIdx) + ",";
				desc += Convert.ToString(applyTime) + ",";
				desc += Convert.ToString(applyValue) + ",";
				NotifyCallFromStub((RmiID)1019, RmiName_S2CCCEnd, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1019;
				beforeRmiSummary.rmiName = RmiName_S2CCCEnd;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// With profiling on, the start time was taken after the Before hook, so only this call
			// and a possible warning are timed.
			bool __result = S2CCCEnd.Invoke(remote,rmiContext,attacker,defender,ccIdx,applyTime,applyValue);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CCCEnd);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1019;
				afterRmiSummary.rmiName = RmiName_S2CCCEnd;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CCCResistance: a Uuid, named userId with a lower-case d, then an int ccIdx.
		case(RmiID)1020:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userId;
			SyncClient.Marshaler.Read(__msg,out userId);
			int ccIdx;
			Marshaler.Read(__msg,out ccIdx);
			// Two fixed-size fields, checked right after the int.
			core.PostCheckReadMessage(__msg, RmiName_S2CCCResistance);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userId) + ",";
				desc += Convert.ToString(ccIdx) + ",";
				NotifyCallFromStub((RmiID)1020, RmiName_S2CCCResistance, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1020;
				beforeRmiSummary.rmiName = RmiName_S2CCCResistance;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The handler sees userId and ccIdx. No attacker is sent with this message.
			bool __result = S2CCCResistance.Invoke(remote,rmiContext,userId,ccIdx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CCCResistance);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1020;
				afterRmiSummary.rmiName = RmiName_S2CCCResistance;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CCAUse: a Uuid, an int caIdx, then usePos and userRot vectors. Case 1067 has the same
		// Uuid, int, JVector3, JVector3 types.
		case(RmiID)1021:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int caIdx;
			Marshaler.Read(__msg,out caIdx);
			SyncClient.JVector3 usePos;
			SyncClient.Marshaler.Read(__msg,out usePos);
			SyncClient.JVector3 userRot;
			SyncClient.Marshaler.Read(__msg,out userRot);
			// The two vectors share a type, so use position and rotation are told apart only by
			// read order.
			core.PostCheckReadMessage(__msg, RmiName_S2CCAUse);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(caIdx) + ",";
				desc += Convert.ToString(usePos) + ",";
				desc += Convert.ToString(userRot) + ",";
				NotifyCallFromStub((RmiID)1021, RmiName_S2CCAUse, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1021;
				beforeRmiSummary.rmiName = RmiName_S2CCAUse;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The position comes before the rotation in both the read order and the handler's
			// parameters.
			bool __result = S2CCAUse.Invoke(remote,rmiContext,userID,caIdx,usePos,userRot);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CCAUse);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1021;
				afterRmiSummary.rmiName = RmiName_S2CCAUse;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CVOTStart: ten values. Target Uuid, attacker Uuid, a long keyIdx, int votIdx, int
		// buffType, JInt applyTime, then two int trait types, each followed by a JInt trait value.
		case(RmiID)1022:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid attacker;
			SyncClient.Marshaler.Read(__msg,out attacker);
			long keyIdx;
			// keyIdx is the only long here. In 1023, the argument named votIdx is a long, unlike
			// the int votIdx read next.
			Marshaler.Read(__msg,out keyIdx);
			int votIdx;
			Marshaler.Read(__msg,out votIdx);
			int buffType;
			Marshaler.Read(__msg,out buffType);
			SyncClient.JInt applyTime;
			SyncClient.Marshaler.Read(__msg,out applyTime);
			int traitType1;
			Marshaler.Read(__msg,out traitType1);
			SyncClient.JInt traitValue1;
			SyncClient.Marshaler.Read(__msg,out traitValue1);
			int traitType2;
			Marshaler.Read(__msg,out traitType2);
			SyncClient.JInt traitValue2;
			SyncClient.Marshaler.Read(__msg,out traitValue2);
			// With ten reads, one missing or extra line shifts every later field. Running this
			// check before the handler ensures it sees the final offset.
			core.PostCheckReadMessage(__msg, RmiName_S2CVOTStart);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(attacker) + ",";
				desc += Convert.ToString(keyIdx) + ",";
				desc += Convert.ToString(votIdx) + ",";
				desc += Convert.ToString(buffType) + ",";
				desc += Convert.ToString(applyTime) + ",";
				desc += Convert.ToString(traitType1) + ",";
				desc += Convert.ToString(traitValue1) + ",";
				desc += Convert.ToString(traitType2) + ",";
				desc += Convert.ToString(traitValue2) + ",";
				NotifyCallFromStub((RmiID)1022, RmiName_S2CVOTStart, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1022;
				beforeRmiSummary.rmiName = RmiName_S2CVOTStart;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The arguments arrive as four interleaved groups: the ids, the key and indices, the
			// time, then the trait pairs.
			bool __result = S2CVOTStart.Invoke(remote,rmiContext,userID,attacker,keyIdx,votIdx,buffType,applyTime,traitType1,traitValue1,traitType2,traitValue2);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CVOTStart);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1022;
				afterRmiSummary.rmiName = RmiName_S2CVOTStart;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CVOTEnd: a Uuid then a long named votIdx, wider than the int of the same name in 1022.
		case(RmiID)1023:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			long votIdx;
			Marshaler.Read(__msg,out votIdx);
			// Two fields, the second eight bytes wide.
			core.PostCheckReadMessage(__msg, RmiName_S2CVOTEnd);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(votIdx) + ",";
				NotifyCallFromStub((RmiID)1023, RmiName_S2CVOTEnd, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1023;
				beforeRmiSummary.rmiName = RmiName_S2CVOTEnd;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The handler receives the long as is. The stub does not look up the matching start
			// message.
			bool __result = S2CVOTEnd.Invoke(remote,rmiContext,userID,votIdx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CVOTEnd);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1023;
				afterRmiSummary.rmiName = RmiName_S2CVOTEnd;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CBattle: two full user constructors (attacker, then defender), two ints spellType and
		// spellIdx, and a FightResult. The result is read through SyncClient.Marshaler like the
		// constructors.
		case(RmiID)1024:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.AUserConstructor attackCon;
			SyncClient.Marshaler.Read(__msg,out attackCon);
			SyncClient.AUserConstructor defenceCon;
			SyncClient.Marshaler.Read(__msg,out defenceCon);
			int spellType;
			Marshaler.Read(__msg,out spellType);
			int spellIdx;
			Marshaler.Read(__msg,out spellIdx);
			SyncClient.FightResult fightRes;
			// FightResult is the last field, so its read must consume exactly the bytes the sender
			// wrote before the post-read check.
			SyncClient.Marshaler.Read(__msg,out fightRes);
			core.PostCheckReadMessage(__msg, RmiName_S2CBattle);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(attackCon) + ",";
				desc += Convert.ToString(defenceCon) + ",";
				desc += Convert.ToString(spellType) + ",";
				desc += Convert.ToString(spellIdx) + ",";
				desc += Convert.ToString(fightRes) + ",";
				NotifyCallFromStub((RmiID)1024, RmiName_S2CBattle, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1024;
				beforeRmiSummary.rmiName = RmiName_S2CBattle;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Both constructors are passed whole. The handler gets the full attacker and defender
			// state, not just ids.
			bool __result = S2CBattle.Invoke(remote,rmiContext,attackCon,defenceCon,spellType,spellIdx,fightRes);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CBattle);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1024;
				afterRmiSummary.rmiName = RmiName_S2CBattle;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CCharDie: the attacker Uuid comes first, then the dying character's full constructor,
		// position and rotation.
		case(RmiID)1025:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid attackerID;
			SyncClient.Marshaler.Read(__msg,out attackerID);
			SyncClient.AUserConstructor dieCon;
			SyncClient.Marshaler.Read(__msg,out dieCon);
			SyncClient.JVector3 userPos;
			SyncClient.Marshaler.Read(__msg,out userPos);
			SyncClient.JVector3 userRot;
			SyncClient.Marshaler.Read(__msg,out userRot);
			// Runs before the handler, so a death never reaches S2CCharDie ahead of this check.
			core.PostCheckReadMessage(__msg, RmiName_S2CCharDie);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(attackerID) + ",";
				desc += Convert.ToString(dieCon) + ",";
				desc += Convert.ToString(userPos) + ",";
				desc += Convert.ToString(userRot) + ",";
				NotifyCallFromStub((RmiID)1025, RmiName_S2CCharDie, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1025;
				beforeRmiSummary.rmiName = RmiName_S2CCharDie;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// attackerID is a bare Uuid while dieCon is a constructor, so the two sides of a kill
			// arrive in different forms.
			bool __result = S2CCharDie.Invoke(remote,rmiContext,attackerID,dieCon,userPos,userRot);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CCharDie);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1025;
				afterRmiSummary.rmiName = RmiName_S2CCharDie;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CCharRevive: constructor, position, rotation, the same as 1008 and 1072.
		case(RmiID)1026:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.AUserConstructor reviveCon;
			SyncClient.Marshaler.Read(__msg,out reviveCon);
			SyncClient.JVector3 userPos;
			SyncClient.Marshaler.Read(__msg,out userPos);
			SyncClient.JVector3 userRot;
			SyncClient.Marshaler.Read(__msg,out userRot);
			// The body is checked after the rotation read, as in its two layout twins.
			core.PostCheckReadMessage(__msg, RmiName_S2CCharRevive);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(reviveCon) + ",";
				desc += Convert.ToString(userPos) + ",";
				desc += Convert.ToString(userRot) + ",";
				NotifyCallFromStub((RmiID)1026, RmiName_S2CCharRevive, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1026;
				beforeRmiSummary.rmiName = RmiName_S2CCharRevive;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// With the default handler still assigned, this returns false and the warning below
			// runs.
			bool __result = S2CCharRevive.Invoke(remote,rmiContext,reviveCon,userPos,userRot);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CCharRevive);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1026;
				afterRmiSummary.rmiName = RmiName_S2CCharRevive;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientHP: a Uuid, int type, int isCritical, an AHealth value and a JInt amount.
		// isCritical travels as an int, not a bool, so the handler gets whatever integer the
		// sender wrote.
		case(RmiID)1027:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int type;
			Marshaler.Read(__msg,out type);
			int isCritical;
			Marshaler.Read(__msg,out isCritical);
			SyncClient.AHealth userHP;
			// AHealth comes through SyncClient.Marshaler and JInt likewise. Only type and
			// isCritical use the unqualified Marshaler.
			SyncClient.Marshaler.Read(__msg,out userHP);
			SyncClient.JInt hpValue;
			SyncClient.Marshaler.Read(__msg,out hpValue);
			core.PostCheckReadMessage(__msg, RmiName_S2CClientHP);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(type) + ",";
				desc += Convert.ToString(isCritical) + ",";
				desc += Convert.ToString(userHP) + ",";
				desc += Convert.ToString(hpValue) + ",";
				NotifyCallFromStub((RmiID)1027, RmiName_S2CClientHP, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1027;
				beforeRmiSummary.rmiName = RmiName_S2CClientHP;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Five values in order, the health object before the single amount.
			bool __result = S2CClientHP.Invoke(remote,rmiContext,userID,type,isCritical,userHP,hpValue);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientHP);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1027;
				afterRmiSummary.rmiName = RmiName_S2CClientHP;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientMP: the same shape as 1027, except the fourth field is an APrice rather than an
		// AHealth.
		case(RmiID)1028:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int type;
			Marshaler.Read(__msg,out type);
			int isCritical;
			Marshaler.Read(__msg,out isCritical);
			SyncClient.APrice userMP;
			SyncClient.Marshaler.Read(__msg,out userMP);
			SyncClient.JInt mpValue;
			SyncClient.Marshaler.Read(__msg,out mpValue);
			// Same field count as 1027, but a different overload reads the fourth field, so the
			// end offset follows APrice's own size.
			core.PostCheckReadMessage(__msg, RmiName_S2CClientMP);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(type) + ",";
				desc += Convert.ToString(isCritical) + ",";
				desc += Convert.ToString(userMP) + ",";
				desc += Convert.ToString(mpValue) + ",";
				NotifyCallFromStub((RmiID)1028, RmiName_S2CClientMP, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1028;
				beforeRmiSummary.rmiName = RmiName_S2CClientMP;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// userMP is an APrice object even though the message and parameter names speak of MP.
			bool __result = S2CClientMP.Invoke(remote,rmiContext,userID,type,isCritical,userMP,mpValue);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientMP);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1028;
				afterRmiSummary.rmiName = RmiName_S2CClientMP;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CItemList: a Uuid, an int storage type, then a List of AItem.
		case(RmiID)1029:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int storageType;
			Marshaler.Read(__msg,out storageType);
			List<SyncClient.AItem> itemList;
			SyncClient.Marshaler.Read(__msg,out itemList);
			// The list is the last field, so the check follows whatever count SyncClient.Marshaler
			// read for it.
			core.PostCheckReadMessage(__msg, RmiName_S2CItemList);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(storageType) + ",";
				// Like every List argument here, this shows only the list type name in the notify
				// text.
				desc += Convert.ToString(itemList) + ",";
				NotifyCallFromStub((RmiID)1029, RmiName_S2CItemList, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1029;
				beforeRmiSummary.rmiName = RmiName_S2CItemList;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// An empty list is passed as read. The stub adds no special handling for it.
			bool __result = S2CItemList.Invoke(remote,rmiContext,userID,storageType,itemList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CItemList);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1029;
				afterRmiSummary.rmiName = RmiName_S2CItemList;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CItemRemove: a Uuid, an int storage type and one AItem. Cases 1031 and 1032 share this
		// layout.
		case(RmiID)1030:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int storageType;
			Marshaler.Read(__msg,out storageType);
			SyncClient.AItem removeItem;
			SyncClient.Marshaler.Read(__msg,out removeItem);
			// Three fields, one of them a SyncClient object, checked after removeItem.
			core.PostCheckReadMessage(__msg, RmiName_S2CItemRemove);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(storageType) + ",";
				desc += Convert.ToString(removeItem) + ",";
				NotifyCallFromStub((RmiID)1030, RmiName_S2CItemRemove, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1030;
				beforeRmiSummary.rmiName = RmiName_S2CItemRemove;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The whole AItem is passed, not just an item index.
			bool __result = S2CItemRemove.Invoke(remote,rmiContext,userID,storageType,removeItem);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CItemRemove);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1030;
				afterRmiSummary.rmiName = RmiName_S2CItemRemove;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CItemUse: Uuid, storage type, AItem, the same as 1030. Only the id picks use over
		// remove or release.
		case(RmiID)1031:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int storageType;
			Marshaler.Read(__msg,out storageType);
			SyncClient.AItem useItem;
			SyncClient.Marshaler.Read(__msg,out useItem);
			// The check runs under the item-use name constant.
			core.PostCheckReadMessage(__msg, RmiName_S2CItemUse);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(storageType) + ",";
				desc += Convert.ToString(useItem) + ",";
				NotifyCallFromStub((RmiID)1031, RmiName_S2CItemUse, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1031;
				beforeRmiSummary.rmiName = RmiName_S2CItemUse;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The item goes to the handler as read.
			bool __result = S2CItemUse.Invoke(remote,rmiContext,userID,storageType,useItem);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CItemUse);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1031;
				afterRmiSummary.rmiName = RmiName_S2CItemUse;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CItemRelease: the third of the Uuid, int, AItem messages.
		case(RmiID)1032:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int storageType;
			Marshaler.Read(__msg,out storageType);
			SyncClient.AItem releaseItem;
			SyncClient.Marshaler.Read(__msg,out releaseItem);
			// Same reads as 1030 and 1031, so this check sees the same end offset for all three.
			core.PostCheckReadMessage(__msg, RmiName_S2CItemRelease);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(storageType) + ",";
				desc += Convert.ToString(releaseItem) + ",";
				NotifyCallFromStub((RmiID)1032, RmiName_S2CItemRelease, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1032;
				beforeRmiSummary.rmiName = RmiName_S2CItemRelease;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// A handler returning true suppresses the warning below. Returning false does not
			// change this method's result.
			bool __result = S2CItemRelease.Invoke(remote,rmiContext,userID,storageType,releaseItem);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CItemRelease);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1032;
				afterRmiSummary.rmiName = RmiName_S2CItemRelease;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CItemWorkResult: a Uuid, int workType, int result, then a List of AItem produced by
		// the work.
		case(RmiID)1033:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int workType;
			Marshaler.Read(__msg,out workType);
			int result;
			// workType and result are two consecutive ints, told apart only by order.
			Marshaler.Read(__msg,out result);
			List<SyncClient.AItem> resultItemArray;
			SyncClient.Marshaler.Read(__msg,out resultItemArray);
			core.PostCheckReadMessage(__msg, RmiName_S2CItemWorkResult);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(workType) + ",";
				desc += Convert.ToString(result) + ",";
				desc += Convert.ToString(resultItemArray) + ",";
				NotifyCallFromStub((RmiID)1033, RmiName_S2CItemWorkResult, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1033;
				beforeRmiSummary.rmiName = RmiName_S2CItemWorkResult;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The result code and the item list are both passed. The stub does not check one
			// against the other.
			bool __result = S2CItemWorkResult.Invoke(remote,rmiContext,userID,workType,result,resultItemArray);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CItemWorkResult);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1033;
				afterRmiSummary.rmiName = RmiName_S2CItemWorkResult;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CIllustratedBook: a Uuid, an int book type and one AIllustratedBook object.
		case(RmiID)1034:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int illustratedBookType;
			Marshaler.Read(__msg,out illustratedBookType);
			SyncClient.AIllustratedBook illustratedBook;
			SyncClient.Marshaler.Read(__msg,out illustratedBook);
			// Checked after the book object, the only SyncClient type besides the Uuid.
			core.PostCheckReadMessage(__msg, RmiName_S2CIllustratedBook);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(illustratedBookType) + ",";
				desc += Convert.ToString(illustratedBook) + ",";
				NotifyCallFromStub((RmiID)1034, RmiName_S2CIllustratedBook, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1034;
				beforeRmiSummary.rmiName = RmiName_S2CIllustratedBook;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// illustratedBookType arrives as a plain int.
			bool __result = S2CIllustratedBook.Invoke(remote,rmiContext,userID,illustratedBookType,illustratedBook);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CIllustratedBook);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1034;
				afterRmiSummary.rmiName = RmiName_S2CIllustratedBook;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// ClientLootList: a sender Uuid, an ADropResult and a List of AItem. Its name constant is
		// RmiName_ClientLootList.
		case(RmiID)1035:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid sender;
			SyncClient.Marshaler.Read(__msg,out sender);
			SyncClient.ADropResult dropResult;
			SyncClient.Marshaler.Read(__msg,out dropResult);
			List<SyncClient.AItem> itemList;
			SyncClient.Marshaler.Read(__msg,out itemList);
			// The check uses the unprefixed name constant, matching the handler field.
			core.PostCheckReadMessage(__msg, RmiName_ClientLootList);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(sender) + ",";
				desc += Convert.ToString(dropResult) + ",";
				desc += Convert.ToString(itemList) + ",";
				NotifyCallFromStub((RmiID)1035, RmiName_ClientLootList, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1035;
				beforeRmiSummary.rmiName = RmiName_ClientLootList;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The drop result and the item list go to the handler together.
			bool __result = ClientLootList.Invoke(remote,rmiContext,sender,dropResult,itemList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_ClientLootList);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1035;
				afterRmiSummary.rmiName = RmiName_ClientLootList;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientSendExp: a Uuid and a JInt addExp. Cases 1048 and 1122 share the Uuid-plus-JInt
		// layout.
		case(RmiID)1036:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.JInt addExp;
			SyncClient.Marshaler.Read(__msg,out addExp);
			// Two fields, ending with a JInt read through SyncClient.Marshaler.
			core.PostCheckReadMessage(__msg, RmiName_S2CClientSendExp);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(addExp) + ",";
				NotifyCallFromStub((RmiID)1036, RmiName_S2CClientSendExp, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1036;
				beforeRmiSummary.rmiName = RmiName_S2CClientSendExp;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// addExp is passed as the JInt object, not converted to int by the stub.
			bool __result = S2CClientSendExp.Invoke(remote,rmiContext,userID,addExp);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientSendExp);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1036;
				afterRmiSummary.rmiName = RmiName_S2CClientSendExp;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientLevelUp: only a full user constructor, with no separate Uuid.
		case(RmiID)1037:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.AUserConstructor userCon;
			SyncClient.Marshaler.Read(__msg,out userCon);
			// Checked right after the single constructor read.
			core.PostCheckReadMessage(__msg, RmiName_S2CClientLevelUp);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userCon) + ",";
				NotifyCallFromStub((RmiID)1037, RmiName_S2CClientLevelUp, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1037;
				beforeRmiSummary.rmiName = RmiName_S2CClientLevelUp;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The handler receives the complete constructor for the levelled user.
			bool __result = S2CClientLevelUp.Invoke(remote,rmiContext,userCon);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientLevelUp);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1037;
				afterRmiSummary.rmiName = RmiName_S2CClientLevelUp;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CChangeMoveSpeed: a Uuid and three JInt values, read in the order walk, run, fly.
		case(RmiID)1038:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.JInt walkSpeed;
			SyncClient.Marshaler.Read(__msg,out walkSpeed);
			SyncClient.JInt runSpeed;
			SyncClient.Marshaler.Read(__msg,out runSpeed);
			SyncClient.JInt flySpeed;
			SyncClient.Marshaler.Read(__msg,out flySpeed);
			// The three speeds share a type, so only their read order separates walk from run from
			// fly.
			core.PostCheckReadMessage(__msg, RmiName_S2CChangeMoveSpeed);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(walkSpeed) + ",";
				desc += Convert.ToString(runSpeed) + ",";
				desc += Convert.ToString(flySpeed) + ",";
				NotifyCallFromStub((RmiID)1038, RmiName_S2CChangeMoveSpeed, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1038;
				beforeRmiSummary.rmiName = RmiName_S2CChangeMoveSpeed;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The speeds reach the handler in the same walk, run, fly order.
			bool __result = S2CChangeMoveSpeed.Invoke(remote,rmiContext,userID,walkSpeed,runSpeed,flySpeed);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CChangeMoveSpeed);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1038;
				afterRmiSummary.rmiName = RmiName_S2CChangeMoveSpeed;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CForceTargetStart: two Uuids, user then target. Cases 1095, 1101, 1124 and 1128 use
		// the same two-Uuid layout.
		case(RmiID)1039:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid targetID;
			SyncClient.Marshaler.Read(__msg,out targetID);
			// Two same-type fields, so a swap on the sending side would still pass this check.
			core.PostCheckReadMessage(__msg, RmiName_S2CForceTargetStart);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(targetID) + ",";
				NotifyCallFromStub((RmiID)1039, RmiName_S2CForceTargetStart, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1039;
				beforeRmiSummary.rmiName = RmiName_S2CForceTargetStart;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// userID is the first parameter and targetID the second.
			bool __result = S2CForceTargetStart.Invoke(remote,rmiContext,userID,targetID);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CForceTargetStart);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1039;
				afterRmiSummary.rmiName = RmiName_S2CForceTargetStart;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CForceTargetEnd: a single Uuid, in the one-Uuid group with 1004.
		case(RmiID)1040:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			// Checked after just the Uuid.
			core.PostCheckReadMessage(__msg, RmiName_S2CForceTargetEnd);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				NotifyCallFromStub((RmiID)1040, RmiName_S2CForceTargetEnd, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1040;
				beforeRmiSummary.rmiName = RmiName_S2CForceTargetEnd;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// No target is sent, so the handler ends forced targeting for userID alone.
			bool __result = S2CForceTargetEnd.Invoke(remote,rmiContext,userID);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CForceTargetEnd);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1040;
				afterRmiSummary.rmiName = RmiName_S2CForceTargetEnd;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CCostumeAppearence: a Uuid and a List of ACostumeItem.
		case(RmiID)1041:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			List<SyncClient.ACostumeItem> costumeList;
			SyncClient.Marshaler.Read(__msg,out costumeList);
			// The list count comes off the wire, so the check follows however many items were
			// read.
			core.PostCheckReadMessage(__msg, RmiName_S2CCostumeAppearence);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				// The list shows as its type name here, not as costume entries.
				desc += Convert.ToString(costumeList) + ",";
				NotifyCallFromStub((RmiID)1041, RmiName_S2CCostumeAppearence, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1041;
				beforeRmiSummary.rmiName = RmiName_S2CCostumeAppearence;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The costume list is passed whole to the handler.
			bool __result = S2CCostumeAppearence.Invoke(remote,rmiContext,userID,costumeList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CCostumeAppearence);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1041;
				afterRmiSummary.rmiName = RmiName_S2CCostumeAppearence;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CQuestListComplete: a Uuid and a single AQuestComplete object, not a list.
		case(RmiID)1042:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.AQuestComplete completeQuest;
			SyncClient.Marshaler.Read(__msg,out completeQuest);
			// Checked after the one object read.
			core.PostCheckReadMessage(__msg, RmiName_S2CQuestListComplete);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(completeQuest) + ",";
				NotifyCallFromStub((RmiID)1042, RmiName_S2CQuestListComplete, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1042;
				beforeRmiSummary.rmiName = RmiName_S2CQuestListComplete;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// completeQuest is one object. A handler expecting a collection must wrap it itself.
			bool __result = S2CQuestListComplete.Invoke(remote,rmiContext,userID,completeQuest);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CQuestListComplete);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1042;
				afterRmiSummary.rmiName = RmiName_S2CQuestListComplete;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CQuestListDoing: a Uuid and a List of AQuestDoing.
		case(RmiID)1043:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			List<SyncClient.AQuestDoing> doingList;
			SyncClient.Marshaler.Read(__msg,out doingList);
			// Runs after the list read, whatever its length.
			core.PostCheckReadMessage(__msg, RmiName_S2CQuestListDoing);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(doingList) + ",";
				NotifyCallFromStub((RmiID)1043, RmiName_S2CQuestListDoing, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1043;
				beforeRmiSummary.rmiName = RmiName_S2CQuestListDoing;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The list object goes straight to the handler.
			bool __result = S2CQuestListDoing.Invoke(remote,rmiContext,userID,doingList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CQuestListDoing);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1043;
				afterRmiSummary.rmiName = RmiName_S2CQuestListDoing;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CQuestStart: two Uuids (user, then target) and an int questIdx. Cases 1045, 1046 and
		// 1099 share these types.
		case(RmiID)1044:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid targetID;
			SyncClient.Marshaler.Read(__msg,out targetID);
			int questIdx;
			Marshaler.Read(__msg,out questIdx);
			// Three fixed fields, checked after questIdx.
			core.PostCheckReadMessage(__msg, RmiName_S2CQuestStart);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(targetID) + ",";
				desc += Convert.ToString(questIdx) + ",";
				NotifyCallFromStub((RmiID)1044, RmiName_S2CQuestStart, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1044;
				beforeRmiSummary.rmiName = RmiName_S2CQuestStart;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The quest index reaches the handler as a raw int.
			bool __result = S2CQuestStart.Invoke(remote,rmiContext,userID,targetID,questIdx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CQuestStart);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1044;
				afterRmiSummary.rmiName = RmiName_S2CQuestStart;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CQuestEnd: the same Uuid, Uuid, int layout as 1044, routed by id to the end handler.
		case(RmiID)1045:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid targetID;
			SyncClient.Marshaler.Read(__msg,out targetID);
			int questIdx;
			Marshaler.Read(__msg,out questIdx);
			// Same check position as the start message.
			core.PostCheckReadMessage(__msg, RmiName_S2CQuestEnd);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(targetID) + ",";
				desc += Convert.ToString(questIdx) + ",";
				NotifyCallFromStub((RmiID)1045, RmiName_S2CQuestEnd, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1045;
				beforeRmiSummary.rmiName = RmiName_S2CQuestEnd;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Identical parameters to S2CQuestStart, so one handler method could serve both ids.
			bool __result = S2CQuestEnd.Invoke(remote,rmiContext,userID,targetID,questIdx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CQuestEnd);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1045;
				afterRmiSummary.rmiName = RmiName_S2CQuestEnd;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CQuestCancel: the third Uuid, Uuid, int quest message.
		case(RmiID)1046:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid targetID;
			SyncClient.Marshaler.Read(__msg,out targetID);
			int questIdx;
			Marshaler.Read(__msg,out questIdx);
			// Checked under the cancel name constant.
			core.PostCheckReadMessage(__msg, RmiName_S2CQuestCancel);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(targetID) + ",";
				desc += Convert.ToString(questIdx) + ",";
				NotifyCallFromStub((RmiID)1046, RmiName_S2CQuestCancel, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1046;
				beforeRmiSummary.rmiName = RmiName_S2CQuestCancel;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// targetID is passed even for a cancel; the stub forwards it as read.
			bool __result = S2CQuestCancel.Invoke(remote,rmiContext,userID,targetID,questIdx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CQuestCancel);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1046;
				afterRmiSummary.rmiName = RmiName_S2CQuestCancel;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CUserInfo: a full user constructor then a List of ACostumeItem, again with no separate
		// Uuid.
		case(RmiID)1047:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.AUserConstructor userCon;
			SyncClient.Marshaler.Read(__msg,out userCon);
			List<SyncClient.ACostumeItem> costumeList;
			// The costume list follows the constructor, so its bytes start wherever the
			// constructor read stopped.
			SyncClient.Marshaler.Read(__msg,out costumeList);
			// Checked after both reads.
			core.PostCheckReadMessage(__msg, RmiName_S2CUserInfo);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userCon) + ",";
				desc += Convert.ToString(costumeList) + ",";
				NotifyCallFromStub((RmiID)1047, RmiName_S2CUserInfo, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1047;
				beforeRmiSummary.rmiName = RmiName_S2CUserInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Constructor and costumes arrive in one call.
			bool __result = S2CUserInfo.Invoke(remote,rmiContext,userCon,costumeList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CUserInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1047;
				afterRmiSummary.rmiName = RmiName_S2CUserInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientVD: a Uuid and a JInt userVD, in the Uuid-plus-JInt group with 1036.
		case(RmiID)1048:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.JInt userVD;
			SyncClient.Marshaler.Read(__msg,out userVD);
			// Two fields, checked after the JInt.
			core.PostCheckReadMessage(__msg, RmiName_S2CClientVD);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(userVD) + ",";
				NotifyCallFromStub((RmiID)1048, RmiName_S2CClientVD, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1048;
				beforeRmiSummary.rmiName = RmiName_S2CClientVD;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// userVD stays a JInt object when handed over.
			bool __result = S2CClientVD.Invoke(remote,rmiContext,userID,userVD);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientVD);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1048;
				afterRmiSummary.rmiName = RmiName_S2CClientVD;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CUserCoin: a Uuid, an int coinType and a JInt nowCoin. Case 1123 shares these types.
		case(RmiID)1049:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int coinType;
			Marshaler.Read(__msg,out coinType);
			SyncClient.JInt nowCoin;
			SyncClient.Marshaler.Read(__msg,out nowCoin);
			// Three fields, checked after the JInt.
			core.PostCheckReadMessage(__msg, RmiName_S2CUserCoin);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(coinType) + ",";
				desc += Convert.ToString(nowCoin) + ",";
				NotifyCallFromStub((RmiID)1049, RmiName_S2CUserCoin, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1049;
				beforeRmiSummary.rmiName = RmiName_S2CUserCoin;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// nowCoin is passed with coinType, so the handler knows which coin the value belongs
			// to.
			bool __result = S2CUserCoin.Invoke(remote,rmiContext,userID,coinType,nowCoin);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CUserCoin);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1049;
				afterRmiSummary.rmiName = RmiName_S2CUserCoin;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CProjectileStart: attacker Uuid, defender Uuid, int damageIdx, int projectileIdx.
		case(RmiID)1050:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid attackerID;
			SyncClient.Marshaler.Read(__msg,out attackerID);
			SyncClient.Uuid defenderID;
			SyncClient.Marshaler.Read(__msg,out defenderID);
			int damageIdx;
			Marshaler.Read(__msg,out damageIdx);
			int projectileIdx;
			// The two ints are adjacent, so damage and projectile indices are told apart only by
			// order.
			Marshaler.Read(__msg,out projectileIdx);
			// Four fields, checked after projectileIdx.
			core.PostCheckReadMessage(__msg, RmiName_S2CProjectileStart);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(attackerID) + ",";
				desc += Convert.ToString(defenderID) + ",";
				desc += Convert.ToString(damageIdx) + ",";
				desc += Convert.ToString(projectileIdx) + ",";
				NotifyCallFromStub((RmiID)1050, RmiName_S2CProjectileStart, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1050;
				beforeRmiSummary.rmiName = RmiName_S2CProjectileStart;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Four values in read order.
			bool __result = S2CProjectileStart.Invoke(remote,rmiContext,attackerID,defenderID,damageIdx,projectileIdx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CProjectileStart);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1050;
				afterRmiSummary.rmiName = RmiName_S2CProjectileStart;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CProjectileEnd: the attacker Uuid and an int projectileIdx, with no defender.
		case(RmiID)1051:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid attackerID;
			SyncClient.Marshaler.Read(__msg,out attackerID);
			int projectileIdx;
			Marshaler.Read(__msg,out projectileIdx);
			// Two fields, checked after the int.
			core.PostCheckReadMessage(__msg, RmiName_S2CProjectileEnd);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(attackerID) + ",";
				desc += Convert.ToString(projectileIdx) + ",";
				NotifyCallFromStub((RmiID)1051, RmiName_S2CProjectileEnd, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1051;
				beforeRmiSummary.rmiName = RmiName_S2CProjectileEnd;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The handler pairs this end with a start by attacker and projectile index, the only
			// two values sent.
			bool __result = S2CProjectileEnd.Invoke(remote,rmiContext,attackerID,projectileIdx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CProjectileEnd);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1051;
				afterRmiSummary.rmiName = RmiName_S2CProjectileEnd;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CUserProfessionsInfo: a Uuid and a List of AProfessionsInfo.
		case(RmiID)1052:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			List<SyncClient.AProfessionsInfo> professionsList;
			SyncClient.Marshaler.Read(__msg,out professionsList);
			// Checked after the list.
			core.PostCheckReadMessage(__msg, RmiName_S2CUserProfessionsInfo);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(professionsList) + ",";
				NotifyCallFromStub((RmiID)1052, RmiName_S2CUserProfessionsInfo, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1052;
				beforeRmiSummary.rmiName = RmiName_S2CUserProfessionsInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The full list is passed in one call.
			bool __result = S2CUserProfessionsInfo.Invoke(remote,rmiContext,userID,professionsList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CUserProfessionsInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1052;
				afterRmiSummary.rmiName = RmiName_S2CUserProfessionsInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CProfessionsInfo: a Uuid, an int professionsType and one AProfessionsInfo.
		case(RmiID)1053:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int professionsType;
			Marshaler.Read(__msg,out professionsType);
			SyncClient.AProfessionsInfo professionsInfo;
			SyncClient.Marshaler.Read(__msg,out professionsInfo);
			// Three fields, checked after the object.
			core.PostCheckReadMessage(__msg, RmiName_S2CProfessionsInfo);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(professionsType) + ",";
				desc += Convert.ToString(professionsInfo) + ",";
				NotifyCallFromStub((RmiID)1053, RmiName_S2CProfessionsInfo, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1053;
				beforeRmiSummary.rmiName = RmiName_S2CProfessionsInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The single info object arrives with its type index.
			bool __result = S2CProfessionsInfo.Invoke(remote,rmiContext,userID,professionsType,professionsInfo);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CProfessionsInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1053;
				afterRmiSummary.rmiName = RmiName_S2CProfessionsInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CLogMessage: a Uuid, int logType, int logIdx and a string. Case 1055 has exactly the
		// same layout.
		case(RmiID)1054:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int logType;
			Marshaler.Read(__msg,out logType);
			int logIdx;
			Marshaler.Read(__msg,out logIdx);
			string logMessage;
			// Strings go through the unqualified Marshaler like the other primitives here.
			Marshaler.Read(__msg,out logMessage);
			// Checked after the string, whose length is read from the body.
			core.PostCheckReadMessage(__msg, RmiName_S2CLogMessage);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(logType) + ",";
				desc += Convert.ToString(logIdx) + ",";
				// Convert.ToString on a null string returns null, and null plus a comma gives just
				// the comma, so an absent message leaves an empty slot in the notify text.
				desc += Convert.ToString(logMessage) + ",";
				NotifyCallFromStub((RmiID)1054, RmiName_S2CLogMessage, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1054;
				beforeRmiSummary.rmiName = RmiName_S2CLogMessage;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Four values in wire order.
			bool __result = S2CLogMessage.Invoke(remote,rmiContext,userID,logType,logIdx,logMessage);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CLogMessage);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1054;
				afterRmiSummary.rmiName = RmiName_S2CLogMessage;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CLogMessageString: the same Uuid, int, int, string as 1054. Only the id chooses
		// between the two handlers.
		case(RmiID)1055:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int logType;
			Marshaler.Read(__msg,out logType);
			int logIdx;
			Marshaler.Read(__msg,out logIdx);
			string logMessage;
			Marshaler.Read(__msg,out logMessage);
			// Same reads as 1054, checked under this message's own name.
			core.PostCheckReadMessage(__msg, RmiName_S2CLogMessageString);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(logType) + ",";
				desc += Convert.ToString(logIdx) + ",";
				desc += Convert.ToString(logMessage) + ",";
				NotifyCallFromStub((RmiID)1055, RmiName_S2CLogMessageString, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1055;
				beforeRmiSummary.rmiName = RmiName_S2CLogMessageString;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Same parameter list as S2CLogMessage.
			bool __result = S2CLogMessageString.Invoke(remote,rmiContext,userID,logType,logIdx,logMessage);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CLogMessageString);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1055;
				afterRmiSummary.rmiName = RmiName_S2CLogMessageString;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CChangeSummonFriends: a Uuid and one ASummonFriends object.
		case(RmiID)1056:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.ASummonFriends friends;
			SyncClient.Marshaler.Read(__msg,out friends);
			// Checked after the object read.
			core.PostCheckReadMessage(__msg, RmiName_S2CChangeSummonFriends);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(friends) + ",";
				NotifyCallFromStub((RmiID)1056, RmiName_S2CChangeSummonFriends, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1056;
				beforeRmiSummary.rmiName = RmiName_S2CChangeSummonFriends;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The friends object is passed as read.
			bool __result = S2CChangeSummonFriends.Invoke(remote,rmiContext,userID,friends);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CChangeSummonFriends);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1056;
				afterRmiSummary.rmiName = RmiName_S2CChangeSummonFriends;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CGameRoomInfo: a Uuid, an int result, then an AGameRoomBase. Case 1058 drops the
		// result int.
		case(RmiID)1057:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int result;
			Marshaler.Read(__msg,out result);
			SyncClient.AGameRoomBase roomInfo;
			// The room object follows the result, so it is read even when the result code signals
			// failure.
			SyncClient.Marshaler.Read(__msg,out roomInfo);
			// Checked after the room object.
			core.PostCheckReadMessage(__msg, RmiName_S2CGameRoomInfo);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(result) + ",";
				desc += Convert.ToString(roomInfo) + ",";
				NotifyCallFromStub((RmiID)1057, RmiName_S2CGameRoomInfo, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1057;
				beforeRmiSummary.rmiName = RmiName_S2CGameRoomInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// result and roomInfo arrive together. The stub does not inspect the result.
			bool __result = S2CGameRoomInfo.Invoke(remote,rmiContext,userID,result,roomInfo);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CGameRoomInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1057;
				afterRmiSummary.rmiName = RmiName_S2CGameRoomInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CAcceptGameRoom: a Uuid and an AGameRoomBase, with no result code.
		case(RmiID)1058:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.AGameRoomBase roomInfo;
			SyncClient.Marshaler.Read(__msg,out roomInfo);
			// Checked after the room object.
			core.PostCheckReadMessage(__msg, RmiName_S2CAcceptGameRoom);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(roomInfo) + ",";
				NotifyCallFromStub((RmiID)1058, RmiName_S2CAcceptGameRoom, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1058;
				beforeRmiSummary.rmiName = RmiName_S2CAcceptGameRoom;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The room info is handed over as read.
			bool __result = S2CAcceptGameRoom.Invoke(remote,rmiContext,userID,roomInfo);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CAcceptGameRoom);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1058;
				afterRmiSummary.rmiName = RmiName_S2CAcceptGameRoom;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CCancelSignUpGameRoom: a Uuid and a bool isCancelOK.
		case(RmiID)1059:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			bool isCancelOK;
			// The bool is read with the unqualified Marshaler.
			Marshaler.Read(__msg,out isCancelOK);
			core.PostCheckReadMessage(__msg, RmiName_S2CCancelSignUpGameRoom);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				// The bool shows as True or False in the notify text.
				desc += Convert.ToString(isCancelOK) + ",";
				NotifyCallFromStub((RmiID)1059, RmiName_S2CCancelSignUpGameRoom, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1059;
				beforeRmiSummary.rmiName = RmiName_S2CCancelSignUpGameRoom;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// isCancelOK is passed through unchanged.
			bool __result = S2CCancelSignUpGameRoom.Invoke(remote,rmiContext,userID,isCancelOK);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CCancelSignUpGameRoom);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1059;
				afterRmiSummary.rmiName = RmiName_S2CCancelSignUpGameRoom;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CSendServerInfo: an ip string, an int port and an int serverKind, with no Uuid
		// anywhere in the body.
		case(RmiID)1060:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			string ip;
			Marshaler.Read(__msg,out ip);
			int port;
			// port and serverKind are adjacent ints, told apart only by order.
			Marshaler.Read(__msg,out port);
			int serverKind;
			Marshaler.Read(__msg,out serverKind);
			// Three primitive fields, checked after serverKind.
			core.PostCheckReadMessage(__msg, RmiName_S2CSendServerInfo);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(ip) + ",";
				desc += Convert.ToString(port) + ",";
				desc += Convert.ToString(serverKind) + ",";
				NotifyCallFromStub((RmiID)1060, RmiName_S2CSendServerInfo, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1060;
				beforeRmiSummary.rmiName = RmiName_S2CSendServerInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The three values are forwarded unchecked; the stub opens no connection itself.
			bool __result = S2CSendServerInfo.Invoke(remote,rmiContext,ip,port,serverKind);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CSendServerInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1060;
				afterRmiSummary.rmiName = RmiName_S2CSendServerInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CMyPartyInfo: a Uuid and one AParty object.
		case(RmiID)1061:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.AParty party;
			SyncClient.Marshaler.Read(__msg,out party);
			// Checked after the party object.
			core.PostCheckReadMessage(__msg, RmiName_S2CMyPartyInfo);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(party) + ",";
				NotifyCallFromStub((RmiID)1061, RmiName_S2CMyPartyInfo, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1061;
				beforeRmiSummary.rmiName = RmiName_S2CMyPartyInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The party object is passed as read.
			bool __result = S2CMyPartyInfo.Invoke(remote,rmiContext,userID,party);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CMyPartyInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1061;
				afterRmiSummary.rmiName = RmiName_S2CMyPartyInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CAcceptParty: captain Uuid, captain name string, then the invited Uuid. The string
		// sits between the two Uuids.
		case(RmiID)1062:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid captainID;
			SyncClient.Marshaler.Read(__msg,out captainID);
			string captainName;
			// The string read between the Uuids means a length error in it shifts where inviteID
			// is read from.
			Marshaler.Read(__msg,out captainName);
			SyncClient.Uuid inviteID;
			SyncClient.Marshaler.Read(__msg,out inviteID);
			// Checked after inviteID.
			core.PostCheckReadMessage(__msg, RmiName_S2CAcceptParty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(captainID) + ",";
				desc += Convert.ToString(captainName) + ",";
				desc += Convert.ToString(inviteID) + ",";
				NotifyCallFromStub((RmiID)1062, RmiName_S2CAcceptParty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1062;
				beforeRmiSummary.rmiName = RmiName_S2CAcceptParty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The captain's id, name and invite id go to the handler in wire order.
			bool __result = S2CAcceptParty.Invoke(remote,rmiContext,captainID,captainName,inviteID);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CAcceptParty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1062;
				afterRmiSummary.rmiName = RmiName_S2CAcceptParty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CGameRoomLogInClient: a single Uuid, in the one-Uuid group with 1004.
		case(RmiID)1063:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			// Checked after the one read.
			core.PostCheckReadMessage(__msg, RmiName_S2CGameRoomLogInClient);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				NotifyCallFromStub((RmiID)1063, RmiName_S2CGameRoomLogInClient, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1063;
				beforeRmiSummary.rmiName = RmiName_S2CGameRoomLogInClient;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Only userID is passed.
			bool __result = S2CGameRoomLogInClient.Invoke(remote,rmiContext,userID);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CGameRoomLogInClient);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1063;
				afterRmiSummary.rmiName = RmiName_S2CGameRoomLogInClient;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CStandbyPartyList: a Uuid and a List of AStandbyPartyBase.
		case(RmiID)1064:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			List<SyncClient.AStandbyPartyBase> standbyPartyList;
			SyncClient.Marshaler.Read(__msg,out standbyPartyList);
			// Checked after the list.
			core.PostCheckReadMessage(__msg, RmiName_S2CStandbyPartyList);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(standbyPartyList) + ",";
				NotifyCallFromStub((RmiID)1064, RmiName_S2CStandbyPartyList, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1064;
				beforeRmiSummary.rmiName = RmiName_S2CStandbyPartyList;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The list goes to the handler whole.
			bool __result = S2CStandbyPartyList.Invoke(remote,rmiContext,userID,standbyPartyList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CStandbyPartyList);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1064;
				afterRmiSummary.rmiName = RmiName_S2CStandbyPartyList;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CEmotion: a Uuid and an int named type, the same types as 1010.
		case(RmiID)1065:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int type;
			Marshaler.Read(__msg,out type);
			// Two fields, checked after type.
			core.PostCheckReadMessage(__msg, RmiName_S2CEmotion);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(type) + ",";
				NotifyCallFromStub((RmiID)1065, RmiName_S2CEmotion, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1065;
				beforeRmiSummary.rmiName = RmiName_S2CEmotion;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// type stays a raw int. Any mapping to an animation happens in the handler.
			bool __result = S2CEmotion.Invoke(remote,rmiContext,userID,type);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CEmotion);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1065;
				afterRmiSummary.rmiName = RmiName_S2CEmotion;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CChangeWeaponStance: a Uuid and an int weaponStance.
		case(RmiID)1066:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int weaponStance;
			Marshaler.Read(__msg,out weaponStance);
			// Checked after the int.
			core.PostCheckReadMessage(__msg, RmiName_S2CChangeWeaponStance);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(weaponStance) + ",";
				NotifyCallFromStub((RmiID)1066, RmiName_S2CChangeWeaponStance, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1066;
				beforeRmiSummary.rmiName = RmiName_S2CChangeWeaponStance;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The stance value is forwarded as read.
			bool __result = S2CChangeWeaponStance.Invoke(remote,rmiContext,userID,weaponStance);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CChangeWeaponStance);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1066;
				afterRmiSummary.rmiName = RmiName_S2CChangeWeaponStance;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CMoveWayPoint: a Uuid, an int wayPointIdx, then position and rotation vectors. These
		// are the same types as 1021.
		case(RmiID)1067:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int wayPointIdx;
			// The waypoint index precedes both vectors.
			Marshaler.Read(__msg,out wayPointIdx);
			SyncClient.JVector3 userPos;
			SyncClient.Marshaler.Read(__msg,out userPos);
			SyncClient.JVector3 userRot;
			SyncClient.Marshaler.Read(__msg,out userRot);
			// Four fields, checked after userRot.
			core.PostCheckReadMessage(__msg, RmiName_S2CMoveWayPoint);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(wayPointIdx) + ",";
				desc += Convert.ToString(userPos) + ",";
				desc += Convert.ToString(userRot) + ",";
				NotifyCallFromStub((RmiID)1067, RmiName_S2CMoveWayPoint, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1067;
				beforeRmiSummary.rmiName = RmiName_S2CMoveWayPoint;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The handler gets both the index and the resulting position and rotation.
			bool __result = S2CMoveWayPoint.Invoke(remote,rmiContext,userID,wayPointIdx,userPos,userRot);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CMoveWayPoint);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1067;
				afterRmiSummary.rmiName = RmiName_S2CMoveWayPoint;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CSetReturnPointIdx: a Uuid and an int returnPointIdx.
		case(RmiID)1068:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int returnPointIdx;
			Marshaler.Read(__msg,out returnPointIdx);
			// Checked after the int.
			core.PostCheckReadMessage(__msg, RmiName_S2CSetReturnPointIdx);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(returnPointIdx) + ",";
				NotifyCallFromStub((RmiID)1068, RmiName_S2CSetReturnPointIdx, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1068;
				beforeRmiSummary.rmiName = RmiName_S2CSetReturnPointIdx;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The index is forwarded unchanged.
			bool __result = S2CSetReturnPointIdx.Invoke(remote,rmiContext,userID,returnPointIdx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CSetReturnPointIdx);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1068;
				afterRmiSummary.rmiName = RmiName_S2CSetReturnPointIdx;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CChangeStatus: a Uuid and an int characterStatus.
		case(RmiID)1069:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int characterStatus;
			Marshaler.Read(__msg,out characterStatus);
			// Checked after the int.
			core.PostCheckReadMessage(__msg, RmiName_S2CChangeStatus);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(characterStatus) + ",";
				NotifyCallFromStub((RmiID)1069, RmiName_S2CChangeStatus, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1069;
				beforeRmiSummary.rmiName = RmiName_S2CChangeStatus;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// characterStatus reaches the handler as a raw int.
			bool __result = S2CChangeStatus.Invoke(remote,rmiContext,userID,characterStatus);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CChangeStatus);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1069;
				afterRmiSummary.rmiName = RmiName_S2CChangeStatus;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CMusicality: a Uuid, three ints (instrumentType, octave, scale), then a bool onoff.
		case(RmiID)1070:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int instrumentType;
			Marshaler.Read(__msg,out instrumentType);
			int octave;
			// The three ints share a type, so instrument, octave and scale are told apart only by
			// order.
			Marshaler.Read(__msg,out octave);
			int scale;
			Marshaler.Read(__msg,out scale);
			bool onoff;
			// The bool comes last, after all three ints.
			Marshaler.Read(__msg,out onoff);
			// Five fields, checked after onoff.
			core.PostCheckReadMessage(__msg, RmiName_S2CMusicality);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(instrumentType) + ",";
				desc += Convert.ToString(octave) + ",";
				desc += Convert.ToString(scale) + ",";
				desc += Convert.ToString(onoff) + ",";
				NotifyCallFromStub((RmiID)1070, RmiName_S2CMusicality, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1070;
				beforeRmiSummary.rmiName = RmiName_S2CMusicality;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Five values in wire order.
			bool __result = S2CMusicality.Invoke(remote,rmiContext,userID,instrumentType,octave,scale,onoff);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CMusicality);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1070;
				afterRmiSummary.rmiName = RmiName_S2CMusicality;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CPicture: a single Uuid, in the one-Uuid group.
		case(RmiID)1071:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			// Checked after the Uuid.
			core.PostCheckReadMessage(__msg, RmiName_S2CPicture);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				NotifyCallFromStub((RmiID)1071, RmiName_S2CPicture, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1071;
				beforeRmiSummary.rmiName = RmiName_S2CPicture;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Only userID is passed.
			bool __result = S2CPicture.Invoke(remote,rmiContext,userID);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CPicture);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1071;
				afterRmiSummary.rmiName = RmiName_S2CPicture;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CReborn: constructor, position, rotation, the same as 1008 and 1026.
		case(RmiID)1072:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.AUserConstructor userCon;
			SyncClient.Marshaler.Read(__msg,out userCon);
			SyncClient.JVector3 userPos;
			SyncClient.Marshaler.Read(__msg,out userPos);
			SyncClient.JVector3 userRot;
			SyncClient.Marshaler.Read(__msg,out userRot);
			// Checked after the rotation read.
			core.PostCheckReadMessage(__msg, RmiName_S2CReborn);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userCon) + ",";
				desc += Convert.ToString(userPos) + ",";
				desc += Convert.ToString(userRot) + ",";
				NotifyCallFromStub((RmiID)1072, RmiName_S2CReborn, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1072;
				beforeRmiSummary.rmiName = RmiName_S2CReborn;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Three values as read.
			bool __result = S2CReborn.Invoke(remote,rmiContext,userCon,userPos,userRot);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CReborn);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1072;
				afterRmiSummary.rmiName = RmiName_S2CReborn;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CCharacterSpellLevelList: a Uuid and a List of byte. Case 1074 has the same layout.
		case(RmiID)1073:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			List<byte> CSLList;
			// The byte list is read through SyncClient.Marshaler, not the unqualified Marshaler
			// used for single primitives.
			SyncClient.Marshaler.Read(__msg,out CSLList);
			// Checked after the byte list.
			core.PostCheckReadMessage(__msg, RmiName_S2CCharacterSpellLevelList);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				// Shows the List type name, not the byte values.
				desc += Convert.ToString(CSLList) + ",";
				NotifyCallFromStub((RmiID)1073, RmiName_S2CCharacterSpellLevelList, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1073;
				beforeRmiSummary.rmiName = RmiName_S2CCharacterSpellLevelList;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The byte list is passed whole.
			bool __result = S2CCharacterSpellLevelList.Invoke(remote,rmiContext,userID,CSLList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CCharacterSpellLevelList);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1073;
				afterRmiSummary.rmiName = RmiName_S2CCharacterSpellLevelList;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CEquipSpellLevelList: the same Uuid plus List of byte as 1073, under its own id.
		case(RmiID)1074:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			List<byte> ESLList;
			SyncClient.Marshaler.Read(__msg,out ESLList);
			// Checked after the list.
			core.PostCheckReadMessage(__msg, RmiName_S2CEquipSpellLevelList);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(ESLList) + ",";
				NotifyCallFromStub((RmiID)1074, RmiName_S2CEquipSpellLevelList, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1074;
				beforeRmiSummary.rmiName = RmiName_S2CEquipSpellLevelList;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Same parameter types as the character list handler.
			bool __result = S2CEquipSpellLevelList.Invoke(remote,rmiContext,userID,ESLList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CEquipSpellLevelList);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1074;
				afterRmiSummary.rmiName = RmiName_S2CEquipSpellLevelList;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CStartGameRoom: a single Uuid.
		case(RmiID)1075:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			// Checked after the Uuid.
			core.PostCheckReadMessage(__msg, RmiName_S2CStartGameRoom);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				NotifyCallFromStub((RmiID)1075, RmiName_S2CStartGameRoom, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1075;
				beforeRmiSummary.rmiName = RmiName_S2CStartGameRoom;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Only userID is passed.
			bool __result = S2CStartGameRoom.Invoke(remote,rmiContext,userID);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CStartGameRoom);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1075;
				afterRmiSummary.rmiName = RmiName_S2CStartGameRoom;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CArenaPoint: a Uuid, an int pointType and an int point.
		case(RmiID)1076:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int pointType;
			Marshaler.Read(__msg,out pointType);
			int point;
			// Two adjacent ints, told apart only by order.
			Marshaler.Read(__msg,out point);
			// Checked after point.
			core.PostCheckReadMessage(__msg, RmiName_S2CArenaPoint);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(pointType) + ",";
				desc += Convert.ToString(point) + ",";
				NotifyCallFromStub((RmiID)1076, RmiName_S2CArenaPoint, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1076;
				beforeRmiSummary.rmiName = RmiName_S2CArenaPoint;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// pointType comes before point in the handler call too.
			bool __result = S2CArenaPoint.Invoke(remote,rmiContext,userID,pointType,point);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CArenaPoint);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1076;
				afterRmiSummary.rmiName = RmiName_S2CArenaPoint;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CFlagDominationPoint: a Uuid and a single int point, with no point type.
		case(RmiID)1077:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int point;
			Marshaler.Read(__msg,out point);
			// Checked after the int.
			core.PostCheckReadMessage(__msg, RmiName_S2CFlagDominationPoint);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(point) + ",";
				NotifyCallFromStub((RmiID)1077, RmiName_S2CFlagDominationPoint, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1077;
				beforeRmiSummary.rmiName = RmiName_S2CFlagDominationPoint;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The point value is forwarded as read.
			bool __result = S2CFlagDominationPoint.Invoke(remote,rmiContext,userID,point);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CFlagDominationPoint);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1077;
				afterRmiSummary.rmiName = RmiName_S2CFlagDominationPoint;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CArenaResult: a Uuid and an argument named resultList, read as one AArenaResult object
		// rather than a List.
		case(RmiID)1078:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.AArenaResult resultList;
			SyncClient.Marshaler.Read(__msg,out resultList);
			// Checked after the result object.
			core.PostCheckReadMessage(__msg, RmiName_S2CArenaResult);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(resultList) + ",";
				NotifyCallFromStub((RmiID)1078, RmiName_S2CArenaResult, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1078;
				beforeRmiSummary.rmiName = RmiName_S2CArenaResult;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// One object is passed, whatever its name suggests.
			bool __result = S2CArenaResult.Invoke(remote,rmiContext,userID,resultList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CArenaResult);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1078;
				afterRmiSummary.rmiName = RmiName_S2CArenaResult;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CFlagDominationResult: a Uuid and one AFlagDominationResult, also named resultList.
		case(RmiID)1079:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.AFlagDominationResult resultList;
			SyncClient.Marshaler.Read(__msg,out resultList);
			// Checked after the object.
			core.PostCheckReadMessage(__msg, RmiName_S2CFlagDominationResult);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(resultList) + ",";
				NotifyCallFromStub((RmiID)1079, RmiName_S2CFlagDominationResult, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1079;
				beforeRmiSummary.rmiName = RmiName_S2CFlagDominationResult;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Passed as a single object.
			bool __result = S2CFlagDominationResult.Invoke(remote,rmiContext,userID,resultList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CFlagDominationResult);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1079;
				afterRmiSummary.rmiName = RmiName_S2CFlagDominationResult;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CChatMessage: the int chatKind first, then the sender Uuid, the message string and a
		// List of AItem.
		case(RmiID)1080:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int chatKind;
			Marshaler.Read(__msg,out chatKind);
			SyncClient.Uuid sendUuid;
			SyncClient.Marshaler.Read(__msg,out sendUuid);
			string message;
			// The string sits between the Uuid and the list, so the list is read from wherever the
			// string ends.
			Marshaler.Read(__msg,out message);
			List<SyncClient.AItem> addItem;
			// The attached item list is the last field and may be empty.
			SyncClient.Marshaler.Read(__msg,out addItem);
			// Checked after the item list.
			core.PostCheckReadMessage(__msg, RmiName_S2CChatMessage);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(chatKind) + ",";
				desc += Convert.ToString(sendUuid) + ",";
				desc += Convert.ToString(message) + ",";
				desc += Convert.ToString(addItem) + ",";
				NotifyCallFromStub((RmiID)1080, RmiName_S2CChatMessage, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1080;
				beforeRmiSummary.rmiName = RmiName_S2CChatMessage;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// chatKind leads the parameter list here, matching the wire order.
			bool __result = S2CChatMessage.Invoke(remote,rmiContext,chatKind,sendUuid,message,addItem);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CChatMessage);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1080;
				afterRmiSummary.rmiName = RmiName_S2CChatMessage;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CStoreItemList: a Uuid, an int storeType and a List of AStoreItem.
		case(RmiID)1081:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int storeType;
			Marshaler.Read(__msg,out storeType);
			List<SyncClient.AStoreItem> itemList;
			// The list holds AStoreItem, a different element type from the AItem lists elsewhere.
			SyncClient.Marshaler.Read(__msg,out itemList);
			// Checked after the list.
			core.PostCheckReadMessage(__msg, RmiName_S2CStoreItemList);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(storeType) + ",";
				desc += Convert.ToString(itemList) + ",";
				NotifyCallFromStub((RmiID)1081, RmiName_S2CStoreItemList, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1081;
				beforeRmiSummary.rmiName = RmiName_S2CStoreItemList;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Three values in order.
			bool __result = S2CStoreItemList.Invoke(remote,rmiContext,userID,storeType,itemList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CStoreItemList);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1081;
				afterRmiSummary.rmiName = RmiName_S2CStoreItemList;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CChangeRoomStatus: a long roomIdx and an int roomStatus, with no Uuid.
		case(RmiID)1082:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long roomIdx;
			// Room indices are longs here and in the other room messages.
			Marshaler.Read(__msg,out roomIdx);
			int roomStatus;
			Marshaler.Read(__msg,out roomStatus);
			// Checked after the int.
			core.PostCheckReadMessage(__msg, RmiName_S2CChangeRoomStatus);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(roomIdx) + ",";
				desc += Convert.ToString(roomStatus) + ",";
				NotifyCallFromStub((RmiID)1082, RmiName_S2CChangeRoomStatus, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1082;
				beforeRmiSummary.rmiName = RmiName_S2CChangeRoomStatus;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Both values are forwarded unchanged.
			bool __result = S2CChangeRoomStatus.Invoke(remote,rmiContext,roomIdx,roomStatus);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CChangeRoomStatus);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1082;
				afterRmiSummary.rmiName = RmiName_S2CChangeRoomStatus;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CChangeGameStatus: a long roomIdx, an int roomMinorKind and an int gameStatus.
		case(RmiID)1083:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long roomIdx;
			Marshaler.Read(__msg,out roomIdx);
			int roomMinorKind;
			Marshaler.Read(__msg,out roomMinorKind);
			int gameStatus;
			// The two ints are adjacent, so only order separates minor kind from game status.
			Marshaler.Read(__msg,out gameStatus);
			// Checked after gameStatus.
			core.PostCheckReadMessage(__msg, RmiName_S2CChangeGameStatus);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(roomIdx) + ",";
				desc += Convert.ToString(roomMinorKind) + ",";
				desc += Convert.ToString(gameStatus) + ",";
				NotifyCallFromStub((RmiID)1083, RmiName_S2CChangeGameStatus, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1083;
				beforeRmiSummary.rmiName = RmiName_S2CChangeGameStatus;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Three values as read.
			bool __result = S2CChangeGameStatus.Invoke(remote,rmiContext,roomIdx,roomMinorKind,gameStatus);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CChangeGameStatus);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1083;
				afterRmiSummary.rmiName = RmiName_S2CChangeGameStatus;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CFlagDominationScore: a Uuid and a List of AFlagDominationScore.
		case(RmiID)1084:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			List<SyncClient.AFlagDominationScore> scoreList;
			SyncClient.Marshaler.Read(__msg,out scoreList);
			// Checked after the list.
			core.PostCheckReadMessage(__msg, RmiName_S2CFlagDominationScore);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(scoreList) + ",";
				NotifyCallFromStub((RmiID)1084, RmiName_S2CFlagDominationScore, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1084;
				beforeRmiSummary.rmiName = RmiName_S2CFlagDominationScore;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The score list is passed whole.
			bool __result = S2CFlagDominationScore.Invoke(remote,rmiContext,userID,scoreList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CFlagDominationScore);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1084;
				afterRmiSummary.rmiName = RmiName_S2CFlagDominationScore;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CCreateGameRoom: a single AGameRoomBase object and nothing else.
		case(RmiID)1085:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.AGameRoomBase newRoom;
			SyncClient.Marshaler.Read(__msg,out newRoom);
			// Checked after the room object.
			core.PostCheckReadMessage(__msg, RmiName_S2CCreateGameRoom);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(newRoom) + ",";
				NotifyCallFromStub((RmiID)1085, RmiName_S2CCreateGameRoom, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1085;
				beforeRmiSummary.rmiName = RmiName_S2CCreateGameRoom;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// newRoom is the handler's only message argument.
			bool __result = S2CCreateGameRoom.Invoke(remote,rmiContext,newRoom);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CCreateGameRoom);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1085;
				afterRmiSummary.rmiName = RmiName_S2CCreateGameRoom;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CDeleteGameRoom: a single long roomIdx. Case 1088 has the same long-only layout.
		case(RmiID)1086:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long roomIdx;
			Marshaler.Read(__msg,out roomIdx);
			// Checked after the long.
			core.PostCheckReadMessage(__msg, RmiName_S2CDeleteGameRoom);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(roomIdx) + ",";
				NotifyCallFromStub((RmiID)1086, RmiName_S2CDeleteGameRoom, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1086;
				beforeRmiSummary.rmiName = RmiName_S2CDeleteGameRoom;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Only the index is passed.
			bool __result = S2CDeleteGameRoom.Invoke(remote,rmiContext,roomIdx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CDeleteGameRoom);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1086;
				afterRmiSummary.rmiName = RmiName_S2CDeleteGameRoom;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CCreateParty: one AParty object.
		case(RmiID)1087:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.AParty partyInfo;
			SyncClient.Marshaler.Read(__msg,out partyInfo);
			// Checked after the party object.
			core.PostCheckReadMessage(__msg, RmiName_S2CCreateParty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(partyInfo) + ",";
				NotifyCallFromStub((RmiID)1087, RmiName_S2CCreateParty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1087;
				beforeRmiSummary.rmiName = RmiName_S2CCreateParty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// partyInfo is forwarded as read.
			bool __result = S2CCreateParty.Invoke(remote,rmiContext,partyInfo);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CCreateParty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1087;
				afterRmiSummary.rmiName = RmiName_S2CCreateParty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CDeleteParty: a single long partyIdx.
		case(RmiID)1088:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long partyIdx;
			Marshaler.Read(__msg,out partyIdx);
			// Checked after the long.
			core.PostCheckReadMessage(__msg, RmiName_S2CDeleteParty);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(partyIdx) + ",";
				NotifyCallFromStub((RmiID)1088, RmiName_S2CDeleteParty, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1088;
				beforeRmiSummary.rmiName = RmiName_S2CDeleteParty;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Only the party index is passed.
			bool __result = S2CDeleteParty.Invoke(remote,rmiContext,partyIdx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CDeleteParty);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1088;
				afterRmiSummary.rmiName = RmiName_S2CDeleteParty;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CInsertPartyMember: a long partyIdx then an APartyMember object.
		case(RmiID)1089:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long partyIdx;
			Marshaler.Read(__msg,out partyIdx);
			SyncClient.APartyMember memberInfo;
			// The member object follows the index.
			SyncClient.Marshaler.Read(__msg,out memberInfo);
			// Checked after the member object.
			core.PostCheckReadMessage(__msg, RmiName_S2CInsertPartyMember);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(partyIdx) + ",";
				desc += Convert.ToString(memberInfo) + ",";
				NotifyCallFromStub((RmiID)1089, RmiName_S2CInsertPartyMember, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1089;
				beforeRmiSummary.rmiName = RmiName_S2CInsertPartyMember;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Index and member go to the handler in that order.
			bool __result = S2CInsertPartyMember.Invoke(remote,rmiContext,partyIdx,memberInfo);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CInsertPartyMember);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1089;
				afterRmiSummary.rmiName = RmiName_S2CInsertPartyMember;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CDeletePartyMember: a long partyIdx then the member's Uuid. Case 1093 shares these
		// types.
		case(RmiID)1090:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long partyIdx;
			Marshaler.Read(__msg,out partyIdx);
			SyncClient.Uuid memberUUID;
			// The member is identified by Uuid here, while 1089 sends a full member object.
			SyncClient.Marshaler.Read(__msg,out memberUUID);
			// Checked after the Uuid.
			core.PostCheckReadMessage(__msg, RmiName_S2CDeletePartyMember);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(partyIdx) + ",";
				desc += Convert.ToString(memberUUID) + ",";
				NotifyCallFromStub((RmiID)1090, RmiName_S2CDeletePartyMember, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1090;
				beforeRmiSummary.rmiName = RmiName_S2CDeletePartyMember;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Index first, then member Uuid.
			bool __result = S2CDeletePartyMember.Invoke(remote,rmiContext,partyIdx,memberUUID);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CDeletePartyMember);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1090;
				afterRmiSummary.rmiName = RmiName_S2CDeletePartyMember;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CAudienceMemberOnOff: an int onoff first, then the member Uuid. Case 1092 has the same
		// layout.
		case(RmiID)1091:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int onoff;
			// onoff is an int on the wire, not a bool, so any integer the sender wrote reaches the
			// handler.
			Marshaler.Read(__msg,out onoff);
			SyncClient.Uuid member;
			SyncClient.Marshaler.Read(__msg,out member);
			// Checked after the Uuid.
			core.PostCheckReadMessage(__msg, RmiName_S2CAudienceMemberOnOff);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(onoff) + ",";
				desc += Convert.ToString(member) + ",";
				NotifyCallFromStub((RmiID)1091, RmiName_S2CAudienceMemberOnOff, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1091;
				beforeRmiSummary.rmiName = RmiName_S2CAudienceMemberOnOff;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The flag comes before the member in the call as well.
			bool __result = S2CAudienceMemberOnOff.Invoke(remote,rmiContext,onoff,member);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CAudienceMemberOnOff);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1091;
				afterRmiSummary.rmiName = RmiName_S2CAudienceMemberOnOff;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CRoomCaptainMemberOnOff: int onoff and a Uuid, the same as 1091. Only the id separates
		// audience from captain changes.
		case(RmiID)1092:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int onoff;
			Marshaler.Read(__msg,out onoff);
			SyncClient.Uuid member;
			SyncClient.Marshaler.Read(__msg,out member);
			// Checked under the captain name constant.
			core.PostCheckReadMessage(__msg, RmiName_S2CRoomCaptainMemberOnOff);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(onoff) + ",";
				desc += Convert.ToString(member) + ",";
				NotifyCallFromStub((RmiID)1092, RmiName_S2CRoomCaptainMemberOnOff, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1092;
				beforeRmiSummary.rmiName = RmiName_S2CRoomCaptainMemberOnOff;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Same parameters as the audience handler.
			bool __result = S2CRoomCaptainMemberOnOff.Invoke(remote,rmiContext,onoff,member);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CRoomCaptainMemberOnOff);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1092;
				afterRmiSummary.rmiName = RmiName_S2CRoomCaptainMemberOnOff;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CChangePartyCaptainMember: a long partyIdx and the new captain's Uuid.
		case(RmiID)1093:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long partyIdx;
			// The party index is a long, as in the other party messages.
			Marshaler.Read(__msg,out partyIdx);
			SyncClient.Uuid member;
			SyncClient.Marshaler.Read(__msg,out member);
			// Checked after the Uuid.
			core.PostCheckReadMessage(__msg, RmiName_S2CChangePartyCaptainMember);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(partyIdx) + ",";
				desc += Convert.ToString(member) + ",";
				NotifyCallFromStub((RmiID)1093, RmiName_S2CChangePartyCaptainMember, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1093;
				beforeRmiSummary.rmiName = RmiName_S2CChangePartyCaptainMember;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Index then member.
			bool __result = S2CChangePartyCaptainMember.Invoke(remote,rmiContext,partyIdx,member);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CChangePartyCaptainMember);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1093;
				afterRmiSummary.rmiName = RmiName_S2CChangePartyCaptainMember;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CRoomUserList: a long roomIdx, a List of AParty, a List of Uuid for captains and
		// another List of Uuid for the audience.
		case(RmiID)1094:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long roomIdx;
			Marshaler.Read(__msg,out roomIdx);
			List<SyncClient.AParty> partyList;
			SyncClient.Marshaler.Read(__msg,out partyList);
			List<SyncClient.Uuid> captainList;
			// The captain list and the audience list share a type, so the order of these two reads
			// is the only thing separating them.
			SyncClient.Marshaler.Read(__msg,out captainList);
			List<SyncClient.Uuid> AudienceList;
			SyncClient.Marshaler.Read(__msg,out AudienceList);
			// Checked after the last of three lists.
			core.PostCheckReadMessage(__msg, RmiName_S2CRoomUserList);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(roomIdx) + ",";
				// All three lists appear only as type names in the notify text.
				desc += Convert.ToString(partyList) + ",";
				desc += Convert.ToString(captainList) + ",";
				desc += Convert.ToString(AudienceList) + ",";
				NotifyCallFromStub((RmiID)1094, RmiName_S2CRoomUserList, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1094;
				beforeRmiSummary.rmiName = RmiName_S2CRoomUserList;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Four values in wire order.
			bool __result = S2CRoomUserList.Invoke(remote,rmiContext,roomIdx,partyList,captainList,AudienceList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CRoomUserList);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1094;
				afterRmiSummary.rmiName = RmiName_S2CRoomUserList;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CTradeStart: two Uuids named attacker and defender, in the two-Uuid group with 1039.
		case(RmiID)1095:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid attacker;
			SyncClient.Marshaler.Read(__msg,out attacker);
			SyncClient.Uuid defender;
			// Same-type fields, told apart only by order.
			SyncClient.Marshaler.Read(__msg,out defender);
			// Checked after the second Uuid.
			core.PostCheckReadMessage(__msg, RmiName_S2CTradeStart);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(attacker) + ",";
				desc += Convert.ToString(defender) + ",";
				NotifyCallFromStub((RmiID)1095, RmiName_S2CTradeStart, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1095;
				beforeRmiSummary.rmiName = RmiName_S2CTradeStart;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// attacker is passed first.
			bool __result = S2CTradeStart.Invoke(remote,rmiContext,attacker,defender);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CTradeStart);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1095;
				afterRmiSummary.rmiName = RmiName_S2CTradeStart;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CTradeAccept: the attacker Uuid, the attacker's name string, the defender Uuid and an
		// int onoff.
		case(RmiID)1096:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid attacker;
			SyncClient.Marshaler.Read(__msg,out attacker);
			string attackerName;
			// The name string sits between the two Uuids, so its length decides where defender is
			// read from.
			Marshaler.Read(__msg,out attackerName);
			SyncClient.Uuid defender;
			SyncClient.Marshaler.Read(__msg,out defender);
			int onoff;
			// onoff is an int, not a bool.
			Marshaler.Read(__msg,out onoff);
			// Checked after onoff.
			core.PostCheckReadMessage(__msg, RmiName_S2CTradeAccept);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(attacker) + ",";
				desc += Convert.ToString(attackerName) + ",";
				desc += Convert.ToString(defender) + ",";
				desc += Convert.ToString(onoff) + ",";
				NotifyCallFromStub((RmiID)1096, RmiName_S2CTradeAccept, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1096;
				beforeRmiSummary.rmiName = RmiName_S2CTradeAccept;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Four values in wire order.
			bool __result = S2CTradeAccept.Invoke(remote,rmiContext,attacker,attackerName,defender,onoff);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CTradeAccept);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1096;
				afterRmiSummary.rmiName = RmiName_S2CTradeAccept;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CTradeItem: user Uuid, other Uuid, an int onoff and one AItem.
		case(RmiID)1097:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid otherID;
			SyncClient.Marshaler.Read(__msg,out otherID);
			int onoff;
			Marshaler.Read(__msg,out onoff);
			SyncClient.AItem item;
			// The item is the last field, after the flag.
			SyncClient.Marshaler.Read(__msg,out item);
			// Checked after the item.
			core.PostCheckReadMessage(__msg, RmiName_S2CTradeItem);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(otherID) + ",";
				desc += Convert.ToString(onoff) + ",";
				desc += Convert.ToString(item) + ",";
				NotifyCallFromStub((RmiID)1097, RmiName_S2CTradeItem, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1097;
				beforeRmiSummary.rmiName = RmiName_S2CTradeItem;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The flag and the item arrive together, so a handler sees in one call whether the
			// item is put on or taken off.
			bool __result = S2CTradeItem.Invoke(remote,rmiContext,userID,otherID,onoff,item);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CTradeItem);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1097;
				afterRmiSummary.rmiName = RmiName_S2CTradeItem;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CTradeGold: user Uuid, other Uuid and a JInt nowGold.
		case(RmiID)1098:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid otherID;
			SyncClient.Marshaler.Read(__msg,out otherID);
			SyncClient.JInt nowGold;
			// The gold amount is a JInt read through SyncClient.Marshaler.
			SyncClient.Marshaler.Read(__msg,out nowGold);
			// Checked after the JInt.
			core.PostCheckReadMessage(__msg, RmiName_S2CTradeGold);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(otherID) + ",";
				desc += Convert.ToString(nowGold) + ",";
				NotifyCallFromStub((RmiID)1098, RmiName_S2CTradeGold, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1098;
				beforeRmiSummary.rmiName = RmiName_S2CTradeGold;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// nowGold is passed as the JInt object.
			bool __result = S2CTradeGold.Invoke(remote,rmiContext,userID,otherID,nowGold);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CTradeGold);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1098;
				afterRmiSummary.rmiName = RmiName_S2CTradeGold;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CTradeReady: user Uuid, other Uuid and an int onoff, the same types as 1044.
		case(RmiID)1099:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid otherID;
			SyncClient.Marshaler.Read(__msg,out otherID);
			int onoff;
			Marshaler.Read(__msg,out onoff);
			// Checked after onoff.
			core.PostCheckReadMessage(__msg, RmiName_S2CTradeReady);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(otherID) + ",";
				desc += Convert.ToString(onoff) + ",";
				NotifyCallFromStub((RmiID)1099, RmiName_S2CTradeReady, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1099;
				beforeRmiSummary.rmiName = RmiName_S2CTradeReady;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Three values as read.
			bool __result = S2CTradeReady.Invoke(remote,rmiContext,userID,otherID,onoff);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CTradeReady);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1099;
				afterRmiSummary.rmiName = RmiName_S2CTradeReady;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CTradeComplete: seven values. Both Uuids, an int onoff, then the user's AItem list and
		// JInt gold, then the other side's AItem list and JInt gold.
		case(RmiID)1100:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid otherID;
			SyncClient.Marshaler.Read(__msg,out otherID);
			int onoff;
			Marshaler.Read(__msg,out onoff);
			List<SyncClient.AItem> userItemList;
			SyncClient.Marshaler.Read(__msg,out userItemList);
			SyncClient.JInt userGold;
			SyncClient.Marshaler.Read(__msg,out userGold);
			List<SyncClient.AItem> otherItemList;
			// The other side's list and gold repeat the types of the user's pair just read, so
			// swapping the two pairs on either end would decode without complaint.
			SyncClient.Marshaler.Read(__msg,out otherItemList);
			SyncClient.JInt otherGold;
			SyncClient.Marshaler.Read(__msg,out otherGold);
			// Checked after the last JInt, past two variable-length lists.
			core.PostCheckReadMessage(__msg, RmiName_S2CTradeComplete);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(otherID) + ",";
				desc += Convert.ToString(onoff) + ",";
				desc += Convert.ToString(userItemList) + ",";
				desc += Convert.ToString(userGold) + ",";
				desc += Convert.ToString(otherItemList) + ",";
				desc += Convert.ToString(otherGold) + ",";
				NotifyCallFromStub((RmiID)1100, RmiName_S2CTradeComplete, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1100;
				beforeRmiSummary.rmiName = RmiName_S2CTradeComplete;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The parameters keep the user pair before the other pair, as on the wire.
			bool __result = S2CTradeComplete.Invoke(remote,rmiContext,userID,otherID,onoff,userItemList,userGold,otherItemList,otherGold);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CTradeComplete);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1100;
				afterRmiSummary.rmiName = RmiName_S2CTradeComplete;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CTradeFail: two Uuids, user then other.
		case(RmiID)1101:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid otherID;
			SyncClient.Marshaler.Read(__msg,out otherID);
			// Checked after the second Uuid.
			core.PostCheckReadMessage(__msg, RmiName_S2CTradeFail);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(otherID) + ",";
				NotifyCallFromStub((RmiID)1101, RmiName_S2CTradeFail, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1101;
				beforeRmiSummary.rmiName = RmiName_S2CTradeFail;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Only the two ids are passed; no reason code is sent.
			bool __result = S2CTradeFail.Invoke(remote,rmiContext,userID,otherID);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CTradeFail);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1101;
				afterRmiSummary.rmiName = RmiName_S2CTradeFail;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CFriendMemberInfo: a Uuid and a List of ASocial. Cases 1104, 1106 and 1113 share this
		// exact layout.
		case(RmiID)1102:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			List<SyncClient.ASocial> memberList;
			// The same List of ASocial type is read in all four member-list messages.
			SyncClient.Marshaler.Read(__msg,out memberList);
			// Checked after the list.
			core.PostCheckReadMessage(__msg, RmiName_S2CFriendMemberInfo);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(memberList) + ",";
				NotifyCallFromStub((RmiID)1102, RmiName_S2CFriendMemberInfo, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1102;
				beforeRmiSummary.rmiName = RmiName_S2CFriendMemberInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Only the id decides that this list reaches the friend handler.
			bool __result = S2CFriendMemberInfo.Invoke(remote,rmiContext,userID,memberList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CFriendMemberInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1102;
				afterRmiSummary.rmiName = RmiName_S2CFriendMemberInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CInsertFriendMemberAccept: a user Uuid, the inviter's Uuid and the inviter's name
		// string. Case 1125 shares these types.
		case(RmiID)1103:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid inviteUserID;
			SyncClient.Marshaler.Read(__msg,out inviteUserID);
			string inviteUserName;
			// The name is read last.
			Marshaler.Read(__msg,out inviteUserName);
			// Checked after the string.
			core.PostCheckReadMessage(__msg, RmiName_S2CInsertFriendMemberAccept);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(inviteUserID) + ",";
				desc += Convert.ToString(inviteUserName) + ",";
				NotifyCallFromStub((RmiID)1103, RmiName_S2CInsertFriendMemberAccept, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1103;
				beforeRmiSummary.rmiName = RmiName_S2CInsertFriendMemberAccept;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Three values as read.
			bool __result = S2CInsertFriendMemberAccept.Invoke(remote,rmiContext,userID,inviteUserID,inviteUserName);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CInsertFriendMemberAccept);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1103;
				afterRmiSummary.rmiName = RmiName_S2CInsertFriendMemberAccept;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CBlockMemberInfo: a Uuid and a List of ASocial, the same as 1102.
		case(RmiID)1104:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			List<SyncClient.ASocial> memberList;
			// Same read as the friend list.
			SyncClient.Marshaler.Read(__msg,out memberList);
			// Checked under the block-list name constant.
			core.PostCheckReadMessage(__msg, RmiName_S2CBlockMemberInfo);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(memberList) + ",";
				NotifyCallFromStub((RmiID)1104, RmiName_S2CBlockMemberInfo, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1104;
				beforeRmiSummary.rmiName = RmiName_S2CBlockMemberInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Routed to the block handler by id alone.
			bool __result = S2CBlockMemberInfo.Invoke(remote,rmiContext,userID,memberList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CBlockMemberInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1104;
				afterRmiSummary.rmiName = RmiName_S2CBlockMemberInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CGuildInfo: a Uuid and one AGuildInfo object.
		case(RmiID)1105:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.AGuildInfo guildInfo;
			// AGuildInfo differs from the AGuildSurfaceInfo read in 1108.
			SyncClient.Marshaler.Read(__msg,out guildInfo);
			// Checked after the guild object.
			core.PostCheckReadMessage(__msg, RmiName_S2CGuildInfo);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(guildInfo) + ",";
				NotifyCallFromStub((RmiID)1105, RmiName_S2CGuildInfo, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1105;
				beforeRmiSummary.rmiName = RmiName_S2CGuildInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The guild object is passed as read.
			bool __result = S2CGuildInfo.Invoke(remote,rmiContext,userID,guildInfo);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CGuildInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1105;
				afterRmiSummary.rmiName = RmiName_S2CGuildInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CGuildMemberInfo: a Uuid and a List of ASocial, the third of the member-list group.
		case(RmiID)1106:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			List<SyncClient.ASocial> memberList;
			// Same list type as friends, blocks and family.
			SyncClient.Marshaler.Read(__msg,out memberList);
			// Checked after the list.
			core.PostCheckReadMessage(__msg, RmiName_S2CGuildMemberInfo);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(memberList) + ",";
				NotifyCallFromStub((RmiID)1106, RmiName_S2CGuildMemberInfo, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1106;
				beforeRmiSummary.rmiName = RmiName_S2CGuildMemberInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Routed to the guild member handler by id.
			bool __result = S2CGuildMemberInfo.Invoke(remote,rmiContext,userID,memberList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CGuildMemberInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1106;
				afterRmiSummary.rmiName = RmiName_S2CGuildMemberInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CFindGuildName: a Uuid and a List of AResultSelectRow.
		case(RmiID)1107:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			List<SyncClient.AResultSelectRow> resultList;
			// The element type here is AResultSelectRow, not a guild type.
			SyncClient.Marshaler.Read(__msg,out resultList);
			// Checked after the list.
			core.PostCheckReadMessage(__msg, RmiName_S2CFindGuildName);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(resultList) + ",";
				NotifyCallFromStub((RmiID)1107, RmiName_S2CFindGuildName, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1107;
				beforeRmiSummary.rmiName = RmiName_S2CFindGuildName;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The result rows are passed whole.
			bool __result = S2CFindGuildName.Invoke(remote,rmiContext,userID,resultList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CFindGuildName);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1107;
				afterRmiSummary.rmiName = RmiName_S2CFindGuildName;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CGuildInfoByIdx: a Uuid and one AGuildSurfaceInfo.
		case(RmiID)1108:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.AGuildSurfaceInfo guildInfo;
			// The surface info type is read, not the fuller AGuildInfo of 1105.
			SyncClient.Marshaler.Read(__msg,out guildInfo);
			// Checked after the object.
			core.PostCheckReadMessage(__msg, RmiName_S2CGuildInfoByIdx);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(guildInfo) + ",";
				NotifyCallFromStub((RmiID)1108, RmiName_S2CGuildInfoByIdx, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1108;
				beforeRmiSummary.rmiName = RmiName_S2CGuildInfoByIdx;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Passed as read.
			bool __result = S2CGuildInfoByIdx.Invoke(remote,rmiContext,userID,guildInfo);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CGuildInfoByIdx);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1108;
				afterRmiSummary.rmiName = RmiName_S2CGuildInfoByIdx;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CMySocial: a single ASocial object with no separate Uuid.
		case(RmiID)1109:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.ASocial mySocial;
			// The same ASocial type that fills the member lists, here sent alone.
			SyncClient.Marshaler.Read(__msg,out mySocial);
			// Checked after the object.
			core.PostCheckReadMessage(__msg, RmiName_S2CMySocial);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(mySocial) + ",";
				NotifyCallFromStub((RmiID)1109, RmiName_S2CMySocial, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1109;
				beforeRmiSummary.rmiName = RmiName_S2CMySocial;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// mySocial is the only message argument.
			bool __result = S2CMySocial.Invoke(remote,rmiContext,mySocial);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CMySocial);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1109;
				afterRmiSummary.rmiName = RmiName_S2CMySocial;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CInsertGuildMemberAccept: user Uuid, inviter Uuid, then two strings, guild name before
		// inviter name.
		case(RmiID)1110:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid inviteUserID;
			SyncClient.Marshaler.Read(__msg,out inviteUserID);
			string inviteGuildName;
			// The two strings are adjacent, so only order separates the guild name from the user
			// name.
			Marshaler.Read(__msg,out inviteGuildName);
			string inviteUserName;
			Marshaler.Read(__msg,out inviteUserName);
			// Checked after the second string.
			core.PostCheckReadMessage(__msg, RmiName_S2CInsertGuildMemberAccept);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(inviteUserID) + ",";
				desc += Convert.ToString(inviteGuildName) + ",";
				desc += Convert.ToString(inviteUserName) + ",";
				NotifyCallFromStub((RmiID)1110, RmiName_S2CInsertGuildMemberAccept, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1110;
				beforeRmiSummary.rmiName = RmiName_S2CInsertGuildMemberAccept;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Four values in wire order.
			bool __result = S2CInsertGuildMemberAccept.Invoke(remote,rmiContext,userID,inviteUserID,inviteGuildName,inviteUserName);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CInsertGuildMemberAccept);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1110;
				afterRmiSummary.rmiName = RmiName_S2CInsertGuildMemberAccept;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CCreateFamilyAccept: user Uuid, inviter Uuid, inviter name string and a bool isAccept.
		// Case 1115 shares these types.
		case(RmiID)1111:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid inviteUserID;
			SyncClient.Marshaler.Read(__msg,out inviteUserID);
			string inviteUserName;
			// The name precedes the bool.
			Marshaler.Read(__msg,out inviteUserName);
			bool isAccept;
			Marshaler.Read(__msg,out isAccept);
			// Checked after the bool.
			core.PostCheckReadMessage(__msg, RmiName_S2CCreateFamilyAccept);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(inviteUserID) + ",";
				desc += Convert.ToString(inviteUserName) + ",";
				desc += Convert.ToString(isAccept) + ",";
				NotifyCallFromStub((RmiID)1111, RmiName_S2CCreateFamilyAccept, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1111;
				beforeRmiSummary.rmiName = RmiName_S2CCreateFamilyAccept;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Four values as read.
			bool __result = S2CCreateFamilyAccept.Invoke(remote,rmiContext,userID,inviteUserID,inviteUserName,isAccept);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CCreateFamilyAccept);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1111;
				afterRmiSummary.rmiName = RmiName_S2CCreateFamilyAccept;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CFamilyInfo: a Uuid and one AFamilyInfo.
		case(RmiID)1112:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.AFamilyInfo familyInfo;
			// The family object follows the Uuid.
			SyncClient.Marshaler.Read(__msg,out familyInfo);
			// Checked after it.
			core.PostCheckReadMessage(__msg, RmiName_S2CFamilyInfo);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(familyInfo) + ",";
				NotifyCallFromStub((RmiID)1112, RmiName_S2CFamilyInfo, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1112;
				beforeRmiSummary.rmiName = RmiName_S2CFamilyInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Passed as read.
			bool __result = S2CFamilyInfo.Invoke(remote,rmiContext,userID,familyInfo);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CFamilyInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1112;
				afterRmiSummary.rmiName = RmiName_S2CFamilyInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CFamilyMemberInfo: a Uuid and a List of ASocial, the last of the member-list group.
		case(RmiID)1113:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			List<SyncClient.ASocial> memberList;
			// Same list type as 1102, 1104 and 1106.
			SyncClient.Marshaler.Read(__msg,out memberList);
			// Checked after the list.
			core.PostCheckReadMessage(__msg, RmiName_S2CFamilyMemberInfo);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(memberList) + ",";
				NotifyCallFromStub((RmiID)1113, RmiName_S2CFamilyMemberInfo, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1113;
				beforeRmiSummary.rmiName = RmiName_S2CFamilyMemberInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Routed to the family handler by id alone.
			bool __result = S2CFamilyMemberInfo.Invoke(remote,rmiContext,userID,memberList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CFamilyMemberInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1113;
				afterRmiSummary.rmiName = RmiName_S2CFamilyMemberInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CNowServerTime: a single double and nothing else.
		case(RmiID)1114:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			double nowServerTime;
			// Read with the unqualified Marshaler as a double.
			Marshaler.Read(__msg,out nowServerTime);
			// Checked after eight bytes of double.
			core.PostCheckReadMessage(__msg, RmiName_S2CNowServerTime);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				// Convert.ToString on a double uses the current culture and shortest round-trip
				// style digits, so its decimal mark can be a comma.
				desc += Convert.ToString(nowServerTime) + ",";
				NotifyCallFromStub((RmiID)1114, RmiName_S2CNowServerTime, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1114;
				beforeRmiSummary.rmiName = RmiName_S2CNowServerTime;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The raw double is forwarded. The stub does not compare it with local time.
			bool __result = S2CNowServerTime.Invoke(remote,rmiContext,nowServerTime);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CNowServerTime);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1114;
				afterRmiSummary.rmiName = RmiName_S2CNowServerTime;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CRecallAccept: user Uuid, recaller Uuid, recaller name string and a bool isAccept, the
		// same types as 1111.
		case(RmiID)1115:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid recallUserID;
			SyncClient.Marshaler.Read(__msg,out recallUserID);
			string recallUserName;
			// The name precedes the bool.
			Marshaler.Read(__msg,out recallUserName);
			bool isAccept;
			Marshaler.Read(__msg,out isAccept);
			// Checked after the bool.
			core.PostCheckReadMessage(__msg, RmiName_S2CRecallAccept);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(recallUserID) + ",";
				desc += Convert.ToString(recallUserName) + ",";
				desc += Convert.ToString(isAccept) + ",";
				NotifyCallFromStub((RmiID)1115, RmiName_S2CRecallAccept, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1115;
				beforeRmiSummary.rmiName = RmiName_S2CRecallAccept;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Four values as read.
			bool __result = S2CRecallAccept.Invoke(remote,rmiContext,userID,recallUserID,recallUserName,isAccept);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CRecallAccept);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1115;
				afterRmiSummary.rmiName = RmiName_S2CRecallAccept;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientMODELIDX: a Uuid and an int modelIdx.
		case(RmiID)1116:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int modelIdx;
			// The model index is a plain int.
			Marshaler.Read(__msg,out modelIdx);
			// Checked after it.
			core.PostCheckReadMessage(__msg, RmiName_S2CClientMODELIDX);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(modelIdx) + ",";
				NotifyCallFromStub((RmiID)1116, RmiName_S2CClientMODELIDX, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1116;
				beforeRmiSummary.rmiName = RmiName_S2CClientMODELIDX;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Forwarded unchanged.
			bool __result = S2CClientMODELIDX.Invoke(remote,rmiContext,userID,modelIdx);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientMODELIDX);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1116;
				afterRmiSummary.rmiName = RmiName_S2CClientMODELIDX;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientNORMALTITLE: a Uuid and a string.
		case(RmiID)1117:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			string changedNormalTitle;
			// The title string is the last field.
			Marshaler.Read(__msg,out changedNormalTitle);
			// Checked after the string.
			core.PostCheckReadMessage(__msg, RmiName_S2CClientNORMALTITLE);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(changedNormalTitle) + ",";
				NotifyCallFromStub((RmiID)1117, RmiName_S2CClientNORMALTITLE, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1117;
				beforeRmiSummary.rmiName = RmiName_S2CClientNORMALTITLE;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// changedNormalTitle is passed as read, including when it is empty.
			bool __result = S2CClientNORMALTITLE.Invoke(remote,rmiContext,userID,changedNormalTitle);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientNORMALTITLE);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1117;
				afterRmiSummary.rmiName = RmiName_S2CClientNORMALTITLE;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientScale: a Uuid and one JVector3, the same types as 1007.
		case(RmiID)1118:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.JVector3 scale;
			// The scale vector is read through SyncClient.Marshaler.
			SyncClient.Marshaler.Read(__msg,out scale);
			// Checked after the vector.
			core.PostCheckReadMessage(__msg, RmiName_S2CClientScale);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(scale) + ",";
				NotifyCallFromStub((RmiID)1118, RmiName_S2CClientScale, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1118;
				beforeRmiSummary.rmiName = RmiName_S2CClientScale;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The vector is forwarded unchanged.
			bool __result = S2CClientScale.Invoke(remote,rmiContext,userID,scale);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientScale);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1118;
				afterRmiSummary.rmiName = RmiName_S2CClientScale;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CSubjugationList: a Uuid and a List of ASubjugation.
		case(RmiID)1119:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			List<SyncClient.ASubjugation> subjugationList;
			// The list element type is ASubjugation.
			SyncClient.Marshaler.Read(__msg,out subjugationList);
			// Checked after the list.
			core.PostCheckReadMessage(__msg, RmiName_S2CSubjugationList);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(subjugationList) + ",";
				NotifyCallFromStub((RmiID)1119, RmiName_S2CSubjugationList, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1119;
				beforeRmiSummary.rmiName = RmiName_S2CSubjugationList;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Passed whole.
			bool __result = S2CSubjugationList.Invoke(remote,rmiContext,userID,subjugationList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CSubjugationList);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1119;
				afterRmiSummary.rmiName = RmiName_S2CSubjugationList;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CLeaderBoardList: a Uuid, three ints (leaderBoardType, boardPage, myRanking) and a
		// List of ALeaderBoard.
		case(RmiID)1120:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int leaderBoardType;
			Marshaler.Read(__msg,out leaderBoardType);
			int boardPage;
			Marshaler.Read(__msg,out boardPage);
			int myRanking;
			// Three adjacent ints, told apart only by order: type, page, then own ranking.
			Marshaler.Read(__msg,out myRanking);
			List<SyncClient.ALeaderBoard> leaderBoardList;
			SyncClient.Marshaler.Read(__msg,out leaderBoardList);
			// Checked after the list that follows them.
			core.PostCheckReadMessage(__msg, RmiName_S2CLeaderBoardList);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(leaderBoardType) + ",";
				desc += Convert.ToString(boardPage) + ",";
				desc += Convert.ToString(myRanking) + ",";
				desc += Convert.ToString(leaderBoardList) + ",";
				NotifyCallFromStub((RmiID)1120, RmiName_S2CLeaderBoardList, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1120;
				beforeRmiSummary.rmiName = RmiName_S2CLeaderBoardList;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Five values in wire order.
			bool __result = S2CLeaderBoardList.Invoke(remote,rmiContext,userID,leaderBoardType,boardPage,myRanking,leaderBoardList);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CLeaderBoardList);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1120;
				afterRmiSummary.rmiName = RmiName_S2CLeaderBoardList;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CReconnection: a single int and no user id at all.
		case(RmiID)1121:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			int reconnectionType;
			// The reconnection type is read with the unqualified Marshaler.
			Marshaler.Read(__msg,out reconnectionType);
			// Checked after the int.
			core.PostCheckReadMessage(__msg, RmiName_S2CReconnection);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(reconnectionType) + ",";
				NotifyCallFromStub((RmiID)1121, RmiName_S2CReconnection, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1121;
				beforeRmiSummary.rmiName = RmiName_S2CReconnection;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Only the int is passed.
			bool __result = S2CReconnection.Invoke(remote,rmiContext,reconnectionType);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CReconnection);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1121;
				afterRmiSummary.rmiName = RmiName_S2CReconnection;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientRemainSpellPoint: a Uuid and a JInt, in the Uuid-plus-JInt group with 1036 and
		// 1048.
		case(RmiID)1122:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.JInt remainSpellPoint;
			// Read through SyncClient.Marshaler as a JInt.
			SyncClient.Marshaler.Read(__msg,out remainSpellPoint);
			// Checked after it.
			core.PostCheckReadMessage(__msg, RmiName_S2CClientRemainSpellPoint);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(remainSpellPoint) + ",";
				NotifyCallFromStub((RmiID)1122, RmiName_S2CClientRemainSpellPoint, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1122;
				beforeRmiSummary.rmiName = RmiName_S2CClientRemainSpellPoint;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Passed as the JInt object.
			bool __result = S2CClientRemainSpellPoint.Invoke(remote,rmiContext,userID,remainSpellPoint);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientRemainSpellPoint);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1122;
				afterRmiSummary.rmiName = RmiName_S2CClientRemainSpellPoint;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CSubjugationFreePassInfo: a Uuid, an int freePassCount and a JInt lastFreePassTime,
		// the same types as 1049.
		case(RmiID)1123:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int freePassCount;
			Marshaler.Read(__msg,out freePassCount);
			SyncClient.JInt lastFreePassTime;
			// The time is a JInt while the count is a plain int.
			SyncClient.Marshaler.Read(__msg,out lastFreePassTime);
			// Checked after the JInt.
			core.PostCheckReadMessage(__msg, RmiName_S2CSubjugationFreePassInfo);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(freePassCount) + ",";
				desc += Convert.ToString(lastFreePassTime) + ",";
				NotifyCallFromStub((RmiID)1123, RmiName_S2CSubjugationFreePassInfo, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1123;
				beforeRmiSummary.rmiName = RmiName_S2CSubjugationFreePassInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Three values as read.
			bool __result = S2CSubjugationFreePassInfo.Invoke(remote,rmiContext,userID,freePassCount,lastFreePassTime);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CSubjugationFreePassInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1123;
				afterRmiSummary.rmiName = RmiName_S2CSubjugationFreePassInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CTradeCompleteReady: two Uuids, user then other.
		case(RmiID)1124:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid otherID;
			SyncClient.Marshaler.Read(__msg,out otherID);
			// Checked after the second Uuid.
			core.PostCheckReadMessage(__msg, RmiName_S2CTradeCompleteReady);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(otherID) + ",";
				NotifyCallFromStub((RmiID)1124, RmiName_S2CTradeCompleteReady, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1124;
				beforeRmiSummary.rmiName = RmiName_S2CTradeCompleteReady;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Only the two ids are passed.
			bool __result = S2CTradeCompleteReady.Invoke(remote,rmiContext,userID,otherID);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CTradeCompleteReady);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1124;
				afterRmiSummary.rmiName = RmiName_S2CTradeCompleteReady;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CReviveAccept: user Uuid, reviver Uuid and the reviver's name string, the same types
		// as 1103.
		case(RmiID)1125:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid doReviveID;
			SyncClient.Marshaler.Read(__msg,out doReviveID);
			string doReviveName;
			// The name is the last field.
			Marshaler.Read(__msg,out doReviveName);
			// Checked after the string.
			core.PostCheckReadMessage(__msg, RmiName_S2CReviveAccept);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(doReviveID) + ",";
				desc += Convert.ToString(doReviveName) + ",";
				NotifyCallFromStub((RmiID)1125, RmiName_S2CReviveAccept, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1125;
				beforeRmiSummary.rmiName = RmiName_S2CReviveAccept;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Three values in wire order.
			bool __result = S2CReviveAccept.Invoke(remote,rmiContext,userID,doReviveID,doReviveName);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CReviveAccept);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1125;
				afterRmiSummary.rmiName = RmiName_S2CReviveAccept;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CSendTicket: a single long ticketID.
		case(RmiID)1126:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			long ticketID;
			// Read as a long, eight bytes.
			Marshaler.Read(__msg,out ticketID);
			// Checked after the long.
			core.PostCheckReadMessage(__msg, RmiName_S2CSendTicket);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(ticketID) + ",";
				NotifyCallFromStub((RmiID)1126, RmiName_S2CSendTicket, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1126;
				beforeRmiSummary.rmiName = RmiName_S2CSendTicket;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Only the ticket id is passed.
			bool __result = S2CSendTicket.Invoke(remote,rmiContext,ticketID);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CSendTicket);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1126;
				afterRmiSummary.rmiName = RmiName_S2CSendTicket;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CBroadCastStandbyTicketInfo: a JInt waittingAverageTime then an int waittingUserCount,
		// with no Uuid.
		case(RmiID)1127:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.JInt waittingAverageTime;
			// The JInt comes first, through SyncClient.Marshaler; the count follows through the
			// unqualified Marshaler.
			SyncClient.Marshaler.Read(__msg,out waittingAverageTime);
			int waittingUserCount;
			Marshaler.Read(__msg,out waittingUserCount);
			// Checked after the count.
			core.PostCheckReadMessage(__msg, RmiName_S2CBroadCastStandbyTicketInfo);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(waittingAverageTime) + ",";
				desc += Convert.ToString(waittingUserCount) + ",";
				NotifyCallFromStub((RmiID)1127, RmiName_S2CBroadCastStandbyTicketInfo, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1127;
				beforeRmiSummary.rmiName = RmiName_S2CBroadCastStandbyTicketInfo;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Both values are forwarded as read.
			bool __result = S2CBroadCastStandbyTicketInfo.Invoke(remote,rmiContext,waittingAverageTime,waittingUserCount);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CBroadCastStandbyTicketInfo);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1127;
				afterRmiSummary.rmiName = RmiName_S2CBroadCastStandbyTicketInfo;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientTargetOn: two Uuids, user then target, in the two-Uuid group with 1039.
		case(RmiID)1128:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			SyncClient.Uuid targetID;
			SyncClient.Marshaler.Read(__msg,out targetID);
			// Checked after targetID.
			core.PostCheckReadMessage(__msg, RmiName_S2CClientTargetOn);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(targetID) + ",";
				NotifyCallFromStub((RmiID)1128, RmiName_S2CClientTargetOn, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1128;
				beforeRmiSummary.rmiName = RmiName_S2CClientTargetOn;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Two ids in order.
			bool __result = S2CClientTargetOn.Invoke(remote,rmiContext,userID,targetID);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientTargetOn);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1128;
				afterRmiSummary.rmiName = RmiName_S2CClientTargetOn;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CClientTargetOff: a single Uuid, the last member of the one-Uuid group.
		case(RmiID)1129:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			// Checked after the Uuid.
			core.PostCheckReadMessage(__msg, RmiName_S2CClientTargetOff);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				NotifyCallFromStub((RmiID)1129, RmiName_S2CClientTargetOff, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1129;
				beforeRmiSummary.rmiName = RmiName_S2CClientTargetOff;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Only userID is passed.
			bool __result = S2CClientTargetOff.Invoke(remote,rmiContext,userID);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CClientTargetOff);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1129;
				afterRmiSummary.rmiName = RmiName_S2CClientTargetOff;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CUseCashItemResult: a Uuid and three ints (itemMinorType, lotIdx, isMustReconnect).
		case(RmiID)1130:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int itemMinorType;
			Marshaler.Read(__msg,out itemMinorType);
			int lotIdx;
			Marshaler.Read(__msg,out lotIdx);
			int isMustReconnect;
			// isMustReconnect is an int, not a bool, and is the last of three adjacent ints.
			Marshaler.Read(__msg,out isMustReconnect);
			// Checked after it.
			core.PostCheckReadMessage(__msg, RmiName_S2CUseCashItemResult);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(itemMinorType) + ",";
				desc += Convert.ToString(lotIdx) + ",";
				desc += Convert.ToString(isMustReconnect) + ",";
				NotifyCallFromStub((RmiID)1130, RmiName_S2CUseCashItemResult, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1130;
				beforeRmiSummary.rmiName = RmiName_S2CUseCashItemResult;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Four values as read. The stub itself does not act on isMustReconnect.
			bool __result = S2CUseCashItemResult.Invoke(remote,rmiContext,userID,itemMinorType,lotIdx,isMustReconnect);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CUseCashItemResult);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1130;
				afterRmiSummary.rmiName = RmiName_S2CUseCashItemResult;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CPurchaseCash: a Uuid and an int result. Case 1132 has the identical layout.
		case(RmiID)1131:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int result;
			// The result is a plain int.
			Marshaler.Read(__msg,out result);
			// Checked after it.
			core.PostCheckReadMessage(__msg, RmiName_S2CPurchaseCash);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(result) + ",";
				NotifyCallFromStub((RmiID)1131, RmiName_S2CPurchaseCash, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1131;
				beforeRmiSummary.rmiName = RmiName_S2CPurchaseCash;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// Routed by id. 1132 would decode the same body without error.
			bool __result = S2CPurchaseCash.Invoke(remote,rmiContext,userID,result);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CPurchaseCash);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1131;
				afterRmiSummary.rmiName = RmiName_S2CPurchaseCash;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		break;
		// S2CPurchaseCashItem: a Uuid and an int result, the same as 1131, and the highest id the
		// switch handles.
		case(RmiID)1132:
		{
			RmiContext rmiContext = new RmiContext();
			rmiContext.sentFrom = pa.RemoteHostID;
			rmiContext.relayed = pa.IsRelayed;
			rmiContext.hostTag = hostTag;
			rmiContext.encryptMode = pa.EncryptMode;
			rmiContext.compressMode = pa.CompressMode;
			SyncClient.Uuid userID;
			SyncClient.Marshaler.Read(__msg,out userID);
			int result;
			Marshaler.Read(__msg,out result);
			// Checked after the int.
			core.PostCheckReadMessage(__msg, RmiName_S2CPurchaseCashItem);
			if(enableNotifyCallFromStub)
			{
				string desc = String.Empty;
				desc += Convert.ToString(userID) + ",";
				desc += Convert.ToString(result) + ",";
				NotifyCallFromStub((RmiID)1132, RmiName_S2CPurchaseCashItem, desc);
			}
			if(enableStubProfiling)
			{
				BeforeRmiSummary beforeRmiSummary = new BeforeRmiSummary();
				beforeRmiSummary.rmiID = (RmiID)1132;
				beforeRmiSummary.rmiName = RmiName_S2CPurchaseCashItem;
				beforeRmiSummary.hostID = remote;
				beforeRmiSummary.hostTag = hostTag;
				BeforeRmiInvocation.Invoke(beforeRmiSummary);
			}
			long __stopWatch = PreciseCurrentTime.GetTimeMs();
			// The last handler in the switch. Ids above 1132 fall to the default branch.
			bool __result = S2CPurchaseCashItem.Invoke(remote,rmiContext,userID,result);
			if(!__result)
			{
				core.ShowNotImplementedRmiWarning(RmiName_S2CPurchaseCashItem);
			}
			if(enableStubProfiling)
			{
				AfterRmiSummary afterRmiSummary = new AfterRmiSummary();
				afterRmiSummary.rmiID = (RmiID)1132;
				afterRmiSummary.rmiName = RmiName_S2CPurchaseCashItem;
				afterRmiSummary.hostID = remote;
				afterRmiSummary.hostTag = hostTag;
				afterRmiSummary.elapsedTime = PreciseCurrentTime.GetTimeMs() - __stopWatch;
				AfterRmiInvocation.Invoke(afterRmiSummary);
			}
		}
		// Like every case, break leads to the return of true below whatever the handler returned.
		break;
		// Any id outside 1001 to 1132 lands here.
		default:
			// Rewinds to the offset saved before the id read, so the id and arguments are left
			// unread when false is returned.
			__msg.ReadOffset = __readOffsetOriginal;
			return false;
		}
		// Reached only through a matched case, so true means the id was recognised, not that a
		// handler accepted the message.
		return true;
	}
	/// <summary>
	/// Returns Common.RmiIDList rather than a list built from the switch cases; the switch's
	/// literal ids 1001 to 1132 are separate from whatever that array holds.
	/// </summary>
	public override RmiID[] GetRmiIDList
	{
		get
		{
			return Common.RmiIDList;
		}
	}
};
} // end of namespace
