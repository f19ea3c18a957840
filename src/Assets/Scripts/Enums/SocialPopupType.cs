/// <summary>
/// Social popup tabs: friend, guild, lover and block as 1 to 4, with None at 0.
/// </summary>
public enum SocialPopupType
{
	Type_None = 0,
	Type_Friend = 1,
	Type_Guild = 2,
	Type_Lover = 3,
	Type_Block = 4
}
