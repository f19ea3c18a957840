/*
 * Holds bilingual display-string tables indexed by game numbers such as class, stance, quality,
 * profession and option type. Most arrays are fixed by their initializers. The constructor builds
 * profession ranks 1 to 20, and SetItemType fills item minor-kind names once the CSV data is
 * loaded. TOTypeText lays out the option table so that an option's TOType value indexes its name
 * directly, with empty strings in the unused slots between the stat names and the recovery names.
 */
using System;
using System.Collections.Generic;

// 화면 문구 표 (NetworkManager.m_TextData) : "&1한국어&&2English&" 꼴, 쓰는 쪽이 MyLanguageString 으로 고른다
public class GameTextData
{
	// Class 순서 (0 = 없음)
	public string[] m_ClassString = new string[]
	{
		"&1없음&&2None&",
		"&1전사&&2Warrior&",
		"&1헌터&&2Hunter&",
		"&1강령술사&&2Warlock&",
		"&1성기사&&2Paladin&",
		"&1암살자&&2Rogue&",
		"&1마법사&&2Mage&",
	};

	// 직업별 자세 둘 ((Class - 1) * 2 + 자세 - 1), 마지막 [12] 은 탈것 자세
	public string[] m_CharacterStance = new string[]
	{
		"&1방어&&2Defense&", "&1공격&&2Offense&",
		"&1저격&&2Sniper&", "&1속사&&2Rapid&",
		"&1저주&&2Curse&", "&1소환&&2Summon&",
		"&1수호&&2Guardian&", "&1심판&&2Judgment&",
		"&1은신&&2Stealth&", "&1암살&&2Assassin&",
		"&1화염&&2Fire&", "&1냉기&&2Frost&",
		"&1탈것&&2Mount&",
	};

	/// <summary>
	/// Each language part starts with a space, so appending it directly after another word keeps
	/// the two apart.
	/// </summary>
	public string m_StanceString = "&1 자세&&2 Stance&";

	// 품질 (1 ~ 6)
	public string[] m_QualityType = new string[]
	{
		"&1없음&&2None&",
		"&1일반&&2Normal&",
		"&1고급&&2Uncommon&",
		"&1희귀&&2Rare&",
		"&1영웅&&2Heroic&",
		"&1전설&&2Legendary&",
		"&1신화&&2Mythic&",
	};

	// ProfessionsType 순서
	public string[] m_ProfessionsType = new string[]
	{
		"&1없음&&2None&",
		"&1요리&&2Cooking&",
		"&1대장기술&&2Blacksmithing&",
		"&1연금술&&2Alchemy&",
		"&1약초채집&&2Herbalism&",
		"&1채광&&2Mining&",
		"&1낚시&&2Fishing&",
		"&1전체&&2All&",
	};

	public string[] m_ProfessionsLevel;

	// 제작 탭 : 요리/연금 품질, 대장 품질
	public string[] m_ProfessionsNormalQuality = new string[]
	{
		"&1전체&&2All&", "&1하급&&2Low&", "&1중급&&2Middle&", "&1상급&&2High&", "&1최상급&&2Best&", "&1특급&&2Special&", "&1전설&&2Legendary&",
	};

	/// <summary>
	/// Index 0 is All; indices 1 to 6 hold the same names as m_QualityType 1 to 6.
	/// </summary>
	public string[] m_ProfessionsItemQuality = new string[]
	{
		"&1전체&&2All&", "&1일반&&2Normal&", "&1고급&&2Uncommon&", "&1희귀&&2Rare&", "&1영웅&&2Heroic&", "&1전설&&2Legendary&", "&1신화&&2Mythic&",
	};

	// TOType 값 자리에 옵션 이름 (값이 뒤에 붙는다), 101 부터 회복
	public string[] m_TOTypeOption = TOTypeText(new string[]
	{
		"", "&1공격력 &&2Damage &", "&1방어력 &&2Armor &", "&1방어 관통 &&2Armor Penetration &", "&1가속도 &&2Haste &", "&1이동속도 &&2Speed &",
		"&1막기 &&2Parry &", "&1방패 막기 &&2Block &", "&1회피 &&2Dodge &", "&1명중 &&2Accuracy &", "&1치명타 &&2Critical &",
		"&1치명타 피해 &&2Critical Damage &", "&1저항력 &&2Resistance &", "&1재사용 대기시간 감소 &&2Cooldown Reduction &",
		"&1인내력 &&2PvP Resilience &", "&1전투력 &&2PvP Power &", "&1경험치 &&2Exp &", "&1강인함 &&2Tenacity &", "&1골드 &&2Gold &",
		"&1치명타 스탯 &&2Critical Stat &", "&1저항력 스탯 &&2Resistance Stat &", "&1명중 스탯 &&2Accuracy Stat &", "&1체질 &&2Constitution &",
		"&1체력 &&2HP &", "&1마나 &&2MP &", "&1기력 &&2Energy &", "&1분노 &&2Rage &", "&1물약 회복 &&2Potion Recovery &",
		"&1모든 피해 감소 &&2All Damage Reduction &", "&1공격력 강화 &&2Damage Up &", "&1방어력 강화 &&2Armor Up &", "&1가속도 강화 &&2Haste Up &",
		"&1이동속도 강화 &&2Speed Up &", "&1체력 강화 &&2HP Up &", "&1보호막 피해 감소 &&2Shield Damage Reduction &",
	}, new string[]
	{
		"&1체력 재생 &&2HP Regen &", "&1체력 회복 &&2HP Recovery &", "&1체력 회복률 &&2HP Recovery Rate &", "&1마나 회복 &&2MP Recovery &", "&1마나 회복률 &&2MP Recovery Rate &",
	});

	// ItemMinorType 값 자리에 DATA_ITEM_MINORKIND_NAME 의 이름 (표를 읽은 뒤 SetItemType)
	public string[] m_ItemType;

	// 도서관 목록 (ChronicleListType, PowerListType, HeroListType 순서)
	public string[] m_LibraryChronicle = new string[]
	{
		"&1제1시대&&2First Age&", "&1제2시대&&2Second Age&", "&1제3시대&&2Third Age&", "&1제4시대&&2Fourth Age&", "&1제5시대&&2Fifth Age&",
	};
	/// <summary>
	/// Both this array and m_LibraryHero are zero-based, with 6 and 9 entries. m_LibraryChronicle's
	/// five entries line up with ChronicleListType 0 to 4.
	/// </summary>
	public string[] m_LibraryPower = new string[]
	{
		"&1천상의 기사단&&2Heavenly Knights&", "&1왕실 근위대&&2Royal Guard&", "&1신성마법학회&&2Sacred Magic Society&",
		"&1발렌스 1사단&&2Valence I Division&", "&1붉은 암살단&&2Red Assassins&", "&1어둠의 항해 의회&&2Dark Nautical Council&",
	};
	public string[] m_LibraryHero = new string[]
	{
		"&1멘토르&&2Mentor&", "&1시토르&&2Sitor&", "&1모피어&&2Mophier&", "&1파르&&2Parr&", "&1큐브린&&2Kubrin&",
		"&1네프렌&&2Nefren&", "&1루아&&2Lua&", "&1라이프&&2Laif&", "&1로렐&&2Lorelie&",
	};

	public GameTextData()
	{
		// Twenty-one slots: index 0 is the none entry, and each index from 1 to 20 gets a rank
		// name built from its own number.
		m_ProfessionsLevel = new string[21];
		m_ProfessionsLevel[0] = "&1없음&&2None&";
		for (int i = 1; i < m_ProfessionsLevel.Length; i++)
		{
			m_ProfessionsLevel[i] = "&1" + i + "단계&&2Rank " + i + "&";
		}
	}

	private static string[] TOTypeText(string[] _add, string[] _recovery)
	{
		// The length is TOType_HPRegen plus the recovery count. For example, if TOType_HPRegen is
		// 101, the five recovery names give 106 slots. Indices 0 to 34 take the 35 stat names, 35
		// to 100 stay empty, and 101 to 105 take the recovery names.
		string[] texts = new string[(int)TOType.TOType_HPRegen + _recovery.Length];
		for (int i = 0; i < texts.Length; i++)
		{
			// The _add check comes first, so an _add entry would win over a recovery name at the
			// same index.
			texts[i] = i < _add.Length ? _add[i] : i >= (int)TOType.TOType_HPRegen ? _recovery[i - (int)TOType.TOType_HPRegen] : string.Empty;
		}
		return texts;
	}

	// 표를 읽은 뒤 : 아이템 종류 이름 (없는 종류는 빈 문자열)
	public void SetItemType(CSVGameData _data)
	{
		// Sized so that ItemMinorType_CashOpenSubjugation is the last valid index. Every slot
		// starts as an empty string, so a kind with no row reads as empty rather than null.
		// Calling this again replaces the whole array.
		m_ItemType = new string[(int)ItemMinorType.ItemMinorType_CashOpenSubjugation + 1];
		for (int i = 0; i < m_ItemType.Length; i++)
		{
			m_ItemType[i] = string.Empty;
		}
		foreach (DB_DATA_ITEMMINORKIND_NAME row in _data.m_ItemMinorKindName.Values)
		{
			// Rows whose kind falls outside 0 to length minus 1 are skipped. When two rows share a
			// kind, the one enumerated last wins.
			if (row.ItemMinorKind >= 0 && row.ItemMinorKind < m_ItemType.Length)
				m_ItemType[row.ItemMinorKind] = row.Name;
		}
	}
}
