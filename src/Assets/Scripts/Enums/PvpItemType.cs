// PVP 아이템 구매
public enum PvpItemType
{
	PvpItemType_Buy = 1
}
