// Jobs E1–E8: the character window (status, equipment, stats, look), the illustrated book, inspecting yourself or a target;
// through the player's scene with the stand-in server, and the character window's equipment score.
using System.Collections.Generic;
using SyncClient;
using Xunit;

[Collection("Engine")]
public class CharacterInfoTests
{
	[Fact]
	public void OpeningTheCharacterWindowAsksForTheTimeAndBothStoragesAndShowsStatusAndEquipment()
	{
		// The sword is unused here, but the +3 on the right-hand slot is its aging step.
		GameSession s = InventoryTests.Equipped(out AItem sword);
		Assert.Contains("< C2SStorageList [2,", s.Output);
		string shown = s.Show("UI/Popup_CharState");
		Assert.Contains("m_CenterStateName \"Tester\"", shown);
		Assert.Contains("m_StateTopLabel[1] \"100/100\"", shown);
		Assert.Contains("m_StateTopLabel[2] \"0/100 (0.00)\"", shown);	// EXP.csv in fixed point
		// The aging label sits on the right-hand slot's own object, so that object is shown on its
		// own rather than through the whole window's text.
		Assert.Contains("m_AgingStepLabel \"+3\"", s.Show(InventoryTests.c_RightHand));
		Assert.Contains("m_EquipScore \"8\"", shown);
	}

	[Fact]
	public void SpendingAStatPointSendsItThenAsksForTheUserAndResetSendsResetStatPoint()
	{
		GameSession s = InventoryTests.Equipped(out AItem sword);
		// The stat button at index 1 sends the remaining points and the stat as [2,1], and then
		// the client asks for its user info again.
		Assert.Equal("[2,1]", InventoryTests.Sent(s, "C2SAddStatPoint", "call GamePopupManager SetStatButtonClick UI/Popup_CharState/m_StatObject[1]"));
		Assert.True(s.Received("C2SUserInfo"));
		// the server's answer for me redraws the open window at once
		AUserConstructor me = System.Text.Json.JsonSerializer.Deserialize<AUserConstructor>(StandInRmi.ToJson(s.NM.m_MyClient.m_UserCon), StandInRmi.s_Json);
		me.RemainSTAT.SetValue(2);
		me.AddSTATELS.SetValue(1);
		s.Server("S2CUserInfo " + GameSession.Json(me, new List<ACostumeItem>()));
		// Remaining points 2 and stat 1 appear only because the S2CUserInfo answer redrew the open
		// window.
		Assert.Equal("m_StatPoint \"2\"", s.Show("UI/Popup_CharState/m_StatPoint").Trim());
		Assert.Equal("m_StatInfo[1] \"1\"", s.Show("UI/Popup_CharState/m_StatInfo[1]").Trim());
		// The reset request carries no arguments, so its argument list is empty.
		Assert.Equal("[]", InventoryTests.Sent(s, "C2SResetStatPoint", "call GamePopupManager SetStatReSet"));
	}

	[Fact]
	public void TheLookTabShowsItsOwnPageAndSubTabs()
	{
		GameSession s = InventoryTests.Equipped(out AItem sword);
		GamePopupState state = PlayerScene.Get<GamePopupState>();
		// Tab2 is the look tab; the checks on TabObject2 and TabObject0 show that switching tabs
		// swaps which page object is active.
		s.Run("call GamePopupState TopButtons UI/Popup_CharState/Tab2");
		Assert.Equal(StatsPopupTabType.Tab_Look, state.m_CurrentTabType);
		Assert.True(StandIn.Engine.Find("UI/Popup_CharState/TabObject2").activeSelf);
		Assert.False(StandIn.Engine.Find("UI/Popup_CharState/TabObject0").activeSelf);
		s.Run("call GamePopupManager SetLookCostumeButton");
		// On the costume sub-page the worn weapon's +3 is still listed; switching to Look1
		// (m_Show) is what removes it.
		Assert.Contains("+3", s.Show("UI/Popup_CharState"));
		s.Run("call GamePopupState SetLookSubButton UI/Popup_CharState/Look1");
		Assert.Equal(LookSubType.m_Show, state.m_LookTabSubType);
		Assert.DoesNotContain("+3", s.Show("UI/Popup_CharState"));	// the worn weapon's slot hidden
	}

	[Fact]
	public void TheBookAsksForItsPagesShowsTheRegisteredOnesAndSortsAgain()
	{
		GameSession s = InventoryTests.Equipped(out AItem sword);
		s.Run("call GamePopupState TopButtons UI/Popup_CharState/Tab1");
		// In these tests the book's kinds travel as 1, 2 and 3, for the mount, pet and transform
		// buttons.
		Assert.Equal("[1]", InventoryTests.Sent(s, "C2SIllustratedBook", "call GamePopupManager SetIllustratedBookMountButton"));
		AIllustratedBook book = new AIllustratedBook();
		// Flag 0 registers the first page only, which is why the count reads "1 / 1".
		book.SetFlag(0, true);
		s.Server("S2CIllustratedBook " + GameSession.Json(InventoryTests.Me(s), 1, book));
		string shown = s.Show("UI/Popup_CharState");
		Assert.Contains("m_BookItemImage [icon_1000001]", shown);
		Assert.DoesNotContain("+3", shown);	// no equipment on the book tab
		Assert.Contains("m_ItemCount \"1 / 1\"", shown);
		string label = PlayerScene.Get<GamePopupState>().m_IllustratedBookSortLabel.text;
		// The sort button asks for the same kind of page again, and its label text must change.
		Assert.Equal("[1]", InventoryTests.Sent(s, "C2SIllustratedBook", "call GamePopupManager IllustratedBookSortButton"));
		Assert.NotEqual(label, PlayerScene.Get<GamePopupState>().m_IllustratedBookSortLabel.text);
	}

	[Fact]
	public void UsingARegisteredBookPageSendsUseIllustratedBookPageAndAsksForTheListAgain()
	{
		GameSession s = InventoryTests.Equipped(out AItem sword);
		s.Run("call GamePopupState TopButtons UI/Popup_CharState/Tab1");
		s.Run("call GamePopupManager SetIllustratedBookMountButton");
		AIllustratedBook book = new AIllustratedBook();
		book.SetFlag(0, true);
		s.Server("S2CIllustratedBook " + GameSession.Json(InventoryTests.Me(s), 1, book));
		// Pressing use before clicking a page must log no error and send nothing.
		s.Run("call GamePopupManager IllustratedBookUseButton");	// no page chosen yet: nothing used
		Assert.DoesNotContain("error:", s.Output);
		s.Run("call GamePopupManager IllustratedBookClick UI/Popup_CharState/m_SummonsGrid/m_IllustratedBookItemObject(Clone)");
		Assert.Contains("m_NameLabel \"말\"", s.Show("UI/IllustratedBook"));
		Assert.Contains("m_ItemTypeLabel \"탈것   티어 1\"", s.Show("UI/IllustratedBook"));
		// The count is taken before the use, so Until waits for a C2SIllustratedBook request that
		// is new, not the one already sent.
		int asked = s.Count("C2SIllustratedBook");
		Assert.Equal("[1,1]", InventoryTests.Sent(s, "C2SUseIllustratedBookPage", "call GamePopupManager IllustratedBookUseButton"));
		Assert.True(s.Until(() => s.Count("C2SIllustratedBook") > asked), "the list is not asked again");
	}

	[Fact]
	public void ThePetTabShowsTheCatAndUsesItsPage()
	{
		GameSession s = InventoryTests.Equipped(out AItem sword);
		s.Run("call GamePopupState TopButtons UI/Popup_CharState/Tab1");
		// The same book flow runs with kind 2, so the first registered page is the cat and its use
		// sends [2,1].
		Assert.Equal("[2]", InventoryTests.Sent(s, "C2SIllustratedBook", "call GamePopupManager SetIllustratedBookPetButton"));
		AIllustratedBook book = new AIllustratedBook();
		book.SetFlag(0, true);
		s.Server("S2CIllustratedBook " + GameSession.Json(InventoryTests.Me(s), 2, book));
		Assert.Contains("m_ItemCount \"1 / 1\"", s.Show("UI/Popup_CharState"));
		s.Run("call GamePopupManager IllustratedBookClick UI/Popup_CharState/m_SummonsGrid/m_IllustratedBookItemObject(Clone)");
		Assert.Contains("m_NameLabel \"고양이\"", s.Show("UI/IllustratedBook"));
		Assert.Equal("[2,1]", InventoryTests.Sent(s, "C2SUseIllustratedBookPage", "call GamePopupManager IllustratedBookUseButton"));
	}

	[Fact]
	public void UsingTheTransformPageInUseCancelsTheTransform()
	{
		GameSession s = InventoryTests.Equipped(out AItem sword);
		s.Run("call GamePopupState TopButtons UI/Popup_CharState/Tab1");
		Assert.Equal("[3]", InventoryTests.Sent(s, "C2SIllustratedBook", "call GamePopupManager SetIllustratedBookTransformButton"));
		// the character is in the wolf's form (model 2001), the page of that form is registered
		AUserConstructor me = System.Text.Json.JsonSerializer.Deserialize<AUserConstructor>(StandInRmi.ToJson(s.NM.m_MyClient.m_UserCon), StandInRmi.s_Json);
		me.MODELIDX = 2001;
		s.Server("S2CUserInfo " + GameSession.Json(me, new List<ACostumeItem>()));
		AIllustratedBook book = new AIllustratedBook();
		book.SetFlag(0, true);
		s.Server("S2CIllustratedBook " + GameSession.Json(InventoryTests.Me(s), 3, book));
		s.Run("call GamePopupManager IllustratedBookClick UI/Popup_CharState/m_SummonsGrid/m_IllustratedBookItemObject(Clone)");
		Assert.Contains("m_NameLabel \"늑대 변신\"", s.Show("UI/IllustratedBook"));
		Assert.Equal("[13000001]", InventoryTests.Sent(s, "C2SVOTCancel", "call GamePopupManager IllustratedBookUseButton"));
		Assert.DoesNotContain("< C2SUseIllustratedBookPage", s.Output);
	}

	// before the character window or the equipment came: entering the world gave the status popup the character
	[Fact]
	public void InspectingYourselfShowsYourStatusAndEquipment()
	{
		GameSession s = InventoryTests.InWorld();
		// The first press comes before any item list, so only the name from entering the world can
		// be shown.
		s.Run("call GamePopupManager OpenPopup UI/PopupTargetStatus");
		s.Run("call GamePopupManager MyClientInfoButton");
		Assert.Contains("m_CenterStateName \"Tester\"", s.Show("UI/PopupTargetStatus"));
		AItem sword = InventoryTests.Equip(1, 2);
		sword.AgingStep = 3;
		sword.StoragePos = (int)EquipSlotType.EquipSlotType_RightHand;
		sword.BaseOption = new AItemOption { Type = (int)TOType.TOType_AddDMG, Value = new JInt(12, false) };
		// The item list for storage 2 puts the sword in the right-hand slot. Pressing the button
		// again redraws the popup with the gear, its damage option included.
		s.Server("S2CItemList " + GameSession.Json(InventoryTests.Me(s), 2, new List<AItem> { sword }));
		s.Run("call GamePopupManager MyClientInfoButton");
		string shown = s.Show("UI/PopupTargetStatus");
		Assert.Contains("m_LeftStateName \"1레벨 전사\"", shown);
		// as the character window: health as the server sent it, stats with the gear
		Assert.Contains("m_StateTopLabel[1] \"100/100\"", shown);
		Assert.Contains("m_StateLeftLabel[0] \"22.0\"", shown);
		Assert.Contains("m_StateLeftLabel[7] \"100.0%\"", shown);
		Assert.Contains("m_AgingStepLabel \"+3\"", shown);

		// the pvp page in place of the status columns
		s.Run("call GamePopupTargerStats CharacterInfoSwapButton");
		shown = s.Show("UI/PopupTargetStatus");
		Assert.Contains("m_StatePvpLabel[5] \"0\"", shown);
		Assert.DoesNotContain("m_StateLeftLabel", shown);
	}

	// the target's info from the server replaces what S2CClientIn brought
	[Fact]
	public void InspectingATargetShowsTheUserTheServerSends()
	{
		GameSession s = InventoryTests.InWorld();
		// The user JSON is left open so that S2CClientIn and S2CUserInfo can each add their own
		// level and health to the same fields.
		string user = "{\"UUID\":" + GameSession.Id(7) + ",\"NAME\":\"Other\",\"PILOT\":1,\"ACLASS\":1,\"STANCE\":1,\"MODELIDX\":11,\"RACE\":1,\"GENDER\":2,";
		// S2CClientIn brings level 7 with health 50/60. The later S2CUserInfo brings level 9 with
		// 80/90, and only the second pair may be shown.
		s.Server("S2CClientIn [" + user + "\"LEVEL\":7,\"HEALTH\":{\"AbsoluteValue\":50,\"AbsoluteMax\":60}},{\"X\":101,\"Y\":175,\"Z\":100},{},{\"X\":1,\"Y\":1,\"Z\":1}]");
		// The arguments are my id followed by id 7, which makes the other character my target
		// before the target-info button is pressed.
		s.Server("S2CForceTargetStart [" + GameSession.Json(InventoryTests.Me(s)).Trim('[', ']') + "," + GameSession.Id(7) + "]");
		s.Run("call GamePopupManager OpenPopup UI/PopupTargetStatus");
		s.Run("call GamePopupManager TargetClientInfoButton");
		Assert.True(s.Received("C2SUserInfo"));
		Assert.Contains("< C2SUserInfo [" + GameSession.Id(7) + "]", s.Output);
		s.Server("S2CUserInfo [" + user + "\"LEVEL\":9,\"HEALTH\":{\"AbsoluteValue\":80,\"AbsoluteMax\":90}},[]]");
		string shown = s.Show("UI/PopupTargetStatus");
		Assert.Contains("m_LeftStateName \"9레벨 전사\"", shown);
		Assert.Contains("m_StateTopLabel[1] \"80/90\"", shown);
	}

	[Fact]
	public void InspectingAFriendAsksForTheUserAndTheirEquipmentAndShowsThem()
	{
		GameSession s = InventoryTests.InWorld();
		s.Run("call GamePopupManager OpenPopup UI/Popup_Social");
		Uuid friend = new Uuid { Data1 = 7 };
		// Friend1 is logged in (IsLogIn 1) and Sleepy is not (IsLogIn 0). The test checks that
		// only the online friend's window fills with stats, gear and score.
		string member = "{\"UUID\":" + GameSession.Json(friend).Trim('[', ']') + ",\"NAME\":\"Friend1\",\"Level\":5,\"IsLogIn\":1,\"GuildRank\":0}";
		string offline = "{\"UUID\":" + GameSession.Id(21) + ",\"NAME\":\"Sleepy\",\"Level\":9,\"IsLogIn\":0,\"GuildRank\":0}";
		s.Server("S2CFriendMemberInfo [" + GameSession.Json(InventoryTests.Me(s)).Trim('[', ']') + ",[" + member + "," + offline + "]]");
		string storage = "[" + (int)StorageType.StorageType_User + "," + GameSession.Json(friend).Trim('[', ']') + "]";
		// Clicking Friend1 asks for the friend's user storage (StorageType_User with the friend's
		// id) and for their user info.
		Assert.Equal(storage, InventoryTests.Sent(s, "C2SStorageList", "click UI/Popup_Social/m_SocialListGrid/Friend1"));
		Assert.Contains("< C2SUserInfo [" + GameSession.Json(friend).Trim('[', ']') + "]", s.Output);

		AUserConstructor user = new AUserConstructor { UUID = friend, NAME = "Friend1", ACLASS = (int)Class.Class_Warrior, PILOT = 1, STANCE = 1 };
		user.LEVEL.SetValue(5);
		s.Server("S2CUserInfo " + GameSession.Json(user, new List<ACostumeItem>()));
		string shown = s.Show("UI/Popup_Social/m_ListUserInfoFunc");
		Assert.Contains("m_UserName \"Friend1\"", shown);
		Assert.Contains("m_UserLevelLabel \"레벨 : 5\"", shown);
		// The location line reads as unknown, since no position for the friend is given.
		Assert.Contains("m_UserPosLabel \"위치 : 위치를 확인할수 없습니다.\"", shown);
		Assert.Contains("m_StateTopLabel[0] \"5 전사\"", shown);
		Assert.Contains("m_LeftStanceLabel \"방어\"", shown);
		AItem sword = InventoryTests.Equip(1, 2);
		sword.AgingStep = 3;
		sword.StoragePos = (int)EquipSlotType.EquipSlotType_RightHand;
		s.Server("S2CItemList " + GameSession.Json(friend, 2, new List<AItem> { sword }));
		// The friend's sword shows +3 in the nested WarriorInfo1 slot, and the score reads 8, the
		// same value as for the equipped test character.
		Assert.Contains("m_AgingStepLabel \"+3\"", s.Show("UI/Popup_Social/m_ListUserInfoFunc/WarriorInfo0/WarriorInfo1"));
		Assert.Contains("m_EquipScore \"8\"", s.Show("UI/Popup_Social/m_ListUserInfoFunc"));

		// the whisper button: the window closes, the whisper goes to the friend
		s.Run("call GamePopupManager SocialUserInfoPopupClickLeft");
		Assert.Equal("Friend1", PlayerScene.Get<ChattingManager>().m_WhisperUIInput.value);

		// an offline friend: the list's name and level, none of Friend1's gear, stats or score
		s.Run("call GamePopupManager OpenPopup UI/Popup_Social");
		// Sleepy's window is opened after Friend1's, so each DoesNotContain checks that none of
		// Friend1's values are left behind; the score falls to 0.
		s.Run("click UI/Popup_Social/m_SocialListGrid/Sleepy");
		shown = s.Show("UI/Popup_Social/m_ListUserInfoFunc");
		Assert.Contains("m_UserName \"Sleepy\"", shown);
		Assert.Contains("m_UserLevelLabel \"레벨 : 9\"", shown);
		Assert.DoesNotContain("+3", shown);
		Assert.DoesNotContain("5 전사", shown);
		Assert.DoesNotContain("StanceLabel", shown);
		Assert.Contains("m_EquipScore \"0\"", shown);
	}

	[Fact]
	public void EquipScoreAddsTierQualityAndAgingWeighsByQualityAndDoublesAgingForOtherKinds()
	{
		GamePopupManager gpm = InventoryTests.Rules(out GameSession s);
		CSVGameData data = s.NM.m_GameData;
		// Weights are stored in fixed point, so 2 * JInt.SCALE stands for a weight of 2 for tier
		// index 2.
		data.m_TierLevelWeighted[2] = new DB_TierLevel_Weighted { Idx = 2, Value = 2 * JInt.SCALE };
		data.m_QualityWeighted[3] = new DB_Quality_Weighted { Idx = 3, Value = 3 * JInt.SCALE };
		AItem sword = InventoryTests.Equip(2, 3);
		sword.MinorKind = 9999; // no minor-kind weight: 100 %
		sword.AgingStep = 3;    // 1 + 2 + 3
		GamePopupState state = gpm.m_GamePopupStateFunc;
		// The tier weight 2 plus the quality weight 3 plus aging 1 + 2 + 3 = 6 gives 11. The
		// factor (7 + 3) / 10 is 1, so the expected score is 11.
		Assert.Equal((2f + 3f + 6f) * (7f + 3f) / 10f, state.GetEquipScore(sword), 3);
		sword.ItemKind = 2;
		// With ItemKind 2 the aging part doubles to 12, so the score becomes 2 + 3 + 12 = 17.
		Assert.Equal((2f + 3f + 12f) * (7f + 3f) / 10f, state.GetEquipScore(sword), 3);
		sword.AgingStep = 0;
		// Without aging, the tier and quality score is 2 + 3 = 5.
		Assert.Equal((2f + 3f) * (7f + 3f) / 10f, state.GetTierQualityScore(sword), 3);
		data.m_ItemMinorTypeWeighted[9999] = new DB_ITEM_MINORTYPE_WEIGHTED { Value = 50 };
		// A minor-kind weight of 50 halves the score: 5 / 2 = 2.5.
		Assert.Equal((2f + 3f) * (7f + 3f) / 10f / 2f, state.GetEquipScore(sword), 3);

		// the character's score sums the worn items and never goes below zero
		foreach (GameUseItemInfo slot in state.m_EquipItemSlot.Values)
			slot.m_UseItem = null;
		// Emptying every worn slot makes the character's total score 0.
		Assert.Equal(0f, state.GetEquipScore());
	}
}
