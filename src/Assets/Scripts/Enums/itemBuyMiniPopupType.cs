// 캐시 상점 구매 팝업 종류
public enum itemBuyMiniPopupType
{
	Type_None = 0,
	Type_NormalItem = 1,
	Type_RaceChangeItemBuy = 2,
	Type_NickNameChangeItem = 3,
	Type_ChrClassCampItemBuy = 4,
	Type_CampChangeItemBuy = 5
}
