// AItem.ItemKind: 1 이 아니면 귀속 표시 (GameItemInfo)
public enum ItemKind
{
	BindingType_None = 1
}
