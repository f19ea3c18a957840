/// <summary>
/// Option popup tabs, implicitly game setup 0, graphic setup 1 and account 2.
/// </summary>
public enum OptionPopupType
{
	Type_GameSetup,
	Type_GraphicSetup,
	Type_Account
}
