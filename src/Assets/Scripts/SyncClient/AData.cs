/*
 * Plain data records for health, combat, social, party, room, guild, quest, leaderboard, costume
 * and character-select state, with most numeric values held as JInt. Only AHealth, AQuestDoing and
 * AFlags compute anything: a health percentage, a quest's completion, and bit flags packed into
 * bytes, which AQuestComplete and AIllustratedBook reuse unchanged.
 */
using System.Collections.Generic;

namespace SyncClient
{
	public class AHealth
	{
		public JInt AbsoluteValue = new JInt();
		public JInt AbsoluteMax = new JInt();

		// Value over max, in hundredths of a percent (0..10000).
		public JInt GetPercent()
		{
			// A zero maximum gives a JInt of 0 rather than dividing by zero.
			long max = AbsoluteMax.GetRealValue();
			if (max == 0)
			{
				return new JInt();
			}
			// Both raw values carry SCALE, which cancels in the ratio, so multiplying by SCALE
			// again keeps the result fixed point: 50 of 100 gives 500000 * 10000 * 10000 / 1000000
			// = 50000000, which reads back as 5000, that is 50%.
			return new JInt(AbsoluteValue.GetRealValue() * 10000L * JInt.SCALE / max, true);
		}
	}

	public class APrice
	{
	}

	public class ADropResult
	{
	}

	public class FightResult
	{
		public int AttackKind;
		public int DefenceKind;
		/// <summary>
		/// The only fixed-point field here; the two kinds are plain ints.
		/// </summary>
		public JInt TrueDamage = new JInt();
	}

	public class ASocial
	{
		public Uuid UUID = new Uuid();
		public string NAME = "";
		public int RACE;
		public int Gender;
		public JInt Level = new JInt();
		public int IsLogIn;
		public JInt GuildSignUpTime = new JInt();
		public int GuildRank;
	}

	public class APartyMember
	{
		public Uuid MemberUuid = new Uuid();
		public string MemberName = "";
		public int AddPoint;
		public JInt AttackDamageValue = new JInt();
		public JInt ReceiveDamageValue = new JInt();
		public JInt RecoveryValue = new JInt();
	}

	public class AParty
	{
		public long Idx;
		public Uuid CaptainUuid = new Uuid();
		public long GameRoomIdx;
		public int TeamKind;
		public List<APartyMember> Members = new List<APartyMember>();
	}

	public class AGameRoomBase
	{
		public long Idx;
		public int RoomMinorKind;
	}

	public class AStandbyPartyBase
	{
		public int Idx;
		public int GameRoomMinorKind;
		public long WaitAddTime;
	}

	public class AArenaResult
	{
		public int EndKind;
		public List<APartyMember> List = new List<APartyMember>();
	}

	public class AFlagDominationScore
	{
		public int TeamKind;
		public int Score;
		public int FlagCount;
	}

	public class AFlagDominationResult
	{
		public List<AFlagDominationScore> ScoreList = new List<AFlagDominationScore>();
	}

	public class AGuildInfo
	{
		public long GuildIdx;
		public string Name = "";
		public JInt Level = new JInt();
		public int Score;
		public JInt CreateTime = new JInt();
	}

	public class AGuildSurfaceInfo
	{
		public string Name = "";
		public string Master = "";
		public JInt Level = new JInt();
		public int Score;
		public int MemberCount;
		public JInt CreateTime = new JInt();
	}

	public class AFamilyInfo
	{
		public JInt Exp = new JInt();
		public JInt CreateTime = new JInt();
	}

	// One row of a search result, its columns as text.
	public class AResultSelectRow
	{
		public List<string> Columns = new List<string>();
	}

	public class ALeaderBoard
	{
		public int LeaderBoardRank;
		public string Name = "";
		public int ACLASS;
		public int RACE;
		public int Gender;
		public string COUNTRYCODE = "";
		public JInt Level = new JInt();
		public JInt Value = new JInt();
	}

	public class ASubjugation
	{
		public int MonsterIdx;
		public JInt MonsterLevel = new JInt();
		public int OnOff;
		public long StartTime;
		public int WorkTime;
	}

	public class ASpellSlot
	{
		public int SpellIdx;
	}

	public class ACostumeItem
	{
		public int ItemIdx;
		public int StoragePos;
		public int EffectIdx;

		/// <summary>
		/// Returns a new default instance, the same as the constructor.
		/// </summary>
		public static ACostumeItem NEW()
		{
			return new ACostumeItem();
		}
	}

	// An item on sale, with what buying it requires.
	public class AStoreItem : AItem
	{
		/// <summary>
		/// Added on top of the AItem fields; AItem.COPY leaves these two unchanged.
		/// </summary>
		public int RequireKind;
		public JInt RequireValue = new JInt();
	}

	public class AQuestMission
	{
		public int MissionKind;
		public int MissionValue;
		public int MissionCount;
		public int MissionDoneCount;
	}

	public class AQuestDoing
	{
		public int QuestIdx;
		public int DoingIdx;
		public int isLocked;
		/// <summary>
		/// Defaults to an empty array, for which isMissionComplete returns true.
		/// </summary>
		public AQuestMission[] MissionList = new AQuestMission[0];

		// Every mission in use (kind not 0) has reached its count.
		public bool isMissionComplete()
		{
			foreach (AQuestMission mission in MissionList)
			{
				// Slots with MissionKind 0 are skipped, so unused entries never block completion.
				if (mission.MissionKind != 0 && mission.MissionDoneCount < mission.MissionCount)
				{
					return false;
				}
			}
			return true;
		}
	}

	// One bit per index.
	public class AFlags
	{
		/// <summary>
		/// Bit _idx % 8 of byte _idx / 8: index 10 is bit 2 (mask 4) of byte 1.
		/// </summary>
		public List<byte> Flags = new List<byte>();

		public bool GetFlag(int _idx)
		{
			// Negative indices and indices past the stored bytes read as false instead of
			// throwing.
			return _idx >= 0 && _idx / 8 < Flags.Count && (Flags[_idx / 8] & (1 << (_idx % 8))) != 0;
		}

		public void SetFlag(int _idx, bool _on)
		{
			// Grows the list with zero bytes until the target byte exists: setting index 20 on an
			// empty list adds three bytes.
			while (Flags.Count <= _idx / 8)
			{
				Flags.Add(0);
			}
			if (_on)
			{
				Flags[_idx / 8] |= (byte)(1 << (_idx % 8));
			}
			else
			{
				// Clears just that bit; the byte stays in the list even when it becomes 0.
				Flags[_idx / 8] &= (byte)~(1 << (_idx % 8));
			}
		}
	}

	// Quests done, one flag per quest index.
	public class AQuestComplete : AFlags
	{
	}

	// Illustrated book pages owned, one flag per index.
	public class AIllustratedBook : AFlags
	{
	}

	public class AProfessionsInfo
	{
		public int ProfessionsKind;
		public int Level;
		public JInt ProfessionsExp = new JInt();
	}

	public class ACharacterCreate
	{
		public int CharacterIdx;
		public int CharCampKind;
		public int CharRace;
		public int CharClass;
		public int CharGender;
		public string Nick = "";
		public int HairKind;
		public int HairColorKind;
		public int FaceKind;
		public int FaceColorKind;
		public int FeatureKind;
		public string COUNTRYCODE = "";

		public static ACharacterCreate NEW()
		{
			return new ACharacterCreate();
		}
	}

	public class ACharacterChoiceInfo
	{
		public int CharacterIdx;
		public int CharCampKind;
		public int CharRace;
		public int CharClass;
		public int CharGender;
		public string Nick = "";
		public JInt Level = new JInt();
		public int HairKind;
		public int HairColorKind;
		public int FaceKind;
		public int FaceColorKind;
		public int FeatureKind;
		public List<ACostumeItem> CostumeList = new List<ACostumeItem>();
	}

	public class AServerChoiceInfo
	{
		public int ServerIdx;
		public string ServerName = "";
		public int ServerStatus;
		public int ServerTag;
		public int CharacterCount;
	}
}
