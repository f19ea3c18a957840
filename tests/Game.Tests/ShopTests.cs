// Jobs F1–F7 and F9: the NPC shop (tabs, buying with the PvP-rank requirement), the cash shop (tabs, buying with game currency,
// race change, the real-money product through the unpaid store, payment help), and the placeholders of the first commit
// (name change); through the player's scene with the stand-in server, and the purchase path's rules.
using System;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using SyncClient;
using Xunit;
using static GameSession;

[Collection("Engine")]
public class ShopTests
{
	const string c_Me = "{\"Data1\":1}";

	/// <summary>
	/// Opens the cash shop in an in-game session through the popup manager. The tab it opens on
	/// lists the race change as its first row.
	/// </summary>
	static GameSession CashShop()
	{
		GameSession s = GameSession.InGame();
		s.Run("call GamePopupManager OpenPopup UI/Popup_CashShop");
		return s;
	}

	[Fact]
	public void NpcShopAsksForTheStoresItemsListsThemAndSwitchesTabs()
	{
		// the merchant's talk list offers his weapon shop
		GameSession s = GameSession.InGame();
		QuestTests.NpcIn(s, 1001);
		// The merchant is clicked only after m_PostMoveState clears, once the character has
		// arrived beside the NPC.
		Assert.True(s.Until(() => !PlayerScene.Get<CharacterManager>().m_PostMoveState));
		s.Run("click Npc_Merchant(Clone)");
		s.Run("call GameNpcTalktManager NpcTalk");
		// The fourth entry of the merchant's talk list is his shop; clicking it asks the server
		// for that store's items.
		Assert.Contains("m_QuestLavel \"무기 상점\"", s.Show("GameController/m_TalkMainUI/m_QusetViewobject/m_QusetListItem(Clone)#4"));
		s.Run("click GameController/m_TalkMainUI/m_QusetViewobject/m_QusetListItem(Clone)#4");
		Assert.True(s.Received("C2SStoreItemList"));
		// The last argument is the store tab: 1 for the weapons asked here, and 2 once the armour
		// tab is clicked below.
		Assert.EndsWith(",1]", s.Args("C2SStoreItemList"));
		// The server answers with two items. The popup then names the shop and shows the count of
		// listed items, 2, against 20.
		s.Server("S2CStoreItemList [" + c_Me + ",1,[{\"Index\":10001,\"ItemKind\":1,\"MajorKind\":2,\"MinorKind\":42,\"TierLevel\":1,\"Quality\":1,\"Count\":1},"
			+ "{\"Index\":20001,\"ItemKind\":1,\"MajorKind\":1,\"MinorKind\":3,\"TierLevel\":1,\"Quality\":1,\"Count\":1}]]");
		string shop = s.Show("UI/Popup_shop");
		Assert.Contains("무기 상점", shop);
		Assert.Contains("2 / 20", shop);

		s.Run("click UI/Popup_shop/TabArmor");
		Assert.True(s.Until(() => s.Args("C2SStoreItemList").EndsWith(",2]")), "armour tab not asked for");
	}

	[Fact]
	public void BuyingFromTheNpcShopShowsTheRankNeededAndSendsItemBuy()
	{
		GameSession s = GameSession.InGame();
		// Opening the weapon shop directly skips the NPC talk; the server's list still fills the
		// grid.
		s.Run("call GamePopupManager ShopPopupOpen StoreType_Weapon");
		// the sword needs a battle point of 0.15 (raw 1500): the first rank above it is rank 2 (2000)
		s.Server("S2CStoreItemList [" + c_Me + ",1,[{\"Index\":20001,\"ItemKind\":1,\"MajorKind\":1,\"MinorKind\":3,\"TierLevel\":1,\"Quality\":1,\"Count\":1,"
			+ "\"RequireKind\":1,\"RequireValue\":0.15}]]");
		// The only slot opens the item info panel, which carries the item's name and the rank
		// needed to buy it.
		s.Run("click UI/Popup_shop/Grid/ItemSlot(Clone)");
		string info = s.Show("UI/ItemInfo");
		Assert.Contains("견습 한손검", info);
		Assert.Contains("2등급 이상 구매 가능", info);

		// The info panel's main button buys. The request ends with the store tab 1, the item index
		// 20001 and the count 1.
		s.Run("call GamePopupManager GameItemMainButton UI/ItemInfo");
		Assert.True(s.Received("C2SItemBuy"));
		Assert.EndsWith(",1,20001,1]", s.Args("C2SItemBuy"));
	}

	[Fact]
	public void CashShopTabsListTheItemsOfTheirCurrency()
	{
		GameSession s = CashShop();
		// Each tab lists only the rows priced in its own currency, so the first tab holds the race
		// change at 50 ryugen but not the gold potion bundle.
		string ryugen = s.Show("UI/Popup_CashShop/Scroll");
		Assert.Contains("종족 변경권", ryugen);
		Assert.Contains("50 류겐", ryugen);
		Assert.DoesNotContain("물약 꾸러미", ryugen);

		s.Run("click UI/Popup_CashShop/TopRuby");
		string ruby = s.Show("UI/Popup_CashShop/Scroll");
		Assert.Contains("20 루비", ruby);
		// The ruby tab also holds a row priced in won: the real-money product bought further down.
		Assert.Contains("1,000 원", ruby);
		Assert.DoesNotContain("종족 변경권", ruby);

		s.Run("click UI/Popup_CashShop/TopGold");
		string gold = s.Show("UI/Popup_CashShop/Scroll");
		Assert.Contains("물약 꾸러미", gold);
		Assert.Contains("100 골드", gold);
		Assert.DoesNotContain("루비", gold);
	}

	[Fact]
	public void CashItemBoughtWithGoldSendsPurchaseCashItemAndShowsTheResult()
	{
		GameSession s = CashShop();
		s.Run("click UI/Popup_CashShop/TopGold");
		// The gold tab's first buy button opens the normal buy mini-popup, whose OK sends the
		// purchase.
		s.Run("click UI/Popup_CashShop/Scroll/Grid/CashRow(Clone)/m_BuyButton");
		Assert.Contains("물약 꾸러미", s.Show("UI/Popup_CashShop/BuyItem"));
		s.Run("click UI/Popup_CashShop/BuyItem/OK");
		Assert.True(s.Received("C2SPurchaseCashItem"));
		// Both bracketed lists are empty for an ordinary item; a race change fills the first one
		// with the chosen race.
		Assert.EndsWith(",3,1,60005,1,[],[]]", s.Args("C2SPurchaseCashItem"));
		// The mini-popup is closed as soon as the request goes out, before the server answers.
		Assert.False(PlayerScene.Get<GamePopupCashShop>().m_NormalItemBuyFunc.gameObject.activeSelf);

		// A result of 0 is shown in the confirmation popup as a successful purchase.
		s.Server("S2CPurchaseCashItem [" + c_Me + ",0]");
		Assert.Contains("구매를 성공하였습니다.", s.Show("UI/Identify"));
	}

	[Fact]
	public void RaceChangeSendsTheChosenRaceAndAsksToReconnect()
	{
		GameSession s = CashShop();
		s.Run("click UI/Popup_CashShop/Scroll/Grid/CashRow(Clone)/m_BuyButton");
		Assert.Contains("원하는 종족을 선택해 주세요.", s.Show("UI/Popup_CashShop/BuyRace"));
		// Race1 selects Race_Haroo, which the request then carries in its first list.
		s.Run("click UI/Popup_CashShop/BuyRace/Race1");
		s.Run("click UI/Popup_CashShop/BuyRace/OK");
		Assert.True(s.Received("C2SPurchaseCashItem"));
		Assert.EndsWith(",1,1,60002,1,[" + (int)Race.Race_Haroo + "],[]]", s.Args("C2SPurchaseCashItem"));

		// The server's result for the used item makes the client tell the player that the game
		// will reconnect.
		s.Server("S2CUseCashItemResult [" + c_Me + ",83,0,1]");
		Assert.Contains("게임을 다시 접속합니다.", s.Show("UI/Identify"));
	}

	[Fact]
	public void RealMoneyProductIsUnpaidUnlessTheTestPaysThenSendsTheReceipt()
	{
		// as in a fresh player process: the store answers this scene's IAPManager (its controller is static)
		foreach (string field in new[] { "m_StoreController", "m_StoreExtensionProvider" })
			typeof(IAPManager).GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		// Reset clears any payment queued by an earlier test, so the first purchase below goes
		// unpaid.
		StandIn.Store.Reset();
		GameSession s = CashShop();
		s.Run("click UI/Popup_CashShop/TopRuby");
		s.Run("click UI/Popup_CashShop/Scroll/Grid/CashRow(Clone)/m_BuyButton");
		s.Run("click UI/Popup_CashShop/BuyItem/OK");
		// An unpaid purchase fails in the store with the product id. Neither the receipt request
		// nor a game-currency purchase is sent in its place.
		Assert.True(s.Printed("OnPurchaseFailed: FAIL. Product: 'ruby_100'"));
		Assert.False(s.Received("C2SPurchaseCash", 20));
		Assert.False(s.Printed("< C2SPurchaseCashItem "));
		// nor can a typed call send a receipt
		s.Run("call NetworkManager C2SPurchaseCash 60001 ruby_100 ruby_100 forged {}");
		Assert.False(s.Received("C2SPurchaseCash", 20));

		// a Google receipt: its Payload holds the json the server checks
		string payload = JsonSerializer.Serialize(new { json = "{\"orderId\":\"GPA.1\"}", signature = "sig" });
		// PayNextPurchase lets only the next store purchase succeed, with this receipt; its
		// Payload nests the Google json and signature as a string.
		StandIn.Store.PayNextPurchase(JsonSerializer.Serialize(new { Store = "GooglePlay", TransactionID = "GPA.1", Payload = payload }));
		s.Run("click UI/Popup_CashShop/Scroll/Grid/CashRow(Clone)/m_BuyButton");
		s.Run("click UI/Popup_CashShop/BuyItem/OK");
		Assert.True(s.Received("C2SPurchaseCash"));
		string args = s.Args("C2SPurchaseCash");
		// The trailing brace is trimmed so the check still holds if the sent UUID carries fields
		// after Data1.
		Assert.StartsWith("[" + c_Me.TrimEnd('}'), args);
		// After the UUID come the item index 60001 and the product id twice. The value after them
		// starts with standin- rather than the receipt's TransactionID.
		Assert.Contains(",60001,\"ruby_100\",\"ruby_100\",\"standin-", args);
		// The last argument is the json taken out of the Payload, escaped again as a string inside
		// the argument array.
		Assert.EndsWith(",\"{\\\"orderId\\\":\\\"GPA.1\\\"}\"]", args);
		// Once the receipt is sent, the system line reports the 100 rubies bought.
		Assert.Equal("루비 100개를 구매하였습니다.", SystemLine);
	}

	[Fact]
	public void PaymentHelpShowsTheCashTextAndOpensAMailWithThePlayersDetails()
	{
		GameSession s = CashShop();
		s.Run("click UI/Popup_CashShop/PaymentHelpButton");
		Assert.Contains("결제 문의는 메일로 보내 주세요.", s.Show("UI/Popup_CashShop/PaymentHelp"));
		s.Run("click UI/Popup_CashShop/PaymentHelp/Mail");
		// Only the last OpenURL line is checked, so an earlier open in the output cannot match.
		string mail = s.Output.Split('\n').Last(l => l.StartsWith("OpenURL: "));
		Assert.StartsWith("OpenURL: mailto:payment-help@mail.example?subject=", mail);
		// The body is percent-encoded: %20 is a space, %3A a colon and %0A a newline. The nick
		// comes from the session's player.
		Assert.Contains("User%20Nick%20%3A%20Tester%0A", mail);
		Assert.Contains("User%20Email%20%3A%20player%40example.com%0A", mail);
	}

	[Fact]
	public void CashPurchaseIsRefusedInAnInstanceNameChangeIsInPreparationAndTheRaceMustBeAnother()
	{
		GameSession s = CashShop();
		GamePopupCashShop cash = PlayerScene.Get<GamePopupCashShop>();
		// The first row's buy button is the race change, so this command opens the race popup
		// whenever buying is allowed.
		const string race = "click UI/Popup_CashShop/Scroll/Grid/CashRow(Clone)/m_BuyButton";

		// In an instance, a cash purchase is refused before any mini-popup opens. m_OrderType is
		// put back to Order_Game so the rest of the test can buy.
		s.NM.m_OrderType = ClientOrderType.Order_Instance;
		s.Run(race);
		Assert.Equal(Ment(ClientLogType.Type_IndunCashLimit), SystemLine);
		Assert.Equal(itemBuyMiniPopupType.Type_None, cash.m_CurrentBuyMiniPopup);
		s.NM.m_OrderType = ClientOrderType.Order_Game;

		// the name change (F7, the second row) stays "in preparation", as in the first commit
		s.Run("click UI/Popup_CashShop/Scroll/Grid/CashRow(Clone)#2/m_BuyButton");
		Assert.Equal(Ment(ClientLogType.Type_PreparationService), SystemLine);
		Assert.Equal(itemBuyMiniPopupType.Type_None, cash.m_CurrentBuyMiniPopup);
		s.Run(race);
		Assert.Equal(itemBuyMiniPopupType.Type_RaceChangeItemBuy, cash.m_CurrentBuyMiniPopup);

		// OK with no race chosen sends nothing; my own race cannot be chosen
		s.Run("click UI/Popup_CashShop/BuyRace/OK");
		Assert.False(s.Received("C2SPurchaseCashItem", 20));
		s.Run(race);
		// With the player's own race set to Race_Turk, clicking Race2 leaves the choice at
		// Race_None, while Race1 is still accepted.
		s.NM.m_MyClient.m_UserCon.RACE = (int)Race.Race_Turk;
		s.Run("click UI/Popup_CashShop/BuyRace/Race2");
		Assert.Equal(Race.Race_None, cash.m_RaceChangeItemBuyFunc.m_CurrentClickRace);
		s.Run("click UI/Popup_CashShop/BuyRace/Race1");
		Assert.Equal(Race.Race_Haroo, cash.m_RaceChangeItemBuyFunc.m_CurrentClickRace);
	}

	[Fact]
	public void PricesReadTheColumnOfTheirCurrency()
	{
		// Start is used instead of InGame, and the loop waits until the cash shop is bound to its
		// data before any price is read.
		GameSession s = GameSession.Start();
		GamePopupCashShop cash = PlayerScene.Get<GamePopupCashShop>();
		Assert.True(s.Until(() => cash.m_GameData != null), "cash shop not bound");
		// Each price column holds 10,000 per unit: BasisPrice 10000 shows as 1 gold, RubyPrice
		// 20000 as 2 rubies and RyugenPrice 30000 as 3 ryugen.
		DB_GamePropertyItemData item = new DB_GamePropertyItemData { BasisPrice = 10000, RubyPrice = 20000, RyugenPrice = 30000, Dollar = 40000 };
		// MinusPriceKind picks the column GetPriceStr reads; the other columns do not change the
		// result.
		item.MinusPriceKind = (int)MinusPlusPriceWorkType.MinusPlusPriceWorkType_BasisPrice;
		Assert.Equal("1 골드", cash.GetPriceStr(item));
		item.MinusPriceKind = (int)MinusPlusPriceWorkType.MinusPlusPriceWorkType_RubyPrice;
		Assert.Equal("2 루비", cash.GetPriceStr(item));
		item.MinusPriceKind = (int)MinusPlusPriceWorkType.MinusPlusPriceWorkType_RyugePrice;
		Assert.Equal("3 류겐", cash.GetPriceStr(item));
		// dollars show in won, a thousand to the dollar, in Korean
		item.MinusPriceKind = (int)MinusPlusPriceWorkType.MinusPlusPriceWorkType_Dollar;
		// Dollar 40000 stands for 4 dollars, which show as 4,000 won.
		Assert.Equal("4,000 원", cash.GetPriceStr(item));
	}
}
