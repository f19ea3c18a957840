// Jobs K1–K10: dungeon, raid and pvp requests, the tutorial dungeon, field gates, the queue, matched rooms, leaving,
// results, subjugation contracts and the leaderboard; through the player's scene with the stand-in server.
using System.Collections.Generic;
using System.Linq;
using SyncClient;
using UnityEngine;
using Xunit;

[Collection("Engine")]
public class InstanceTests
{
	/// <summary>
	/// The Uuid these tests put first in every server message; only Data1 is set.
	/// </summary>
	const string c_Me = "{\"Data1\":1}";

	/// <summary>
	/// The slash path from the root, in the form click and Show take.
	/// </summary>
	static string PathOf(GameObject _go)
	{
		string path = _go.name;
		for (Transform t = _go.transform.parent; t != null; t = t.parent)
			path = t.name + "/" + path;
		return path;
	}

	// K1: the dungeon window lists the dungeons, the first one chosen; asking confirms first
	[Fact]
	public void DungeonRequestAfterConfirm()
	{
		GameSession s = GameSession.InGame();
		s.Run("call GamePopupManager IndunRequestButton");	// nothing chosen before the window opens: nothing asked
		Assert.DoesNotContain("error:", s.Output);
		s.Run("call GamePopupManager OpenPopup UI/Popup_Dungeon");
		Assert.Contains("수련의 동굴", s.Show("UI/Popup_Dungeon"));
		s.Run("call GamePopupManager IndunReQuestCheckPopup");
		// Nothing is sent until the confirmation is answered.
		Assert.Equal(0, s.Count("C2SSignUpGameRoom"));
		s.Run("call GamePopupManager IdentifyPopUpOk");
		// Sent waits for the message and gives the arguments of the last one. The final 1 here
		// compares with the 0 a field gate sends below.
		Assert.EndsWith(",1,400,1]", s.Sent("C2SSignUpGameRoom"));
	}

	// K2: the pvp window opens on the arena tab; the battlefield tab lists flag domination
	[Fact]
	public void PvpRequestForArenaAndBattlefield()
	{
		GameSession s = GameSession.InGame();
		s.Run("call GamePopupManager OpenPopup UI/Popup_Pvp");
		Assert.Contains("투기장 1:1", s.Show("UI/Popup_Pvp"));
		s.Run("call GamePopupManager PvpRequestButton");
		Assert.EndsWith(",2,201,1]", s.Sent("C2SSignUpGameRoom"));
		s.Run("call GamePopupPvp ButtonBattlefield");
		s.Run("call GamePopupManager PvpRequestButton");
		// Sent returns the arena request that is already there, so the check repeats until the
		// battlefield one arrives.
		Assert.True(s.Until(() => s.Sent("C2SSignUpGameRoom").EndsWith(",2,220,1]")));
	}

	// K3: the tutorial dungeon
	[Fact]
	public void TutorialDungeonRequest()
	{
		GameSession s = GameSession.InGame();
		s.Run("call GamePopupManager TutorialDungeonRequest");
		Assert.EndsWith(",1,400,1]", s.Sent("C2SSignUpGameRoom"));
	}

	// K4: walking into a field gate (the training cave's north of the start, the mine's south) asks to enter, if the level
	// allows; no sends nothing, yes asks without auto matching
	[Fact]
	public void FieldGateAsksToEnter()
	{
		GameSession s = GameSession.InGame();
		GamePopupManager gpm = PlayerScene.Get<GamePopupManager>();
		Transform me = null;
		// The avatar is caught inside the condition. Its move after landing must be over before
		// any key is pressed.
		Assert.True(s.Until(() => (me = s.NM.m_MyClient.m_Avatar?.transform) != null && !PlayerScene.Get<CharacterManager>().m_PostMoveState), "not landed");

		// north into the cave's gate; no, then (3 s later, still in it) yes
		s.Run("key Mouse2");
		Assert.True(s.Until(() => gpm.m_IndunRequestPopup.activeSelf, 1200), "no question at the gate");
		s.Run("key Mouse2");
		Assert.Contains("수련의 동굴", gpm.m_IndunRequestLabel.text);
		s.Run("call GamePopupManager FieldIndunGateInNo");
		Assert.False(gpm.m_IndunRequestPopup.activeSelf);
		Assert.True(s.Until(() => gpm.m_IndunRequestPopup.activeSelf, 200), "no question again");
		// Declining at the gate sent nothing, even though the question came back.
		Assert.Equal(0, s.Count("C2SSignUpGameRoom"));
		s.Run("call GamePopupManager FieldIndunGateInOk");
		Assert.EndsWith(",1,400,0]", s.Sent("C2SSignUpGameRoom"));

		// south to the mine's gate: it wants level 5
		Assert.True(s.Until(() => { s.Run("key S"); return s.NM.m_MyClient.m_Direction.z < 0f; }, 100), "not turned");
		s.Run("key Mouse2");
		Assert.True(s.Until(() => me.position.z < 104.5f, 2400), "not out of the cave's gate");
		// While still inside the cave's gate the question may come again. It is declined so it
		// does not stay open.
		if (gpm.m_IndunRequestPopup.activeSelf)
			s.Run("call GamePopupManager FieldIndunGateInNo");  // asked again while still in it
		Assert.True(s.Until(() => me.position.z < 81f, 2400), "not at the mine");
		s.Run("key Mouse2");
		// The refusal shows on the system line, and no question opens.
		Assert.True(s.Until(() => gpm.m_UIManager.m_SystemMentLabel.text == "레벨이 부족합니다.", 200), "no level refusal");
		Assert.False(gpm.m_IndunRequestPopup.activeSelf);
	}

	// K5: the queue the server lists, and one entry cancelled
	[Fact]
	public void QueueListAndCancel()
	{
		GameSession s = GameSession.InGame();
		s.Server("S2CStandbyPartyList [" + c_Me + ",[{\"Idx\":7,\"GameRoomMinorKind\":301,\"WaitAddTime\":0}]]");
		GamePopupEventWait wait = PlayerScene.Get<GamePopupManager>().m_GamePopupEventWaitFunc;
		// Kind 301 from the server is listed under TheMineofKobalan.
		Assert.True(wait.GetWaitData(GameRoomMinorType.GameRoomMinorType_Dungeon_TheMineofKobalan));
		s.Run("call GamePopupManager SetInstanceEventWaitPopupOpen");
		Assert.Contains("코발란 광산", s.Show(PathOf(wait.gameObject)));
		s.Run("click " + PathOf(wait.m_WaittingList.Values.First().m_CancelButton));
		// 7 is the Idx the server gave the entry.
		Assert.EndsWith(",7]", s.Sent("C2SCancelSignUpGameRoom"));
	}

	// K6: a matched room asks to accept; yes and no answer 1 and 2; the room kept is the accepted one, the world's map kept
	// until it starts
	[Fact]
	public void MatchedRoomAcceptOrDecline()
	{
		GameSession s = GameSession.InGame();
		s.Server("S2CAcceptGameRoom [" + c_Me + ",{\"Idx\":9,\"RoomMinorKind\":301}]");
		Assert.Contains("코발란 광산", s.Show("UI/Identify"));
		s.Run("call GamePopupManager IdentifyPopUpOk");
		// Accepting answers 1 with the room's Idx, 9.
		Assert.EndsWith(",9,1]", s.Sent("C2SAcceptGameRoom"));
		s.Server("S2CAcceptGameRoom [" + c_Me + ",{\"Idx\":10,\"RoomMinorKind\":220}]");
		Assert.Contains("깃발 점령전", s.Show("UI/Identify"));
		s.Run("call GamePopupManager IdentifyPopUpNo");
		// Until, because the first answer is already in the output.
		Assert.True(s.Until(() => s.Sent("C2SAcceptGameRoom").EndsWith(",10,2]")));
		// Declining room 10 leaves the accepted room 9 in place.
		Assert.Equal(9, s.NM.m_GameRoomBase.Idx);
		// waiting for the room, still in the world: the forest is found and named on the minimap
		s.Server("S2CForceMovePosition [" + c_Me + ",{\"X\":600,\"Y\":177,\"Z\":100}]");
		Assert.True(s.Until(() => PlayerScene.Get<GameMapManager>().m_NiniMapName.text == "푸른 숲"), "the forest is not named");
		// After the move the forest is named, yet the instance type stays Antark, the world's,
		// because room 9 has not started.
		Assert.Equal(GameRoomMinorType.GameRoomMinorType_Antark, s.NM.m_InstanceType);
	}

	// K10: the leaderboard asks for page 1 on opening; full pages go forward, never back past page 1
	[Fact]
	public void LeaderboardPages()
	{
		GameSession s = GameSession.InGame();
		GamePopupRank rank = PlayerScene.Get<GamePopupRank>();
		s.Run("call GamePopupManager OpenPopup UI/PopupRank");
		// Opening asks for page 1, the last argument.
		Assert.EndsWith(",1,1]", s.Sent("C2SLeaderBoardList"));

		// Fifteen rows make a full page, which turns Next on.
		string rows = string.Join(",", Enumerable.Range(1, 15).Select(i => "{\"LeaderBoardRank\":" + i + ",\"Name\":\"P" + i + "\",\"Level\":" + (60 - i) + ",\"Value\":" + (60 - i) + "}"));
		s.Server("S2CLeaderBoardList [" + c_Me + ",1,1,4,[" + rows + "]]");
		// The fourth argument, 4, shows as rank 5.
		Assert.Equal("내 등수 : 5", rank.m_MyRankLabel.text);
		Assert.False(rank.m_RankPrevButton.activeSelf);
		Assert.True(rank.m_RankNextButton.activeSelf);
		// Prev on page 1 sends nothing, so the last request is Next's page 2.
		s.Run("call GamePopupManager RankPrevListButton");
		s.Run("call GamePopupManager RankNextListButton");
		Assert.EndsWith(",1,2]", s.Sent("C2SLeaderBoardList"));

		// a short last page: back, but no further
		s.Server("S2CLeaderBoardList [" + c_Me + ",1,2,-1,[{\"LeaderBoardRank\":16,\"Name\":\"P16\"}]]");
		// -1 leaves the rank blank.
		Assert.Equal("내 등수 : ", rank.m_MyRankLabel.text);
		Assert.True(rank.m_RankPrevButton.activeSelf);
		Assert.False(rank.m_RankNextButton.activeSelf);
		// This page has one row, so the second row is hidden.
		Assert.False(rank.m_RankList[1].gameObject.activeSelf);
		int asked = s.Count("C2SLeaderBoardList");
		s.Run("call GamePopupManager RankNextListButton");
		s.Frames(20);
		// Next on a short page sends nothing.
		Assert.Equal(asked, s.Count("C2SLeaderBoardList"));
		s.Run("call GamePopupManager RankPrevListButton");
		Assert.True(s.Until(() => s.Count("C2SLeaderBoardList") == asked + 1));
		Assert.EndsWith(",1,1]", s.Sent("C2SLeaderBoardList"));
	}

	// K7: leaving the party asks first; leaving the room only from inside an instance
	[Fact]
	public void LeavePartyAndRoom()
	{
		GameSession s = GameSession.InGame();
		s.Run("call GamePopupManager PartyIndunQuit");
		Assert.True(PlayerScene.Get<GameIdentifyPopup>().gameObject.activeSelf);
		Assert.Equal(0, s.Count("C2SOutParty"));
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Received("C2SOutParty"));

		s.Run("call GamePartyManager CurrentInstanceOut");
		s.Frames(20);
		Assert.Equal(0, s.Count("C2SOutGameRoom"));
		// the room starts and brings me in again (the server's S2CMyClientIn as it came), out of it, back in the village
		string line = s.Output.Split('\n').First(l => l.Contains("> S2CMyClientIn "));
		s.Server("S2CAcceptGameRoom [" + c_Me + ",{\"Idx\":9,\"RoomMinorKind\":301}]");
		s.Run("call GamePopupManager IdentifyPopUpOk");
		// the village's name shown and faded, as a player who stayed a while: the minimap names areas again
		Assert.True(s.Until(() => !PlayerScene.Get<GameMapManager>().m_IsMapNameView, 1200), "the village's name stays");
		// The room waits until the village's name has faded. Then come the start, the client in,
		// and its skills, in this order.
		s.Server("S2CStartGameRoom [" + c_Me + "]");
		s.Server("S2CMyClientIn " + line.Substring(line.IndexOf('[')).TrimEnd('\r'));
		s.Server("S2CSkillList [" + c_Me + ",0,[],[],[],[],1]");
		Assert.True(s.Until(() => s.NM.m_OrderType == ClientOrderType.Order_Instance), "not in the room");
		Assert.True(s.Until(() => PlayerScene.Get<GameMapManager>().m_NiniMapName.text == "코발란 광산"), "the minimap does not name the room");
		// in the room the skill window lists each spell of the class once, as in the world
		s.Run("call GamePopupManager OpenPopup UI/Popup_Skill");
		// Five rows and no sixth: each spell appears once.
		Assert.Contains("SkillListRow(Clone)#5", s.Show("UI/Popup_Skill/m_Grid"));
		Assert.DoesNotContain("SkillListRow(Clone)#6", s.Show("UI/Popup_Skill/m_Grid"));
		s.Run("call GamePopupManager ClosePopup");
		s.Run("call GamePartyManager CurrentInstanceOut");
		Assert.True(s.Received("C2SOutGameRoom"));
		// Reconnection after leaving brings the world back.
		s.Server("S2CReconnection [1]");
		Assert.True(s.Until(() => s.NM.m_OrderType == ClientOrderType.Order_Game, 1200), "not back");
		Assert.True(s.Until(() => PlayerScene.Get<GameMapManager>().m_NiniMapName.text == "시작의 마을"), "the minimap names the room");
	}

	// K8: the arena result ranks my team (a win) above the others; flag domination scores name my team
	[Fact]
	public void ArenaResultAndFlagScores()
	{
		GameSession s = GameSession.InGame();
		GamePartyManager party = PlayerScene.Get<GamePartyManager>();
		s.Server("S2CMyPartyInfo [" + c_Me + ",{\"Idx\":1,\"CaptainUuid\":" + c_Me + ",\"TeamKind\":1,\"Members\":[{\"MemberUuid\":" + c_Me + ",\"MemberName\":\"Tester\"}]}]");
		// Foe dealt more damage and comes first from the server, yet my winning team is listed
		// first.
		s.Server("S2CArenaResult [" + c_Me + ",{\"EndKind\":1,\"List\":[{\"MemberUuid\":{\"Data1\":2},\"MemberName\":\"Foe\",\"AttackDamageValue\":500},"
			+ "{\"MemberUuid\":" + c_Me + ",\"MemberName\":\"Tester\",\"AttackDamageValue\":300}]}]");
		Assert.True(party.m_InstancePvpPopupObject.activeSelf);
		Assert.Equal(2, party.m_InstanceResultList.Count);
		Assert.Equal("Tester", party.m_InstanceResultList[0].GetComponent<GamePartyInstanceResult>().m_NameLabel.text);
		Assert.Equal(Color.green, party.m_InstanceResultList[0].GetComponent<GamePartyInstanceResult>().m_NameLabel.color);
		Assert.Equal(Color.red, party.m_InstanceResultList[1].GetComponent<GamePartyInstanceResult>().m_NameLabel.color);
		string panel = s.Show("GameController/m_InstancePvpPopupObject");
		Assert.Contains("m_PvpResultAnchor\n      m_InstancePvpResultObject(Clone)\n        m_WinLoseLabel \"승리\"\n        m_NameLabel \"Tester\"", panel);
		Assert.Contains("m_InstancePvpResultObject(Clone)#2\n        m_WinLoseLabel \"패배\"\n        m_NameLabel \"Foe\"", panel);
		s.Run("call GamePartyManager GameResultEnd");
		Assert.False(party.m_InstancePvpPopupObject.activeSelf);
		Assert.Empty(party.m_InstanceResultList);
		Assert.DoesNotContain("ResultObject", s.Show("GameController"));

		s.Server("S2CFlagDominationScore [" + c_Me + ",[{\"TeamKind\":1,\"Score\":1200,\"FlagCount\":2},{\"TeamKind\":2,\"Score\":800,\"FlagCount\":1}]]");
		// Scores show with a thousands separator, so 1200 reads as 1,200.
		Assert.Equal("내 팀 (A) : 1,200", party.m_FlagDominationScoreLabel[0].text);
		Assert.Equal("상대 팀 (B) : 800", party.m_FlagDominationScoreLabel[1].text);
		// the result lists each team's flags and score in its panel, my team marked
		s.Server("S2CFlagDominationResult [" + c_Me + ",{\"ScoreList\":[{\"TeamKind\":2,\"Score\":900,\"FlagCount\":1},{\"TeamKind\":1,\"Score\":1500,\"FlagCount\":3}]}]");
		// Team 2 comes first in this result and the panel keeps that order, so my team A is the
		// second row.
		Assert.Contains("m_FlagDominationResultAnchor\n      m_FlagDominationResultObject(Clone)\n        m_TeamKindLabel \"B\"\n        m_FlagCountLabel \"1\"\n"
			+ "        m_ScoreLabel \"900\"\n      m_FlagDominationResultObject(Clone)#2\n        m_TeamKindLabel \"A\"\n        m_FlagCountLabel \"3\"\n"
			+ "        m_ScoreLabel \"1,500\"", s.Show("GameController/m_InstanceFlagDominationPopupObject"));
		Assert.True(party.m_InstanceResultList[1].GetComponent<GameFlagDominationResult>().m_MyTeamLabel.activeSelf);
		Assert.False(party.m_InstanceResultList[0].GetComponent<GameFlagDominationResult>().m_MyTeamLabel.activeSelf);
		s.Run("call GamePartyManager GameResultEnd");
		// Ending the result empties the panel.
		Assert.Equal("", s.Show("GameController/m_InstanceFlagDominationPopupObject"));
	}

	// K9: the contracts the server lists; one started by hand, a finished one ended on its own
	[Fact]
	public void SubjugationContracts()
	{
		GameSession s = GameSession.InGame();
		GamePopupSubjugation sub = PlayerScene.Get<GamePopupSubjugation>();
		s.Run("call GamePopupManager OpenPopup UI/Popup_Subjugation");
		// Opening the window asks for the server's time.
		Assert.True(s.Received("C2SNowServerTime"));
		s.Server("S2CSubjugationList [" + c_Me + ",[{\"MonsterIdx\":2001,\"MonsterLevel\":5,\"OnOff\":1,\"StartTime\":0,\"WorkTime\":5400},"
			+ "{\"MonsterIdx\":0,\"OnOff\":0}]]");
		List<GameSubjugationList> rows = new List<GameSubjugationList>();
		for (int i = 0; i < sub.m_GridObject.transform.childCount; ++i)
			rows.Add(sub.m_GridObject.transform.GetChild(i).GetComponent<GameSubjugationList>());
		Assert.Equal(2, rows.Count);
		Assert.Equal("Lv.5 회색 늑대", rows[0].m_MainNameLabel.text);
		// 5400 s of WorkTime is 90 minutes, shown as 1 hour 30 minutes.
		Assert.Equal("토벌 소요시간 1시간 30분", rows[0].m_WorkTimeLabel.text);
		Assert.Equal("잠김", rows[1].m_MainNameLabel.text);

		s.Run("click UI/Popup_Subjugation/m_GridObject/SubjugationRow(Clone)/m_MainButton");
		// The first row sends 0.
		Assert.EndsWith(",0]", s.Sent("C2SSubjugationStart"));
		// a locked one does nothing
		s.Run("click UI/Popup_Subjugation/m_GridObject/SubjugationRow(Clone)#2/m_MainButton");

		// started half an hour ago on the server's clock (which the client's may not match): still under way
		s.Server("S2CNowServerTime [1700000000]");
		s.Server("S2CSubjugationList [" + c_Me + ",[{\"MonsterIdx\":2001,\"MonsterLevel\":5,\"OnOff\":1,\"StartTime\":1699998200,\"WorkTime\":5400},"
			+ "{\"MonsterIdx\":0,\"OnOff\":0}]]");
		// 1700000000 - 1699998200 = 1800 s, half an hour into the 5400, so the contract is still
		// under way.
		Assert.Equal(SubjugationType.Type_SubjugationRubyEnd, rows[0].m_MySubjugationType);

		// started long ago: the reward is waiting, and the window asks for it on its own
		s.Server("S2CSubjugationList [" + c_Me + ",[{\"MonsterIdx\":2001,\"MonsterLevel\":5,\"OnOff\":1,\"StartTime\":1,\"WorkTime\":5400},"
			+ "{\"MonsterIdx\":0,\"OnOff\":0}]]");
		// StartTime 1 lies far more than 5400 s before the server's time, so the contract is
		// finished.
		Assert.Equal(SubjugationType.Type_SubjugationEnd, rows[0].m_MySubjugationType);
		// Ended without a click, within 600 frames.
		Assert.True(s.Until(() => s.Count("C2SSubjugationEnd") == 1, 600), "not ended on its own");
		Assert.EndsWith(",0]", s.Sent("C2SSubjugationEnd"));
		// Still one start: the locked row's click sent nothing.
		Assert.Equal(1, s.Count("C2SSubjugationStart"));
	}
}
