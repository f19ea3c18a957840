// Jobs H1–H7: talking to an NPC, quests at an NPC and in the quest log, pinning, automatic quests, reward preview, quest marks;
// and the quest rules of GameNpcTalktManager they rest on.
using SyncClient;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests in one xUnit collection run one after another; these share the scene reached through
/// PlayerScene.
/// </summary>
[Collection("Engine")]
public class QuestTests
{
	// the scene with its quest tables loaded
	static GameNpcTalktManager Started()
	{
		GameSession s = GameSession.Start();
		// The quest tables fill in while the session runs, so the tests wait for rows before using
		// them.
		Assert.True(s.Until(() => s.NM.m_GameData.m_ParchMentData.Count > 0), "no quest tables");
		GameNpcTalktManager npcM = PlayerScene.Get<GameNpcTalktManager>();
		// A fresh AQuestComplete starts each test with no quest marked done; isCanQuestStart reads
		// these flags.
		npcM.SetMyCompleteQuest(new AQuestComplete());
		return npcM;
	}

	static AClient Client(int _pilot, int _camp, int _race, int _class, int _level)
	{
		AClient client = new AClient();
		client.m_UserCon = new AUserConstructor();
		client.m_UserCon.PILOT = _pilot;
		client.m_UserCon.CAMPKIND = _camp;
		client.m_UserCon.RACE = _race;
		client.m_UserCon.ACLASS = _class;
		client.m_UserCon.LEVEL = new JInt(_level, false);
		return client;
	}

	static QuestInfo Quest(int _idx, int _camp, int _race, int _class, int _level, int _requireQuest)
	{
		// A required quest of 0 means none: such quests start with nothing done.
		return new QuestInfo { m_Idx = _idx, m_RequireCamp = _camp, m_RequireRace = _race, m_RequireClass = _class, m_RequireLevel = _level, m_RequireQuest = _requireQuest };
	}

	[Fact]
	public void QuestStartNeedsCampRaceClassLevelAndTheQuestBefore()
	{
		GameNpcTalktManager npcM = Started();
		AClient me = Client(1, 1, 30, 2, 10);

		Assert.False(npcM.isCanQuestStart(Quest(1, 0, 0, 0, 1, 0), null));
		Assert.True(npcM.isCanQuestStart(Quest(1, 0, 0, 0, 1, 0), me));
		// camp 3 is either camp; another camp, race or class refuses
		Assert.True(npcM.isCanQuestStart(Quest(1, 3, 30, 2, 1, 0), me));
		Assert.False(npcM.isCanQuestStart(Quest(1, 2, 0, 0, 1, 0), me));
		Assert.False(npcM.isCanQuestStart(Quest(1, 0, 31, 0, 1, 0), me));
		Assert.False(npcM.isCanQuestStart(Quest(1, 0, 0, 3, 1, 0), me));
		// up to 7 levels above mine; quests 8, 99 and 141 not one above
		Assert.True(npcM.isCanQuestStart(Quest(1, 0, 0, 0, 17, 0), me));
		Assert.False(npcM.isCanQuestStart(Quest(1, 0, 0, 0, 18, 0), me));
		Assert.True(npcM.isCanQuestStart(Quest(8, 0, 0, 0, 10, 0), me));
		Assert.False(npcM.isCanQuestStart(Quest(99, 0, 0, 0, 11, 0), me));
		// the quest before must be done (flag index = quest - 1)
		Assert.False(npcM.isCanQuestStart(Quest(1, 0, 0, 0, 1, 5), me));
		// Flag 5 belongs to quest 6, so it does not meet a need for quest 5; flag 4 does.
		npcM.m_CompleteQuestList.SetFlag(5, true);
		Assert.False(npcM.isCanQuestStart(Quest(1, 0, 0, 0, 1, 5), me));
		npcM.m_CompleteQuestList.SetFlag(4, true);
		Assert.True(npcM.isCanQuestStart(Quest(1, 0, 0, 0, 1, 5), me));
	}

	[Fact]
	public void QuestMarkColourFollowsTheLevelGap()
	{
		GameNpcTalktManager npcM = Started();
		// The first argument is the quest's level, the second mine (10). Gap 8 or more: none; 6–7
		// red; 4–5 orange; -3 to 3 yellow; -4 to -7 green; -8 or less gray.
		Assert.Equal(QuestMarkType.Type_None, npcM.GetQuestMarkType(18, 10));
		Assert.Equal(QuestMarkType.Type_Red, npcM.GetQuestMarkType(17, 10));
		Assert.Equal(QuestMarkType.Type_Red, npcM.GetQuestMarkType(16, 10));
		Assert.Equal(QuestMarkType.Type_Orange, npcM.GetQuestMarkType(15, 10));
		Assert.Equal(QuestMarkType.Type_Orange, npcM.GetQuestMarkType(14, 10));
		Assert.Equal(QuestMarkType.Type_yellow, npcM.GetQuestMarkType(13, 10));
		Assert.Equal(QuestMarkType.Type_yellow, npcM.GetQuestMarkType(7, 10));
		Assert.Equal(QuestMarkType.Type_Green, npcM.GetQuestMarkType(6, 10));
		Assert.Equal(QuestMarkType.Type_Green, npcM.GetQuestMarkType(3, 10));
		Assert.Equal(QuestMarkType.Type_gray, npcM.GetQuestMarkType(2, 10));
	}

	[Fact]
	public void QuestObjectIsAMonsterOrGatherObjectOfAnUnfinishedMission()
	{
		GameNpcTalktManager npcM = Started();
		AClient wolf = Client(2, 0, 0, 0, 1);
		wolf.m_TargerType = UserTargerType.Targer_Monster;
		wolf.m_NPCIdx = 2001;
		AClient herb = Client(3, 0, 36, 0, 1);
		herb.m_NPCIdx = 50001;

		// None of these has a running mission, so the result comes from pilot, race and target
		// type alone.
		Assert.Equal(QuestObjectType.Type_NotQuestObject, npcM.IsQuestObject(Client(3, 0, 35, 0, 1)));
		Assert.Equal(QuestObjectType.Type_NotQuestNpc, npcM.IsQuestObject(Client(2, 0, 0, 0, 1)));
		Assert.Equal(QuestObjectType.Type_NoneQuestNpc, npcM.IsQuestObject(Client(1, 0, 0, 0, 1)));
		Assert.Equal(QuestObjectType.Type_NotQuest, npcM.IsQuestObject(wolf));

		AQuestDoing hunt = new AQuestDoing { QuestIdx = 1, DoingIdx = 1, MissionList = new[] { new AQuestMission { MissionKind = 1, MissionValue = 2001, MissionCount = 3, MissionDoneCount = 1 } } };
		// The dictionary is keyed by DoingIdx, not QuestIdx.
		npcM.m_NormalDoingQuestDir.Add(hunt.DoingIdx, hunt);
		Assert.Equal(QuestObjectType.Type_QuestObject, npcM.IsQuestObject(wolf));
		// The running mission names monster 2001 only, so the gather object 50001 is still no
		// quest's object.
		Assert.Equal(QuestObjectType.Type_NoneQuestObject, npcM.IsQuestObject(herb));

		// a finished mission no longer marks its monster
		hunt.MissionList[0].MissionDoneCount = 3;
		Assert.Equal(QuestObjectType.Type_NotQuestNpc, npcM.IsQuestObject(wolf));
	}

	// the server brings an NPC (its NPC_STATUS / PARCHMENT index) in beside my character
	internal static AClient NpcIn(GameSession _s, int _idx, string _name = "&1경비병&&2Guard&")
	{
		// The NPC is placed 1 unit along x from my character, so it stands beside me where the
		// test clicks it.
		Vector3 p = _s.NM.m_MyClient.m_Position;
		_s.Server("S2CClientIn [{\"UUID\":{\"Data1\":" + _idx + "},\"NAME\":\"" + _name + "\",\"PILOT\":2,\"CAMPKIND\":1,\"RACE\":30,\"LEVEL\":1,\"MODELIDX\":" + _idx + "},"
			+ "{\"X\":" + (p.x + 1f) + ",\"Y\":" + p.y + ",\"Z\":" + p.z + ",\"m_Width\":1,\"m_Height\":2,\"m_Depth\":1},{\"X\":0,\"Y\":0,\"Z\":0},{\"X\":1,\"Y\":1,\"Z\":1}]");
		// The new NPC is found by m_NPCIdx, which the message sets from _idx; null if none was
		// added.
		foreach (AClient c in _s.NM.m_Tangibles.Values)
		{
			if (c.m_NPCIdx == _idx)
				return c;
		}
		return null;
	}

	/// <summary>
	/// My own UUID, which the server's quest messages carry first.
	/// </summary>
	const string Me = "{\"Data1\":1}";

	[Fact]
	public void TalkToAnNpcAcceptAndCompleteItsQuestThenTrade()
	{
		GameSession s = GameSession.InGame();
		GameNpcTalktManager npcM = PlayerScene.Get<GameNpcTalktManager>();
		AClient guard = NpcIn(s, 1002);
		// his head shows the quest he offers
		Assert.True(s.Until(() => guard.m_QuestInfo != null), "no quest mark over the NPC");
		Assert.Equal(NpcTalkStatus.QuestAccept, guard.m_QuestInfo.m_NpcQuestStatus);

		// a touch on the NPC in the world, standing still, selects him and offers talk and trade;
		// the camera closes up
		Assert.True(s.Until(() => !PlayerScene.Get<CharacterManager>().m_PostMoveState));
		s.Run("click Npc_Guard(Clone)");
		Assert.True(npcM.m_Talking);
		Assert.DoesNotContain("&1경비병", s.Show());	// his name plate and the target frame in the player's language
		Assert.Equal(4f, npcM.m_MainCamera.GetComponent<CmeraController>().m_Distance);
		s.Run("call GameNpcTalktManager NpcTalk");
		string talk = s.Show("GameController");
		Assert.Contains("- 경비병 -", talk);
		Assert.Contains("약초 모으기", talk);

		// the quest's page, then start
		s.Run("click GameController/m_TalkMainUI/m_QusetViewobject/m_QusetListItem(Clone)");
		Assert.Contains("m_QuestButtonLabel \"시작하기\"", s.Show("GameController"));
		s.Run("call GameNpcTalktManager NpcMainButton");
		Assert.True(s.Received("C2SQuestStart"));
		// The start request ends with the NPC's id 1002 and quest 3.
		Assert.EndsWith("{\"Data1\":1002,\"Data2\":0,\"Data3\":0,\"Data4\":\"AAAAAAAAAAA=\"},3]", Line(s, "C2SQuestStart"));
		Assert.False(npcM.m_TalkMainUI.activeSelf);

		// the server: the quest runs (his mark says so), two herbs of five: his page asks for the rest
		const string herbs = "S2CQuestListDoing [" + Me + ",[{\"QuestIdx\":3,\"DoingIdx\":1,\"isLocked\":0,\"MissionList\":[{\"MissionKind\":2,\"MissionValue\":50001,\"MissionCount\":5,\"MissionDoneCount\":%D}]}]]";
		s.Server(herbs.Replace("%D", "2"));
		// Checked with no Until: s.Server is relied on to have handled the message when it
		// returns.
		Assert.Equal(NpcTalkStatus.QuestDoing, guard.m_QuestInfo.m_NpcQuestStatus);
		Assert.True(s.Until(() => !PlayerScene.Get<CharacterManager>().m_PostMoveState));
		s.Run("click Npc_Guard(Clone)");
		s.Run("call GameNpcTalktManager NpcTalk");
		s.Run("click GameController/m_TalkMainUI/m_QusetViewobject/m_QusetListItem(Clone)");
		string page = s.Show("GameController");
		Assert.Contains("m_QuestName \"약초 모으기\"", page);
		Assert.Contains("m_QuestInfo \"약초는 모아 왔나?", page);
		Assert.Contains("m_QuestButtonLabel \"포기하기\"", page);
		// Closes the talk; the quest is still running in the next step.
		s.Run("call GameNpcTalktManager SetNpcTalkCancel false");

		// all five gathered: his mark and page say done
		s.Server(herbs.Replace("%D", "5"));
		Assert.Contains("[ui_main_npcmark2]", s.Show("UI/UserToPanel"));
		Assert.True(s.Until(() => !PlayerScene.Get<CharacterManager>().m_PostMoveState));
		s.Run("click Npc_Guard(Clone)");
		s.Run("call GameNpcTalktManager NpcTalk");
		s.Run("click GameController/m_TalkMainUI/m_QusetViewobject/m_QusetListItem(Clone)");
		Assert.Contains("m_QuestInfo \"훌륭하네.", s.Show("GameController"));
		Assert.Contains("m_QuestButtonLabel \"완료하기\"", s.Show("GameController"));
		s.Run("call GameNpcTalktManager NpcMainButton");
		Assert.True(s.Received("C2SQuestEnd"));

		// The end message carries me, the NPC and quest 3; after it the quest is done and out of
		// the running list.
		s.Server("S2CQuestEnd [" + Me + ",{\"Data1\":1002},3]");
		Assert.True(npcM.isQuestComplete(3));
		Assert.Null(npcM.GetNormalDoingQuest(3));
		Assert.False(npcM.m_TalkMainUI.activeSelf);
		Assert.DoesNotContain("npcmark", s.Show("UI/UserToPanel"));	// nothing more to offer

		// with the quest done the guard only trades: his shop opens
		Assert.True(s.Until(() => !PlayerScene.Get<CharacterManager>().m_PostMoveState));
		s.Run("click Npc_Guard(Clone)");
		s.Run("call GameNpcTalktManager NpcTalk");
		Assert.DoesNotContain("약초 모으기", s.Show("GameController/m_TalkMainUI/m_QusetViewobject"));
		s.Run("click GameController/m_TalkMainUI/m_QusetViewobject/m_QusetListItem(Clone)");
		Assert.True(s.Received("C2SStoreItemList"));
		Assert.EndsWith("},2]", Line(s, "C2SStoreItemList"));
		Assert.True(PlayerScene.Get<GamePopupShop>().gameObject.activeSelf);
	}

	[Fact]
	public void MerchantTellsHisStoryAndGivesTheQuestBelowIt()
	{
		// the merchant's rows: travel, his story, his quest, his shop
		GameSession s = GameSession.InGame();
		NpcIn(s, 1001, "&1상인&&2Merchant&");
		Assert.True(s.Until(() => !PlayerScene.Get<CharacterManager>().m_PostMoveState));
		s.Run("click Npc_Merchant(Clone)");
		s.Run("call GameNpcTalktManager NpcTalk");
		// #n picks the n-th matching row counting from 1, in the order listed above: #2 his story,
		// #3 his quest.
		s.Run("click GameController/m_TalkMainUI/m_QusetViewobject/m_QusetListItem(Clone)#2");
		Assert.Contains("m_QuestInfo \"이 마을은 평화롭다네.", s.Show("GameController"));

		// The story page has taken the list's place, so NpcTalk opens it again before the next
		// row.
		s.Run("call GameNpcTalktManager NpcTalk");
		s.Run("click GameController/m_TalkMainUI/m_QusetViewobject/m_QusetListItem(Clone)#3");
		Assert.Contains("m_QuestButtonLabel \"시작하기\"", s.Show("GameController"));
		Assert.Contains("\"골드: 50, 경험치: 100xp\"", s.Show("GameController"));
		s.Run("call GameNpcTalktManager NpcMainButton");
		Assert.True(s.Received("C2SQuestStart"));
		Assert.EndsWith("},1]", Line(s, "C2SQuestStart"));
	}

	/// <summary>
	/// %L is the isLocked value; one wolf of three is killed.
	/// </summary>
	const string WolfHunt = "{\"QuestIdx\":1,\"DoingIdx\":1,\"isLocked\":%L,\"MissionList\":[{\"MissionKind\":1,\"MissionValue\":2001,\"MissionCount\":3,\"MissionDoneCount\":1}]}";

	[Fact]
	public void QuestLogPinsAQuestToTheHudAndGivesItUp()
	{
		GameSession s = GameSession.InGame();
		GameNpcTalktManager npcM = PlayerScene.Get<GameNpcTalktManager>();
		s.Server("S2CQuestListDoing [" + Me + ",[" + WolfHunt.Replace("%L", "0") + "]]");

		s.Run("call GamePopupManager OpenPopup UI/Popup_Quest");
		Assert.Contains("m_TitleName \"늑대 사냥\"", s.Show("UI/Popup_Quest/m_Grid"));
		s.Run("click UI/Popup_Quest/m_Grid/m_QuestListObject(Clone)");
		string page = s.Show("UI/Popup_Quest");
		Assert.Contains("m_DeTailInfoLabel \"늑대를 처치해 주게.", page);
		Assert.Contains("m_DeTailMainButtonLabel \"포기하기\"", page);

		// the reward item's preview
		s.Run("click UI/Popup_Quest/m_QuestDeTailObject/m_RewardItemObject(Clone)");
		Assert.True(PlayerScene.Get<GamePopupManager>().m_ItemInfoPopup.activeSelf);

		// pinned to the HUD: the server answers with the quest locked
		s.Run("call GamePopupManager QuestMainScreenShow");
		Assert.True(s.Received("C2SQuestLock"));
		Assert.EndsWith("},1,1]", Line(s, "C2SQuestLock"));
		// The HUD changes only on the server's locked list, not on the lock request.
		s.Server("S2CQuestListDoing [" + Me + ",[" + WolfHunt.Replace("%L", "1") + "]]");
		Assert.DoesNotContain("늑대 사냥", s.Show("GameController/m_MainUI/m_LockedUITable"));	// the HUD shows the daily tab
		s.Run("call GameNpcTalktManager MainUILevelTypeButton");
		Assert.Contains("m_NameLabel \"늑대 사냥\"", s.Show("GameController/m_MainUI/m_LockedUITable"));

		// given up from the log: the server confirms, the quest leaves the log and the HUD
		s.Run("click UI/Popup_Quest/m_QuestDeTailObject/m_DeTailMainButton");
		Assert.True(s.Received("C2SQuestCancel"));
		s.Server("S2CQuestCancel [" + Me + "," + Me + ",1]");
		Assert.Null(npcM.GetNormalDoingQuest(1));
		Assert.DoesNotContain("늑대", s.Show("UI/Popup_Quest"));	// the list and the detail pane
		Assert.DoesNotContain("늑대 사냥", s.Show("GameController/m_MainUI/m_LockedUITable"));

		// no End from the log (README, Jobs limits): finished, a quest ended at an NPC is still only given up there; one with
		// no end NPC (the wolves' area quest 4) the client ends by itself
		s.Server("S2CQuestListDoing [" + Me + ",[" + WolfHunt.Replace("%L", "0").Replace("\"MissionDoneCount\":1", "\"MissionDoneCount\":3") + "]]");
		// Closing and reopening the log redraws it with the finished state.
		s.Run("call GamePopupManager ClosePopup");
		s.Run("call GamePopupManager OpenPopup UI/Popup_Quest");
		s.Run("click UI/Popup_Quest/m_Grid/m_QuestListObject(Clone)");
		page = s.Show("UI/Popup_Quest");
		Assert.Contains("m_QuestFinish \"[완료]\"", page);
		Assert.Contains("m_DeTailMainButtonLabel \"포기하기\"", page);
		s.Server("S2CQuestListDoing [" + Me + ",[{\"QuestIdx\":4,\"DoingIdx\":2,\"isLocked\":0,\"MissionList\":[{\"MissionKind\":1,\"MissionValue\":2001,\"MissionCount\":5,\"MissionDoneCount\":5}]}]]");
		Assert.EndsWith("},4]", s.Sent("C2SQuestEnd"));
		Assert.Null(npcM.GetAreaDoingQuest(4));

		// a pinned daily quest (kind 2) clicked on the HUD's daily tab opens the log at the daily tab, which lists it
		s.Server("S2CQuestListDoing [" + Me + ",[{\"QuestIdx\":3,\"DoingIdx\":2,\"isLocked\":1,\"MissionList\":[{\"MissionKind\":2,\"MissionValue\":50001,\"MissionCount\":5,\"MissionDoneCount\":2}]}]]");
		s.Run("call GamePopupManager ClosePopup");
		s.Run("call GameNpcTalktManager MainUISubTypeButton");
		s.Run("click GameController/m_MainUI/m_LockedUITable/LockedQuest(Clone)");
		Assert.Contains("m_TitleName \"약초 모으기\"", s.Show("UI/Popup_Quest/m_Grid"));
	}

	[Fact]
	public void KillingAMonsterStartsItsAreaQuest()
	{
		GameSession s = GameSession.InGame();
		const string wolf = "{\"UUID\":{\"Data1\":2001},\"NAME\":\"&1늑대&&2Wolf&\",\"PILOT\":2,\"LEVEL\":1}";
		const string at = "{\"X\":110,\"Y\":0,\"Z\":100,\"m_Width\":1,\"m_Height\":2,\"m_Depth\":1}";
		s.Server("S2CClientIn [" + wolf + "," + at + ",{\"X\":0,\"Y\":0,\"Z\":0},{\"X\":1,\"Y\":1,\"Z\":1}]");

		// another's kill starts nothing; mine starts the wolves' area quest 4
		s.Server("S2CCharDie [{\"Data1\":77}," + wolf + ",{\"X\":110,\"Y\":0,\"Z\":100},{\"X\":0,\"Y\":0,\"Z\":0}]");
		// A short limit of 20, since this check expects nothing to arrive.
		Assert.False(s.Received("C2SQuestStart", 20));
		s.Server("S2CCharDie [" + Me + "," + wolf + ",{\"X\":110,\"Y\":0,\"Z\":100},{\"X\":0,\"Y\":0,\"Z\":0}]");
		Assert.True(s.Received("C2SQuestStart"));
		Assert.Contains("},4]", Line(s, "C2SQuestStart"));

		// the next kill, before the server's answer, does not ask again
		s.Server("S2CCharDie [" + Me + "," + wolf + ",{\"X\":110,\"Y\":0,\"Z\":100},{\"X\":0,\"Y\":0,\"Z\":0}]");
		// Gives a second request time to appear before the count is checked.
		s.Frames(20);
		Assert.Equal(1, s.Count("C2SQuestStart"));
	}

	[Fact]
	public void PinnedQuestIsMarkedOnTheMinimapWithAGuideLineTheOptionTurnsOff()
	{
		GameSession s = GameSession.InGame();
		s.Server("S2CQuestListDoing [" + Me + ",[" + WolfHunt.Replace("%L", "1") + "]]");
		GameMapQusetMark mark = null;
		// The last QuestDoing mark found is kept; the locked wolf hunt is the only running quest.
		foreach (GameMapQusetMark m in PlayerScene.Get<GameMapManager>().m_MapViewPoint.GetComponentsInChildren<GameMapQusetMark>())
		{
			if (m.m_QuestStatus == NpcTalkStatus.QuestDoing)
				mark = m;
		}
		Assert.NotNull(mark);

		// the world map's guide button
		s.Run("call GamePopupManager WayPointPopupOpen");
		s.Run("click UI/PopupWayPoint/GuideButton");
		Assert.False(mark.m_DistanceLine.gameObject.activeSelf);
		// The option is saved at once: a fresh read of Data1.bin gives QuestGuideLine 1 while the
		// line is off.
		Assert.Equal(1, ((SystemData)new GameData().readStringFromFile(new SystemData(), "Data1.bin")).QuestGuideLine);

		s.Run("click UI/PopupWayPoint/GuideButton");
		Assert.True(mark.m_DistanceLine.gameObject.activeSelf);
	}

	// the server's printout of a message it received
	internal static string Line(GameSession _s, string _message)
	{
		foreach (string line in _s.Output.Split('\n'))
		{
			// The trailing space keeps a message name from matching a longer name that starts with
			// it; the first match wins, null if none.
			if (line.Contains("< " + _message + " "))
				return line;
		}
		return null;
	}
}
