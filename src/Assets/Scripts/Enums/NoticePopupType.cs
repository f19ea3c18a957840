/// <summary>
/// Notice popup kinds: main notice 1, privacy policy 2 and terms of service 3, with None at 0.
/// </summary>
public enum NoticePopupType
{
	Type_None = 0,
	Type_MainNotice = 1,
	Type_PrivacyPolicy = 2,
	Type_TermsofService = 3
}
