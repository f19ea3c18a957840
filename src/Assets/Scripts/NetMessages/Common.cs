/*
 * Defines the numeric identifiers for a set of server-to-client remote calls as ProudNet RmiID
 * constants, and collects them in one static array. Each constant is a plain integer cast to
 * RmiID. The values run one after another from 1001 to 1132 with no gaps or repeats. RmiIDList
 * repeats them in the same order, so code that needs every identifier can walk the array, while
 * code that handles one message can compare against a single named constant.
 */
using Nettention.Proud;


namespace SyncS2C
{ 	 
 /// <summary>
 /// The class is internal, so it is visible only inside this assembly. It holds no instance
 /// members, so nothing depends on creating an instance; every member is reached through the type
 /// name.
 /// </summary>
 internal class Common
 {
  /// <summary>
  /// Numbering starts at 1001, and each following constant is exactly one higher. Because these are
  /// const fields, the compiler copies each value into every place that uses it. Renumbering a
  /// constant therefore reaches only code that is rebuilt; anything already compiled keeps the old
  /// number.
  /// </summary>
  public const RmiID  S2CMyClientIn  = (RmiID)1001;
  public const RmiID  S2CClientIn  = (RmiID)1002;
  public const RmiID  S2CClientMove  = (RmiID)1003;
  public const RmiID  S2CClientOut  = (RmiID)1004;
  public const RmiID  S2CClientJump  = (RmiID)1005;
  public const RmiID  S2CClientFly  = (RmiID)1006;
  public const RmiID  S2CForceMovePosition  = (RmiID)1007;
  public const RmiID  S2CClientRevive  = (RmiID)1008;
  public const RmiID  S2CSkillList  = (RmiID)1009;
  public const RmiID  S2CChangeStance  = (RmiID)1010;
  public const RmiID  S2CSkillUse  = (RmiID)1011;
  public const RmiID  S2CSkillCancel  = (RmiID)1012;
  public const RmiID  S2CSkillEnd  = (RmiID)1013;
  public const RmiID  S2CBattleStance  = (RmiID)1014;
  /// <summary>
  /// S2CObjectIn, S2CObjectMove and S2CObjectOut (1015 to 1017) mirror the S2CClientIn,
  /// S2CClientMove and S2CClientOut group at 1002 to 1004, with the same in, move and out order.
  /// </summary>
  public const RmiID  S2CObjectIn  = (RmiID)1015;
  public const RmiID  S2CObjectMove  = (RmiID)1016;
  public const RmiID  S2CObjectOut  = (RmiID)1017;
  public const RmiID  S2CCCStart  = (RmiID)1018;
  public const RmiID  S2CCCEnd  = (RmiID)1019;
  public const RmiID  S2CCCResistance  = (RmiID)1020;
  public const RmiID  S2CCAUse  = (RmiID)1021;
  public const RmiID  S2CVOTStart  = (RmiID)1022;
  public const RmiID  S2CVOTEnd  = (RmiID)1023;
  public const RmiID  S2CBattle  = (RmiID)1024;
  public const RmiID  S2CCharDie  = (RmiID)1025;
  public const RmiID  S2CCharRevive  = (RmiID)1026;
  public const RmiID  S2CClientHP  = (RmiID)1027;
  public const RmiID  S2CClientMP  = (RmiID)1028;
  public const RmiID  S2CItemList  = (RmiID)1029;
  public const RmiID  S2CItemRemove  = (RmiID)1030;
  public const RmiID  S2CItemUse  = (RmiID)1031;
  public const RmiID  S2CItemRelease  = (RmiID)1032;
  public const RmiID  S2CItemWorkResult  = (RmiID)1033;
  public const RmiID  S2CIllustratedBook  = (RmiID)1034;
  /// <summary>
  /// ClientLootList has no S2C prefix but belongs to the same numbered run. Its value 1035 sits
  /// between S2CIllustratedBook (1034) and S2CClientSendExp (1036), and it holds the matching
  /// position in RmiIDList.
  /// </summary>
  public const RmiID  ClientLootList  = (RmiID)1035;
  public const RmiID  S2CClientSendExp  = (RmiID)1036;
  public const RmiID  S2CClientLevelUp  = (RmiID)1037;
  public const RmiID  S2CChangeMoveSpeed  = (RmiID)1038;
  /// <summary>
  /// Start and end identifiers are kept next to each other here, as they are for skills, quests and
  /// projectiles. For example, S2CForceTargetStart is 1039 and S2CForceTargetEnd is 1040.
  /// </summary>
  public const RmiID  S2CForceTargetStart  = (RmiID)1039;
  public const RmiID  S2CForceTargetEnd  = (RmiID)1040;
  public const RmiID  S2CCostumeAppearence  = (RmiID)1041;
  public const RmiID  S2CQuestListComplete  = (RmiID)1042;
  public const RmiID  S2CQuestListDoing  = (RmiID)1043;
  public const RmiID  S2CQuestStart  = (RmiID)1044;
  public const RmiID  S2CQuestEnd  = (RmiID)1045;
  public const RmiID  S2CQuestCancel  = (RmiID)1046;
  public const RmiID  S2CUserInfo  = (RmiID)1047;
  public const RmiID  S2CClientVD  = (RmiID)1048;
  public const RmiID  S2CUserCoin  = (RmiID)1049;
  public const RmiID  S2CProjectileStart  = (RmiID)1050;
  public const RmiID  S2CProjectileEnd  = (RmiID)1051;
  public const RmiID  S2CUserProfessionsInfo  = (RmiID)1052;
  public const RmiID  S2CProfessionsInfo  = (RmiID)1053;
  public const RmiID  S2CLogMessage  = (RmiID)1054;
  public const RmiID  S2CLogMessageString  = (RmiID)1055;
  public const RmiID  S2CChangeSummonFriends  = (RmiID)1056;
  public const RmiID  S2CGameRoomInfo  = (RmiID)1057;
  public const RmiID  S2CAcceptGameRoom  = (RmiID)1058;
  public const RmiID  S2CCancelSignUpGameRoom  = (RmiID)1059;
  public const RmiID  S2CSendServerInfo  = (RmiID)1060;
  public const RmiID  S2CMyPartyInfo  = (RmiID)1061;
  public const RmiID  S2CAcceptParty  = (RmiID)1062;
  public const RmiID  S2CGameRoomLogInClient  = (RmiID)1063;
  public const RmiID  S2CStandbyPartyList  = (RmiID)1064;
  public const RmiID  S2CEmotion  = (RmiID)1065;
  public const RmiID  S2CChangeWeaponStance  = (RmiID)1066;
  public const RmiID  S2CMoveWayPoint  = (RmiID)1067;
  public const RmiID  S2CSetReturnPointIdx  = (RmiID)1068;
  public const RmiID  S2CChangeStatus  = (RmiID)1069;
  public const RmiID  S2CMusicality  = (RmiID)1070;
  public const RmiID  S2CPicture  = (RmiID)1071;
  public const RmiID  S2CReborn  = (RmiID)1072;
  public const RmiID  S2CCharacterSpellLevelList  = (RmiID)1073;
  public const RmiID  S2CEquipSpellLevelList  = (RmiID)1074;
  public const RmiID  S2CStartGameRoom  = (RmiID)1075;
  public const RmiID  S2CArenaPoint  = (RmiID)1076;
  public const RmiID  S2CFlagDominationPoint  = (RmiID)1077;
  public const RmiID  S2CArenaResult  = (RmiID)1078;
  public const RmiID  S2CFlagDominationResult  = (RmiID)1079;
  public const RmiID  S2CChatMessage  = (RmiID)1080;
  public const RmiID  S2CStoreItemList  = (RmiID)1081;
  public const RmiID  S2CChangeRoomStatus  = (RmiID)1082;
  public const RmiID  S2CChangeGameStatus  = (RmiID)1083;
  public const RmiID  S2CFlagDominationScore  = (RmiID)1084;
  public const RmiID  S2CCreateGameRoom  = (RmiID)1085;
  public const RmiID  S2CDeleteGameRoom  = (RmiID)1086;
  public const RmiID  S2CCreateParty  = (RmiID)1087;
  public const RmiID  S2CDeleteParty  = (RmiID)1088;
  public const RmiID  S2CInsertPartyMember  = (RmiID)1089;
  public const RmiID  S2CDeletePartyMember  = (RmiID)1090;
  public const RmiID  S2CAudienceMemberOnOff  = (RmiID)1091;
  public const RmiID  S2CRoomCaptainMemberOnOff  = (RmiID)1092;
  public const RmiID  S2CChangePartyCaptainMember  = (RmiID)1093;
  public const RmiID  S2CRoomUserList  = (RmiID)1094;
  /// <summary>
  /// The trade identifiers run from 1095 to 1101. S2CTradeCompleteReady is not in this block; it is
  /// declared much later with value 1124, so a range check over 1095 to 1101 would not include it.
  /// </summary>
  public const RmiID  S2CTradeStart  = (RmiID)1095;
  public const RmiID  S2CTradeAccept  = (RmiID)1096;
  public const RmiID  S2CTradeItem  = (RmiID)1097;
  public const RmiID  S2CTradeGold  = (RmiID)1098;
  public const RmiID  S2CTradeReady  = (RmiID)1099;
  public const RmiID  S2CTradeComplete  = (RmiID)1100;
  public const RmiID  S2CTradeFail  = (RmiID)1101;
  public const RmiID  S2CFriendMemberInfo  = (RmiID)1102;
  public const RmiID  S2CInsertFriendMemberAccept  = (RmiID)1103;
  public const RmiID  S2CBlockMemberInfo  = (RmiID)1104;
  public const RmiID  S2CGuildInfo  = (RmiID)1105;
  public const RmiID  S2CGuildMemberInfo  = (RmiID)1106;
  public const RmiID  S2CFindGuildName  = (RmiID)1107;
  public const RmiID  S2CGuildInfoByIdx  = (RmiID)1108;
  public const RmiID  S2CMySocial  = (RmiID)1109;
  public const RmiID  S2CInsertGuildMemberAccept  = (RmiID)1110;
  public const RmiID  S2CCreateFamilyAccept  = (RmiID)1111;
  public const RmiID  S2CFamilyInfo  = (RmiID)1112;
  public const RmiID  S2CFamilyMemberInfo  = (RmiID)1113;
  /// <summary>
  /// Values are not sorted by subject. Social, room and timing identifiers sit side by side (for
  /// example 1113, 1114 and 1115), so only the exact constants, not numeric ranges, reliably pick
  /// out a group.
  /// </summary>
  public const RmiID  S2CNowServerTime  = (RmiID)1114;
  public const RmiID  S2CRecallAccept  = (RmiID)1115;
  public const RmiID  S2CClientMODELIDX  = (RmiID)1116;
  public const RmiID  S2CClientNORMALTITLE  = (RmiID)1117;
  public const RmiID  S2CClientScale  = (RmiID)1118;
  public const RmiID  S2CSubjugationList  = (RmiID)1119;
  public const RmiID  S2CLeaderBoardList  = (RmiID)1120;
  public const RmiID  S2CReconnection  = (RmiID)1121;
  public const RmiID  S2CClientRemainSpellPoint  = (RmiID)1122;
  public const RmiID  S2CSubjugationFreePassInfo  = (RmiID)1123;
  public const RmiID  S2CTradeCompleteReady  = (RmiID)1124;
  public const RmiID  S2CReviveAccept  = (RmiID)1125;
  public const RmiID  S2CSendTicket  = (RmiID)1126;
  public const RmiID  S2CBroadCastStandbyTicketInfo  = (RmiID)1127;
  public const RmiID  S2CClientTargetOn  = (RmiID)1128;
  public const RmiID  S2CClientTargetOff  = (RmiID)1129;
  public const RmiID  S2CUseCashItemResult  = (RmiID)1130;
  public const RmiID  S2CPurchaseCash  = (RmiID)1131;
  /// <summary>
  /// This is the last constant, with value 1132, which makes 132 identifiers in all. A new
  /// identifier would need 1133 to keep the run unbroken. It would also have to be appended to
  /// RmiIDList by hand, because the array holds only what is written in its initializer.
  /// </summary>
  public const RmiID  S2CPurchaseCashItem  = (RmiID)1132;

  /// <summary>
  /// The array is built once, during type initialization, from the constants above. The element at
  /// index i equals 1001 + i: index 0 holds S2CMyClientIn (1001), index 34 holds ClientLootList
  /// (1035) and index 131 holds S2CPurchaseCashItem (1132), giving Length 132. The field is public,
  /// static and not readonly, so code in this assembly can replace the array or overwrite a slot.
  /// That changes only what the array holds, never the const values, which callers still see
  /// unchanged.
  /// </summary>
  public static RmiID[] RmiIDList =
  {
    S2CMyClientIn
    , S2CClientIn
    , S2CClientMove
    , S2CClientOut
    , S2CClientJump
    , S2CClientFly
    , S2CForceMovePosition
    , S2CClientRevive
    , S2CSkillList
    , S2CChangeStance
    , S2CSkillUse
    , S2CSkillCancel
    , S2CSkillEnd
    , S2CBattleStance
    , S2CObjectIn
    , S2CObjectMove
    , S2CObjectOut
    , S2CCCStart
    , S2CCCEnd
    , S2CCCResistance
    , S2CCAUse
    , S2CVOTStart
    , S2CVOTEnd
    , S2CBattle
    , S2CCharDie
    , S2CCharRevive
    , S2CClientHP
    , S2CClientMP
    , S2CItemList
    , S2CItemRemove
    , S2CItemUse
    , S2CItemRelease
    , S2CItemWorkResult
    , S2CIllustratedBook
    , ClientLootList
    , S2CClientSendExp
    , S2CClientLevelUp
    , S2CChangeMoveSpeed
    , S2CForceTargetStart
    , S2CForceTargetEnd
    , S2CCostumeAppearence
    , S2CQuestListComplete
    , S2CQuestListDoing
    , S2CQuestStart
    , S2CQuestEnd
    , S2CQuestCancel
    , S2CUserInfo
    , S2CClientVD
    , S2CUserCoin
    , S2CProjectileStart
    , S2CProjectileEnd
    , S2CUserProfessionsInfo
    , S2CProfessionsInfo
    , S2CLogMessage
    , S2CLogMessageString
    , S2CChangeSummonFriends
    , S2CGameRoomInfo
    , S2CAcceptGameRoom
    , S2CCancelSignUpGameRoom
    , S2CSendServerInfo
    , S2CMyPartyInfo
    , S2CAcceptParty
    , S2CGameRoomLogInClient
    , S2CStandbyPartyList
    , S2CEmotion
    , S2CChangeWeaponStance
    , S2CMoveWayPoint
    , S2CSetReturnPointIdx
    , S2CChangeStatus
    , S2CMusicality
    , S2CPicture
    , S2CReborn
    , S2CCharacterSpellLevelList
    , S2CEquipSpellLevelList
    , S2CStartGameRoom
    , S2CArenaPoint
    , S2CFlagDominationPoint
    , S2CArenaResult
    , S2CFlagDominationResult
    , S2CChatMessage
    , S2CStoreItemList
    , S2CChangeRoomStatus
    , S2CChangeGameStatus
    , S2CFlagDominationScore
    , S2CCreateGameRoom
    , S2CDeleteGameRoom
    , S2CCreateParty
    , S2CDeleteParty
    , S2CInsertPartyMember
    , S2CDeletePartyMember
    , S2CAudienceMemberOnOff
    , S2CRoomCaptainMemberOnOff
    , S2CChangePartyCaptainMember
    , S2CRoomUserList
    , S2CTradeStart
    , S2CTradeAccept
    , S2CTradeItem
    , S2CTradeGold
    , S2CTradeReady
    , S2CTradeComplete
    , S2CTradeFail
    , S2CFriendMemberInfo
    , S2CInsertFriendMemberAccept
    , S2CBlockMemberInfo
    , S2CGuildInfo
    , S2CGuildMemberInfo
    , S2CFindGuildName
    , S2CGuildInfoByIdx
    , S2CMySocial
    , S2CInsertGuildMemberAccept
    , S2CCreateFamilyAccept
    , S2CFamilyInfo
    , S2CFamilyMemberInfo
    , S2CNowServerTime
    , S2CRecallAccept
    , S2CClientMODELIDX
    , S2CClientNORMALTITLE
    , S2CClientScale
    , S2CSubjugationList
    , S2CLeaderBoardList
    , S2CReconnection
    , S2CClientRemainSpellPoint
    , S2CSubjugationFreePassInfo
    , S2CTradeCompleteReady
    , S2CReviveAccept
    , S2CSendTicket
    , S2CBroadCastStandbyTicketInfo
    , S2CClientTargetOn
    , S2CClientTargetOff
    , S2CUseCashItemResult
    , S2CPurchaseCash
    , S2CPurchaseCashItem
 };
}
} // namespace
