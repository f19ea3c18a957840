// 확장 메서드 모음 (언어 문자열 "&1한국어&&2English&" 파싱은 ExtensionTools 를 그대로 쓴다)
public static partial class JExtentionMethods
{
	// 현재 언어의 문자열
	public static string MyLanguageString(this string _string)
	{
		return ExtensionTools.MyLanguageString(_string);
	}

	// 지정한 언어 번호(1 한국어, 2 English)의 문자열
	public static string GetLanguageString(this string _string, int _languageIdx)
	{
		return ExtensionTools.GetLanguageString(_string, _languageIdx);
	}

	// 직업 번호(Class)의 이름
	public static string ClassString(this int _class)
	{
		return ExtensionTools.ClassString(_class);
	}

	// Uuid 의 128비트 해시: 같은 id 는 같은 해시
	public static int GetJHash(this SyncClient.Uuid _uuid)
	{
		int hash = (int)_uuid.Data1 ^ (_uuid.Data2 << 16 | _uuid.Data3);
		for (int i = 0; i < _uuid.Data4.Length; i += 4)
		{
			hash = hash * 31 ^ System.BitConverter.ToInt32(_uuid.Data4, i);
		}
		return hash;
	}
}
