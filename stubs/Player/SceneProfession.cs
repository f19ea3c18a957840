// The player's part of the scene for professions and instances: the tabs and rows of the making, dungeon, pvp and rank
// popups, the queue window, the gate question, as the real scene held them. Built by PlayerScene.Build.
using StandIn;
using UnityEngine;

public static class ProfessionScene
{
	// the tabs and rows of the making, dungeon, pvp and rank popups, the flag scores, the subjugation timer and row,
	// the gate question, the queue window
	public static void Build()
	{
		GamePopupMake make = PlayerScene.Get<GamePopupMake>();
		make.m_TabButtons = PlayerScene.ListRows<GameObject>(make, "Tab", 4);
		make.m_TabSprite = PlayerScene.ListRows<GameObject>(make, "TabSprite", 4);
		make.m_TabLabel = PlayerScene.ListRows<UILabel>(make, "TabLabel", 4);
		make.m_TabSubButtons = PlayerScene.ListRows<GameObject>(make, "SubTab", 6);
		make.m_TabSubSprite = PlayerScene.ListRows<GameObject>(make, "SubTabSprite", 6);
		make.m_TabSubLabel = PlayerScene.ListRows<UILabel>(make, "SubTabLabel", 6);
		make.m_ProfessionsListNames = PlayerScene.ListRows<UILabel>(make, "MasteryName", 6);
		make.m_ProfessionsListLevels = PlayerScene.ListRows<UILabel>(make, "MasteryLevel", 6);
		make.m_ProfessionsListBonus = PlayerScene.ListRows<UILabel>(make, "MasteryBonus", 6);
		make.m_ProfessionsListExpLabels = PlayerScene.ListRows<UILabel>(make, "MasteryExp", 6);
		make.m_ProfessionsListExpSprite = PlayerScene.ListRows<UISprite>(make, "MasteryExpBar", 6);

		// the recipe window (closed until a recipe is chosen): its four materials, each a button showing the material's item
		make.m_MakeInfoPopup = PlayerScene.Child<GamePopupMakePopup>(make, "MakeInfoPopup");
		make.m_MakeInfoPopup.m_NeedItemList = PlayerScene.ListRows<GameObject>(make.m_MakeInfoPopup, "NeedItem", 4);
		foreach (GameObject need in make.m_MakeInfoPopup.m_NeedItemList)
		{
			GamePopupMakeItem item = need.AddComponent<GamePopupMakeItem>();
			item.m_NeedItemObject = PlayerScene.Child<UISprite>(need, "Icon").gameObject;
			Engine.FillPlaceholders(item);
			PlayerScene.Bind(need, PlayerScene.Get<GamePopupManager>(), "RecipeNeedItemButton", need);
		}
		Engine.FillPlaceholders(make.m_MakeInfoPopup);
		make.m_MakeInfoPopup.gameObject.SetActive(false);

		GamePopupInstanceDungeon dungeon = PlayerScene.Get<GamePopupInstanceDungeon>();
		dungeon.m_IndunButtons = PlayerScene.ListRows<GameObject>(dungeon, "Tab", 4);
		dungeon.m_IndunButtonLabels = PlayerScene.ListRows<UILabel>(dungeon, "TabLabel", 4);
		dungeon.m_IndunQualityButtons = PlayerScene.ListRows<GameObject>(dungeon, "Quality", 3);
		dungeon.m_IndunQualityButtonsSprite = PlayerScene.ListRows<GameObject>(dungeon, "QualitySprite", 3);
		dungeon.m_IndunQualityButtonLabels = PlayerScene.ListRows<UILabel>(dungeon, "QualityLabel", 3);

		GamePopupPvp pvp = PlayerScene.Get<GamePopupPvp>();
		pvp.m_PvpButtons = PlayerScene.ListRows<GameObject>(pvp, "Tab", 2);
		pvp.m_PvpButtonLabels = PlayerScene.ListRows<UILabel>(pvp, "TabLabel", 2);

		GamePopupRank rank = PlayerScene.Get<GamePopupRank>();
		rank.m_RankList = PlayerScene.ListRows<GamePopupRankList>(rank, "Rank", 15);
		rank.m_RankTypeButtons = PlayerScene.ListRows<GameObject>(rank, "Type", 9);
		rank.m_RankTypeButtonLabel = PlayerScene.ListRows<UILabel>(rank, "TypeLabel", 9);
		rank.m_RankTypeButtonClickSprite = PlayerScene.ListRows<GameObject>(rank, "TypeSprite", 9);

		// the flag domination score line of each team
		GamePartyManager party = PlayerScene.Get<GamePartyManager>();
		party.m_FlagDominationScoreLabel = PlayerScene.ListRows<UILabel>(party, "FlagScore", 2);
		// the arena and flag domination results (closed): each panel's scroll view holds the grid its rows go into, copies of
		// the row templates (active, as their copies are, in a hidden holder)
		PlayerScene.Holds(party, party.gameObject, "m_InstancePvpPopupObject", "m_InstanceFlagDominationPopupObject");
		PlayerScene.Holds(party, party.m_InstancePvpPopupObject, "m_PvpReSultScrollView");
		PlayerScene.Holds(party, party.m_InstanceFlagDominationPopupObject, "m_FlagDominationReSultScrollView");
		party.m_PvpResultAnchor = PlayerScene.Child<UIGrid>(party.m_PvpReSultScrollView.AddComponent<UIScrollView>(), "m_PvpResultAnchor").gameObject;
		party.m_FlagDominationResultAnchor = PlayerScene.Child<UIGrid>(party.m_FlagDominationReSultScrollView.AddComponent<UIScrollView>(),
			"m_FlagDominationResultAnchor").gameObject;
		party.m_InstancePvpPopupObject.SetActive(false);
		party.m_InstanceFlagDominationPopupObject.SetActive(false);
		GameObject results = PlayerScene.Child(party, "ResultRows");
		results.SetActive(false);
		PlayerScene.Holds(party, results, "m_InstancePvpResultObject", "m_FlagDominationResultObject");
		Engine.FillPlaceholders(party.m_InstancePvpResultObject.AddComponent<GamePartyInstanceResult>());
		Engine.FillPlaceholders(party.m_FlagDominationResultObject.AddComponent<GameFlagDominationResult>());

		// the subjugation window looks for contracts to start or end on their own every few seconds; its row prefab has no
		// monster avatar until a contract makes one
		GamePopupSubjugation sub = PlayerScene.Get<GamePopupSubjugation>();
		sub.m_CoroutineDelay = 5f;
		GameObject row = new GameObject("SubjugationRow");
		row.transform.SetParent(sub.transform, false);
		GameSubjugationList rowList = row.AddComponent<GameSubjugationList>();
		Engine.FillPlaceholders(rowList);
		rowList.m_MonstarAvatar = null;
		sub.m_SubjugationListObject = row;

		// the fishing window (closed): the reel and the bait slots, each an item slot a click shows in the bag
		GamePopupManager manager = PlayerScene.Get<GamePopupManager>();
		GameFishingManager fishing = manager.m_FishingManage = PlayerScene.Child<GameFishingManager>(manager.m_PopupList[0].transform.parent, "Fishing");
		PlayerScene.Holds(fishing, fishing.gameObject, "m_ReelItem", "m_BaitItem");
		foreach (GameObject slot in new[] { fishing.m_ReelItem, fishing.m_BaitItem })
			Engine.FillPlaceholders(PlayerScene.Bind(slot, manager, "SetFishinnUIItems", slot).AddComponent<GameItemInfo>());
		Engine.FillPlaceholders(fishing);
		fishing.gameObject.SetActive(false);

		// the field gate's question, closed until a gate asks it
		GamePopupManager gpm = PlayerScene.Get<GamePopupManager>();
		Transform ui = gpm.m_PopupList[0].transform.parent;
		gpm.m_IndunRequestPopup = new GameObject("IndunRequest");
		gpm.m_IndunRequestPopup.transform.SetParent(ui, false);
		GameObject label = new GameObject("Label");
		label.transform.SetParent(gpm.m_IndunRequestPopup.transform, false);
		gpm.m_IndunRequestLabel = label.AddComponent<UILabel>();
		gpm.m_IndunRequestPopup.SetActive(false);

		// the queue window (closed), its list and the row prefab with its cancel button
		GameObject waitObject = new GameObject("EventWait");
		waitObject.transform.SetParent(ui, false);
		GamePopupEventWait wait = waitObject.AddComponent<GamePopupEventWait>();
		wait.m_PopupObjects = new GameObject("Window");
		wait.m_PopupObjects.transform.SetParent(waitObject.transform, false);
		wait.m_WaittingListGird = new GameObject("List");
		wait.m_WaittingListGird.transform.SetParent(wait.m_PopupObjects.transform, false);
		wait.m_PopupObjects.SetActive(false);
		GameObject waitRow = new GameObject("WaitRow");
		waitRow.transform.SetParent(waitObject.transform, false);
		Engine.FillPlaceholders(waitRow.AddComponent<GamePopupWaittingInfo>());
		wait.m_WaitTingObject = waitRow;
		Engine.FillPlaceholders(wait);
		gpm.m_GamePopupEventWaitFunc = wait;
	}
}
