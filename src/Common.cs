/*
 * Defines the fixed message identifiers for one group of ProudNet remote calls in the SyncC2S
 * namespace, and gathers them into a single array. Each constant is a Nettention.Proud.RmiID cast
 * from a plain integer, and the values run without gaps from 2001 to 2095. RmiIDList repeats every
 * constant once, in the same ascending order, so the code that registers or checks these calls can
 * go through them as one collection. The class holds no instance state and has no methods, so
 * there is no required order of calls. Adding, removing or renumbering a message means editing
 * both the constant and its entry in the array.
 */
namespace SyncC2S
{
    /// <summary>
    /// Static holder only, with no declared access modifier, so the class is internal to its
    /// assembly while its members are public. Code in this assembly reads the constants as
    /// Common.X. Because they are const, their values are built into each place that uses them when
    /// that code is compiled.
    /// </summary>
    class Common
    {
		/// <summary>
		/// Each identifier equals 2000 plus its position in the list, counting from one. For
		/// example, C2SCharacterJoin is first and so is 2001, and C2SItemSwap is twelfth and so is
		/// 2012. Keep this pattern when adding entries so the block stays contiguous. An RmiID
		/// tells incoming messages apart, so two constants sharing one value could not be told
		/// apart by their ID.
		/// </summary>
		public const Nettention.Proud.RmiID C2SCharacterJoin = (Nettention.Proud.RmiID)2001;
		public const Nettention.Proud.RmiID C2SClientMove = (Nettention.Proud.RmiID)2002;
		public const Nettention.Proud.RmiID C2SClientOut = (Nettention.Proud.RmiID)2003;
		public const Nettention.Proud.RmiID C2SClientJump = (Nettention.Proud.RmiID)2004;
		public const Nettention.Proud.RmiID C2SClientFly = (Nettention.Proud.RmiID)2005;
		public const Nettention.Proud.RmiID C2SClientRevive = (Nettention.Proud.RmiID)2006;
		public const Nettention.Proud.RmiID C2SChangeStance = (Nettention.Proud.RmiID)2007;
		public const Nettention.Proud.RmiID C2SSpellUse = (Nettention.Proud.RmiID)2008;
		public const Nettention.Proud.RmiID C2SSpellCancel = (Nettention.Proud.RmiID)2009;
		public const Nettention.Proud.RmiID C2SStorageList = (Nettention.Proud.RmiID)2010;
		public const Nettention.Proud.RmiID C2SUserInfo = (Nettention.Proud.RmiID)2011;
		public const Nettention.Proud.RmiID C2SItemSwap = (Nettention.Proud.RmiID)2012;
		public const Nettention.Proud.RmiID C2SItemUse = (Nettention.Proud.RmiID)2013;
		public const Nettention.Proud.RmiID C2SItemRelease = (Nettention.Proud.RmiID)2014;
		public const Nettention.Proud.RmiID C2SItemAging = (Nettention.Proud.RmiID)2015;
		public const Nettention.Proud.RmiID C2SItemRebirth = (Nettention.Proud.RmiID)2016;
		public const Nettention.Proud.RmiID C2SItemDisassemble = (Nettention.Proud.RmiID)2017;
		public const Nettention.Proud.RmiID C2SItemEnhance = (Nettention.Proud.RmiID)2018;
		public const Nettention.Proud.RmiID C2SItemEnchant = (Nettention.Proud.RmiID)2019;
		public const Nettention.Proud.RmiID C2SItemLocked = (Nettention.Proud.RmiID)2020;
		public const Nettention.Proud.RmiID C2SIllustratedBook = (Nettention.Proud.RmiID)2021;
		public const Nettention.Proud.RmiID C2SUseIllustratedBookPage = (Nettention.Proud.RmiID)2022;
		public const Nettention.Proud.RmiID C2SAddStatPoint = (Nettention.Proud.RmiID)2023;
		public const Nettention.Proud.RmiID C2SResetStatPoint = (Nettention.Proud.RmiID)2024;
		public const Nettention.Proud.RmiID C2SQuestStart = (Nettention.Proud.RmiID)2025;
		public const Nettention.Proud.RmiID C2SQuestEnd = (Nettention.Proud.RmiID)2026;
		public const Nettention.Proud.RmiID C2SQuestCancel = (Nettention.Proud.RmiID)2027;
		public const Nettention.Proud.RmiID C2SQuestLock = (Nettention.Proud.RmiID)2028;
		public const Nettention.Proud.RmiID C2SItemMake = (Nettention.Proud.RmiID)2029;
		public const Nettention.Proud.RmiID C2SSignUpGameRoom = (Nettention.Proud.RmiID)2030;
		public const Nettention.Proud.RmiID C2SAcceptGameRoom = (Nettention.Proud.RmiID)2031;
		public const Nettention.Proud.RmiID C2SCancelSignUpGameRoom = (Nettention.Proud.RmiID)2032;
		public const Nettention.Proud.RmiID C2SOutGameRoom = (Nettention.Proud.RmiID)2033;
		public const Nettention.Proud.RmiID C2SCreateParty = (Nettention.Proud.RmiID)2034;
		public const Nettention.Proud.RmiID C2SInviteParty = (Nettention.Proud.RmiID)2035;
		public const Nettention.Proud.RmiID C2SOutParty = (Nettention.Proud.RmiID)2036;
		public const Nettention.Proud.RmiID C2SAcceptParty = (Nettention.Proud.RmiID)2037;
		public const Nettention.Proud.RmiID C2SItemSell = (Nettention.Proud.RmiID)2038;
		public const Nettention.Proud.RmiID C2SItemSellList = (Nettention.Proud.RmiID)2039;
		public const Nettention.Proud.RmiID C2SEmotion = (Nettention.Proud.RmiID)2040;
		public const Nettention.Proud.RmiID C2SChangeWeaponStance = (Nettention.Proud.RmiID)2041;
		public const Nettention.Proud.RmiID C2SMoveWayPoint = (Nettention.Proud.RmiID)2042;
		public const Nettention.Proud.RmiID C2SSetReturnPointIdx = (Nettention.Proud.RmiID)2043;
		public const Nettention.Proud.RmiID C2SMusicality = (Nettention.Proud.RmiID)2044;
		public const Nettention.Proud.RmiID C2SPicture = (Nettention.Proud.RmiID)2045;
		public const Nettention.Proud.RmiID C2SReborn = (Nettention.Proud.RmiID)2046;
		public const Nettention.Proud.RmiID C2SEnhanceSpell = (Nettention.Proud.RmiID)2047;
		public const Nettention.Proud.RmiID C2SCharacterFall = (Nettention.Proud.RmiID)2048;
		/// <summary>
		/// Chat, audience mode, boost use and store listing fill 2049 to 2052, directly before the
		/// purchase and trade messages.
		/// </summary>
		public const Nettention.Proud.RmiID C2SSyncChat = (Nettention.Proud.RmiID)2049;
		public const Nettention.Proud.RmiID C2SAudienceMode = (Nettention.Proud.RmiID)2050;
		public const Nettention.Proud.RmiID C2SBoostUse = (Nettention.Proud.RmiID)2051;
		public const Nettention.Proud.RmiID C2SStoreItemList = (Nettention.Proud.RmiID)2052;
		public const Nettention.Proud.RmiID C2SItemBuy = (Nettention.Proud.RmiID)2053;
		/// <summary>
		/// The seven trade messages use seven consecutive IDs, 2054 to 2060. C2STradeFail at 2060
		/// is the last entry of the first, ungrouped block in RmiIDList. The array then breaks into
		/// blank-line-separated groups that begin with the friend messages at 2061.
		/// </summary>
		public const Nettention.Proud.RmiID C2STradeStart = (Nettention.Proud.RmiID)2054;
		public const Nettention.Proud.RmiID C2STradeAccept = (Nettention.Proud.RmiID)2055;
		public const Nettention.Proud.RmiID C2STradeItem = (Nettention.Proud.RmiID)2056;
		public const Nettention.Proud.RmiID C2STradeGold = (Nettention.Proud.RmiID)2057;
		public const Nettention.Proud.RmiID C2STradeReady = (Nettention.Proud.RmiID)2058;
		public const Nettention.Proud.RmiID C2STradeComplete = (Nettention.Proud.RmiID)2059;
		public const Nettention.Proud.RmiID C2STradeFail = (Nettention.Proud.RmiID)2060;
		/// <summary>
		/// Friend messages take 2061 to 2064 and block-list messages take 2065 to 2067. They appear
		/// in RmiIDList as two separate groups in this same order.
		/// </summary>
		public const Nettention.Proud.RmiID C2SFriendMemberInfo = (Nettention.Proud.RmiID)2061;
		public const Nettention.Proud.RmiID C2SInsertFriendMember = (Nettention.Proud.RmiID)2062;
		public const Nettention.Proud.RmiID C2SInsertFriendMemberAccept = (Nettention.Proud.RmiID)2063;
		public const Nettention.Proud.RmiID C2SDeleteFriendMember = (Nettention.Proud.RmiID)2064;
		public const Nettention.Proud.RmiID C2SBlockMemberInfo = (Nettention.Proud.RmiID)2065;
		public const Nettention.Proud.RmiID C2SInsertBlockMember = (Nettention.Proud.RmiID)2066;
		public const Nettention.Proud.RmiID C2SDeleteBlockMember = (Nettention.Proud.RmiID)2067;
		/// <summary>
		/// The seven guild messages take 2068 to 2074 and the five family messages take 2075 to
		/// 2079. Each set forms its own group in the array below.
		/// </summary>
		public const Nettention.Proud.RmiID C2SCreateGuild = (Nettention.Proud.RmiID)2068;
		public const Nettention.Proud.RmiID C2SGuildInfo = (Nettention.Proud.RmiID)2069;
		public const Nettention.Proud.RmiID C2SGuildMemberInfo = (Nettention.Proud.RmiID)2070;
		public const Nettention.Proud.RmiID C2SDoGuildAuthority = (Nettention.Proud.RmiID)2071;
		public const Nettention.Proud.RmiID C2SFindGuildName = (Nettention.Proud.RmiID)2072;
		public const Nettention.Proud.RmiID C2SGuildInfoByIdx = (Nettention.Proud.RmiID)2073;
		public const Nettention.Proud.RmiID C2SInsertGuildMemberAccept = (Nettention.Proud.RmiID)2074;
		public const Nettention.Proud.RmiID C2SCreateFamily = (Nettention.Proud.RmiID)2075;
		public const Nettention.Proud.RmiID C2SCreateFamilyAccept = (Nettention.Proud.RmiID)2076;
		public const Nettention.Proud.RmiID C2SDoFamilyAuthority = (Nettention.Proud.RmiID)2077;
		public const Nettention.Proud.RmiID C2SFamilyInfo = (Nettention.Proud.RmiID)2078;
		public const Nettention.Proud.RmiID C2SFamilyMemberInfo = (Nettention.Proud.RmiID)2079;
		/// <summary>
		/// From here to 2089 the IDs cover server time, recall, subjugation, leaderboard, spell
		/// reset, revive and ticket messages. In RmiIDList they are split into two groups of five.
		/// </summary>
		public const Nettention.Proud.RmiID C2SNowServerTime = (Nettention.Proud.RmiID)2080;
		public const Nettention.Proud.RmiID C2SRecallAccept = (Nettention.Proud.RmiID)2081;
		public const Nettention.Proud.RmiID C2SVOTCancel = (Nettention.Proud.RmiID)2082;
		public const Nettention.Proud.RmiID C2SSubjugationStart = (Nettention.Proud.RmiID)2083;
		public const Nettention.Proud.RmiID C2SSubjugationEnd = (Nettention.Proud.RmiID)2084;
		public const Nettention.Proud.RmiID C2SLeaderBoardList = (Nettention.Proud.RmiID)2085;
		public const Nettention.Proud.RmiID C2SResetSpellPoint = (Nettention.Proud.RmiID)2086;
		public const Nettention.Proud.RmiID C2SGetSubjugationFreePassCount = (Nettention.Proud.RmiID)2087;
		public const Nettention.Proud.RmiID C2SReviveAccept = (Nettention.Proud.RmiID)2088;
		public const Nettention.Proud.RmiID C2SPublishTicket = (Nettention.Proud.RmiID)2089;
        /// <summary>
        /// The target on and off messages, 2090 and 2091, come right after C2SPublishTicket.
        /// RmiIDList keeps them in that same position.
        /// </summary>
        public const Nettention.Proud.RmiID C2SClientTargetOn = (Nettention.Proud.RmiID)2090;
        public const Nettention.Proud.RmiID C2SClientTargetOff = (Nettention.Proud.RmiID)2091;
        /// <summary>
        /// The four cash messages, 2092 to 2095, end the range. A new message would take the next
        /// free value, 2096, and be appended to the end of RmiIDList.
        /// </summary>
        public const Nettention.Proud.RmiID C2SUseCashItem = (Nettention.Proud.RmiID)2092;
        public const Nettention.Proud.RmiID C2SUseCashItemString = (Nettention.Proud.RmiID)2093;
        public const Nettention.Proud.RmiID C2SPurchaseCash = (Nettention.Proud.RmiID)2094;
        public const Nettention.Proud.RmiID C2SPurchaseCashItem = (Nettention.Proud.RmiID)2095;


        /// <summary>
        /// Lists all 95 constants above exactly once, in ascending order from 2001 to 2095. An ID
        /// defined above but left out of this array is absent from anything that goes through the
        /// list, even though the constant still compiles and can be used directly. The blank lines
        /// and extra spaces inside the initializer only group the entries visually and do not
        /// change the array. The trailing comma after the last element is allowed by C# and adds no
        /// element. The array is created once, when the class is first used.
        /// </summary>
        public static Nettention.Proud.RmiID[] RmiIDList = new Nettention.Proud.RmiID[]
		{
			C2SCharacterJoin,
			C2SClientMove,
			C2SClientOut,
			C2SClientJump,
			C2SClientFly,
			C2SClientRevive,
			C2SChangeStance,
			C2SSpellUse,
			C2SSpellCancel,
			C2SStorageList,
			C2SUserInfo,
			C2SItemSwap,
			C2SItemUse,
			C2SItemRelease,
			C2SItemAging,
			C2SItemRebirth,
			C2SItemDisassemble,
			C2SItemEnhance,
			C2SItemEnchant,
			C2SItemLocked,
			C2SIllustratedBook,
			C2SUseIllustratedBookPage,
			C2SAddStatPoint,
			C2SResetStatPoint,
			C2SQuestStart,
			C2SQuestEnd,
			C2SQuestCancel,
			C2SQuestLock,
			C2SItemMake,
			C2SSignUpGameRoom,
			C2SAcceptGameRoom,
			C2SCancelSignUpGameRoom,
			C2SOutGameRoom,
			C2SCreateParty,
			C2SInviteParty,
			C2SOutParty,
			C2SAcceptParty,
			C2SItemSell,
			C2SItemSellList,
			C2SEmotion,
			C2SChangeWeaponStance,
			C2SMoveWayPoint,
			C2SSetReturnPointIdx,
			C2SMusicality,
			C2SPicture,
			C2SReborn,
			C2SEnhanceSpell,
			C2SCharacterFall,
			C2SSyncChat,
			C2SAudienceMode,
			C2SBoostUse,
			C2SStoreItemList,
			C2SItemBuy,
			C2STradeStart,
			C2STradeAccept,
			C2STradeItem,
			C2STradeGold,
			C2STradeReady,
			C2STradeComplete,
			C2STradeFail,

			C2SFriendMemberInfo		,
			C2SInsertFriendMember	,
			C2SInsertFriendMemberAccept	,
			C2SDeleteFriendMember	,

			C2SBlockMemberInfo	,
			C2SInsertBlockMember	,
			C2SDeleteBlockMember	,

			C2SCreateGuild	,
			C2SGuildInfo	,
			C2SGuildMemberInfo	,
			C2SDoGuildAuthority	,
			C2SFindGuildName	,
			C2SGuildInfoByIdx	,
			C2SInsertGuildMemberAccept	,

			C2SCreateFamily	,
			C2SCreateFamilyAccept	,
			C2SDoFamilyAuthority	,
			C2SFamilyInfo	,
			C2SFamilyMemberInfo	,

			C2SNowServerTime	,
			C2SRecallAccept		,
			C2SVOTCancel		,
			C2SSubjugationStart	,
			C2SSubjugationEnd	,

			C2SLeaderBoardList	,
			C2SResetSpellPoint	,
			C2SGetSubjugationFreePassCount,
			C2SReviveAccept		,
            C2SPublishTicket		,
            C2SClientTargetOn,
			C2SClientTargetOff,

            C2SUseCashItem,
            C2SUseCashItemString,
            C2SPurchaseCash,
            C2SPurchaseCashItem,
		};
    }
}
