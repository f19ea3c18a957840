// The player's part of the scene for the NPC shop, the cash shop and the trade window: their tabs, row prefab, mini buy
// popups, payment help, trade slots and gold input, with their inspector bindings, as the real scene held them.
// Built by PlayerScene.Build.
using System.Collections.Generic;
using StandIn;
using UnityEngine;
using static PlayerScene;

public static class ShopScene
{
	// a tab button: its lit sprite "On" (the object its click hands on) and its label
	static GameObject Tab(Component _parent, string _name, MonoBehaviour _target, string _method, out UILabel _label)
	{
		GameObject on = new GameObject("On");
		GameObject tab = Bind(Child(_parent, _name), _target, _method, on);
		on.transform.SetParent(tab.transform, false);
		on.SetActive(false);
		_label = Child<UILabel>(tab.transform, "Label");
		return on;
	}

	public static void Build(Transform _ui)
	{
		GamePopupManager gpm = Get<GamePopupManager>();

		// NPC shop: the weapon, armour and accessory tabs
		GamePopupShop shop = Get<GamePopupShop>();
		string[] stores = { "Weapon", "Armor", "Accesory" };
		for (int i = 0; i < stores.Length; ++i)
		{
			GameObject tab = Child(shop, "Tab" + stores[i]);
			Bind(tab, gpm, "ShopTopTabButton", tab);
			shop.m_ButtonTop[i] = tab;
			shop.m_ButtonSprite[i] = Child(tab.transform, "On");
			shop.m_ButtonLabel[i] = Child<UILabel>(tab.transform, "Label");
		}
		shop.m_Grid = Child<UIGrid>(shop, "Grid");

		// cash shop: the Ryugen, Ruby and Gold tabs, each with its list of sub tabs
		GamePopupCashShop cash = Get<GamePopupCashShop>();
		string[] kinds = { "Ryugen", "Ruby", "Gold" };
		string[] subMethods = { "SubRyugenButtonClick", "SubRubyButtonClick", "SubGoldButtonClick" };
		cash.m_TopButtons = new List<GameObject>();
		cash.m_TopButtonLabels = new List<UILabel>();
		cash.m_TypeToPopup = new List<GameObject>();
		cash.m_RyugenSubButtons = new List<GameObject>();
		cash.m_RyugenSubButtonLabels = new List<UILabel>();
		cash.m_RubySubButtons = new List<GameObject>();
		cash.m_RubySubButtonLabels = new List<UILabel>();
		cash.m_GoldSubButtons = new List<GameObject>();
		cash.m_GoldSubButtonLabels = new List<UILabel>();
		List<GameObject>[] subs = { cash.m_RyugenSubButtons, cash.m_RubySubButtons, cash.m_GoldSubButtons };
		List<UILabel>[] subLabels = { cash.m_RyugenSubButtonLabels, cash.m_RubySubButtonLabels, cash.m_GoldSubButtonLabels };
		for (int i = 0; i < kinds.Length; ++i)
		{
			UILabel label;
			cash.m_TopButtons.Add(Tab(cash, "Top" + kinds[i], cash, "TopButtonClick", out label));
			label.text = kinds[i];
			cash.m_TopButtonLabels.Add(label);
			GameObject list = Child(cash, kinds[i] + "Tabs");
			list.SetActive(false);
			cash.m_TypeToPopup.Add(list);
			subs[i].Add(Tab(list.transform, "Sub0", cash, subMethods[i], out label));
			subLabels[i].Add(label);
		}
		UIScrollView scroll = Child<UIScrollView>(cash, "Scroll");
		cash.m_CashShopListScrollView = scroll;
		cash.m_CashShopListGrid = Child<UIGrid>(scroll, "Grid");
		cash.m_CashShopGrid = cash.m_CashShopListGrid.gameObject;
		// the row prefab the list is cloned from
		GameObject row = Child(cash, "CashRow");
		GameCashShopListFunc rowFunc = row.AddComponent<GameCashShopListFunc>();
		Engine.FillPlaceholders(rowFunc);
		rowFunc.m_BuyButton.AddComponent<UIButton>();
		row.SetActive(false);
		cash.m_CashShopListObject = row;

		// the mini buy popups (a plain item and the race change) with their OK and cancel buttons
		GameNormalItemBuyFunc normal = Child<GameNormalItemBuyFunc>(cash, "BuyItem");
		Engine.FillPlaceholders(normal);
		cash.m_NormalItemBuyFunc = normal;
		Bind(Child(normal, "OK"), cash, "ItemBuyOKButton");
		normal.gameObject.SetActive(false);
		RaceChangeItemBuyFunc race = Child<RaceChangeItemBuyFunc>(cash, "BuyRace");
		for (int i = 0; i < 3; ++i)
		{
			GameObject on = new GameObject("On");
			GameObject button = Bind(Child(race, "Race" + i), race, "RaceButtonClick", on);
			on.transform.SetParent(button.transform, false);
			race.m_RaceButtons.Add(on);
			race.m_RaceButtonsSprite.Add(button.AddComponent<UISprite>());
		}
		Engine.FillPlaceholders(race);
		cash.m_RaceChangeItemBuyFunc = race;
		Bind(Child(race, "OK"), cash, "ItemBuyOKButton");
		race.gameObject.SetActive(false);

		// payment help: the button that opens it, its text, and the mail button
		Bind(Child(cash, "PaymentHelpButton"), cash, "PaymentHelpButton");
		GameObject help = Child(cash, "PaymentHelp");
		cash.m_PaymentHelpInfoLabel = Child<UILabel>(help.transform, "Info");
		Bind(Child(help.transform, "Mail"), Get<IAPManager>(), "SendPaymentHelpEmail");
		help.SetActive(false);
		cash.m_PaymentHelpPopupObject = help;

		// trade: both sides' item slots, my gold input, ready, complete and quit
		GamePopupTrade trade = Get<GamePopupTrade>();
		for (int i = 0; i < 8; ++i)
		{
			GameObject mine = Child(trade, "My" + i);
			Engine.FillPlaceholders(mine.AddComponent<GameItemInfo>());
			Bind(mine, gpm, "MyTradeItemInfo", mine);
			trade.m_MyRegisterItems.Add(mine.GetComponent<GameItemInfo>());
			GameObject theirs = Child(trade, "User" + i);
			Engine.FillPlaceholders(theirs.AddComponent<GameItemInfo>());
			Bind(theirs, gpm, "OtherTradeItemInfo", theirs);
			trade.m_TradeUserRegisterItems.Add(theirs.GetComponent<GameItemInfo>());
		}
		trade.m_MyGoldInPut = Child<UIInput>(trade, "GoldInput");
		trade.m_MyGoldLabel = Child<UILabel>(trade.m_MyGoldInPut, "Label");
		trade.m_MyGoldInPut.label = trade.m_MyGoldLabel;
		EventDelegate.Add(trade.m_MyGoldInPut.onSubmit, new EventDelegate(gpm, "GoldInputOnEnd"));
		trade.m_TradeReadyButton = Bind(Child(trade, "Ready"), gpm, "TradeReady");
		trade.m_TradeCompleteButton = Bind(Child(trade, "Complete"), gpm, "TradeEnd");
		Bind(Child(trade, "Quit"), gpm, "TradeQuit");
	}
}
