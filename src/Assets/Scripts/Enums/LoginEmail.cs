/// <summary>
/// Login email provider choices, implicitly None 0, Google 1 and Facebook 2.
/// </summary>
public enum LoginEmail
{
	None,
	Google,
	Facebook
}
