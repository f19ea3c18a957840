// 인벤토리를 연 곳
public enum InventoryOpenPos
{
	Open_None = 0,
	Open_MakingPopup = 1,
	Open_Fishing = 2,
	Open_TradeUserPopup = 3,	// 거래 상대 확인 팝업
	Open_TradePopup = 4,	// 거래 확인 팝업
	Open_NpcQuestRewardItem = 5,
	Open_ShopPopupSell = 6,	// 판매 가능한 아이템
	Open_ShopPopupBuy = 7,	// 구매 상점 팝업
	Open_TradePopupInventory = 8,	// 거래 인벤토리 팝업
	Open_Chatting = 9,	// 채팅 아이템 팝업
	Open_TargerStats = 10,
	Open_SocialUserStatus = 11,
	Open_PopupQuestRewardItem = 12,
	Open_StatsPopup = 13,
	Open_PostPopup = 14,
	Open_BanksPopup = 15
}
