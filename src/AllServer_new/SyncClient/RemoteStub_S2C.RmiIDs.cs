/*
 * Gives each S2C message id a readable constant name by copying its value from SyncS2C.Common into
 * the nested RmiIDs class, one name per message. Every entry is a compile-time const. C# bakes a
 * const value into any assembly that reads it when that assembly is built, so a change in Common
 * reaches those callers only after they are rebuilt.
 */
using Nettention.Proud;

namespace SyncS2C
{
	// Ids of the S2C messages as RemoteStub_S2C.cs names them (values of SyncS2C.Common).
	internal static class RemoteStub_S2C
	{
		/// <summary>
		/// Nested one level down, so callers write RemoteStub_S2C.RmiIDs.RmiID_S2CEmotion. Each
		/// name is the message name with an RmiID_ prefix added in front.
		/// </summary>
		internal static class RmiIDs
		{
			public const RmiID RmiID_S2CLogMessage = Common.S2CLogMessage;
			public const RmiID RmiID_S2CLogMessageString = Common.S2CLogMessageString;
			public const RmiID RmiID_S2CChangeSummonFriends = Common.S2CChangeSummonFriends;
			public const RmiID RmiID_S2CGameRoomInfo = Common.S2CGameRoomInfo;
			public const RmiID RmiID_S2CAcceptGameRoom = Common.S2CAcceptGameRoom;
			public const RmiID RmiID_S2CCancelSignUpGameRoom = Common.S2CCancelSignUpGameRoom;
			public const RmiID RmiID_S2CSendServerInfo = Common.S2CSendServerInfo;
			public const RmiID RmiID_S2CMyPartyInfo = Common.S2CMyPartyInfo;
			public const RmiID RmiID_S2CAcceptParty = Common.S2CAcceptParty;
			public const RmiID RmiID_S2CGameRoomLogInClient = Common.S2CGameRoomLogInClient;
			public const RmiID RmiID_S2CStandbyPartyList = Common.S2CStandbyPartyList;
			public const RmiID RmiID_S2CEmotion = Common.S2CEmotion;
			public const RmiID RmiID_S2CChangeWeaponStance = Common.S2CChangeWeaponStance;
			public const RmiID RmiID_S2CMoveWayPoint = Common.S2CMoveWayPoint;
			public const RmiID RmiID_S2CSetReturnPointIdx = Common.S2CSetReturnPointIdx;
			public const RmiID RmiID_S2CChangeStatus = Common.S2CChangeStatus;
			public const RmiID RmiID_S2CMusicality = Common.S2CMusicality;
			public const RmiID RmiID_S2CPicture = Common.S2CPicture;
			public const RmiID RmiID_S2CReborn = Common.S2CReborn;
			public const RmiID RmiID_S2CCharacterSpellLevelList = Common.S2CCharacterSpellLevelList;
			public const RmiID RmiID_S2CEquipSpellLevelList = Common.S2CEquipSpellLevelList;
		}
	}
}
