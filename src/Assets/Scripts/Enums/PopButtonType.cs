/// <summary>
/// Byte-backed popup button layouts numbered 0 to 4, where PopType_None aliases PopTypeNone at 0.
/// </summary>
public enum PopButtonType : byte
{
	PopTypeNone,
	PopTypeNoButton,
	PopTypeButtonOk,
	PopTypeButtonNo,
	PopTypeTwoButton,
	PopType_None = PopTypeNone
}
