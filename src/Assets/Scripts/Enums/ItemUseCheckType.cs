// 주머니 아이템 사용 표시 (AItem.AgingStep)
public enum ItemUseCheckType
{
	Use = 1
}
