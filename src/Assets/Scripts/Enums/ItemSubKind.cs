// 낚시 도구의 MinorKind (GamePopupManager.FishingPopupUpdate 의 69 / 70)
public enum ItemSubKind
{
	Item_Bait = 69,
	Item_Reel = 70
}
