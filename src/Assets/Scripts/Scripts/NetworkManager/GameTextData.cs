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

	public string[] m_ProfessionsItemQuality = new string[]
	{
		"&1전체&&2All&", "&1일반&&2Normal&", "&1고급&&2Uncommon&", "&1희귀&&2Rare&", "&1영웅&&2Heroic&", "&1전설&&2Legendary&", "&1신화&&2Mythic&",
	};

	// 열거형 값 순서로 만드는 표
	public string[] m_TOTypeOption;
	public string[] m_ItemType;
	public string[] m_LibraryChronicle;
	public string[] m_LibraryHero;
	public string[] m_LibraryPower;

	public GameTextData()
	{
		m_ProfessionsLevel = new string[21];
		m_ProfessionsLevel[0] = "&1없음&&2None&";
		for (int i = 1; i < m_ProfessionsLevel.Length; i++)
		{
			m_ProfessionsLevel[i] = "&1" + i + "단계&&2Rank " + i + "&";
		}

		m_TOTypeOption = EnumText(typeof(TOType));
		m_ItemType = EnumText(typeof(ItemMinorType));
		m_LibraryChronicle = EnumText(typeof(ChronicleListType));
		m_LibraryHero = EnumText(typeof(HeroListType));
		m_LibraryPower = EnumText(typeof(PowerListType));
	}

	// 값 자리에 이름 (앞의 "종류_" 는 뺀다), 빈 자리는 빈 문자열
	private static string[] EnumText(Type _enumType)
	{
		Array values = Enum.GetValues(_enumType);
		int length = 0;
		foreach (object value in values)
		{
			length = Math.Max(length, Convert.ToInt32(value) + 1);
		}

		string[] texts = new string[length];
		for (int i = 0; i < length; i++)
		{
			texts[i] = string.Empty;
		}

		foreach (object value in values)
		{
			int idx = Convert.ToInt32(value);
			if (idx < 0)
				continue;

			string name = Enum.GetName(_enumType, value);
			int cut = name.IndexOf('_');
			if (cut >= 0 && cut < name.Length - 1)
				name = name.Substring(cut + 1);

			texts[idx] = "&1" + name + "&&2" + name + "&";
		}
		return texts;
	}
}
