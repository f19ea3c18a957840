// AItem.Identified: 0 미확인
public enum ItemIdentifyType
{
	NotIndentify = 0
}
