/*
 * Turns the game's data objects into Proud message fields and back, with one field routine per
 * type serving both directions, so writing and reading share a single list of fields. Each public
 * Write and Read pair hands a value and its routine to Put or Get. These wrap the message in an Io
 * that carries the direction and a success flag. Each routine then walks its object's fields in a
 * fixed order through Io.Do, Io.Obj, ListOf and ArrayField, and that order is the message layout
 * any reader of these messages must follow. After the first failed read no more bytes are
 * consumed, and Get reports the failure through its return value.
 */
using System.Collections.Generic;
using Nettention.Proud;
using P = Nettention.Proud.Marshaler;

namespace SyncClient
{
	// Writes and reads the game's data types in messages, field by field. A reference is preceded by a
	// present/null flag, a list by its count; one Field function per type serves both directions.
	public static class Marshaler
	{
		/// <summary>
		/// State of one Write or Read call: the message, the direction, and m_Ok, which starts
		/// true, turns false at the first failed read and stays false from then on.
		/// </summary>
		private class Io
		{
			public Message m_Msg;
			public bool m_Reading;
			public bool m_Ok = true;

			public Io(Message _msg, bool _reading)
			{
				m_Msg = _msg;
				m_Reading = _reading;
			}

			/// <summary>
			/// Once m_Ok is false the &amp;&amp; skips P.Read, so later fields neither consume
			/// message bytes nor change _v; the write branch does not look at m_Ok.
			/// </summary>
			public void Do(ref int _v) { if (m_Reading) { m_Ok = m_Ok && P.Read(m_Msg, out _v); } else { P.Write(m_Msg, _v); } }
			public void Do(ref long _v) { if (m_Reading) { m_Ok = m_Ok && P.Read(m_Msg, out _v); } else { P.Write(m_Msg, _v); } }
			public void Do(ref bool _v) { if (m_Reading) { m_Ok = m_Ok && P.Read(m_Msg, out _v); } else { P.Write(m_Msg, _v); } }
			public void Do(ref string _v) { if (m_Reading) { m_Ok = m_Ok && P.Read(m_Msg, out _v); } else { P.Write(m_Msg, _v); } }

			/// <summary>
			/// JInt and Uuid go through their own field routines, so unlike int, long and bool they
			/// carry a present flag and can come back null.
			/// </summary>
			public void Do(ref JInt _v) { JIntField(this, ref _v); }
			public void Do(ref Uuid _v) { UuidField(this, ref _v); }

			// A class object: present flag, then its fields.
			public void Obj<T>(ref T _v, System.Action<Io, T> _body) where T : class, new()
			{
				// On write the flag comes from the object itself; on read this value is only a
				// placeholder that Do overwrites with the flag from the message.
				bool present = _v != null;
				Do(ref present);
				if (m_Reading)
				{
					// A new T is made only when the flag says present and every read so far
					// succeeded; otherwise _v is null and the body is skipped. The body fills the
					// new object's fields in place, so a read that fails partway leaves a partly
					// filled object behind while Get returns false.
					_v = present && m_Ok ? new T() : null;
				}
				if (_v != null)
				{
					_body(this, _v);
				}
			}
		}

		/// <summary>
		/// A routine is called with a writing or a reading Io; the ref is what lets a read replace
		/// the caller's value.
		/// </summary>
		private delegate void Field<T>(Io _io, ref T _v);

		/// <summary>
		/// _v is a local copy here, so whatever a routine assigns to the variable itself is
		/// dropped, while changes made inside the object stay on the caller's object (UuidField and
		/// FlagsField make such changes).
		/// </summary>
		private static void Put<T>(Message _msg, T _v, Field<T> _field)
		{
			_field(new Io(_msg, false), ref _v);
		}

		/// <summary>
		/// The value starts as default, null for the classes here, and the result is m_Ok: a false
		/// return means some P.Read failed, and _v may then be null, partly filled, or a list cut
		/// short.
		/// </summary>
		private static bool Get<T>(Message _msg, out T _v, Field<T> _field)
		{
			_v = default(T);
			Io io = new Io(_msg, true);
			_field(io, ref _v);
			return io.m_Ok;
		}

		// A list: present flag, count, then the elements.
		private static Field<List<T>> ListOf<T>(Field<T> _elem)
		{
			// Builds the list routine from an element routine; the Write and Read overloads below
			// build a fresh one on every call.
			return delegate(Io _io, ref List<T> _v)
			{
				bool present = _v != null;
				_io.Do(ref present);
				// A null list travels as a lone false flag, so null and an empty list (flag true,
				// count 0) stay distinct after a round trip; a failed flag read also lands here
				// and gives null.
				if (!present || !_io.m_Ok)
				{
					_v = null;
					return;
				}
				// On write the count comes from the list; on read it starts at 0 and Do replaces
				// it with the count from the message.
				int count = _io.m_Reading ? 0 : _v.Count;
				_io.Do(ref count);
				if (!_io.m_Reading)
				{
					foreach (T item in _v)
					{
						// The foreach variable can't be passed by ref, so each item is copied; the
						// element routine writes from the copy, and anything it assigns to the
						// copy itself is dropped.
						T element = item;
						_elem(_io, ref element);
					}
					return;
				}
				// On read a new list is always built, even for a count of 0, and a negative count
				// also gives an empty list. The loop stops at the first failed read, but the
				// element being read at that moment is still added, so a failed read leaves a
				// short list whose last entry may be null or partly filled.
				_v = new List<T>();
				for (int i = 0; i < count && _io.m_Ok; i++)
				{
					T element = default(T);
					_elem(_io, ref element);
					_v.Add(element);
				}
			};
		}

		/// <summary>
		/// Arrays reuse the list format by copying into a List on write and back into an array on
		/// read, so an array and a list of the same elements look alike in the message; a null
		/// array stays null, and the caller's array is only replaced on read.
		/// </summary>
		private static void ArrayField<T>(Io _io, ref T[] _v, Field<T> _elem)
		{
			List<T> list = _v == null ? null : new List<T>(_v);
			ListOf(_elem)(_io, ref list);
			if (_io.m_Reading)
			{
				_v = list == null ? null : list.ToArray();
			}
		}

		private static void IntField(Io _io, ref int _v) { _io.Do(ref _v); }
		private static void LongField(Io _io, ref long _v) { _io.Do(ref _v); }
		private static void StringField(Io _io, ref string _v) { _io.Do(ref _v); }

		/// <summary>
		/// A byte travels as a full int; on read the cast keeps the low 8 bits, so 300 comes back
		/// as 44 and -1 as 255.
		/// </summary>
		private static void ByteField(Io _io, ref byte _v)
		{
			int value = _v;
			_io.Do(ref value);
			_v = (byte)value;
		}

		/// <summary>
		/// A JInt travels as a present flag followed by the long from GetRealValue, and a read
		/// rebuilds it with the JInt(long, bool) constructor.
		/// </summary>
		private static void JIntField(Io _io, ref JInt _v)
		{
			bool present = _v != null;
			_io.Do(ref present);
			if (!present || !_io.m_Ok)
			{
				_v = null;
				return;
			}
			long raw = _io.m_Reading ? 0 : _v.GetRealValue();
			_io.Do(ref raw);
			if (_io.m_Reading)
			{
				_v = new JInt(raw, true);
			}
		}

		/// <summary>
		/// A Uuid travels inside an Obj as three numbers: Data1 as an int, Data2 and Data3 packed
		/// into one int, and the eight Data4 bytes as one long.
		/// </summary>
		private static void UuidField(Io _io, ref Uuid _v)
		{
			_io.Obj(ref _v, (io, v) =>
			{
				int data1 = (int)v.Data1;
				// Data2 fills the high 16 bits and Data3 the low 16: Data2 0x1234 and Data3 0xABCD
				// give 0x1234ABCD, and the casts below split it back. Data2 of 0x8000 or more
				// makes the int negative, and the split still returns the same two halves.
				int data23 = v.Data2 << 16 | v.Data3;
				// ToInt64 needs at least eight bytes in Data4 and uses only the first eight, in
				// the machine's byte order; a new Uuid starts with eight zero bytes, so the read
				// side always has them.
				long data4 = System.BitConverter.ToInt64(v.Data4, 0);
				io.Do(ref data1);
				io.Do(ref data23);
				io.Do(ref data4);
				// These assignments run in both directions: on read they store what was read, and
				// on write they put back the same values, with Data4 replaced by a new eight-byte
				// array holding the same bytes.
				v.Data1 = (uint)data1;
				v.Data2 = (ushort)(data23 >> 16);
				v.Data3 = (ushort)data23;
				v.Data4 = System.BitConverter.GetBytes(data4);
			});
		}

		private static void JVector3Field(Io _io, ref JVector3 _v)
		{
			// X, Y and Z are read by ref straight into the object's own fields, so no copy is
			// involved in either direction.
			_io.Obj(ref _v, (io, v) => { io.Do(ref v.X); io.Do(ref v.Y); io.Do(ref v.Z); });
		}

		private static void JRectField(Io _io, ref JRect _v)
		{
			_io.Obj(ref _v, (io, v) =>
			{
				io.Do(ref v.X); io.Do(ref v.Y); io.Do(ref v.Z);
				io.Do(ref v.m_Width); io.Do(ref v.m_Height); io.Do(ref v.m_Depth);
			});
		}

		private static void ItemOptionField(Io _io, ref AItemOption _v)
		{
			_io.Obj(ref _v, (io, v) => { io.Do(ref v.Type); io.Do(ref v.Value); });
		}

		private static void ItemSkillOptionField(Io _io, ref AItemSkillOption _v)
		{
			_io.Obj(ref _v, (io, v) => { io.Do(ref v.Idx); io.Do(ref v.Count); });
		}

		private static void ItemField(Io _io, ref AItem _v)
		{
			_io.Obj(ref _v, ItemParts);
		}

		/// <summary>
		/// Shared by ItemField and StoreItemField, so both start with the same item layout. It
		/// writes the fields with no present flag of its own, since the caller's Obj has already
		/// written one.
		/// </summary>
		private static void ItemParts(Io io, AItem v)
		{
			io.Do(ref v.Index); io.Do(ref v.ItemKind); io.Do(ref v.MajorKind); io.Do(ref v.MinorKind);
			io.Do(ref v.Quality); io.Do(ref v.TierLevel); io.Do(ref v.Count); io.Do(ref v.StoragePos);
			io.Do(ref v.State); io.Do(ref v.Locked); io.Do(ref v.Identified); io.Do(ref v.AgingStep);
			io.Do(ref v.RebirthStep); io.Do(ref v.WarriorSlotIdx); io.Do(ref v.HunterSlotIdx);
			io.Do(ref v.NecromancerSlotIdx); io.Do(ref v.PaladinSlotIdx); io.Do(ref v.RogueSlotIdx);
			io.Do(ref v.MageSlotIdx); io.Do(ref v.BasisPrice); io.Do(ref v.Cooldown); io.Do(ref v.ItemLastUseTime);
			// The single options and both option arrays each carry their own present flag, so any
			// of them can be null.
			ItemOptionField(io, ref v.BaseOption);
			ArrayField(io, ref v.EnhanceOption, ItemOptionField);
			ItemOptionField(io, ref v.EnchantOption);
			ArrayField(io, ref v.SkillOption, ItemSkillOptionField);
			ItemSkillOptionField(io, ref v.HitSkillOption);
		}

		private static void HealthField(Io _io, ref AHealth _v)
		{
			_io.Obj(ref _v, (io, v) => { io.Do(ref v.AbsoluteValue); io.Do(ref v.AbsoluteMax); });
		}

		private static void SummonFriendsParts(Io _io, ASummonFriends _v)
		{
			// Writes the two fields bare. SummonFriendsField wraps them with a present flag, while
			// UserConstructorField calls this bare form so the mount and pet sit inline with the
			// other user fields.
			_io.Do(ref _v.Mount); _io.Do(ref _v.Pet);
		}

		private static void SummonFriendsField(Io _io, ref ASummonFriends _v)
		{
			_io.Obj(ref _v, SummonFriendsParts);
		}

		private static void UserConstructorField(Io _io, ref AUserConstructor _v)
		{
			// The groups marked below follow each other in this order. HEALTH goes through
			// HealthField with its own present flag, while the summon fields are written inline by
			// SummonFriendsParts.
			_io.Obj(ref _v, (io, v) =>
			{
				// AUserInfo
				io.Do(ref v.UUID); io.Do(ref v.NAME); io.Do(ref v.ACLASS); io.Do(ref v.RACE); io.Do(ref v.GENDER);
				io.Do(ref v.PILOT); io.Do(ref v.QUALITY); io.Do(ref v.MODELIDX); io.Do(ref v.CAMPKIND);
				io.Do(ref v.COUNTRYCODE); io.Do(ref v.NORMALTITLE); io.Do(ref v.LEVEL); io.Do(ref v.EXP);
				io.Do(ref v.REBORNCOUNT);
				// AUserStatus
				io.Do(ref v.CSTATUS); io.Do(ref v.MOVESTATUS); io.Do(ref v.STANCE); io.Do(ref v.WEAPONSTANCE);
				io.Do(ref v.FLY); io.Do(ref v.RUNSPEED); io.Do(ref v.WALKSPEED); io.Do(ref v.FLYSPEED);
				io.Do(ref v.EXPERIENCE); io.Do(ref v.GOLD);
				io.Do(ref v.DMG); io.Do(ref v.DEF); io.Do(ref v.SUBDEF); io.Do(ref v.ACCURACY); io.Do(ref v.CRTRATING);
				io.Do(ref v.CRTDAMAGE); io.Do(ref v.ELSRATING); io.Do(ref v.DODGE); io.Do(ref v.BLOCK); io.Do(ref v.PARRY);
				io.Do(ref v.REDUCEALLDMG); io.Do(ref v.REDUCECOOLDOWN); io.Do(ref v.HASTE); io.Do(ref v.BASEHEALTH);
				io.Do(ref v.HPPercent); io.Do(ref v.HPAbsolute); io.Do(ref v.MPPercent); io.Do(ref v.MPAbsolute);
				io.Do(ref v.POTION); io.Do(ref v.ENHHP); io.Do(ref v.ENHSHIELDREDUCE); io.Do(ref v.PVPPOWER);
				io.Do(ref v.PVPRESILIENCE); io.Do(ref v.TENACITYRATING); io.Do(ref v.BASEPRICE);
				// AUserSTAT
				HealthField(io, ref v.HEALTH);
				io.Do(ref v.AddSTATCRTR); io.Do(ref v.AddSTATELS); io.Do(ref v.AddSTATACC); io.Do(ref v.AddSTATCON);
				io.Do(ref v.RemainSTAT); io.Do(ref v.RemainSpell);
				// AUserBattleInfo
				io.Do(ref v.ARENA1VS1POINT); io.Do(ref v.ARENA2VS2POINT); io.Do(ref v.ARENA3VS3POINT);
				io.Do(ref v.ARENA5VS5POINT); io.Do(ref v.ARENA10VS10POINT); io.Do(ref v.BattlePoint);
				// AAppearance
				io.Do(ref v.HairKind); io.Do(ref v.HairColorKind); io.Do(ref v.FaceKind); io.Do(ref v.FaceColorKind);
				io.Do(ref v.FeatureKind);
				// ASummonFriends
				SummonFriendsParts(io, v);
				// AUserConstructor
				io.Do(ref v.USERGOLD); io.Do(ref v.Ruby); io.Do(ref v.Ryugen);
			});
		}

		/// <summary>
		/// Only the present flag is sent, so a read gives either null or a new object with default
		/// fields; APrice and ADropResult use it.
		/// </summary>
		private static void EmptyField<T>(Io _io, ref T _v) where T : class, new()
		{
			_io.Obj(ref _v, (io, v) => { });
		}

		/// <summary>
		/// The flags go out as a byte list, one int per byte. After the list routine, Flags is set
		/// to an empty list when it came back null: after a read Flags is never null, and writing a
		/// null Flags sends an absent list and leaves the caller's object holding an empty one.
		/// </summary>
		private static void FlagsField<T>(Io _io, ref T _v) where T : AFlags, new()
		{
			_io.Obj(ref _v, (io, v) =>
			{
				List<byte> flags = v.Flags;
				ListOf<byte>(ByteField)(io, ref flags);
				v.Flags = flags ?? new List<byte>();
			});
		}

		private static void FightResultField(Io _io, ref FightResult _v)
		{
			_io.Obj(ref _v, (io, v) => { io.Do(ref v.AttackKind); io.Do(ref v.DefenceKind); io.Do(ref v.TrueDamage); });
		}

		private static void SocialField(Io _io, ref ASocial _v)
		{
			_io.Obj(ref _v, (io, v) =>
			{
				io.Do(ref v.UUID); io.Do(ref v.NAME); io.Do(ref v.RACE); io.Do(ref v.Gender); io.Do(ref v.Level);
				io.Do(ref v.IsLogIn); io.Do(ref v.GuildSignUpTime); io.Do(ref v.GuildRank);
			});
		}

		private static void PartyMemberField(Io _io, ref APartyMember _v)
		{
			_io.Obj(ref _v, (io, v) =>
			{
				io.Do(ref v.MemberUuid); io.Do(ref v.MemberName); io.Do(ref v.AddPoint);
				io.Do(ref v.AttackDamageValue); io.Do(ref v.ReceiveDamageValue); io.Do(ref v.RecoveryValue);
			});
		}

		private static void PartyField(Io _io, ref AParty _v)
		{
			_io.Obj(ref _v, (io, v) =>
			{
				io.Do(ref v.Idx); io.Do(ref v.CaptainUuid); io.Do(ref v.GameRoomIdx); io.Do(ref v.TeamKind);
				// Members is filled by ref directly on the party object, so a read replaces
				// whatever list a new AParty was made with.
				ListOf<APartyMember>(PartyMemberField)(io, ref v.Members);
			});
		}

		private static void GameRoomBaseField(Io _io, ref AGameRoomBase _v)
		{
			_io.Obj(ref _v, (io, v) => { io.Do(ref v.Idx); io.Do(ref v.RoomMinorKind); });
		}

		private static void StandbyPartyBaseField(Io _io, ref AStandbyPartyBase _v)
		{
			_io.Obj(ref _v, (io, v) => { io.Do(ref v.Idx); io.Do(ref v.GameRoomMinorKind); io.Do(ref v.WaitAddTime); });
		}

		private static void ArenaResultField(Io _io, ref AArenaResult _v)
		{
			// Arena results reuse the party member routine, so their member entries have the same
			// layout as a party's.
			_io.Obj(ref _v, (io, v) => { io.Do(ref v.EndKind); ListOf<APartyMember>(PartyMemberField)(io, ref v.List); });
		}

		private static void FlagDominationScoreField(Io _io, ref AFlagDominationScore _v)
		{
			_io.Obj(ref _v, (io, v) => { io.Do(ref v.TeamKind); io.Do(ref v.Score); io.Do(ref v.FlagCount); });
		}

		private static void FlagDominationResultField(Io _io, ref AFlagDominationResult _v)
		{
			_io.Obj(ref _v, (io, v) => { ListOf<AFlagDominationScore>(FlagDominationScoreField)(io, ref v.ScoreList); });
		}

		private static void GuildInfoField(Io _io, ref AGuildInfo _v)
		{
			_io.Obj(ref _v, (io, v) =>
			{
				io.Do(ref v.GuildIdx); io.Do(ref v.Name); io.Do(ref v.Level); io.Do(ref v.Score); io.Do(ref v.CreateTime);
			});
		}

		private static void GuildSurfaceInfoField(Io _io, ref AGuildSurfaceInfo _v)
		{
			_io.Obj(ref _v, (io, v) =>
			{
				io.Do(ref v.Name); io.Do(ref v.Master); io.Do(ref v.Level); io.Do(ref v.Score); io.Do(ref v.MemberCount);
				io.Do(ref v.CreateTime);
			});
		}

		private static void FamilyInfoField(Io _io, ref AFamilyInfo _v)
		{
			_io.Obj(ref _v, (io, v) => { io.Do(ref v.Exp); io.Do(ref v.CreateTime); });
		}

		private static void ResultSelectRowField(Io _io, ref AResultSelectRow _v)
		{
			// A row is just a list of strings; a row with no column list keeps a null Columns.
			_io.Obj(ref _v, (io, v) => { ListOf<string>(StringField)(io, ref v.Columns); });
		}

		private static void LeaderBoardField(Io _io, ref ALeaderBoard _v)
		{
			_io.Obj(ref _v, (io, v) =>
			{
				io.Do(ref v.LeaderBoardRank); io.Do(ref v.Name); io.Do(ref v.ACLASS); io.Do(ref v.RACE); io.Do(ref v.Gender);
				io.Do(ref v.COUNTRYCODE); io.Do(ref v.Level); io.Do(ref v.Value);
			});
		}

		private static void SubjugationField(Io _io, ref ASubjugation _v)
		{
			_io.Obj(ref _v, (io, v) =>
			{
				io.Do(ref v.MonsterIdx); io.Do(ref v.MonsterLevel); io.Do(ref v.OnOff); io.Do(ref v.StartTime); io.Do(ref v.WorkTime);
			});
		}

		private static void SpellSlotField(Io _io, ref ASpellSlot _v)
		{
			_io.Obj(ref _v, (io, v) => { io.Do(ref v.SpellIdx); });
		}

		private static void CostumeItemField(Io _io, ref ACostumeItem _v)
		{
			_io.Obj(ref _v, (io, v) => { io.Do(ref v.ItemIdx); io.Do(ref v.StoragePos); io.Do(ref v.EffectIdx); });
		}

		private static void StoreItemField(Io _io, ref AStoreItem _v)
		{
			// A store item is a full item followed by RequireKind and RequireValue; ItemParts
			// takes it as an AItem.
			_io.Obj(ref _v, (io, v) => { ItemParts(io, v); io.Do(ref v.RequireKind); io.Do(ref v.RequireValue); });
		}

		private static void QuestMissionField(Io _io, ref AQuestMission _v)
		{
			_io.Obj(ref _v, (io, v) =>
			{
				io.Do(ref v.MissionKind); io.Do(ref v.MissionValue); io.Do(ref v.MissionCount); io.Do(ref v.MissionDoneCount);
			});
		}

		private static void QuestDoingField(Io _io, ref AQuestDoing _v)
		{
			_io.Obj(ref _v, (io, v) =>
			{
				io.Do(ref v.QuestIdx); io.Do(ref v.DoingIdx); io.Do(ref v.isLocked);
				// The mission array uses the same present flag and count layout as the lists.
				ArrayField(io, ref v.MissionList, QuestMissionField);
			});
		}

		private static void ProfessionsInfoField(Io _io, ref AProfessionsInfo _v)
		{
			_io.Obj(ref _v, (io, v) => { io.Do(ref v.ProfessionsKind); io.Do(ref v.Level); io.Do(ref v.ProfessionsExp); });
		}

		private static void CharacterCreateField(Io _io, ref ACharacterCreate _v)
		{
			_io.Obj(ref _v, (io, v) =>
			{
				io.Do(ref v.CharacterIdx); io.Do(ref v.CharCampKind); io.Do(ref v.CharRace); io.Do(ref v.CharClass);
				io.Do(ref v.CharGender); io.Do(ref v.Nick); io.Do(ref v.HairKind); io.Do(ref v.HairColorKind);
				io.Do(ref v.FaceKind); io.Do(ref v.FaceColorKind); io.Do(ref v.FeatureKind); io.Do(ref v.COUNTRYCODE);
			});
		}

		private static void CharacterChoiceInfoField(Io _io, ref ACharacterChoiceInfo _v)
		{
			_io.Obj(ref _v, (io, v) =>
			{
				io.Do(ref v.CharacterIdx); io.Do(ref v.CharCampKind); io.Do(ref v.CharRace); io.Do(ref v.CharClass);
				io.Do(ref v.CharGender); io.Do(ref v.Nick); io.Do(ref v.Level); io.Do(ref v.HairKind);
				io.Do(ref v.HairColorKind); io.Do(ref v.FaceKind); io.Do(ref v.FaceColorKind); io.Do(ref v.FeatureKind);
				ListOf<ACostumeItem>(CostumeItemField)(io, ref v.CostumeList);
			});
		}

		private static void ServerChoiceInfoField(Io _io, ref AServerChoiceInfo _v)
		{
			_io.Obj(ref _v, (io, v) =>
			{
				io.Do(ref v.ServerIdx); io.Do(ref v.ServerName); io.Do(ref v.ServerStatus); io.Do(ref v.ServerTag);
				io.Do(ref v.CharacterCount);
			});
		}

		/// <summary>
		/// Each pair passes one routine to both Put and Get, so a type's Write and Read always
		/// agree on the layout; Read returns false when any read inside failed.
		/// </summary>
		public static void Write(Message _msg, Uuid _v) { Put(_msg, _v, UuidField); }
		public static bool Read(Message _msg, out Uuid _v) { return Get(_msg, out _v, UuidField); }
		public static void Write(Message _msg, JInt _v) { Put(_msg, _v, JIntField); }
		public static bool Read(Message _msg, out JInt _v) { return Get(_msg, out _v, JIntField); }
		public static void Write(Message _msg, JVector3 _v) { Put(_msg, _v, JVector3Field); }
		public static bool Read(Message _msg, out JVector3 _v) { return Get(_msg, out _v, JVector3Field); }
		public static void Write(Message _msg, JRect _v) { Put(_msg, _v, JRectField); }
		public static bool Read(Message _msg, out JRect _v) { return Get(_msg, out _v, JRectField); }
		public static void Write(Message _msg, AItem _v) { Put(_msg, _v, ItemField); }
		public static bool Read(Message _msg, out AItem _v) { return Get(_msg, out _v, ItemField); }
		public static void Write(Message _msg, AUserConstructor _v) { Put(_msg, _v, UserConstructorField); }
		public static bool Read(Message _msg, out AUserConstructor _v) { return Get(_msg, out _v, UserConstructorField); }
		public static void Write(Message _msg, ASummonFriends _v) { Put(_msg, _v, SummonFriendsField); }
		public static bool Read(Message _msg, out ASummonFriends _v) { return Get(_msg, out _v, SummonFriendsField); }
		public static void Write(Message _msg, FightResult _v) { Put(_msg, _v, FightResultField); }
		public static bool Read(Message _msg, out FightResult _v) { return Get(_msg, out _v, FightResultField); }
		public static void Write(Message _msg, AHealth _v) { Put(_msg, _v, HealthField); }
		public static bool Read(Message _msg, out AHealth _v) { return Get(_msg, out _v, HealthField); }
		public static void Write(Message _msg, APrice _v) { Put(_msg, _v, EmptyField); }
		public static bool Read(Message _msg, out APrice _v) { return Get(_msg, out _v, EmptyField); }
		public static void Write(Message _msg, ADropResult _v) { Put(_msg, _v, EmptyField); }
		public static bool Read(Message _msg, out ADropResult _v) { return Get(_msg, out _v, EmptyField); }
		/// <summary>
		/// The two flag types share FlagsField, with the type argument taken from each overload's
		/// parameter.
		/// </summary>
		public static void Write(Message _msg, AIllustratedBook _v) { Put(_msg, _v, FlagsField); }
		public static bool Read(Message _msg, out AIllustratedBook _v) { return Get(_msg, out _v, FlagsField); }
		public static void Write(Message _msg, AQuestComplete _v) { Put(_msg, _v, FlagsField); }
		public static bool Read(Message _msg, out AQuestComplete _v) { return Get(_msg, out _v, FlagsField); }
		public static void Write(Message _msg, AProfessionsInfo _v) { Put(_msg, _v, ProfessionsInfoField); }
		public static bool Read(Message _msg, out AProfessionsInfo _v) { return Get(_msg, out _v, ProfessionsInfoField); }
		public static void Write(Message _msg, AGameRoomBase _v) { Put(_msg, _v, GameRoomBaseField); }
		public static bool Read(Message _msg, out AGameRoomBase _v) { return Get(_msg, out _v, GameRoomBaseField); }
		public static void Write(Message _msg, AParty _v) { Put(_msg, _v, PartyField); }
		public static bool Read(Message _msg, out AParty _v) { return Get(_msg, out _v, PartyField); }
		public static void Write(Message _msg, APartyMember _v) { Put(_msg, _v, PartyMemberField); }
		public static bool Read(Message _msg, out APartyMember _v) { return Get(_msg, out _v, PartyMemberField); }
		public static void Write(Message _msg, AArenaResult _v) { Put(_msg, _v, ArenaResultField); }
		public static bool Read(Message _msg, out AArenaResult _v) { return Get(_msg, out _v, ArenaResultField); }
		public static void Write(Message _msg, AFlagDominationResult _v) { Put(_msg, _v, FlagDominationResultField); }
		public static bool Read(Message _msg, out AFlagDominationResult _v) { return Get(_msg, out _v, FlagDominationResultField); }
		public static void Write(Message _msg, AGuildInfo _v) { Put(_msg, _v, GuildInfoField); }
		public static bool Read(Message _msg, out AGuildInfo _v) { return Get(_msg, out _v, GuildInfoField); }
		public static void Write(Message _msg, AGuildSurfaceInfo _v) { Put(_msg, _v, GuildSurfaceInfoField); }
		public static bool Read(Message _msg, out AGuildSurfaceInfo _v) { return Get(_msg, out _v, GuildSurfaceInfoField); }
		public static void Write(Message _msg, ASocial _v) { Put(_msg, _v, SocialField); }
		public static bool Read(Message _msg, out ASocial _v) { return Get(_msg, out _v, SocialField); }
		public static void Write(Message _msg, AFamilyInfo _v) { Put(_msg, _v, FamilyInfoField); }
		public static bool Read(Message _msg, out AFamilyInfo _v) { return Get(_msg, out _v, FamilyInfoField); }
		public static void Write(Message _msg, ACharacterCreate _v) { Put(_msg, _v, CharacterCreateField); }
		public static bool Read(Message _msg, out ACharacterCreate _v) { return Get(_msg, out _v, CharacterCreateField); }

		/// <summary>
		/// Plain values and objects alike go through ListOf, which builds a new list routine for
		/// each call.
		/// </summary>
		public static void Write(Message _msg, List<int> _v) { Put(_msg, _v, ListOf<int>(IntField)); }
		public static bool Read(Message _msg, out List<int> _v) { return Get(_msg, out _v, ListOf<int>(IntField)); }
		public static void Write(Message _msg, List<long> _v) { Put(_msg, _v, ListOf<long>(LongField)); }
		public static bool Read(Message _msg, out List<long> _v) { return Get(_msg, out _v, ListOf<long>(LongField)); }
		public static void Write(Message _msg, List<string> _v) { Put(_msg, _v, ListOf<string>(StringField)); }
		public static bool Read(Message _msg, out List<string> _v) { return Get(_msg, out _v, ListOf<string>(StringField)); }
		public static void Write(Message _msg, List<byte> _v) { Put(_msg, _v, ListOf<byte>(ByteField)); }
		public static bool Read(Message _msg, out List<byte> _v) { return Get(_msg, out _v, ListOf<byte>(ByteField)); }
		public static void Write(Message _msg, List<Uuid> _v) { Put(_msg, _v, ListOf<Uuid>(UuidField)); }
		public static bool Read(Message _msg, out List<Uuid> _v) { return Get(_msg, out _v, ListOf<Uuid>(UuidField)); }
		public static void Write(Message _msg, List<AItem> _v) { Put(_msg, _v, ListOf<AItem>(ItemField)); }
		public static bool Read(Message _msg, out List<AItem> _v) { return Get(_msg, out _v, ListOf<AItem>(ItemField)); }
		public static void Write(Message _msg, List<ASpellSlot> _v) { Put(_msg, _v, ListOf<ASpellSlot>(SpellSlotField)); }
		public static bool Read(Message _msg, out List<ASpellSlot> _v) { return Get(_msg, out _v, ListOf<ASpellSlot>(SpellSlotField)); }
		public static void Write(Message _msg, List<ACostumeItem> _v) { Put(_msg, _v, ListOf<ACostumeItem>(CostumeItemField)); }
		public static bool Read(Message _msg, out List<ACostumeItem> _v) { return Get(_msg, out _v, ListOf<ACostumeItem>(CostumeItemField)); }
		public static void Write(Message _msg, List<AQuestDoing> _v) { Put(_msg, _v, ListOf<AQuestDoing>(QuestDoingField)); }
		public static bool Read(Message _msg, out List<AQuestDoing> _v) { return Get(_msg, out _v, ListOf<AQuestDoing>(QuestDoingField)); }
		public static void Write(Message _msg, List<AProfessionsInfo> _v) { Put(_msg, _v, ListOf<AProfessionsInfo>(ProfessionsInfoField)); }
		public static bool Read(Message _msg, out List<AProfessionsInfo> _v) { return Get(_msg, out _v, ListOf<AProfessionsInfo>(ProfessionsInfoField)); }
		public static void Write(Message _msg, List<AStandbyPartyBase> _v) { Put(_msg, _v, ListOf<AStandbyPartyBase>(StandbyPartyBaseField)); }
		public static bool Read(Message _msg, out List<AStandbyPartyBase> _v) { return Get(_msg, out _v, ListOf<AStandbyPartyBase>(StandbyPartyBaseField)); }
		public static void Write(Message _msg, List<AStoreItem> _v) { Put(_msg, _v, ListOf<AStoreItem>(StoreItemField)); }
		public static bool Read(Message _msg, out List<AStoreItem> _v) { return Get(_msg, out _v, ListOf<AStoreItem>(StoreItemField)); }
		public static void Write(Message _msg, List<AFlagDominationScore> _v) { Put(_msg, _v, ListOf<AFlagDominationScore>(FlagDominationScoreField)); }
		public static bool Read(Message _msg, out List<AFlagDominationScore> _v) { return Get(_msg, out _v, ListOf<AFlagDominationScore>(FlagDominationScoreField)); }
		public static void Write(Message _msg, List<AParty> _v) { Put(_msg, _v, ListOf<AParty>(PartyField)); }
		public static bool Read(Message _msg, out List<AParty> _v) { return Get(_msg, out _v, ListOf<AParty>(PartyField)); }
		public static void Write(Message _msg, List<ASocial> _v) { Put(_msg, _v, ListOf<ASocial>(SocialField)); }
		public static bool Read(Message _msg, out List<ASocial> _v) { return Get(_msg, out _v, ListOf<ASocial>(SocialField)); }
		public static void Write(Message _msg, List<AResultSelectRow> _v) { Put(_msg, _v, ListOf<AResultSelectRow>(ResultSelectRowField)); }
		public static bool Read(Message _msg, out List<AResultSelectRow> _v) { return Get(_msg, out _v, ListOf<AResultSelectRow>(ResultSelectRowField)); }
		public static void Write(Message _msg, List<ASubjugation> _v) { Put(_msg, _v, ListOf<ASubjugation>(SubjugationField)); }
		public static bool Read(Message _msg, out List<ASubjugation> _v) { return Get(_msg, out _v, ListOf<ASubjugation>(SubjugationField)); }
		public static void Write(Message _msg, List<ALeaderBoard> _v) { Put(_msg, _v, ListOf<ALeaderBoard>(LeaderBoardField)); }
		public static bool Read(Message _msg, out List<ALeaderBoard> _v) { return Get(_msg, out _v, ListOf<ALeaderBoard>(LeaderBoardField)); }
		public static void Write(Message _msg, List<AServerChoiceInfo> _v) { Put(_msg, _v, ListOf<AServerChoiceInfo>(ServerChoiceInfoField)); }
		public static bool Read(Message _msg, out List<AServerChoiceInfo> _v) { return Get(_msg, out _v, ListOf<AServerChoiceInfo>(ServerChoiceInfoField)); }
		public static void Write(Message _msg, List<ACharacterChoiceInfo> _v) { Put(_msg, _v, ListOf<ACharacterChoiceInfo>(CharacterChoiceInfoField)); }
		public static bool Read(Message _msg, out List<ACharacterChoiceInfo> _v) { return Get(_msg, out _v, ListOf<ACharacterChoiceInfo>(CharacterChoiceInfoField)); }
	}
}
