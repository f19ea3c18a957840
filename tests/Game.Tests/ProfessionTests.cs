// Jobs J1–J5: recipes and mastery, crafting, profession levels, fishing, herb gathering and mining; through the player's
// scene with the stand-in server.
using System.Collections.Generic;
using System.Linq;
using SyncClient;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class ProfessionTests
{
	/// <summary>
	/// c_Me is my character's id as the server writes it. c_Here is a zero position used wherever a
	/// spell needs one.
	/// </summary>
	const string c_Me = "{\"Data1\":1}";
	const string c_Here = "{\"X\":0,\"Y\":0,\"Z\":0}";

	// the six professions at level 1, as the server lists them
	static string MasteryJson()
	{
		// Kinds 1 to 6 are the six professions, each at level 1 with no experience.
		return "[" + string.Join(",", Enumerable.Range(1, 6).Select(k => "{\"ProfessionsKind\":" + k + ",\"Level\":1,\"ProfessionsExp\":0}")) + "]";
	}

	// the tables patched and the popups bound
	static GameSession Ready(out GamePopupManager _gpm)
	{
		GameSession s = GameSession.Start();
		GamePopupManager gpm = PlayerScene.Get<GamePopupManager>();
		// Recipes loaded and slots in the make list are what Slot needs to find a recipe.
		Assert.True(s.Until(() => s.NM.m_GameData.m_MakeRecipe.Count > 0 && gpm.m_GamePopupMakeFunc.m_ListItemPos.transform.childCount > 0, 1200), "popups not bound");
		s.Frames(30);
		_gpm = gpm;
		return s;
	}

	static AProfessionsInfo Mastery(ProfessionsType _type, int _level)
	{
		return new AProfessionsInfo() { ProfessionsKind = (int)_type, Level = _level };
	}

	// the six professions as the server lists them, level 1 but the given one
	static List<AProfessionsInfo> Masteries(ProfessionsType _type, int _level)
	{
		List<AProfessionsInfo> list = new List<AProfessionsInfo>();
		// The loop runs from Cooking up to End, so each kind is listed exactly once.
		for (ProfessionsType t = ProfessionsType.ProfessionsType_Cooking; t < ProfessionsType.ProfessionsType_End; ++t)
			list.Add(Mastery(t, t == _type ? _level : 1));
		return list;
	}

	static AItem Item(int _index, int _count)
	{
		// StoragePos is Index % 100, so 50001 and 50002 land in slots 1 and 2.
		return new AItem() { Index = _index, Count = _count, MajorKind = 3, State = 1, StoragePos = _index % 100 };
	}

	// the alchemy tab's slot of a recipe
	static GamePopupMakeInfo Slot(GamePopupManager _gpm, int _recipe)
	{
		// Clicking the tab rebuilds the list from the current bag and mastery before a slot is
		// read. The method returns null when no slot holds the recipe.
		_gpm.MakeTopButtonClick(_gpm.m_GamePopupMakeFunc.m_TabButtons[(int)makeType.Type_Alchemy]);
		Transform slots = _gpm.m_GamePopupMakeFunc.m_ListItemPos.transform;
		for (int i = 0; i < slots.childCount; ++i)
		{
			GamePopupMakeInfo slot = slots.GetChild(i).GetComponent<GamePopupMakeInfo>();
			if (slot.m_MyRecipe != null && slot.m_MyRecipe.m_Index == _recipe)
				return slot;
		}
		return null;
	}

	[Fact]
	public void RecipeStateNeedsMaterialsAndMasteryAndCountsTheScarcestMaterial()
	{
		GamePopupManager gpm;
		GameSession s = Ready(out gpm);
		GamePopupMake make = gpm.m_GamePopupMakeFunc;
		make.SetMasterData(Masteries(ProfessionsType.ProfessionsType_Alchemy, 2));

		// recipe 1: 2 herbs, level 1; recipe 3: 1 herb + 3 flour, level 2. Nothing in the bag yet.
		Assert.Equal(IsCanMakeType.Type_ItemScarcity, Slot(gpm, 1).m_isCanRecipeType);
		Assert.Equal(0, make.SetMakeCountCheck(1));

		// 3 herbs, 7 flour: one health potion, two energy potions (the flour runs out first)
		AItem herbs = Item(50001, 3);
		AItem flour = Item(50002, 7);
		gpm.m_InventoryFunc.GameInvenItemIn(new List<AItem>() { herbs, flour });
		Assert.Equal(IsCanMakeType.Type_CanMake, Slot(gpm, 1).m_isCanRecipeType);
		Assert.Equal(1, make.SetMakeCountCheck(1));
		// Recipe 3 needs 1 herb and 3 flour. 3 herbs allow 3 crafts and 7 flour allow 2, so the
		// answer is 2. Recipe 1 needs 2 herbs, so 3 herbs make 1.
		Assert.Equal(2, make.SetMakeCountCheck(3));
		Assert.Equal("2", Slot(gpm, 3).m_ItemCountLabel.text);

		// alchemy level 1: the level-2 recipe lacks mastery, the level-1 one does not
		make.UpdateMasterData(Mastery(ProfessionsType.ProfessionsType_Alchemy, 1));
		Assert.Equal(IsCanMakeType.Type_LevelScarcity, Slot(gpm, 3).m_isCanRecipeType);
		Assert.Equal(IsCanMakeType.Type_CanMake, Slot(gpm, 1).m_isCanRecipeType);

		// one herb and two flour left: too few for recipe 1, and recipe 3 lacks both flour and mastery
		herbs.Count = 1;
		flour.Count = 2;
		Assert.Equal(IsCanMakeType.Type_ItemScarcity, Slot(gpm, 1).m_isCanRecipeType);
		Assert.Equal(IsCanMakeType.Type_TotalScarcity, Slot(gpm, 3).m_isCanRecipeType);
		Assert.Equal(0, make.SetMakeCountCheck(1));
		// When nothing can be made, the count label is empty rather than "0".
		Assert.Equal("", Slot(gpm, 1).m_ItemCountLabel.text);

		// no alchemy mastery at all
		make.SetMasterData(new List<AProfessionsInfo>() { Mastery(ProfessionsType.ProfessionsType_Fishing, 5) });
		herbs.Count = 9;
		Assert.Equal(IsCanMakeType.Type_LevelScarcity, Slot(gpm, 1).m_isCanRecipeType);
	}

	[Fact]
	public void FishingStatesCastAgainOnlyWhileAuto()
	{
		GamePopupManager gpm;
		GameSession s = Ready(out gpm);
		GameFishingManager fishing = gpm.m_FishingManage;

		// manual: a catch or a break ends it, no new cast
		gpm.SetFishingState(FishingState.FISHING_end);
		gpm.SetFishingFail();
		// FishingDeley is the delayed recast. IsInvoking shows whether it is still pending.
		Assert.False(gpm.IsInvoking("FishingDeley"));

		// auto asked for: the cast that starts turns auto on
		fishing.m_IsAutoFishingCheck = true;
		gpm.SetFishingState(FishingState.FISHING_Fishing);
		Assert.True(fishing.m_IsAutoFishing);
		// Starting the cast consumes the request flag and turns auto on.
		Assert.False(fishing.m_IsAutoFishingCheck);
		// a fail while the line is still out does not cast again
		gpm.SetFishingFail();
		Assert.False(gpm.IsInvoking("FishingDeley"));

		// the line breaks: cast again after a pause
		gpm.SetFishingState(FishingState.FISHING_Stop);
		Assert.True(gpm.IsInvoking("FishingDeley"));

		// auto off stops the pending cast
		gpm.SetAutoFishingCheck(false);
		Assert.False(fishing.m_IsAutoFishing);
		Assert.False(gpm.IsInvoking("FishingDeley"));
	}

	// J1, J2: the alchemy tab lists what the bag can make; one craft, then auto repeat (each craft's end brings the next) and cancel
	[Fact]
	public void CraftOnceThenAutoRepeatAndCancel()
	{
		GameSession s = GameSession.InGame();
		GamePopupManager gpm = PlayerScene.Get<GamePopupManager>();
		// not while fishing
		s.Run("call GamePopupManager FishingUiOpen");
		s.Run("call GamePopupManager MakeMainButton");
		// Crafting is refused while fishing. SetFishingEnd leaves fishing before the rest of the
		// test.
		Assert.Equal("낚시 중에는 제작할 수 없습니다.", gpm.m_UIManager.m_SystemMentLabel.text);
		s.Run("call GamePopupManager SetFishingEnd");
		s.Server("S2CUserProfessionsInfo [" + c_Me + "," + MasteryJson() + "]");
		s.Server("S2CItemList [" + c_Me + ",1,[{\"Index\":50001,\"Count\":5,\"MajorKind\":3,\"State\":1,\"StoragePos\":4}]]");
		s.Run("call GamePopupManager OpenPopup UI/Popup_Making");
		s.Run("call GamePopupManager MakeTopButtonClick UI/Popup_Making/Tab3");
		// 5 herbs at 2 per potion give 2.
		Assert.Contains("m_ItemCountLabel \"2\"", s.Show("UI/Popup_Making/m_ListItemPos/m_ListItem(Clone)"));
		// At this point recipe 3 lacks both flour and level 2.
		Assert.Equal(IsCanMakeType.Type_TotalScarcity, Slot(gpm, 3).m_isCanRecipeType);

		// the second recipe (the energy potion) lacks flour; the first is made
		s.Run("click UI/Popup_Making/m_ListItemPos/m_ListItem(Clone)#2");
		s.Run("call GamePopupManager MakeMainButton");
		Assert.True(s.Until(() => GameSession.SystemLine == GameSession.Ment(ClientLogType.Type_NotEnoughMaterial)), "second recipe made");
		s.Run("click UI/Popup_Making/m_ListItemPos/m_ListItem(Clone)");
		Assert.Contains("m_NeedItemCountLabel \"5/2\"", s.Show("UI/Popup_Making/MakeInfoPopup"));
		s.Run("click UI/Popup_Making/MakeInfoPopup/NeedItem0");
		Assert.Contains("m_ItemNameLabel \"약초\"", s.Show("UI/ItemInfo"));
		// the material's own close button (ClosePopup would close the whole window) brings the recipe back
		s.Run("click UI/ItemInfo/m_PopupExitButton");
		Assert.Equal("", s.Show("UI/ItemInfo"));
		Assert.Contains("m_NameLabel \"체력 물약\"", s.Show("UI/Popup_Making"));
		s.Run("call GamePopupManager MakeMainButton");
		// The message ends with recipe 1, the herb's storage position 4, and -1 for each unused
		// material place.
		Assert.EndsWith(",3,1,4,-1,-1,-1]", s.Sent("C2SItemMake"));

		s.Run("call GamePopupManager AutoMakeButton");
		// Auto sends one craft at once. After that, each end of the craft spell brings the next.
		Assert.True(s.Until(() => s.Count("C2SItemMake") == 2));
		s.Server("S2CSkillEnd [0," + c_Me + ",10000003]");
		Assert.True(s.Until(() => s.Count("C2SItemMake") == 3));
		s.Run("call GamePopupManager AutoMakeCancel");
		Assert.EndsWith(",10000003]", s.Sent("C2SSpellCancel"));
		s.Server("S2CSkillEnd [0," + c_Me + ",10000003]");
		s.Frames(60);
		// After the cancel, a late end of the spell brings no new craft.
		Assert.Equal(3, s.Count("C2SItemMake"));

		// then the mastery rises and flour comes: the energy potion's row opens its recipe, which is the one made
		s.Server("S2CProfessionsInfo [" + c_Me + ",3,{\"ProfessionsKind\":3,\"Level\":2,\"ProfessionsExp\":120}]");
		s.Server("S2CItemList [" + c_Me + ",1,[{\"Index\":50002,\"Count\":7,\"MajorKind\":3,\"State\":1,\"StoragePos\":5}]]");
		// Switching tabs away and back rebuilds the alchemy list with the new level and the flour.
		s.Run("call GamePopupManager MakeTopButtonClick UI/Popup_Making/Tab0");
		s.Run("call GamePopupManager MakeTopButtonClick UI/Popup_Making/Tab3");
		s.Run("click UI/Popup_Making/m_ListItemPos/m_ListItem(Clone)#2");
		Assert.Contains("m_NameLabel \"기력 물약\"", s.Show("UI/Popup_Making"));
		s.Run("call GamePopupManager MakeMainButton");
		Assert.True(s.Until(() => s.Count("C2SItemMake") == 4), "no craft");
		// Recipe 3 sends the herb at 4 and the flour at 5.
		Assert.EndsWith(",3,3,4,5,-1,-1]", s.Args("C2SItemMake"));
	}

	// J3: the server's mastery list and a level up show in the overview
	[Fact]
	public void ProfessionLevelsFromTheServer()
	{
		GameSession s = GameSession.InGame();
		s.Server("S2CUserProfessionsInfo [" + c_Me + "," + MasteryJson() + "]");
		s.Run("call GamePopupManager OpenPopup UI/Popup_Making");
		Assert.Contains("현재 숙련 : 레벨 1", s.Show("UI/Popup_Making/MasteryLevel2"));
		s.Server("S2CProfessionsInfo [" + c_Me + ",3,{\"ProfessionsKind\":3,\"Level\":2,\"ProfessionsExp\":120}]");
		s.Run("call GamePopupManager MakeTopButtonClick UI/Popup_Making/Tab0");
		Assert.Contains("현재 숙련 : 레벨 2", s.Show("UI/Popup_Making/MasteryLevel2"));
		Assert.Contains("\"보너스 : 가속도 1%\"", s.Show("UI/Popup_Making/MasteryBonus2"));	// PASSIVE_PROFESSIONS
		// PROFESSIONS_EXP in fixed point: level 2 runs from 101 to 301
		Assert.Contains("\"19/200\"", s.Show("UI/Popup_Making/MasteryExp2"));
		Assert.Contains("\"0/101\"", s.Show("UI/Popup_Making/MasteryExp1"));
	}

	// J4: the fishing window shows the bait in the bag and casts the fishing spell; auto fishing casts again when the line
	// breaks, until it is turned off
	[Fact]
	public void FishingManualAndAuto()
	{
		GameSession s = GameSession.InGame();
		GamePopupManager gpm = PlayerScene.Get<GamePopupManager>();
		s.Server("S2CItemList [" + c_Me + ",1,[{\"Index\":40003,\"Count\":3,\"MajorKind\":10,\"MinorKind\":69,\"AgingStep\":5,\"State\":1,\"Identified\":1}]]");
		s.Run("call GamePopupManager FishingUiOpen");
		Assert.True(gpm.m_UIManager.m_FishingOnOff);
		Assert.Contains("m_ItemSprite [icon_40003]", s.Show("UI/Fishing/m_BaitItem"));
		s.Run("call GamePopupManager SetFishing");
		Assert.Contains(",10000006,", s.Sent("C2SSpellUse"));

		s.Server("S2CSkillUse [0," + c_Me + "," + c_Me + "," + c_Here + "," + c_Here + ",10000006,0," + c_Here + "]");
		// The server's confirmation of the fishing spell, not the click, sets the fishing state.
		Assert.Equal(FishingState.FISHING_Fishing, gpm.m_FishingManage.m_IsFishing);
		s.Run("call GamePopupManager SetAutoFishing");
		Assert.True(gpm.m_FishingManage.m_IsAutoFishing);
		s.Server("S2CSkillCancel [0," + c_Me + ",10000006]");
		Assert.Equal(FishingState.FISHING_Stop, gpm.m_FishingManage.m_IsFishing);
		// Because auto is on, the broken line brings a second cast after a delay.
		Assert.True(s.Until(() => s.Count("C2SSpellUse") == 2, 600), "no second cast");

		s.Run("call GamePopupManager SetAutoFishing");
		Assert.False(gpm.m_FishingManage.m_IsAutoFishing);
		s.Run("call GamePopupManager SetFishingEnd");
		Assert.False(gpm.m_UIManager.m_FishingOnOff);
		Assert.False(gpm.m_FishingManage.gameObject.activeSelf);
	}

	// J5: the server's gathering and mining spells put my character to work, their end or cancel stops it
	// (the player's own start of a gathering has no caller in the first commit)
	[Fact]
	public void GatheringAndMiningWork()
	{
		GameSession s = GameSession.InGame();
		AClient me = s.NM.m_MyClient;
		s.Server("S2CSkillUse [0," + c_Me + "," + c_Me + "," + c_Here + "," + c_Here + ",10000001,3," + c_Here + "]");
		// Working follows the server: the spell's use sets it, and its end or cancel clears it.
		Assert.True(me.m_State.m_Working);
		s.Server("S2CSkillEnd [0," + c_Me + ",10000001]");
		Assert.False(me.m_State.m_Working);
		s.Server("S2CSkillUse [0," + c_Me + "," + c_Me + "," + c_Here + "," + c_Here + ",10000002,3," + c_Here + "]");
		Assert.True(me.m_State.m_Working);
		s.Server("S2CSkillCancel [0," + c_Me + ",10000002]");
		Assert.False(me.m_State.m_Working);
	}
}
