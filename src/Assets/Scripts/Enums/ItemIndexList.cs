// 돈 / 재화 아이템의 Index (GameFontManager 의 주석: 7 금화 주머니 ~ 18)
public enum ItemIndexList
{
	Js_Item_ItemGoldBag = 7,
	Js_Item_ItemGold = 8,
	Js_Item_CoinCopper = 9,
	Js_Item_CoinSilver = 10,
	Js_Item_CoinGold = 11,
	Js_Item_CoinPlatinum = 12,
	Js_Item_CoinCraft = 13,
	Js_Item_CoinPvP = 14,
	Js_Item_RuneCrystal = 15,
	Js_Item_EnergonCube = 16,
	Js_Item_Amalgam = 17,
	Js_Item_AmalgamX2 = 18
}
