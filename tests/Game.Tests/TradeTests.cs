// Job F8: player trade (answering a request, items in and out, gold, ready, complete, quit), through the player's scene with
// the stand-in server playing the other player's side; and the trade's gold input and state rules.
using System.Collections.Generic;
using System.Linq;
using SyncClient;
using Xunit;
using static GameSession;

[Collection("Engine")]
public class TradeTests
{
	/// <summary>
	/// my id as the messages carry it (Data1 1); the trader's below is Data1 2, which lets Args
	/// tell the two apart.
	/// </summary>
	const string c_Me = "{\"Data1\":1}";
	const string c_Trader = "{\"Data1\":2}";
	/// <summary>
	/// a one-count item in inventory slot 4; the lock test copies it into slot 5 with Locked set.
	/// </summary>
	const string c_Sword = "{\"Index\":20001,\"ItemKind\":1,\"MajorKind\":1,\"MinorKind\":3,\"TierLevel\":1,\"Quality\":1,\"Count\":1,\"StoragePos\":4,\"State\":1}";

	/// <summary>
	/// looked up from the scene on each read, so an assert sees the popup as it is at that moment.
	/// </summary>
	static GamePopupTrade Trade { get { return PlayerScene.Get<GamePopupTrade>(); } }

	// in the world with 500 gold, another player beside me
	static GameSession WithTrader()
	{
		GameSession s = GameSession.InGame();
		// 500 gold is the ceiling the gold input test clamps to.
		s.Server("S2CUserCoin [" + c_Me + ",0,500]");
		s.Server("S2CClientIn [{\"PILOT\":1,\"UUID\":" + c_Trader + ",\"NAME\":\"Trader\",\"LEVEL\":5,\"ACLASS\":1,\"RACE\":30,\"GENDER\":1,\"MODELIDX\":301,"
			+ "\"RUNSPEED\":5},{\"X\":102,\"Y\":0,\"Z\":100,\"m_Width\":1,\"m_Height\":2,\"m_Depth\":1},{\"X\":0,\"Y\":0,\"Z\":0},{\"X\":1,\"Y\":1,\"Z\":1}]");
		return s;
	}

	// the trader asks, I accept, the server opens the trade
	static GameSession Trading()
	{
		// the same request, accept and start steps the first test checks one by one, asserted only
		// as far as the window opening.
		GameSession s = WithTrader();
		s.Server("S2CTradeAccept [" + c_Trader + ",\"Trader\"," + c_Me + ",1]");
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Received("C2STradeAccept"));
		s.Server("S2CTradeStart [" + c_Trader + "," + c_Me + "]");
		Assert.True(Trade.gameObject.activeSelf);
		return s;
	}

	[Fact]
	public void TradeAnswersARequestTradesItemsAndGoldAndCompletes()
	{
		GameSession s = WithTrader();
		s.Server("S2CTradeAccept [" + c_Trader + ",\"Trader\"," + c_Me + ",1]");
		Assert.Contains("Trader님이 거래를 신청하셨습니다.", s.Show("UI/Identify"));
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Received("C2STradeAccept"));
		// the accept answers with the trader's id first and ends with 1; the automatic declines
		// end with 0.
		Assert.StartsWith("[{\"Data1\":2,", s.Args("C2STradeAccept"));
		Assert.EndsWith(",1]", s.Args("C2STradeAccept"));
		s.Server("S2CTradeStart [" + c_Trader + "," + c_Me + "]");
		Assert.Contains("Lv.5 Trader", s.Show("UI/Popup_Trade"));

		// an item of my inventory goes in, the server shows it on my side, and it comes out again
		s.Server("S2CItemList [" + c_Me + ",1,[" + c_Sword + "]]");
		s.Run("click UI/Popup_Inventory/m_Grid/ItemSlot(Clone)");
		s.Run("call GamePopupManager GameItemMainButton UI/ItemInfo");
		Assert.True(s.Received("C2STradeItem"));
		// the flag before the item is 1 for putting an item in and 0 for taking it out.
		Assert.Contains(",1,{", s.Args("C2STradeItem"));
		s.Server("S2CTradeItem [" + c_Me + "," + c_Trader + ",1," + c_Sword + "]");
		Assert.Equal(20001, Trade.m_MyRegisterItems[0].m_MyData.Index);
		s.Run("click UI/Popup_Trade/My0");
		s.Run("call GamePopupManager GameItemMainButton UI/ItemInfo");
		Assert.True(s.Until(() => s.Count("C2STradeItem") == 2));
		Assert.Contains(",0,{", s.Args("C2STradeItem"));

		// gold in whole coins, sent scaled
		s.Run("type UI/Popup_Trade/GoldInput 200");
		// typing alone sends the gold; no button press is needed.
		Assert.True(s.Received("C2STradeGold"));
		Assert.EndsWith(",200]", s.Args("C2STradeGold"));

		// ready, the server agrees, complete, the server completes
		s.Run("click UI/Popup_Trade/Ready");
		Assert.True(s.Received("C2STradeReady"));
		s.Server("S2CTradeReady [" + c_Me + "," + c_Trader + ",1]");
		// the complete button appears only after the server reports my side ready.
		Assert.True(Trade.m_TradeCompleteButton.activeSelf);
		s.Run("click UI/Popup_Trade/Complete");
		Assert.True(s.Received("C2STradeComplete"));
		// counted before the completion so the Until below only passes on a storage list asked for
		// after it.
		int lists = s.Count("C2SStorageList");
		s.Server("S2CTradeComplete [" + c_Me + "," + c_Trader + ",1,[],0,[],0]");
		Assert.False(Trade.gameObject.activeSelf);
		Assert.True(s.Until(() => s.Count("C2SStorageList") > lists));
	}

	[Fact]
	public void GoldInputIsNeverBelowZeroNorAboveMyGoldAndTakesMyReadyBack()
	{
		GameSession s = Trading();
		string[] typed = { "-5", "abc", "501", "499" };
		// traced pairwise: "-5" and "abc" send 0, "501" is clamped to the 500 from WithTrader,
		// "499" goes through as typed.
		string[] sent = { ",0]", ",0]", ",500]", ",499]" };
		for (int i = 0; i < typed.Length; ++i)
		{
			s.Run("type UI/Popup_Trade/GoldInput " + typed[i]);
			// each typed value must add one more gold message before its last arguments are read.
			Assert.True(s.Until(() => s.Count("C2STradeGold") == i + 1), "gold " + typed[i] + " not sent");
			Assert.EndsWith(sent[i], s.Args("C2STradeGold"));
		}
		Assert.Equal(0, s.Count("C2STradeReady"));

		// once I am ready, changing the gold first takes my ready back
		s.Server("S2CTradeReady [" + c_Me + "," + c_Trader + ",1]");
		s.Run("type UI/Popup_Trade/GoldInput 100");
		Assert.True(s.Until(() => s.Count("C2STradeGold") == 5));
		// exactly one ready message, and it is an unready (0) sent for the fifth gold change.
		Assert.Equal(1, s.Count("C2STradeReady"));
		Assert.EndsWith(",0]", s.Args("C2STradeReady"));
	}

	[Fact]
	public void CompleteNeedsMyReadyAndTheOthersUnreadyTakesMineBack()
	{
		GameSession s = Trading();
		s.Run("call GamePopupManager TradeEnd");
		// without my ready, ending the trade sends no complete within the given wait.
		Assert.False(s.Received("C2STradeComplete", 20));

		s.Server("S2CTradeReady [" + c_Me + "," + c_Trader + ",1]");
		s.Server("S2CTradeReady [" + c_Trader + "," + c_Me + ",1]");
		Assert.Equal(TradeStageType.Type_Ready, Trade.m_TradeUserType);
		// the other side's ready alone makes the client send nothing.
		Assert.Equal(0, s.Count("C2STradeReady"));
		// the other player's unready makes the client send its own unready and drop its stage back
		// to Type_None.
		s.Server("S2CTradeReady [" + c_Trader + "," + c_Me + ",0]");
		Assert.True(s.Received("C2STradeReady"));
		Assert.EndsWith(",0]", s.Args("C2STradeReady"));
		Assert.Equal(TradeStageType.Type_None, Trade.m_TradeUserType);
	}

	[Fact]
	public void AnItemAlreadyInOrLockedIsNotSent()
	{
		GameSession s = Trading();
		string locked = c_Sword.Replace("\"StoragePos\":4", "\"StoragePos\":5,\"Locked\":1");
		s.Server("S2CItemList [" + c_Me + ",1,[" + c_Sword + "," + locked + "]]");
		// the slot 4 sword is already on my side, so choosing it again must give
		// Type_AlreadyRegistered.
		s.Server("S2CTradeItem [" + c_Me + "," + c_Trader + ",1," + c_Sword + "]");
		GamePopupManager gpm = PlayerScene.Get<GamePopupManager>();
		GamePopupInventory inventory = PlayerScene.Get<GamePopupInventory>();
		foreach ((int pos, ClientLogType ment) in new[] { (4, ClientLogType.Type_AlreadyRegistered), (5, ClientLogType.Type_LockedItem) })
		{
			// both items share Index 20001, so the slot is found by Index together with
			// StoragePos.
			UnityEngine.GameObject slot = inventory.GetTypeToItemFunc(new AItem { Index = 20001, StoragePos = pos }).gameObject;
			gpm.InventoryItemClick(slot);
			s.Run("call GamePopupManager GameItemMainButton UI/ItemInfo");
			Assert.Equal(Ment(ment), SystemLine);
		}
		// neither refusal reaches the server.
		Assert.Equal(0, s.Count("C2STradeItem"));
	}

	[Fact]
	public void RequestIsAutoDeclinedWhenTradeIsOffAndWhileTrading()
	{
		GameSession s = WithTrader();
		// turns trade mode off; the second press below turns it on again.
		s.Run("call OptionManager TradeModeButton");
		s.Server("S2CTradeAccept [" + c_Trader + ",\"Trader\"," + c_Me + ",1]");
		Assert.True(s.Received("C2STradeAccept"));
		Assert.EndsWith(",0]", s.Args("C2STradeAccept"));
		Assert.NotEqual(PopupEnumList.TradeAccept, PlayerScene.Get<GamePopupManager>().m_IdentifyPopupFunc.m_CurrentPopup);

		s.Run("call OptionManager TradeModeButton");
		s.Server("S2CTradeAccept [" + c_Trader + ",\"Trader\"," + c_Me + ",1]");
		Assert.Equal(PopupEnumList.TradeAccept, PlayerScene.Get<GamePopupManager>().m_IdentifyPopupFunc.m_CurrentPopup);
		s.Run("call GamePopupManager IdentifyPopUpOk");
		s.Server("S2CTradeStart [" + c_Trader + "," + c_Me + "]");
		// a request arriving while a trade is open is the third accept message, a decline, and the
		// open window stays.
		s.Server("S2CTradeAccept [" + c_Trader + ",\"Trader\"," + c_Me + ",1]");
		Assert.True(s.Until(() => s.Count("C2STradeAccept") == 3));
		Assert.EndsWith(",0]", s.Args("C2STradeAccept"));
		Assert.True(Trade.gameObject.activeSelf);
	}

	[Fact]
	public void QuitSendsTradeFailAndTheServersFailClosesTheWindow()
	{
		GameSession s = Trading();
		s.Run("click UI/Popup_Trade/Quit");
		Assert.True(s.Received("C2STradeFail"));
		// the fail message names my id first.
		Assert.StartsWith("[{\"Data1\":1,", s.Args("C2STradeFail"));
		s.Server("S2CTradeFail [" + c_Me + "," + c_Trader + "]");
		// the window closes only on the server's fail message.
		Assert.False(Trade.gameObject.activeSelf);
	}
}
