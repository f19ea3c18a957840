// Jobs D1–D18: the inventory and the work on items (use, equip, lock, age, rebirth, enhance, disassemble, sell, sets, quick slots,
// links, loot, refresh); through the player's scene with the stand-in server, and the item rules of GamePopupManager and its popups.
using System.Collections.Generic;
using System.Reflection;
using SyncClient;
using Xunit;
using static GameSession;

/// <summary>
/// Tests in the "Engine" collection run one after another instead of in parallel, so each one can
/// change the shared scene objects reached through PlayerScene.Get and s.NM without another test
/// changing them at the same time.
/// </summary>
[Collection("Engine")]
public class InventoryTests
{
	// the scene with its tables loaded and its popups bound, a level 10 warrior as the player's character (no game server)
	internal static GamePopupManager Rules(out GameSession _s)
	{
		GameSession s = GameSession.Start();
		// Frames run until the first server-list row carries data, so the scene has finished
		// loading before its popups are read.
		Assert.True(s.Until(() => ServerListed()), "no server list");
		GamePopupManager gpm = PlayerScene.Get<GamePopupManager>();
		// All three popup references are read directly by the tests below, so each has to be bound
		// before Rules returns.
		Assert.True(s.Until(() => gpm.m_InventoryFunc != null && gpm.m_GamePopupStateFunc != null && gpm.m_IdentifyPopupFunc != null), "popups not bound");
		AUserConstructor user = new AUserConstructor();
		user.ACLASS = (int)Class.Class_Warrior;
		user.LEVEL.SetValue(10);
		// The character is put straight onto the network manager's client, with no login. Rules
		// that read the player's class and level, such as EquipItemUseCheck, then see this level
		// 10 warrior.
		s.NM.m_MyClient = new AClient { m_UserCon = user };
		_s = s;
		return gpm;
	}

	/// <summary>
	/// Builds an identified one-handed sword (index 20001, count 1). Only tier, quality and the
	/// warrior's slot vary. Passing EquipSlotType_None leaves a warrior with no slot for it, as the
	/// hunter-only case below needs.
	/// </summary>
	internal static AItem Equip(int _tier, int _quality, EquipSlotType _warriorSlot = EquipSlotType.EquipSlotType_RightHand)
	{
		return new AItem { Index = 20001, ItemKind = 1, MajorKind = 1, MinorKind = (int)ItemMinorType.ItemMinorType_OneHandedSword, TierLevel = _tier,
			Quality = _quality, Count = 1, State = 1, Identified = 1, WarriorSlotIdx = (int)_warriorSlot };
	}

	[Fact]
	public void EquipNeedsTheClassAndTheTierLevelPlusTheQualityLimit()
	{
		GamePopupManager gpm = Rules(out GameSession s);
		// tier 2 needs level 10, quality 3 and 4 add one, 5 and 6 two, 7 three; unknown tiers need 1
		Assert.Equal(10, gpm.GetTierValue(2));
		// Tier 18 is the highest tier given a value here, and tier 19 already falls back to 1.
		Assert.Equal(117, gpm.GetTierValue(18));
		Assert.Equal(1, gpm.GetTierValue(19));
		// The quality limit is 0 below quality 3 and again at 8, so only qualities 3 to 7 raise
		// the level needed.
		Assert.Equal(0, gpm.QualityLevelLimit(2));
		Assert.Equal(1, gpm.QualityLevelLimit(3));
		Assert.Equal(3, gpm.QualityLevelLimit(7));
		Assert.Equal(0, gpm.QualityLevelLimit(8));

		// Tier 2 at quality 2 needs 10 + 0 = 10, which is exactly the character's level, so it
		// passes. At quality 3 the need is 10 + 1 = 11, so it fails.
		Assert.True(gpm.EquipItemUseCheck(Equip(2, 2)));
		Assert.False(gpm.EquipItemUseCheck(Equip(2, 3)));
		// The warrior slot is None and only the hunter slot is set, so the warrior is refused even
		// at tier 1, quality 1.
		AItem hunterOnly = Equip(1, 1, EquipSlotType.EquipSlotType_None);
		hunterOnly.HunterSlotIdx = (int)EquipSlotType.EquipSlotType_RightHand;
		Assert.False(gpm.EquipItemUseCheck(hunterOnly));
		// Tier 18 at quality 7 would need 117 + 3 = 120, far above level 10, yet the item passes
		// once its major kind is Use, so the level check is not applied to that kind.
		AItem potion = Equip(18, 7);
		potion.MajorKind = (int)ItemMajorType.ItemMajorType_Use;
		Assert.True(gpm.EquipItemUseCheck(potion));
	}

	[Fact]
	public void AnEmptyHandSlotTakesAWeaponButNotAnArmourOrAFilledSlot()
	{
		GamePopupManager gpm = Rules(out GameSession s);
		// the slots as the window holds them: a slot answers for the slot type after its own (m_ItemType + 1)
		Dictionary<int, GameUseItemInfo> slots = gpm.m_GamePopupStateFunc.m_EquipItemSlot;
		// The window's own slots are cleared, so only the two slots built below can answer.
		slots.Clear();
		foreach (EquipSlotType type in new[] { EquipSlotType.EquipSlotType_Head, EquipSlotType.EquipSlotType_RightHand })
		{
			// Each slot is a bare GameObject with the component. It is keyed one below its type
			// (Head - 1, RightHand - 1), as the window keys its slots.
			GameUseItemInfo slot = new UnityEngine.GameObject("Slot" + type).AddComponent<GameUseItemInfo>();
			slot.m_ItemType = type - 1;
			slots.Add((int)slot.m_ItemType, slot);
		}
		// A right-hand weapon fits the empty right-hand slot. A head item is refused although a
		// head slot exists, a neck item finds no slot at all, and null is refused.
		Assert.True(gpm.MyEquipSlotCheck(Equip(1, 1, EquipSlotType.EquipSlotType_RightHand)));
		Assert.False(gpm.MyEquipSlotCheck(Equip(1, 1, EquipSlotType.EquipSlotType_Head)));
		Assert.False(gpm.MyEquipSlotCheck(Equip(1, 1, EquipSlotType.EquipSlotType_Neck)));
		Assert.False(gpm.MyEquipSlotCheck(null));
		// Once every slot holds an item, the same right-hand weapon that fitted above is refused.
		foreach (GameUseItemInfo slot in slots.Values)
			slot.m_UseItem = Equip(1, 1);
		Assert.False(gpm.MyEquipSlotCheck(Equip(1, 1, EquipSlotType.EquipSlotType_RightHand)));
	}

	[Fact]
	public void UsingIsRefusedOnCooldownOrForAPotionInAnArenaAndALockedItemIsNeitherSoldNorDisassembled()
	{
		GamePopupManager gpm = Rules(out GameSession s);
		UIManager uim = PlayerScene.Get<UIManager>();
		GameItemPopup popup = gpm.m_ItemInfoPopup.GetComponent<GameItemPopup>();
		AItem potion = new AItem { Index = 10001, MajorKind = 2, MinorKind = (int)ItemMinorType.ItemMinorType_Potion, Count = 3, StoragePos = 4 };
		// A cooldown of 30 with the last use stamped at the current melee time (scaled by
		// JInt.SCALE) keeps the potion inside its cooldown when the button is pressed.
		potion.Cooldown.SetValue(30);
		potion.ItemLastUseTime = new JInt((long)(JTimer.GetNowMeleeTime() * JInt.SCALE), true);
		popup.m_Clickitem = potion;
		popup.m_CurrentType = PopupEnumList.ItemUse;
		popup.m_LastUsePos = StorageType.StorageType_Inventory;

		// The button is pressed through the session's command line, with the popup at UI/ItemInfo
		// as its argument. The message it writes is then read back from the system label.
		s.Run("call GamePopupManager GameItemMainButton UI/ItemInfo");
		Assert.Equal(uim.GetClientLogMessage(ClientLogType.Type_NotYetAvailable), uim.m_SystemMentLabel.text);

		// a potion in an arena or a flag battle (the button itself: no frames run while the order is changed)
		potion.ItemLastUseTime = new JInt();
		ClientOrderType order = s.NM.m_OrderType;
		s.NM.m_OrderType = ClientOrderType.Order_Instance;
		s.NM.m_InstanceType = GameRoomMinorType.GameRoomMinorType_Arena1;
		gpm.GameItemMainButton(popup.gameObject);
		Assert.Equal(uim.GetClientLogMessage(ClientLogType.Type_CanNotArenaBattlefieldUse), uim.m_SystemMentLabel.text);
		// The label is cleared so that the next assertion can tell that no message was written.
		uim.m_SystemMentLabel.text = "";
		// With the instance type back at its default and the order still Instance, no message
		// appears. The refusal therefore depends on the arena instance type and not on the order
		// alone.
		s.NM.m_InstanceType = default(GameRoomMinorType);
		gpm.GameItemMainButton(popup.gameObject);
		Assert.Equal("", uim.m_SystemMentLabel.text);
		s.NM.m_OrderType = order;

		// a locked item is not sold; only a temporary lock counts as locked for the check
		popup.gameObject.SetActive(true);
		popup.m_CurrentType = PopupEnumList.ItemSell;
		// A permanent lock writes no message at all, while the temporary lock below brings the
		// sell refusal.
		potion.Locked = (int)ItemLockType.ItemLockType_Lock;
		uim.m_SystemMentLabel.text = "";
		s.Run("call GamePopupManager GameItemMainButton UI/ItemInfo");
		Assert.Equal("", uim.m_SystemMentLabel.text);
		potion.Locked = (int)ItemLockType.TEMPORARY_LOCKED;
		s.Run("call GamePopupManager GameItemMainButton UI/ItemInfo");
		Assert.Equal(uim.GetClientLogMessage(ClientLogType.Type_LockedItemDontSell), uim.m_SystemMentLabel.text);
		uim.m_SystemMentLabel.text = "";
		// Disassembling reads the same temporary lock but answers with its own message.
		s.Run("call GamePopupManager GameItemDisassembleButton UI/ItemInfo");
		Assert.Equal(uim.GetClientLogMessage(ClientLogType.Type_LockedItemsDisassembled), uim.m_SystemMentLabel.text);
	}

	[Fact]
	public void PolishingWarnsOfDestructionFromItsTableAndOffersRebirthAtTheLastStep()
	{
		GamePopupManager gpm = Rules(out GameSession s);
		CSVGameData data = s.NM.m_GameData;
		GameItemPopup popup = gpm.m_ItemInfoPopup.GetComponent<GameItemPopup>();
		AItem sword = Equip(1, 1);
		sword.AgingStep = 2;
		popup.m_Clickitem = sword;
		popup.m_LastUsePos = StorageType.StorageType_Inventory;

		// the row of the next step (3) decides; a normal item reads the aging table, another kind the ethereal one
		data.m_AgingPercent[3].Destroy = 0;
		data.m_EheterealAgingPercent[3].Destroy = 500;
		s.Run("call GamePopupManager GameItemPolishButton UI/ItemInfo");
		// With ItemKind 1 the aging row (0) decides, so no destruction popup opens.
		Assert.NotEqual(PopupEnumList.ItemDestroy, gpm.m_IdentifyPopupFunc.m_CurrentPopup);

		// ItemKind 2 switches to the ethereal row (500), and the destruction warning opens.
		sword.ItemKind = 2;
		s.Run("call GamePopupManager GameItemPolishButton UI/ItemInfo");
		Assert.Equal(PopupEnumList.ItemDestroy, gpm.m_IdentifyPopupFunc.m_CurrentPopup);
		// The popup is cleared so the rebirth check starts with no popup open.
		gpm.m_IdentifyPopupFunc.PopupClear();

		// At a step equal to m_ItemRebirthCount the same button offers rebirth instead of
		// polishing.
		sword.AgingStep = gpm.m_ItemRebirthCount;
		s.Run("call GamePopupManager GameItemPolishButton UI/ItemInfo");
		Assert.Equal(PopupEnumList.ItemRebirth, gpm.m_IdentifyPopupFunc.m_CurrentPopup);
	}

	[Fact]
	public void AgingCostIsTheScoreInGoldAndTheFormulasGrowWithStepRebirthAndQuality()
	{
		GamePopupManager gpm = Rules(out GameSession s);
		CSVGameData data = s.NM.m_GameData;
		// Table values are stored in JInt.SCALE units, so they read back as 2, 3 and 5.
		data.m_TierLevelWeighted[2] = new DB_TierLevel_Weighted { Idx = 2, Value = 2 * JInt.SCALE };
		data.m_QualityWeighted[3] = new DB_Quality_Weighted { Idx = 3, Value = 3 * JInt.SCALE };
		data.m_ItemItemAgingQuality[3] = new DB_ItemAging_Quality { Idx = 3, Value = 5 * JInt.SCALE };
		GameItemPopup popup = gpm.m_ItemInfoPopup.GetComponent<GameItemPopup>();
		AItem sword = Equip(2, 3);
		sword.MinorKind = 9999;
		sword.AgingStep = 1; // score (2 + 3 + 1) * 1.0 = 6
		popup.m_Clickitem = sword;
		popup.m_LastOpenPos = InventoryOpenPos.Open_None;
		popup.m_MyGold = 500;
		popup.SetPolishButton();
		// The cost 600 is the score 6 times 100, shown against the 500 held. When short the label
		// is red, and at exactly 600 it turns green, so equal gold is enough.
		Assert.Equal("600 / 500", popup.m_UpgradeMoneyLabel.text);
		Assert.Equal(UnityEngine.Color.red, popup.m_UpgradeMoneyLabel.color);
		Assert.Equal("6", popup.m_UpgradeCountLabel.text);
		popup.m_MyGold = 600;
		popup.SetPolishButton();
		Assert.Equal(UnityEngine.Color.green, popup.m_UpgradeMoneyLabel.color);

		// gold (step+1)^4 × (1, or 1.5 × rebirths) × the quality's value; material (tier + (step+1)² + 2) × (quality + 1)
		Assert.Equal(5, gpm.GetQualityValue(3));
		// The argument is the rebirth count; the step is the sword's 1. So (1 + 1)^4 = 16, times 1
		// with no rebirths or 1.5 × 2 = 3 with two, times the quality value 5, gives 80 and 240.
		Assert.Equal(16 * 5, popup.GetAgingGold(0));
		Assert.Equal(16 * 3 * 5, popup.GetAgingGold(2));
		// Tier 2 + (1 + 1)² + 2 = 8, times quality 3 + 1 = 4, gives 32.
		Assert.Equal((2 + 4 + 2) * 4f, popup.GetMaterial(0));
		// The highest aging step allowed is 23 for Common quality and 15 for Unique.
		Assert.Equal(23, popup.GetMaxAgingValueByQuality((int)ItemQuality.ItemQuality_Common));
		Assert.Equal(15, popup.GetMaxAgingValueByQuality((int)ItemQuality.ItemQuality_Unique));

		// GetSuccessValue is non-public, so it is reached through reflection. The boxed int it
		// returns is compared with the expected value.
		MethodInfo success = typeof(GameItemPopup).GetMethod("GetSuccessValue", BindingFlags.Instance | BindingFlags.NonPublic);
		// The chance is 100 at step 3, then 90 at step 4, 40 at step 9 and 30 at step 10, which
		// fits 10 less for each step from step 4 on.
		Assert.Equal(100, success.Invoke(popup, new object[] { 3 }));
		Assert.Equal(90, success.Invoke(popup, new object[] { 4 }));
		Assert.Equal(40, success.Invoke(popup, new object[] { 9 }));
		Assert.Equal(30, success.Invoke(popup, new object[] { 10 }));
	}

	/// <summary>
	/// Each tuple becomes a tier 1 sword with that quality, aging step and minor kind, plus a base
	/// option of 12 added damage. Storage positions follow the tuple order from 0, so the first
	/// item sits in slot 0.
	/// </summary>
	static List<AItem> Items(params (int quality, int aging, int minor)[] _items)
	{
		List<AItem> list = new List<AItem>();
		int pos = 0;
		foreach ((int quality, int aging, int minor) in _items)
		{
			AItem item = Equip(1, quality);
			item.AgingStep = aging;
			item.MinorKind = minor;
			item.BaseOption = new AItemOption { Type = (int)TOType.TOType_AddDMG, Value = new JInt(12, false) };
			item.StoragePos = pos++;
			list.Add(item);
		}
		return list;
	}

	[Fact]
	public void SortingOrdersTheTabByQualityIgnoringTheHundredMarkOrByAgingOrByKindHighestFirst()
	{
		GamePopupManager gpm = Rules(out GameSession s);
		GamePopupInventory inventory = gpm.m_InventoryFunc;
		inventory.gameObject.SetActive(true);
		// The qualities are 2, 104 and 3, added in that order at positions 0, 1 and 2.
		inventory.GameInvenItemIn(Items((2, 5, 3), (104, 1, 12), (3, 9, 4)));
		s.Run("call GamePopupInventory InvenMenuOne");

		s.Run("call GamePopupManager InventorySortButton UI/Popup_Inventory/Sort1");
		// 104 sorts above 3 and 2. That holds whether it is read as 104 or as 4 without its
		// hundreds.
		Assert.Equal(new[] { 104, 3, 2 }, inventory.GetTypeToItems(1).ConvertAll(i => i.Quality));
		// The chosen sort is kept in the option data, not only on the tab.
		Assert.Equal((byte)InventorySortType.Sort_Quality, PlayerScene.Get<OptionManager>().m_DataStruct.ItemSortType);
		s.Run("call GamePopupManager InventorySortButton UI/Popup_Inventory/Sort2");
		Assert.Equal(new[] { 9, 5, 1 }, inventory.GetTypeToItems(1).ConvertAll(i => i.AgingStep));
		s.Run("call GamePopupManager InventorySortButton UI/Popup_Inventory/Sort3");
		Assert.Equal(new[] { 12, 4, 3 }, inventory.GetTypeToItems(1).ConvertAll(i => i.MinorKind));
		// All three items are counted in the tab's label, shown against 40.
		Assert.Equal("3 / 40", inventory.m_ItemCountLabel.text);
	}

	[Fact]
	public void BulkFilterMarksUnlockedEquipmentAtOrBelowEveryBound()
	{
		GamePopupManager gpm = Rules(out GameSession s);
		GamePopupInventory inventory = gpm.m_InventoryFunc;
		inventory.gameObject.SetActive(true);
		// within the bounds; quality over; aging over; locked; tier over
		List<AItem> items = Items((2, 3, 3), (3, 3, 3), (2, 4, 3), (2, 3, 3), (1, 0, 3));
		items[3].Locked = (int)ItemLockType.ItemLockType_Lock;
		// Item 4 gets tier 2, one past the tier bound of 1.
		items[4].TierLevel = 2;
		inventory.GameInvenItemIn(items);
		s.Run("call GamePopupInventory InvenMenuOne");

		// The bounds, in call order, are quality 2, tier 1 and aging 3. Item 0 matches each one
		// exactly, so a value equal to its bound is still marked.
		inventory.ExtractionSalesitemCheck(2, 1, 3);
		// A mark is the m_ExtractionSalesCheck object on the item's own slot, read as active or
		// not.
		bool[] marked = items.ConvertAll(i => inventory.GetTypeToItemFunc(i).m_ExtractionSalesCheck.activeSelf).ToArray();
		Assert.Equal(new[] { true, false, false, false, false }, marked);
	}

	// the server list arrived (read from the scene: the printout is still being written by the patch's HTTP thread)
	internal static bool ServerListed()
	{
		List<UnityEngine.GameObject> rows = PlayerScene.Get<GameServerListManager>().m_ServerList;
		// rows[0] is read only after the count check, so an empty list answers false instead of
		// throwing.
		return rows.Count > 0 && rows[0].GetComponent<GameServerList>().m_MyData != null;
	}

	// logged in, the first character chosen, standing in the world
	internal static GameSession InWorld()
	{
		GameSession s = GameSession.InGame();
		// Five more frames run after InGame before the session is returned.
		s.Frames(5);
		return s;
	}

	internal static Uuid Me(GameSession _s) { return _s.NM.m_MyClient.m_UserCon.UUID; }

	// the server sends the bag: a +5 sword (slot 0), a +1 sword (slot 1), a +9 sword (slot 2), three potions (slot 7); the inventory opens
	internal static GameSession Bag(string _popup = "UI/Popup_Inventory")
	{
		GameSession s = InWorld();
		// The client must have asked for its storage before the server's item list is sent.
		Assert.True(s.Received("C2SStorageList"));
		List<AItem> items = Items((2, 5, 3), (4, 1, 12), (3, 9, 4));
		items.Add(new AItem { Index = 10001, ItemKind = 1, MajorKind = 2, MinorKind = (int)ItemMinorType.ItemMinorType_Potion, Count = 3, StoragePos = 7, State = 1, Identified = 1 });
		// Storage 1 is the bag. Equipped sends worn items as storage 2.
		s.Server("S2CItemList " + Json(Me(s), 1, items));
		// The named popup opens first, and then the first tab is shown.
		s.Run("call GamePopupManager OpenPopup " + _popup);
		s.Run("call GamePopupInventory InvenMenuOne");
		return s;
	}

	// the line the server printed for the next message of that name after the typed line (its arguments after the sender's id)
	internal static string Sent(GameSession _s, string _message, string _line)
	{
		int before = _s.Count(_message);
		_s.Run(_line);
		// The line is waited for until the message count grows, with a limit of 100, so an earlier
		// message of the same name is not read.
		Assert.True(_s.Until(() => _s.Count(_message) > before, 100), _message + " not sent");
		string line = _s.Args(_message).Trim();
		// Arguments that start with the sender's id lose it. For [{"Data1":1},1,0] the text after
		// the first '}' is ",1,0]", and with its comma trimmed and "[" added the result is
		// "[1,0]".
		if (!line.StartsWith("[{\"Data1\":"))
			return line;
		return "[" + line.Substring(line.IndexOf('}') + 1).TrimStart(',');
	}

	const string c_FirstSlot = "UI/Popup_Inventory/m_Grid/ItemSlot(Clone)";

	[Fact]
	public void TheBagFromTheServerShowsByTabSortsAndLosesARemovedItem()
	{
		GameSession s = Bag();
		// Tab one lists the swords in storage order: +5, +1, +9.
		Assert.Equal(new[] { "+5", "+1", "+9" }, Labels(s.Show("UI/Popup_Inventory"), "m_AgingStepLabel"));
		// The second sort button orders by aging step, highest first.
		s.Run("call GamePopupManager InventorySortButton UI/Popup_Inventory/Sort2");
		Assert.Equal(new[] { "+9", "+5", "+1" }, Labels(s.Show("UI/Popup_Inventory"), "m_AgingStepLabel"));
		s.Run("call GamePopupInventory InvenMenuTwo");
		Assert.Equal(new[] { "3" }, Labels(s.Show("UI/Popup_Inventory"), "m_CountLabel"));
		// The count includes both tabs: three swords and the stack of potions make 4.
		Assert.Contains("\"4 / 40\"", s.Show("UI/Popup_Inventory"));

		// The potion is named by index, major kind and slot 7. Once it is removed, its count label
		// is gone and the total drops to 3.
		s.Server("S2CItemRemove " + Json(Me(s), 1, new AItem { Index = 10001, MajorKind = 2, StoragePos = 7 }));
		Assert.DoesNotContain("m_CountLabel", s.Show("UI/Popup_Inventory"));
		Assert.Contains("\"3 / 40\"", s.Show("UI/Popup_Inventory"));
	}

	// the texts of the labels of that name, in the order shown
	internal static string[] Labels(string _shown, string _name)
	{
		List<string> found = new List<string>();
		foreach (string line in _shown.Split('\n'))
		{
			string t = line.Trim();
			// For a line m_CountLabel "3", the text starts after the name, a space and a quote
			// (name length + 2). The length is the line's length minus the name's length minus 3,
			// which drops the closing quote and yields 3.
			if (t.StartsWith(_name + " \""))
				found.Add(t.Substring(_name.Length + 2, t.Length - _name.Length - 3));
		}
		return found.ToArray();
	}

	[Fact]
	public void ClickingAnItemShowsItsInfo()
	{
		GameSession s = Bag();
		s.Run("click " + c_FirstSlot);
		string shown = s.Show("UI/ItemInfo");
		Assert.Contains("m_ItemNameLabel \"견습 한손검 +5\"", shown);
		Assert.Contains("m_TierLabel \"T1\"", shown);
		Assert.Contains("m_UseButton \"착용\"", shown);
		// the option's Korean name, the cost against the player's money (USERGOLD)
		Assert.Contains("m_ItemBaseOptionLabel \"공격력 12.0\"", shown);
		Assert.Contains("m_UpgradeMoneyLabel \"1,600 / 1,000\"", shown);
	}

	[Fact]
	public void UsingAPotionAndWearingASwordSendItemUse()
	{
		GameSession s = Bag();
		s.Run("click " + c_FirstSlot);
		// "[1,0]" is storage 1, slot 0: the +5 sword.
		Assert.Equal("[1,0]", Sent(s, "C2SItemUse", "call GamePopupManager GameItemMainButton UI/ItemInfo"));
		s.Run("call GamePopupInventory InvenMenuTwo");
		s.Run("click " + c_FirstSlot);
		Assert.Contains("m_UseButton \"사용\"", s.Show("UI/ItemInfo"));
		// "[1,7]" is storage 1, slot 7: the potions.
		Assert.Equal("[1,7]", Sent(s, "C2SItemUse", "call GamePopupManager GameItemMainButton UI/ItemInfo"));

		// a sword of quality 4 wants level 2 (gray in the bag, the limit red): refused
		List<AItem> fine = Items((4, 1, 3));
		// This sword has storage position 0, the first slot's.
		fine[0].State = 2;
		s.Server("S2CItemList " + Json(Me(s), 1, fine));
		s.Run("call GamePopupInventory InvenMenuOne");
		Assert.Contains("[icon_20001] (gray)", s.Show(c_FirstSlot));
		s.Run("click " + c_FirstSlot);
		Assert.Contains("레벨 제한 : [FF0000]2", s.Show("UI/ItemInfo"));
		s.Run("call GamePopupManager GameItemMainButton UI/ItemInfo");
		// The refusal is read through the session's Ment and SystemLine helpers.
		Assert.Equal(Ment(ClientLogType.Type_ItemlevelLimit), SystemLine);
	}

	[Fact]
	public void LockingAndUnlockingSendItemLocked()
	{
		GameSession s = Bag();
		s.Run("click " + c_FirstSlot);
		// "[1,0,true]" asks to lock the item in storage 1, slot 0.
		Assert.Equal("[1,0,true]", Sent(s, "C2SItemLocked", "call GamePopupManager GameItemLockedButton UI/ItemInfo"));
		List<AItem> locked = Items((2, 5, 3));
		// Once the server sends slot 0 back locked, the same button asks to unlock it with false.
		locked[0].Locked = 1;
		locked[0].State = 2;
		s.Server("S2CItemList " + Json(Me(s), 1, locked));
		Assert.Equal("[1,0,false]", Sent(s, "C2SItemLocked", "call GamePopupManager GameItemLockedButton UI/ItemInfo"));
	}

	[Fact]
	public void PolishingWarnsThenSendsItemAgingAndShowsTheResult()
	{
		GameSession s = Bag();
		s.Run("click " + c_FirstSlot);
		s.Run("call GamePopupManager GameItemPolishButton UI/ItemInfo");
		Assert.Contains("파괴", s.Show("UI/Identify"));
		// Nothing is sent until the warning is confirmed with IdentifyPopUpOk.
		Assert.Equal("[1,0]", Sent(s, "C2SItemAging", "call GamePopupManager IdentifyPopUpOk"));
		List<AItem> aged = Items((2, 6, 3));
		// The aging result carries code 1 and the sword, now at +6, and the result popup shows its
		// name.
		s.Server("S2CItemWorkResult " + Json(Me(s), (int)ItemWorkType.ItemWorkType_Aging, 1, aged));
		string shown = s.Show("GameController/m_ItemAgingPopup");
		Assert.Contains("m_AgingResultMent", shown);
		Assert.Contains("견습 한손검", shown);

		// destroyed on the next step: the success lines go
		s.Server("S2CItemRemove " + Json(Me(s), 1, aged[0]));
		// The sword is removed first, then code 3 arrives with no items, so the popup shows no
		// item name.
		s.Server("S2CItemWorkResult " + Json(Me(s), (int)ItemWorkType.ItemWorkType_Aging, 3, new List<AItem>()));
		shown = s.Show("GameController/m_ItemAgingPopup");
		Assert.Contains("파괴", shown);
		Assert.DoesNotContain("견습 한손검", shown);
	}

	[Fact]
	public void RebirthAtTheLastStepAsksThenSendsItemRebirth()
	{
		GameSession s = Bag();
		// A sword at step 10 is sent into slot 0, and its info shows the rebirth label on the
		// upgrade button.
		List<AItem> last = Items((2, 10, 3));
		last[0].State = 2;
		s.Server("S2CItemList " + Json(Me(s), 1, last));
		s.Run("click " + c_FirstSlot);
		Assert.Contains("m_PopupUpgradeLabel \"환생\"", s.Show("UI/ItemInfo"));
		s.Run("call GamePopupManager GameItemPolishButton UI/ItemInfo");
		Assert.Equal("[1,0]", Sent(s, "C2SItemRebirth", "call GamePopupManager IdentifyPopUpOk"));
	}

	[Fact]
	public void AScrollPicksItsTargetThenSendsItemEnhanceAndCancelEndsThePick()
	{
		GameSession s = Bag();
		AItem scroll = new AItem { Index = 10001, ItemKind = 1, MajorKind = 2, MinorKind = (int)ItemMinorType.ItemMinorType_EquipmentScroll, Count = 1, StoragePos = 9, State = 1, Identified = 1 };
		s.Server("S2CItemList " + Json(Me(s), 1, new List<AItem> { scroll }));
		// The potions are removed, so the scroll is the first item in tab two.
		s.Server("S2CItemRemove " + Json(Me(s), 1, new AItem { Index = 10001, MajorKind = 2, StoragePos = 7 }));
		s.Run("call GamePopupInventory InvenMenuTwo");
		s.Run("click " + c_FirstSlot);
		Assert.Contains("m_UseButton \"강화\"", s.Show("UI/ItemInfo"));
		s.Run("call GamePopupManager GameItemUpgradeButton UI/ItemInfo");
		Assert.Contains("강화 할 아이템을 선택해 주세요.", s.Show("UI/Identify"));
		s.Run("call GamePopupInventory InvenMenuOne");
		s.Run("click " + c_FirstSlot);
		Assert.Contains("강화를 계속", s.Show("UI/Identify"));
		// "[9,1,0]" is the scroll's slot 9, then storage 1, slot 0 for the target sword.
		Assert.Equal("[9,1,0]", Sent(s, "C2SItemEnhance", "call GamePopupManager IdentifyPopUpOk"));

		// Cancelling ends the pick, so clicking the sword afterwards opens its info again.
		s.Run("call GamePopupManager GameItemSmeltCancel");
		s.Run("click " + c_FirstSlot);
		Assert.Contains("m_ItemNameLabel \"견습 한손검 +5\"", s.Show("UI/ItemInfo"));
	}

	[Fact]
	public void DisassemblingAsksThenSendsOneSlot()
	{
		GameSession s = Bag();
		s.Run("click " + c_FirstSlot);
		s.Run("call GamePopupManager GameItemDisassembleButton UI/ItemInfo");
		// "[1,[0]]" is storage 1 with a list holding one slot, 0.
		Assert.Equal("[1,[0]]", Sent(s, "C2SItemDisassemble", "call GamePopupManager IdentifyPopUpOk"));
	}

	[Fact]
	public void SellingAtAShopSendsTheCountChosen()
	{
		GameSession s = Bag("UI/Popup_shop");
		s.Run("call GamePopupInventory InvenMenuTwo");
		s.Run("click " + c_FirstSlot);
		Assert.Contains("m_UseButton \"판매\"", s.Show("UI/ItemInfo"));
		// Three presses raise the count to 3, all three potions in slot 7, which the message sends
		// as "[1,7,3]".
		s.Run("click UI/ItemInfo/m_CountRightButton");
		s.Run("click UI/ItemInfo/m_CountRightButton");
		s.Run("click UI/ItemInfo/m_CountRightButton");
		Assert.Equal("[1,7,3]", Sent(s, "C2SItemSell", "call GamePopupManager GameItemMainButton UI/ItemInfo"));
	}

	internal const string c_RightHand = "UI/Popup_CharState/m_MyHandEquipSlots/WarriorInfo0/WarriorInfo1";

	// the character window with the bag, and the server's equipment list: a +3 sword in the right hand (equipment slot 4)
	internal static GameSession Equipped(out AItem _sword)
	{
		GameSession s = Bag("UI/Popup_CharState");
		// The client must have asked for the server time before the equipment list is sent.
		Assert.True(s.Received("C2SNowServerTime"));
		_sword = Equip(1, 2);
		_sword.AgingStep = 3;
		// The sword's storage position is the right-hand slot value, and it is sent as storage 2.
		_sword.StoragePos = (int)EquipSlotType.EquipSlotType_RightHand;
		s.Server("S2CItemList " + Json(Me(s), 2, new List<AItem> { _sword }));
		return s;
	}

	[Fact]
	public void ReleasingAWornItemSendsItemRelease()
	{
		GameSession s = Equipped(out AItem sword);
		s.Run("call GamePopupManager PopupEquipItemClick " + c_RightHand);
		Assert.Contains("m_UseButton \"해제\"", s.Show("UI/ItemInfo"));
		// "[2,4]" is storage 2, equipment slot 4.
		Assert.Equal("[2,4]", Sent(s, "C2SItemRelease", "call GamePopupManager GameItemMainButton UI/ItemInfo"));
		// the server takes it off: the slot is empty
		s.Server("S2CItemRemove " + Json(Me(s), 2, sword));
		Assert.DoesNotContain("icon_", s.Show(c_RightHand));
	}

	[Fact]
	public void BulkSellSendsTheUnlockedItemsWithinTheFilter()
	{
		GameSession s = Bag("UI/Popup_shop");
		s.Run("call GamePopupManager InventoryBlockTradeButton");
		// From the filter's opening values, two quality presses and five aging presses give the
		// bounds of 3 and 5 named below.
		s.Run("call GamePopupManager QualityRightButton");
		s.Run("call GamePopupManager QualityRightButton");
		for (int i = 0; i < 5; ++i)
			s.Run("call GamePopupManager AgingStepRightButton");
		// quality up to 3, tier 1, aging up to 5: only the +5 sword of quality 2 (slot 0)
		Assert.Equal("[2,[0]]", Sent(s, "C2SItemSellList", "call GamePopupManager SetBlockTradeMainButton"));
	}

	[Fact]
	public void AnEquipmentSetSavedThenChosenPutsItsItemsBackOn()
	{
		GameSession s = Equipped(out AItem sword);
		s.Run("call GamePopupManager EquipASetButton");
		// Each button asks first, so IdentifyPopUpOk follows the set choice and the save.
		s.Run("call GamePopupManager IdentifyPopUpOk");
		s.Run("call GamePopupManager EquipSetSaveButton");
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.Single(PlayerScene.Get<OptionManager>().m_MyDataFile.EquipASet);

		// the sword comes off into the bag (slot 5); choosing set A puts it back on
		s.Server("S2CItemRemove " + Json(Me(s), 2, sword));
		sword.StoragePos = 5;
		s.Server("S2CItemList " + Json(Me(s), 1, new List<AItem> { sword }));
		// Set B is chosen and confirmed first, so that choosing set A afterwards asks to put A's
		// items back on.
		s.Run("call GamePopupManager EquipBSetButton");
		s.Run("call GamePopupManager IdentifyPopUpOk");
		s.Run("call GamePopupManager EquipASetButton");
		// "[1,5]" is the sword's new bag slot.
		Assert.Equal("[1,5]", Sent(s, "C2SItemUse", "call GamePopupManager IdentifyPopUpOk"));
	}

	// D14: bread put on the third quick slot from the item window's keyboard list (which its button opens and closes) is kept
	// in the character's file and shows on the HUD's slot, in the emote list
	[Fact]
	public void AnItemOnAQuickSlotIsKeptInTheCharactersFile()
	{
		GameSession s = Bag();
		s.Server("S2CItemList " + Json(Me(s), 1, new List<AItem> { new AItem { Index = 10003, ItemKind = 1, MajorKind = 2,
			MinorKind = (int)ItemMinorType.ItemMinorType_Food, Count = 2, StoragePos = 8, State = 1, Identified = 1 } }));
		s.Run("call GamePopupInventory InvenMenuTwo");
		// Tab two holds the potions (slot 7) and the bread (slot 8), and the second slot is the
		// bread.
		s.Run("click " + c_FirstSlot + "#2");
		Assert.Contains("m_ItemNameLabel \"빵\"", s.Show("UI/ItemInfo"));
		s.Run("click UI/ItemInfo/m_KeyBoardButton");
		// The list's Keyboard2 entry fills the third quick slot, Keyboard3 in the file, with index
		// 10003.
		s.Run("click UI/ItemInfo/m_KeyboardListObject/Keyboard2");
		OptionManager options = PlayerScene.Get<OptionManager>();
		Assert.Equal(10003, options.m_MyDataFile.Keyboard3);
		UIManager uim = PlayerScene.Get<UIManager>();
		Assert.Equal(uim.GetClientLogMessage(ClientLogType.Type_Hotkeys), uim.m_SystemMentLabel.text);
		s.Run("click UI/ItemInfo/m_KeyBoardButton");
		Assert.Contains("m_KeyboardListObject\n    Keyboard2\n      m_ItemSprite [icon_10003]", s.Show("UI/ItemInfo"));
		// A second press on the button closes the keyboard list again.
		s.Run("click UI/ItemInfo/m_KeyBoardButton");
		Assert.DoesNotContain("Keyboard", s.Show("UI/ItemInfo"));

		s.Run("call GamePopupManager ClosePopup");
		s.Run("call GamePopupManager SetMotionButton");
		Assert.Contains("Keyboard2\n    m_ItemSprite [icon_10003]\n    m_CountLabel \"2\"", s.Show("GameController/m_MotionList"));
	}

	[Fact]
	public void LinkingAnItemPutsItIntoTheChatInput()
	{
		GameSession s = Bag();
		s.Run("click " + c_FirstSlot);
		s.Run("call GamePopupManager InventoryLinkButton");
		ChattingManager chat = PlayerScene.Get<ChattingManager>();
		Assert.Contains("견습 한손검", chat.m_ChatTextUIInput.value);
		// Linking also closes the open popup.
		Assert.Null(s.NM.m_PopupManager.m_OpenPopup);
	}

	[Fact]
	public void LootFromTheServerIsToldInChat()
	{
		GameSession s = InWorld();
		// The loot carries an empty drop result and one sword, which shows both in the drop list
		// and in a chat line.
		s.Server("ClientLootList " + Json(Me(s), new ADropResult(), Items((2, 0, 3))));
		Assert.Contains("m_ItemSprite [icon_20001]", s.Show("GameController/m_DrapItemParent"));
		Assert.Contains("m_ItemDrapSprite [icon_20001]", s.Show("UI/Chat"));
	}

	[Fact]
	public void TheBankShowsTheBag()
	{
		GameSession s = Bag("UI/Popup_Bank");
		Assert.Equal(new[] { "+5", "+1", "+9" }, Labels(s.Show("UI/Popup_Inventory"), "m_AgingStepLabel"));
		// Opened from the bank, the inventory records the bank as where it was opened.
		Assert.Equal(InventoryOpenPos.Open_BanksPopup, PlayerScene.Get<GamePopupInventory>().m_CurrentOpenPos);
	}
}
