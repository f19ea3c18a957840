/// <summary>
/// Kind of change to an item: add 1, modify 2 or delete 3, bounded by None 0 and End 4.
/// </summary>
public enum ItemStateType
{
	ItemStateType_None = 0,
	ItemStateType_Add = 1,
	ItemStateType_Modify = 2,
	ItemStateType_Delete = 3,
	ItemStateType_End = 4
}
