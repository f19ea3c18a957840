/// <summary>
/// Loading background choice: gray 1 or title 2, with None at 0.
/// </summary>
public enum LoadType
{
	Type_None = 0,
	Type_GrayBackGround = 1,
	Type_TitleBackGround = 2
}
