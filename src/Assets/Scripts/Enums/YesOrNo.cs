// AItem.Locked 등의 0 / 1
public enum YesOrNo
{
	YN_Yes = 1
}
