/*
 * Builds a character record as a chain of classes from ASummonFriends through AUserInfo,
 * AUserStatus, AUserSTAT, AUserBattleInfo and AAppearance to AUserConstructor. Each level declares
 * COPY with new, hiding the one below, so the static type of the reference picks which COPY runs:
 * on an AUserConstructor variable it copies only the currency fields. A full copy needs one call
 * per level, for example ((AUserInfo)dst).COPY(src) for name and level. Every copy assigns
 * references, so JInt and AHealth fields end up shared between source and target.
 */
namespace SyncClient
{
	// A character's data comes in parts, each a base class of AUserConstructor; each COPY copies its own part only.
	// The mount and pet that come with a character (also sent alone).
	public class ASummonFriends
	{
		public int Mount;
		public int Pet;

		/// <summary>
		/// Takes the full AUserConstructor even though only Mount and Pet are read.
		/// </summary>
		public void COPY(AUserConstructor _src)
		{
			Mount = _src.Mount; Pet = _src.Pet;
		}
	}

	public class AUserInfo : ASummonFriends
	{
		public Uuid UUID = new Uuid();
		public string NAME = "";
		public int ACLASS;
		public int RACE;
		public int GENDER;
		public int PILOT;
		public int QUALITY;
		public int MODELIDX;
		public int CAMPKIND;
		public string COUNTRYCODE = "";
		public string NORMALTITLE = "";
		public JInt LEVEL = new JInt();
		public JInt EXP = new JInt();
		public int REBORNCOUNT;

		/// <summary>
		/// Hidden by the subclass COPY; reached only through an AUserInfo-typed reference.
		/// </summary>
		public new void COPY(AUserConstructor _src)
		{
			UUID = _src.UUID; NAME = _src.NAME; ACLASS = _src.ACLASS; RACE = _src.RACE; GENDER = _src.GENDER;
			PILOT = _src.PILOT; QUALITY = _src.QUALITY; MODELIDX = _src.MODELIDX; CAMPKIND = _src.CAMPKIND;
			// LEVEL and EXP become the very JInt objects of the source, so a later SetRealValue on
			// either side shows on both.
			COUNTRYCODE = _src.COUNTRYCODE; NORMALTITLE = _src.NORMALTITLE; LEVEL = _src.LEVEL; EXP = _src.EXP;
			REBORNCOUNT = _src.REBORNCOUNT;
		}
	}

	public class AUserStatus : AUserInfo
	{
		public int CSTATUS;
		public int MOVESTATUS;
		public int STANCE;
		public int WEAPONSTANCE;
		public int FLY;
		public JInt RUNSPEED = new JInt();
		public JInt WALKSPEED = new JInt();
		public JInt FLYSPEED = new JInt();
		public JInt EXPERIENCE = new JInt();
		public JInt GOLD = new JInt();
		public JInt DMG = new JInt();
		public JInt DEF = new JInt();
		public JInt SUBDEF = new JInt();
		public JInt ACCURACY = new JInt();
		public JInt CRTRATING = new JInt();
		public JInt CRTDAMAGE = new JInt();
		public JInt ELSRATING = new JInt();
		public JInt DODGE = new JInt();
		public JInt BLOCK = new JInt();
		public JInt PARRY = new JInt();
		public JInt REDUCEALLDMG = new JInt();
		public JInt REDUCECOOLDOWN = new JInt();
		public JInt HASTE = new JInt();
		public JInt BASEHEALTH = new JInt();
		public JInt HPPercent = new JInt();
		public JInt HPAbsolute = new JInt();
		public JInt MPPercent = new JInt();
		public JInt MPAbsolute = new JInt();
		public JInt POTION = new JInt();
		public JInt ENHHP = new JInt();
		public JInt ENHSHIELDREDUCE = new JInt();
		public JInt PVPPOWER = new JInt();
		public JInt PVPRESILIENCE = new JInt();
		public JInt TENACITYRATING = new JInt();
		public JInt BASEPRICE = new JInt();

		/// <summary>
		/// Copies movement state and combat stats only; the AUserInfo fields need their own call.
		/// </summary>
		public new void COPY(AUserConstructor _src)
		{
			CSTATUS = _src.CSTATUS; MOVESTATUS = _src.MOVESTATUS; STANCE = _src.STANCE; WEAPONSTANCE = _src.WEAPONSTANCE;
			FLY = _src.FLY; RUNSPEED = _src.RUNSPEED; WALKSPEED = _src.WALKSPEED; FLYSPEED = _src.FLYSPEED;
			EXPERIENCE = _src.EXPERIENCE; GOLD = _src.GOLD;
			DMG = _src.DMG; DEF = _src.DEF; SUBDEF = _src.SUBDEF; ACCURACY = _src.ACCURACY; CRTRATING = _src.CRTRATING;
			CRTDAMAGE = _src.CRTDAMAGE; ELSRATING = _src.ELSRATING; DODGE = _src.DODGE; BLOCK = _src.BLOCK; PARRY = _src.PARRY;
			REDUCEALLDMG = _src.REDUCEALLDMG; REDUCECOOLDOWN = _src.REDUCECOOLDOWN; HASTE = _src.HASTE; BASEHEALTH = _src.BASEHEALTH;
			HPPercent = _src.HPPercent; HPAbsolute = _src.HPAbsolute; MPPercent = _src.MPPercent; MPAbsolute = _src.MPAbsolute;
			POTION = _src.POTION; ENHHP = _src.ENHHP; ENHSHIELDREDUCE = _src.ENHSHIELDREDUCE; PVPPOWER = _src.PVPPOWER;
			PVPRESILIENCE = _src.PVPRESILIENCE; TENACITYRATING = _src.TENACITYRATING; BASEPRICE = _src.BASEPRICE;
		}
	}

	public class AUserSTAT : AUserStatus
	{
		public AHealth HEALTH = new AHealth();
		public JInt AddSTATCRTR = new JInt();
		public JInt AddSTATELS = new JInt();
		public JInt AddSTATACC = new JInt();
		public JInt AddSTATCON = new JInt();
		public JInt RemainSTAT = new JInt();
		public JInt RemainSpell = new JInt();

		public new void COPY(AUserConstructor _src)
		{
			// HEALTH is shared, not duplicated: both records then point to one AHealth and its two
			// JInt values.
			HEALTH = _src.HEALTH; AddSTATCRTR = _src.AddSTATCRTR; AddSTATELS = _src.AddSTATELS; AddSTATACC = _src.AddSTATACC;
			AddSTATCON = _src.AddSTATCON; RemainSTAT = _src.RemainSTAT; RemainSpell = _src.RemainSpell;
		}
	}

	public class AUserBattleInfo : AUserSTAT
	{
		public int ARENA1VS1POINT;
		public int ARENA2VS2POINT;
		public int ARENA3VS3POINT;
		public int ARENA5VS5POINT;
		public int ARENA10VS10POINT;
		public JInt BattlePoint = new JInt();

		public new void COPY(AUserConstructor _src)
		{
			// Arena points are ints copied by value, while BattlePoint is shared as a JInt.
			ARENA1VS1POINT = _src.ARENA1VS1POINT; ARENA2VS2POINT = _src.ARENA2VS2POINT; ARENA3VS3POINT = _src.ARENA3VS3POINT;
			ARENA5VS5POINT = _src.ARENA5VS5POINT; ARENA10VS10POINT = _src.ARENA10VS10POINT; BattlePoint = _src.BattlePoint;
		}
	}

	public class AAppearance : AUserBattleInfo
	{
		public int HairKind;
		public int HairColorKind;
		public int FaceKind;
		public int FaceColorKind;
		public int FeatureKind;

		public new void COPY(AUserConstructor _src)
		{
			// All five are ints, so this level shares nothing with the source.
			HairKind = _src.HairKind; HairColorKind = _src.HairColorKind; FaceKind = _src.FaceKind;
			FaceColorKind = _src.FaceColorKind; FeatureKind = _src.FeatureKind;
		}
	}

	public class AUserConstructor : AAppearance
	{
		public JInt USERGOLD = new JInt();
		public JInt Ruby = new JInt();
		public JInt Ryugen = new JInt();

		public static AUserConstructor NEW()
		{
			// Every JInt field starts as a new JInt worth 0 and every string starts empty.
			return new AUserConstructor();
		}

		public new void COPY(AUserConstructor _src)
		{
			// Only the three currency values are copied here; the other six levels stay untouched
			// unless their own COPY is called.
			USERGOLD = _src.USERGOLD; Ruby = _src.Ruby; Ryugen = _src.Ryugen;
		}
	}
}
