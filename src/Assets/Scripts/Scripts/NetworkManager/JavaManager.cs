using UnityEngine;

// 안드로이드(자바) 쪽 기기 정보 창구 (NetworkManager.m_JavaManager)
public class JavaManager
{
	// 기기 국가 코드 : 게임 언어 설정에서 정한다
	public string GetCountryCode()
	{
		switch (ExtensionTools.m_languageType)
		{
		case SystemLanguage.Korean:
			return "KR";
		}
		return "US";
	}
}
