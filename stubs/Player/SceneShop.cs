// The player's part of the scene for the NPC shop, the cash shop and the trade window: their tabs, row prefab, mini buy
// popups, payment help, trade slots and gold input, with their inspector bindings, as the real scene held them.
// Built by PlayerScene.Build.
using StandIn;
using UnityEngine;

public static class ShopScene
{
	static GameObject Child(Component _parent, string _name)
	{
		GameObject go = new GameObject(_name);
		go.transform.SetParent(_parent.transform, false);
		return go;
	}

	static T Child<T>(Component _parent, string _name) where T : Component
	{
		return Child(_parent, _name).AddComponent<T>();
	}

	// a button whose click calls _method of _target, with _param (a GameObject) when given
	static GameObject Button(Component _parent, string _name, MonoBehaviour _target, string _method, GameObject _param = null)
	{
		GameObject button = Child(_parent, _name);
		EventDelegate del = new EventDelegate(_target, _method);
		if (_param != null)
			del.parameters[0] = new EventDelegate.Parameter { obj = _param, expectedType = typeof(GameObject) };
		EventDelegate.Add(button.AddComponent<UIButton>().onClick, del);
		return button;
	}

	// a tab button: its lit sprite "On" (the object its click hands on) and its label
	static GameObject Tab(Component _parent, string _name, MonoBehaviour _target, string _method, out UILabel _label)
	{
		GameObject on = new GameObject("On");
		GameObject tab = Button(_parent, _name, _target, _method, on);
		on.transform.SetParent(tab.transform, false);
		on.SetActive(false);
		_label = Child<UILabel>(tab.transform, "Label");
		return on;
	}

	public static void Build(Transform _ui)
	{
		GamePopupManager gpm = PlayerScene.Get<GamePopupManager>();

		// NPC shop: the weapon, armour and accessory tabs
		GamePopupShop shop = PlayerScene.Get<GamePopupShop>();
		string[] stores = { "Weapon", "Armor", "Accesory" };
		for (int i = 0; i < stores.Length; ++i)
		{
			GameObject tab = new GameObject("Tab" + stores[i]);
			tab.transform.SetParent(shop.transform, false);
			EventDelegate del = new EventDelegate(gpm, "ShopTopTabButton");
			del.parameters[0] = new EventDelegate.Parameter { obj = tab, expectedType = typeof(GameObject) };
			EventDelegate.Add(tab.AddComponent<UIButton>().onClick, del);
			shop.m_ButtonTop[i] = tab;
			shop.m_ButtonSprite[i] = Child(tab.transform, "On");
			shop.m_ButtonLabel[i] = Child<UILabel>(tab.transform, "Label");
		}
		shop.m_Grid = Child<UIGrid>(shop, "Grid");

		// cash shop: the Ryugen, Ruby and Gold tabs, each with its list of sub tabs
		GamePopupCashShop cash = PlayerScene.Get<GamePopupCashShop>();
		string[] kinds = { "Ryugen", "Ruby", "Gold" };
		string[] subMethods = { "SubRyugenButtonClick", "SubRubyButtonClick", "SubGoldButtonClick" };
		cash.m_TopButtons = new System.Collections.Generic.List<GameObject>();
		cash.m_TopButtonLabels = new System.Collections.Generic.List<UILabel>();
		cash.m_TypeToPopup = new System.Collections.Generic.List<GameObject>();
		cash.m_RyugenSubButtons = new System.Collections.Generic.List<GameObject>();
		cash.m_RyugenSubButtonLabels = new System.Collections.Generic.List<UILabel>();
		cash.m_RubySubButtons = new System.Collections.Generic.List<GameObject>();
		cash.m_RubySubButtonLabels = new System.Collections.Generic.List<UILabel>();
		cash.m_GoldSubButtons = new System.Collections.Generic.List<GameObject>();
		cash.m_GoldSubButtonLabels = new System.Collections.Generic.List<UILabel>();
		System.Collections.Generic.List<GameObject>[] subs = { cash.m_RyugenSubButtons, cash.m_RubySubButtons, cash.m_GoldSubButtons };
		System.Collections.Generic.List<UILabel>[] subLabels = { cash.m_RyugenSubButtonLabels, cash.m_RubySubButtonLabels, cash.m_GoldSubButtonLabels };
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
		Button(normal, "OK", cash, "ItemBuyOKButton");
		Button(normal, "Cancel", cash, "ItemBuyCancelButton");
		normal.gameObject.SetActive(false);
		RaceChangeItemBuyFunc race = Child<RaceChangeItemBuyFunc>(cash, "BuyRace");
		for (int i = 0; i < 3; ++i)
		{
			GameObject on = new GameObject("On");
			GameObject button = Button(race, "Race" + i, race, "RaceButtonClick", on);
			on.transform.SetParent(button.transform, false);
			race.m_RaceButtons.Add(on);
			race.m_RaceButtonsSprite.Add(button.AddComponent<UISprite>());
		}
		Engine.FillPlaceholders(race);
		cash.m_RaceChangeItemBuyFunc = race;
		Button(race, "OK", cash, "ItemBuyOKButton");
		Button(race, "Cancel", cash, "ItemBuyCancelButton");
		race.gameObject.SetActive(false);

		// payment help: the button that opens it, its text, and the mail button
		Button(cash, "PaymentHelpButton", cash, "PaymentHelpButton");
		GameObject help = Child(cash, "PaymentHelp");
		cash.m_PaymentHelpInfoLabel = Child<UILabel>(help.transform, "Info");
		Button(help.transform, "Mail", PlayerScene.Get<IAPManager>(), "SendPaymentHelpEmail");
		help.SetActive(false);
		cash.m_PaymentHelpPopupObject = help;

		// trade: both sides' item slots, my gold input, ready, complete and quit
		GamePopupTrade trade = PlayerScene.Get<GamePopupTrade>();
		for (int i = 0; i < 8; ++i)
		{
			GameObject mine = Child(trade, "My" + i);
			Engine.FillPlaceholders(mine.AddComponent<GameItemInfo>());
			EventDelegate del = new EventDelegate(gpm, "MyTradeItemInfo");
			del.parameters[0] = new EventDelegate.Parameter { obj = mine, expectedType = typeof(GameObject) };
			EventDelegate.Add(mine.AddComponent<UIButton>().onClick, del);
			trade.m_MyRegisterItems.Add(mine.GetComponent<GameItemInfo>());
			GameObject theirs = Child(trade, "User" + i);
			Engine.FillPlaceholders(theirs.AddComponent<GameItemInfo>());
			del = new EventDelegate(gpm, "OtherTradeItemInfo");
			del.parameters[0] = new EventDelegate.Parameter { obj = theirs, expectedType = typeof(GameObject) };
			EventDelegate.Add(theirs.AddComponent<UIButton>().onClick, del);
			trade.m_TradeUserRegisterItems.Add(theirs.GetComponent<GameItemInfo>());
		}
		trade.m_MyGoldInPut = Child<UIInput>(trade, "GoldInput");
		trade.m_MyGoldLabel = Child<UILabel>(trade.m_MyGoldInPut, "Label");
		trade.m_MyGoldInPut.label = trade.m_MyGoldLabel;
		EventDelegate.Add(trade.m_MyGoldInPut.onSubmit, new EventDelegate(gpm, "GoldInputOnEnd"));
		trade.m_TradeReadyButton = Button(trade, "Ready", gpm, "TradeReady");
		trade.m_TradeCompleteButton = Button(trade, "Complete", gpm, "TradeEnd");
		Button(trade, "Quit", gpm, "TradeQuit");
	}
}
