/*
 * Turns language-tagged strings such as "&1...&&2...&" into the text for the current language.
 * SystemLanguageChange sets the shared static m_languageType, and
 * GetAutoParseIdxFromLanguageString maps it to a tag digit. AutoParse splits a string into
 * digit-keyed pieces, and MyLanguageString picks the piece for that digit. The race, class and
 * camp helpers build fixed two-language strings and pass them through MyLanguageString.
 */
using UnityEngine;
using System.Text;

public class ExtensionTools : MonoBehaviour {
	/// <summary>
	/// Until SystemLanguageChange runs, this holds the enum's default value, which maps to index 0.
	/// </summary>
	public static SystemLanguage m_languageType;

	//언어변경
	public static void SystemLanguageChange(LanguageOption _languahe)
	{
		// Options other than Korean and English leave the previous language in place.
		switch(_languahe)
		{
		case LanguageOption.Korean:
			m_languageType = SystemLanguage.Korean;
			break;
		case LanguageOption.English:
			m_languageType = SystemLanguage.English;
			break;
		}
	}

	public static int GetAutoParseIdxFromLanguageString()
	{
		// Korean maps to tag 1 and English to tag 2. Any other language maps to 0, which the
		// strings built below don't carry, so lookups with it return null.
		switch(m_languageType)
		{
		case SystemLanguage.Korean:
			return 1;
		case SystemLanguage.English:
			return 2;
		}	
		return 0;
	}

	public static string GetLanguageString(string _string, int _languageIdx)
	{
		AutoParse autoParse = new AutoParse(_string);
		return autoParse.GetStringByIdx(_languageIdx);
	}

	public static string MyLanguageString(string _string)
	{
		int idx = GetAutoParseIdxFromLanguageString();
		AutoParse autoParse = new AutoParse(_string);	
		return autoParse.GetStringByIdx(idx);
	}

	public static string RaceString(int _race)
	{
		string str = string.Empty;
		// Values the switch doesn't list fall back to the first entry; the same holds in
		// ClassString and CampString.
		switch((Race)_race)
		{
		case Race.Race_Haroo:
			str = "&1하루&&2Haroo&";
			break;
		case Race.Race_Turk:
			str = "&1투르크&&2Turk&";
			break;
		case Race.Race_CorruptedHaroo:
			str = "&1타락한 하루&&2CorruptedHaroo&";
			break;
		case Race.Race_CorruptedTurk:
			str = "&1타락한 투르크&&2CorruptedTurk&";
			break;
		case Race.Race_Human:
			str = "&1인간&&2Human&";
			break;
		default:
			str = "&1하루&&2Haroo&";
			break;
		}

		return MyLanguageString(str);
	}

	public static string ClassString(int _class)
	{
		string str = string.Empty;
		
		switch((Class)_class)
		{
		case Class.Class_Warrior:
			str = "&1전사&&2Warrior&";
			break;
		case Class.Class_Hunter:
			str = "&1헌터&&2Hunter&";
			break;
		case Class.Class_Necromancer:
			str = "&1강령술사&&2Warlock&";
			break;
		case Class.Class_Paladin:
			str = "&1성기사&&2Paladin&";
			break;
		case Class.Class_Rogue:
			str = "&1암살자&&2Rogue&";
			break;
		case Class.Class_Mage:
			str = "&1마법사&&2Mage&";
			break;
		default:
			str = "&1전사&&2Warrior&";
			break;
		}		
		return MyLanguageString(str);
	}

	public static string CampString(int _camp)
	{
		string str = string.Empty;
		
		switch((CampType)_camp)
		{
		case CampType.CampType_Birr:
			str = "&1비르&&2Birr&";
			break;
		case CampType.CampType_Phemina:
			str = "&1페미나&&2Phemina&";
			break;
		default:
			str = "&1비르&&2Birr&";
			break;
		}
		
		return MyLanguageString(str);
	}

	public static string StringAppend(string _value0, string _value1)
	{
		StringBuilder sb = new StringBuilder();
		sb.Append(_value0);
		sb.Append(_value1);
		return sb.ToString();
	}
	
	public static string StringAppend(string _value0, string _value1, string _value2)
	{
		StringBuilder sb = new StringBuilder();
		sb.Append(_value0);
		sb.Append(_value1);
		sb.Append(_value2);
		return sb.ToString();
	}
	
	public static string StringAppend(string _value0, string _value1, string _value2, string _value3)
	{
		StringBuilder sb = new StringBuilder();
		sb.Append(_value0);
		sb.Append(_value1);
		sb.Append(_value2);
		sb.Append(_value3);
		return sb.ToString();
	}




	public class AutoParse 
	{
		/// <summary>
		/// The text is split on '&amp;', and empty pieces are dropped. For example,
		/// "&amp;1A&amp;&amp;2B&amp;" splits into "1A" and "2B", giving {1:"A", 2:"B"}.
		/// </summary>
		char[] c_Seperator = new char[] { '&', '&' };
		System.Collections.Generic.Dictionary<int, string> m_Data = new System.Collections.Generic.Dictionary<int, string>();

		public AutoParse(string _text) 
		{
			// Text with no '&', including an empty string, is stored under both 1 and 2, so either
			// language returns it unchanged.
			if ( _text.Contains("&") == false )
			{
				m_Data.Add(1, _text);
				m_Data.Add(2, _text);
				return;
			} 
			string[] Strs = _text.Split(c_Seperator, System.StringSplitOptions.RemoveEmptyEntries);

			int value = 0;
			foreach ( var data in Strs )
			{
				// Only the first character is read as the key, so tags are single digits. Pieces
				// that don't start with a digit are skipped, and a repeated digit makes
				// Dictionary.Add throw.
				bool ret = int.TryParse(data.Substring(0, 1), out value );
				if (ret == true)
				{
					m_Data.Add(value, data.Substring(1));
				}
			}
		}

		public string GetStringByIdx(int _idx)
		{
			string data = string.Empty;
			// On a miss, TryGetValue sets data to null, so an absent tag returns null rather than
			// an empty string.
			m_Data.TryGetValue(_idx, out data );
			return data;
		}
	}
}
