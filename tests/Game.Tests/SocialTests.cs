// Jobs G9–G20: the social window (friends, block list, guild, family), parties and their answers, through the player's
// scene with the stand-in server playing the other players' side.
using System.Linq;
using SyncClient;
using UnityEngine;
using Xunit;
using static GameSession;

[Collection("Engine")]
public class SocialTests
{
	/// <summary>
	/// Paths into the social popup. Buttons is the user panel's button row, which can only be
	/// reached once a list row has been clicked.
	/// </summary>
	const string Social = "UI/Popup_Social/";
	const string Guild = Social + "GuildPage/";
	const string Buttons = Social + "m_ListUserInfoFunc/m_PopupButtons/";
	/// <summary>
	/// The player's UUID as written in messages; the server's social messages and the client's
	/// requests alike start with it.
	/// </summary>
	const string Me = "{\"Data1\":1,\"Data2\":0,\"Data3\":0,\"Data4\":\"AAAAAAAAAAA=\"}";

	/// <summary>
	/// Builds one list member as the server sends it. UUID comes from Id, RACE 30 and level 5 are
	/// fixed, and GuildRank and IsLogIn default to 0, which is offline.
	/// </summary>
	static string Member(int _id, string _name, int _rank = 0, int _logIn = 0)
	{
		return "{\"UUID\":" + Id(_id) + ",\"NAME\":\"" + _name + "\",\"RACE\":30,\"Gender\":1,\"Level\":5,\"IsLogIn\":" + _logIn + ",\"GuildRank\":" + _rank + "}";
	}

	/// <summary>
	/// The popup is looked up in the scene on each use, so after a new session starts it returns
	/// that session's popup.
	/// </summary>
	static GamePopupSocial Popup { get { return PlayerScene.Get<GamePopupSocial>(); } }

	// the confirmation popup's question
	static PopupEnumList Identify { get { return PlayerScene.Get<GameIdentifyPopup>().m_CurrentPopup; } }

	// the social window opened from the main UI
	static GameSession Opened()
	{
		GameSession s = GameSession.InGame();
		// Opening through the popup manager sends the list requests, so each test starts with the
		// window visible and the requests already out.
		s.Run("call GamePopupManager OpenPopup UI/Popup_Social");
		Assert.True(Popup.gameObject.activeSelf);
		return s;
	}

	[Fact]
	public void OpeningTheSocialWindowAsksForTheListsAndShowsThem()
	{
		GameSession s = GameSession.InGame();
		Assert.True(s.Received("C2SFamilyInfo"));
		// The friend-list request count before opening is the baseline. Each of the four requests
		// must reach it plus one, so entering the game must have sent each of them as often as the
		// friend list.
		int friends = s.Count("C2SFriendMemberInfo");
		s.Run("call GamePopupManager OpenPopup UI/Popup_Social");
		// The server time is asked for on opening; the family period further down is measured
		// against it.
		Assert.True(s.Received("C2SNowServerTime"));
		foreach (string ask in new[] { "C2SFriendMemberInfo", "C2SBlockMemberInfo", "C2SGuildInfo", "C2SFamilyInfo" })
			Assert.True(s.Until(() => s.Count(ask) == friends + 1), ask);
		Assert.True(Popup.gameObject.activeSelf);

		// Friend2 is online (IsLogIn 1). Both friends and the one blocked user arrive before the
		// list is read.
		s.Server("S2CFriendMemberInfo [" + Me + ",[" + Member(7, "Friend1") + "," + Member(8, "Friend2", 0, 1) + "]]");
		s.Server("S2CBlockMemberInfo [" + Me + ",[" + Member(9, "Pest") + "]]");
		string shown = s.Show(Social + "m_SocialListGrid");
		Assert.Contains("Friend1", shown);
		Assert.Contains("Friend2", shown);
		// The friends tab lists friends only, and the count label counts them: 2.
		Assert.DoesNotContain("Pest", shown);
		Assert.Equal("2", Popup.m_ListCountLabel.text);

		s.Run("click " + Social + "BlockTab");
		shown = s.Show(Social + "m_SocialListGrid");
		Assert.Contains("Pest", shown);
		Assert.DoesNotContain("Friend1", shown);
		// a blocked user's chat is not shown
		int lines = PlayerScene.Get<ChattingManager>().m_ChatNormalList.Count;
		s.Server("M2CChatMessage [1," + Id(9) + ",\"Pest\",\"spam\",[]]");
		Assert.Equal(lines, PlayerScene.Get<ChattingManager>().m_ChatNormalList.Count);
	}

	[Fact]
	public void AddingAFriendOrABlockByName()
	{
		GameSession s = Opened();
		// Typing "Friend#2" leaves "Friend2" in the input: the '#' is dropped before the name is
		// sent.
		s.Run("type " + Social + "FriendBlockAdd/m_IDInput Friend#2");
		Assert.Equal("Friend2", Popup.m_FriendInviteBlockInsertFunc.m_IDInput.value);
		s.Run("click " + Social + "FriendBlockAdd/AddButton");
		Assert.True(s.Received("C2SInsertFriendMember"));
		// The request carries the name as typed, not a UUID.
		Assert.Contains("< C2SInsertFriendMember [" + Me + ",\"Friend2\"]", s.Output);

		// On the block tab, the same add button sends C2SInsertBlockMember instead.
		s.Run("click " + Social + "BlockTab");
		s.Run("type " + Social + "FriendBlockAdd/m_IDInput Pest");
		s.Run("click " + Social + "FriendBlockAdd/AddButton");
		Assert.True(s.Received("C2SInsertBlockMember"));

		// no name: asked for one
		s.Run("click " + Social + "FriendBlockAdd/AddButton");
		Assert.Equal(Ment(ClientLogType.Type_CheckNiname), SystemLine);
		// the guild tab has its own page
		s.Run("click " + Social + "GuildTab");
		// The guild page replaces the row for adding friends and blocks; with no guild, it shows
		// the creation panel.
		Assert.DoesNotContain("FriendBlockAdd", s.Show(Social));
		Assert.Contains("GuildCreate", s.Show(Social));
	}

	[Fact]
	public void AnsweringAFriendRequest()
	{
		GameSession s = GameSession.InGame();
		// The request names the asker's UUID and name; the answer echoes the UUID with true or
		// false.
		s.Server("S2CInsertFriendMemberAccept [" + Me + "," + Id(9) + ",\"Asker\"]");
		Assert.Equal(PopupEnumList.FriendInvite, Identify);
		Assert.Contains("Asker", s.Show("UI/Identify"));
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Received("C2SInsertFriendMemberAccept"));
		Assert.Contains("< C2SInsertFriendMemberAccept [" + Me + "," + Id(9) + ",true]", s.Output);

		s.Server("S2CInsertFriendMemberAccept [" + Me + "," + Id(10) + ",\"Other\"]");
		s.Run("call GamePopupManager IdentifyPopUpNo");
		// Until polls for the refusal line rather than reading the output just once after the
		// click.
		Assert.True(s.Until(() => s.Printed("< C2SInsertFriendMemberAccept [" + Me + "," + Id(10) + ",false]")));
	}

	[Fact]
	public void RemovingAFriendAndUnblocking()
	{
		GameSession s = Opened();
		// no user panel before a row is clicked: its buttons can't be reached
		s.Run("click " + Buttons + "m_GuildMeberBanishButton");
		Assert.Equal("", s.Show(Social + "m_ListUserInfoFunc"));
		Assert.DoesNotContain("error:", s.Output);
		s.Server("S2CFriendMemberInfo [" + Me + ",[" + Member(7, "Friend1") + "]]");
		s.Run("click " + Social + "m_SocialListGrid/Friend1");
		// Clicking an offline friend's row asks for no user info; the system line says the user is
		// not connected.
		Assert.Equal(Ment(ClientLogType.Type_UnconnectedUser), SystemLine);
		// no user info comes for an offline friend: the panel shows the list's name and level
		string shown = s.Show(Social + "m_ListUserInfoFunc");
		Assert.Contains("m_UserName \"Friend1\"", shown);
		Assert.Contains("m_UserLevelLabel \"레벨 : 5\"", shown);
		// the list refreshed with Friend1 in it: the panel still acts on Friend1
		s.Server("S2CFriendMemberInfo [" + Me + ",[" + Member(8, "Friend2") + "," + Member(7, "Friend1") + "]]");
		s.Run("click " + Buttons + "Right");
		Assert.True(s.Received("C2SDeleteFriendMember"));
		Assert.Contains("< C2SDeleteFriendMember [" + Me + "," + Id(7) + "]", s.Output);
		// refreshed without Friend1: the panel closes
		s.Server("S2CFriendMemberInfo [" + Me + ",[" + Member(8, "Friend2") + "]]");
		// Once a refresh drops Friend1, the panel closes instead of pointing at a member who is
		// gone.
		Assert.False(Popup.m_ListUserInfoFunc.gameObject.activeSelf);
		Assert.DoesNotContain("error:", s.Output);

		s.Run("click " + Social + "BlockTab");
		s.Server("S2CBlockMemberInfo [" + Me + ",[" + Member(9, "Pest") + "]]");
		s.Run("click " + Social + "m_SocialListGrid/Pest");
		// On the block tab, a row click asks at once whether to unblock; OK then sends the blocked
		// user's UUID.
		Assert.Equal(PopupEnumList.BlockListDelete, Identify);
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Received("C2SDeleteBlockMember"));
		Assert.Contains("< C2SDeleteBlockMember [" + Me + "," + Id(9) + "]", s.Output);
	}

	[Fact]
	public void CreatingAPartyAndAnsweringAnInvitation()
	{
		GameSession s = Opened();
		// Friend1 is online here, so a row click asks the server for the user's info. The answer
		// fills the panel before Party is clicked.
		s.Server("S2CFriendMemberInfo [" + Me + ",[" + Member(7, "Friend1", 0, 1) + "]]");
		s.Run("click " + Social + "m_SocialListGrid/Friend1");
		Assert.True(s.Received("C2SUserInfo"));
		s.Server("S2CUserInfo [{\"UUID\":" + Id(7) + ",\"NAME\":\"Friend1\",\"PILOT\":1,\"ACLASS\":1,\"LEVEL\":5},[]]");
		s.Run("click " + Buttons + "Party");
		Assert.True(s.Received("C2SCreateParty"));
		Assert.Contains("< C2SCreateParty [" + Me + "," + Id(7) + "]", s.Output);

		// An invitation names the captain's UUID and name. The answer puts the captain first, then
		// me, then the choice.
		s.Server("S2CAcceptParty [" + Id(9) + ",\"Captain\"," + Me + "]");
		Assert.Equal(PopupEnumList.PartyInvitePopup, Identify);
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Received("C2SAcceptParty"));
		Assert.Contains("< C2SAcceptParty [" + Id(9) + "," + Me + ",true]", s.Output);
	}

	[Fact]
	public void InvitationsAreDeclinedWhenTheirOptionIsOff()
	{
		GameSession s = GameSession.InGame();
		// S2CClientIn brings Lover, Id(9), into sight first, so the invitations below come from a
		// visible player.
		s.Server("S2CClientIn [{\"UUID\":" + Id(9) + ",\"NAME\":\"Lover\",\"PILOT\":1,\"LEVEL\":3,\"MODELIDX\":11,\"RACE\":1,\"GENDER\":2,"
			+ "\"HEALTH\":{\"AbsoluteValue\":100,\"AbsoluteMax\":100},\"RUNSPEED\":5,\"WALKSPEED\":2},"
			+ "{\"X\":101,\"Y\":175,\"Z\":100,\"m_Width\":1,\"m_Height\":2,\"m_Depth\":1},{\"X\":0,\"Y\":0,\"Z\":0},{\"X\":1,\"Y\":1,\"Z\":1}]");
		// Each of these three option buttons turns off one kind of invitation; invitations of
		// those kinds are then answered false without a popup.
		s.Run("call OptionManager PartModeButton");
		s.Run("call OptionManager GuildInviteModeButton");
		s.Run("call OptionManager CoupleModeButton");

		s.Server("S2CAcceptParty [" + Id(9) + ",\"Captain\"," + Me + "]");
		Assert.True(s.Received("C2SAcceptParty"));
		Assert.Contains("< C2SAcceptParty [" + Id(9) + "," + Me + ",false]", s.Output);
		s.Server("S2CInsertGuildMemberAccept [" + Me + "," + Id(9) + ",\"Knights\",\"Boss\"]");
		Assert.True(s.Received("C2SInsertGuildMemberAccept"));
		Assert.Contains("< C2SInsertGuildMemberAccept [" + Me + "," + Id(9) + ",\"Knights\",\"Boss\",false]", s.Output);
		s.Server("S2CCreateFamilyAccept [" + Me + "," + Id(9) + ",\"Lover\",false]");
		Assert.True(s.Received("C2SCreateFamilyAccept"));
		Assert.Contains("< C2SCreateFamilyAccept [" + Me + "," + Id(9) + ",false]", s.Output);
		Assert.Equal(PopupEnumList.None, Identify);
		// a proposer out of sight is declined too
		s.Server("S2CCreateFamilyAccept [" + Me + "," + Id(14) + ",\"Another\",false]");
		Assert.True(s.Until(() => s.Printed("< C2SCreateFamilyAccept [" + Me + "," + Id(14) + ",false]")));

		// the friend request has no option: it always asks
		s.Server("S2CInsertFriendMemberAccept [" + Me + "," + Id(9) + ",\"Lover\"]");
		Assert.Equal(PopupEnumList.FriendInvite, Identify);

		// switched back on, the guild invitation asks too
		s.Run("call GamePopupManager IdentifyPopUpNo");
		s.Run("call OptionManager GuildInviteModeButton");
		s.Server("S2CInsertGuildMemberAccept [" + Me + "," + Id(9) + ",\"Knights\",\"Boss\"]");
		Assert.Equal(PopupEnumList.GuildInvite, Identify);
		Assert.Equal(1, s.Count("C2SInsertGuildMemberAccept"));
	}

	[Fact]
	public void PartyHudChatAndLeaving()
	{
		GameSession s = GameSession.InGame();
		// C2MCharacterJoin goes to the chat server on entering the game; the party messages below
		// go to the same server.
		Assert.True(s.Received("C2MCharacterJoin"));
		s.Server("S2CClientIn [{\"UUID\":" + Id(7) + ",\"NAME\":\"Friend1\",\"PILOT\":1,\"LEVEL\":3,\"MODELIDX\":11,\"RACE\":1,\"GENDER\":2,"
			+ "\"HEALTH\":{\"AbsoluteValue\":100,\"AbsoluteMax\":100},\"RUNSPEED\":5,\"WALKSPEED\":2},"
			+ "{\"X\":101,\"Y\":175,\"Z\":100,\"m_Width\":1,\"m_Height\":2,\"m_Depth\":1},{\"X\":0,\"Y\":0,\"Z\":0},{\"X\":1,\"Y\":1,\"Z\":1}]");
		// The server creates party 3 with me as captain and Friend1 as the other member, and
		// m_MyInParty is set from it.
		s.Server("S2CCreateParty [{\"Idx\":3,\"CaptainUuid\":" + Me + ",\"Members\":[{\"MemberUuid\":" + Me + ",\"MemberName\":\"Tester\"},"
			+ "{\"MemberUuid\":" + Id(7) + ",\"MemberName\":\"Friend1\"}]}]");
		GamePartyManager party = PlayerScene.Get<GamePartyManager>();
		Assert.NotNull(party.m_MyInParty);
		// The chat server is told the party index 3; after leaving, the same message carries 0.
		Assert.True(s.Until(() => s.Printed("< C2MChangeIndex [" + Me + ",1,3]")));
		Assert.Contains("m_PartyOutButtonLabel \"파티 나가기\"", s.Show("GameController/m_PartyOutButton"));

		// the party frame: a row for the member, its click targets them; the damage view hides the leave button
		Assert.Contains("m_PartyNickName \"Friend1\"", s.Show("GameController/m_PartyListPanel/m_PartyListObject(Clone)#2"));
		s.Run("click GameController/m_PartyListPanel/m_PartyListObject(Clone)#2");
		Assert.True(s.Received("C2SClientTargetOn"));
		Assert.Contains("< C2SClientTargetOn [" + Me + "," + Id(7) + "]", s.Output);
		s.Run("click UI/PartyTabs/Damage");
		Assert.False(party.m_PartyOutButton.activeSelf);
		// in battle, the member's hits add up in their damage row
		s.Server("S2CBattleStance [" + Me + ",1]");
		foreach (int damage in new[] { 40, 10 })
			s.Server("S2CBattle [{\"UUID\":" + Id(7) + "},{\"UUID\":" + Me + "},1,111,{\"TrueDamage\":" + damage + "}]");
		Assert.Contains("50", InventoryTests.Labels(s.Show("GameController/m_PartyListPanel"), "m_PartyHPLabel"));
		s.Run("click UI/PartyTabs/Party");
		Assert.True(party.m_PartyOutButton.activeSelf);
		// another party's end leaves mine as it is
		s.Server("S2CCreateParty [{\"Idx\":9,\"CaptainUuid\":" + Id(8) + ",\"Members\":[{\"MemberUuid\":" + Id(8) + ",\"MemberName\":\"Other\"}]}]");
		s.Server("S2CDeleteParty [9]");
		Assert.Equal(3, party.m_MyInParty.Idx);

		// party chat now goes to the chat server
		s.Run("key Return");
		s.Run("click GameController/ChatTabChatType_Party");
		s.Run("type UI/Chat/Full/InputZone/Input party hi");
		Assert.True(s.Until(() => s.Printed("C2MMessengerChat [3,")));

		// Leaving sends C2SOutParty, and the server's deletion of party 3 then clears m_MyInParty.
		s.Run("click GameController/m_PartyOutButton");
		Assert.True(s.Received("C2SOutParty"));
		s.Server("S2CDeleteParty [3]");
		Assert.Null(party.m_MyInParty);
		Assert.True(s.Until(() => s.Printed("< C2MChangeIndex [" + Me + ",1,0]")));
	}

	[Fact]
	public void CreatingAGuildChecksTheName()
	{
		GameSession s = Opened();
		s.Run("click " + Social + "GuildTab");
		Assert.True(Popup.m_GuildCreatePopupFunc.gameObject.activeSelf);
		// the scene's limits: level 10, two friends, 10,000 gold; a new character meets none of them
		Assert.Contains("레벨 10이상\\n친구 2명 이상\\n비용 10,000골드", s.Show(Guild + "GuildCreate"));
		// A new character meets none of the limits, so the create button stays hidden.
		Assert.False(Popup.m_GuildCreatePopupFunc.m_GuildCreateButton.activeSelf);
		s.Server("S2CClientLevelUp [{\"UUID\":" + Me + ",\"NAME\":\"Tester\",\"PILOT\":1,\"ACLASS\":1,\"RACE\":30,\"GENDER\":1,\"MODELIDX\":301,\"LEVEL\":10}]");
		s.Server("S2CFriendMemberInfo [" + Me + ",[" + Member(7, "Friend1") + "," + Member(8, "Friend2") + "]]");
		// With level 10 and two friends, 9,999 gold is one short of 10,000. The tab is clicked
		// again after each change so that the panel checks the limits anew.
		s.Server("S2CUserCoin [" + Me + ",0,9999]");
		s.Run("click " + Social + "GuildTab");
		Assert.False(Popup.m_GuildCreatePopupFunc.m_GuildCreateButton.activeSelf);
		s.Server("S2CUserCoin [" + Me + ",0,10000]");
		s.Run("click " + Social + "GuildTab");
		Assert.True(Popup.m_GuildCreatePopupFunc.m_GuildCreateButton.activeSelf);
		// The name "admin" is refused with the NotCharacterused line, and nothing is sent.
		s.Run("type " + Guild + "GuildCreate/m_IDInput admin");
		s.Run("click " + Guild + "GuildCreate/m_GuildCreateButton");
		Assert.Equal(Ment(ClientLogType.Type_NotCharacterused), SystemLine);
		// "Knights!" is cut to "Knights" in the input, and that name is sent exactly once.
		s.Run("type " + Guild + "GuildCreate/m_IDInput Knights!");
		Assert.Equal("Knights", Popup.m_GuildCreatePopupFunc.GetIDInputValue());
		s.Run("click " + Guild + "GuildCreate/m_GuildCreateButton");
		Assert.True(s.Received("C2SCreateGuild"));
		Assert.Contains("< C2SCreateGuild [" + Me + ",\"Knights\"]", s.Output);
		Assert.Equal(1, s.Count("C2SCreateGuild"));
	}

	// in a guild of five with me at _rank, the guild tab shown
	static GameSession InGuild(int _rank)
	{
		GameSession s = Opened();
		// S2CMySocial sets my own guild rank. The member list then gives Boss rank 5, Worker 2,
		// Newbie 1, Elder 4 and me _rank.
		s.Server("S2CMySocial [" + Member(1, "Tester", _rank, 1) + "]");
		s.Server("S2CGuildMemberInfo [" + Me + ",[" + Member(1, "Tester", _rank, 1) + "," + Member(7, "Boss", 5) + "," + Member(8, "Worker", 2) + ","
			+ Member(10, "Newbie", 1) + "," + Member(11, "Elder", 4) + "]]");
		s.Server("S2CGuildInfo [" + Me + ",{\"GuildIdx\":5,\"Name\":\"Knights\",\"Level\":2,\"CreateTime\":1700049600}]");
		// With a guild known, the guild tab opens the invite page rather than the creation panel.
		s.Run("click " + Social + "GuildTab");
		Assert.True(Popup.m_GuildUserInvitePopupFunc.gameObject.activeSelf);
		return s;
	}

	[Fact]
	public void TheGuildShowsItsCreationDateAndMeWhereIStand()
	{
		GameSession s = InGuild(3);
		// The creation date shown is read from CreateTime in the guild info.
		Assert.Contains("m_GuildCreateTimeLabel \"길드 생성일 : 2023-11-15\"", s.Show(Guild + "GuildInfo"));

		// I stand in the village: my row and my panel name it
		Assert.Contains("m_CharacterPosIsJoinLabel \"시작의 마을\"", s.Show(Social + "m_SocialListGrid/Tester"));
		s.Run("click " + Social + "m_SocialListGrid/Tester");
		string shown = s.Show(Social + "m_ListUserInfoFunc");
		Assert.Contains("m_UserPosLabel \"위치 : 시작의 마을\"", shown);
		Assert.Contains("m_StateTopLabel[1] \"100/100\"", shown);
	}

	[Fact]
	public void InvitingToAGuildAndAnsweringAnInvitation()
	{
		GameSession s = InGuild(3);
		// Typing drops the '#' as in the friend input, and the invitation goes out as
		// C2SDoGuildAuthority carrying the name.
		s.Run("type " + Guild + "GuildInfo/m_IDInput New#bie");
		s.Run("click " + Guild + "GuildInfo/m_InviteButton");
		Assert.True(s.Received("C2SDoGuildAuthority"));
		Assert.Contains("< C2SDoGuildAuthority [" + Me + "," + Me + ",2,\"Newbie\",0]", s.Output);

		// The invitation names the inviting UUID, the guild and its master; the answer echoes all
		// three along with the choice.
		s.Server("S2CInsertGuildMemberAccept [" + Me + "," + Id(9) + ",\"Dragons\",\"Chief\"]");
		Assert.Equal(PopupEnumList.GuildInvite, Identify);
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Received("C2SInsertGuildMemberAccept"));
		Assert.Contains("< C2SInsertGuildMemberAccept [" + Me + "," + Id(9) + ",\"Dragons\",\"Chief\",true]", s.Output);
	}

	[Fact]
	public void GuildAuthorityByRank()
	{
		GamePopupSocial social;
		// apprentice: may leave, nothing else
		GameSession s = InGuild((int)GuildRankType.GuildRankType_Apprentice);
		social = Popup;
		Assert.True(social.GetAuthorityList(GuildRankAuthorityType.GuildRankAuthorityType_ExitGuild));
		Assert.False(social.GetAuthorityList(GuildRankAuthorityType.GuildRankAuthorityType_InviteMember));
		Assert.False(social.m_GuildUserInvitePopupFunc.m_InviteButton.activeSelf);
		Assert.True(social.m_GuildUserInvitePopupFunc.m_GuildExitButton.activeSelf);
		Assert.False(social.m_GuildUserInvitePopupFunc.m_GuildDissolutionButton.activeSelf);
		// Worker is offline, so the panel takes the guild's name from my own guild.
		s.Run("click " + Social + "m_SocialListGrid/Worker");
		// offline: the panel names my guild
		Assert.Contains("m_UserGuildLabel \"길드 : Knights\"", s.Show(Social + "m_ListUserInfoFunc"));
		// Without the authority, promoting only shows the NotPermission line and banishing sends
		// no request.
		s.Run("click " + Buttons + "Right");
		Assert.Equal(Ment(ClientLogType.Type_NotPermission), SystemLine);
		s.Run("click " + Buttons + "m_GuildMeberBanishButton");
		Assert.Equal(0, s.Count("C2SDoGuildAuthority"));
		s.Run("click " + Guild + "GuildInfo/m_GuildExitButton");
		Assert.True(s.Received("C2SDoGuildAuthority"));
		Assert.Contains("< C2SDoGuildAuthority [" + Me + "," + Me + ",1,\"Tester\",0]", s.Output);

		// expert: invites, but no banishing or ranks
		InGuild((int)GuildRankType.GuildRankType_Expert);
		social = Popup;
		Assert.True(social.m_GuildUserInvitePopupFunc.m_InviteButton.activeSelf);
		Assert.False(social.GetAuthorityList(GuildRankAuthorityType.GuildRankAuthorityType_BanishMember));
		Assert.False(social.GetAuthorityList(GuildRankAuthorityType.GuildRankAuthorityType_ChangeMemberRank));

		// artisan: promotes, demotes and banishes, within the ranks' bounds
		s = InGuild((int)GuildRankType.GuildRankType_Artisan);
		// Worker holds rank 2, so promoting asks GuildUserRankUp and sends 3 as the last argument,
		// while demoting sends 1.
		s.Run("click " + Social + "m_SocialListGrid/Worker");
		s.Run("click " + Buttons + "Right");
		Assert.Equal(PopupEnumList.GuildUserRankUp, Identify);
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Received("C2SDoGuildAuthority"));
		Assert.Contains("< C2SDoGuildAuthority [" + Me + "," + Id(8) + ",5,\"Worker\",3]", s.Output);
		s.Run("click " + Buttons + "m_GuildRankDownButton");
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Until(() => s.Printed("< C2SDoGuildAuthority [" + Me + "," + Id(8) + ",5,\"Worker\",1]")));
		// the member list refreshed (Worker promoted): the panel still acts on Worker
		s.Server("S2CGuildMemberInfo [" + Me + ",[" + Member(1, "Tester", (int)GuildRankType.GuildRankType_Artisan, 1) + "," + Member(7, "Boss", 5) + "," + Member(8, "Worker", 3) + ","
			+ Member(10, "Newbie", 1) + "," + Member(11, "Elder", 4) + "]]");
		Assert.Contains("m_UserName \"Worker\"", s.Show(Social + "m_ListUserInfoFunc"));
		s.Run("click " + Buttons + "m_GuildMeberBanishButton");
		Assert.True(s.Until(() => s.Printed("< C2SDoGuildAuthority [" + Me + "," + Id(8) + ",3,\"Worker\",0]")));
		Assert.DoesNotContain("error:", s.Output);
		// Boss at rank 5 can't be promoted and Newbie at rank 1 can't be demoted; each click only
		// shows its system line.
		s.Run("click " + Social + "m_SocialListGrid/Boss");
		s.Run("click " + Buttons + "Right");
		Assert.Equal(Ment(ClientLogType.Type_CanNotUpgradeRank), SystemLine);
		s.Run("click " + Social + "m_SocialListGrid/Newbie");
		s.Run("click " + Buttons + "m_GuildRankDownButton");
		Assert.Equal(Ment(ClientLogType.Type_CanNotDownRank), SystemLine);
		Assert.False(Popup.GetAuthorityList(GuildRankAuthorityType.GuildRankAuthorityType_GuildDissolution));

		// master: the notice and dissolving, but not leaving
		s = InGuild((int)GuildRankType.GuildRankType_Master);
		Assert.False(Popup.m_GuildUserInvitePopupFunc.m_GuildExitButton.activeSelf);
		Assert.True(Popup.m_GuildUserInvitePopupFunc.m_GuildDissolutionButton.activeSelf);
		s.Run("type " + Guild + "m_GuildNoticePopupFunc/m_NoticeInput Raid at nine");
		s.Run("call GamePopupManager SocialPopupGuildChangeNotice");
		Assert.True(s.Received("C2SDoGuildAuthority"));
		Assert.Contains("< C2SDoGuildAuthority [" + Me + "," + Me + ",4,\"Raid at nine\",0]", s.Output);
		s.Run("click " + Guild + "GuildInfo/m_GuildDissolutionButton");
		Assert.True(s.Until(() => s.Printed("< C2SDoGuildAuthority [" + Me + "," + Me + ",7,\"Tester\",0]")));
	}

	[Fact]
	public void SearchingGuildsAndViewingOne()
	{
		GameSession s = Opened();
		s.Run("click " + Social + "GuildTab");
		// The search sends the partial text "Kni" as typed; the search panel's button keeps the
		// creation panel's name.
		s.Run("type " + Guild + "GuildSearch/m_IDInput Kni");
		s.Run("click " + Guild + "GuildSearch/m_GuildCreateButton");
		Assert.True(s.Received("C2SFindGuildName"));
		Assert.Contains("< C2SFindGuildName [" + Me + ",\"Kni\"]", s.Output);
		// the search panel is a creation panel: its terms as the creation's
		Assert.Contains("레벨 10이상", s.Show(Guild + "GuildSearch"));

		// Each result's Columns hold the index and then the name; clicking Knaves asks for guild 6
		// by that index.
		s.Server("S2CFindGuildName [" + Me + ",[{\"Columns\":[\"5\",\"Knights\"]},{\"Columns\":[\"6\",\"Knaves\"]}]]");
		Assert.Contains("Knights", s.Show(Guild + "m_GuildSearchGrid"));
		s.Run("click " + Guild + "m_GuildSearchGrid/Knaves");
		Assert.True(s.Received("C2SGuildInfoByIdx"));
		Assert.Contains("< C2SGuildInfoByIdx [" + Me + ",6]", s.Output);

		// The answer opens the search info panel, which shows the master's name.
		s.Server("S2CGuildInfoByIdx [" + Me + ",{\"Name\":\"Knaves\",\"Master\":\"Rogue\",\"Level\":3,\"Score\":120,\"MemberCount\":9}]");
		Assert.True(Popup.m_SearchGuildInfoFunc.gameObject.activeSelf);
		Assert.Contains("Rogue", s.Show(Guild + "m_SearchGuildInfoFunc"));
	}

	[Fact]
	public void FamilyProposalRecallAndBreakingUp()
	{
		GameSession s = GameSession.InGame();
		s.Server("S2CClientIn [{\"UUID\":" + Id(9) + ",\"NAME\":\"Lover\",\"PILOT\":1,\"LEVEL\":3,\"MODELIDX\":11,\"RACE\":1,\"GENDER\":2,"
			+ "\"HEALTH\":{\"AbsoluteValue\":100,\"AbsoluteMax\":100},\"RUNSPEED\":5,\"WALKSPEED\":2},"
			+ "{\"X\":101,\"Y\":175,\"Z\":100,\"m_Width\":1,\"m_Height\":2,\"m_Depth\":1},{\"X\":0,\"Y\":0,\"Z\":0},{\"X\":1,\"Y\":1,\"Z\":1}]");
		// Lover is in sight, so the proposal asks LoverInvite, and OK answers true with the
		// proposer's UUID.
		s.Server("S2CCreateFamilyAccept [" + Me + "," + Id(9) + ",\"Lover\",false]");
		Assert.Equal(PopupEnumList.LoverInvite, Identify);
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Received("C2SCreateFamilyAccept"));
		Assert.Contains("< C2SCreateFamilyAccept [" + Me + "," + Id(9) + ",true]", s.Output);
		// a proposer out of sight: asked by the message's name, answered with its UUID
		s.Server("S2CCreateFamilyAccept [" + Me + "," + Id(12) + ",\"Suitor\",false]");
		Assert.Equal(PopupEnumList.LoverInvite, Identify);
		Assert.Contains("Suitor", s.Show("UI/Identify"));
		s.Run("call GamePopupManager IdentifyPopUpNo");
		Assert.True(s.Until(() => s.Printed("< C2SCreateFamilyAccept [" + Me + "," + Id(12) + ",false]")));

		// the server's time, then the family started three days earlier (noon UTC)
		s.Run("call GamePopupManager OpenPopup UI/Popup_Social");
		// 1700308800 − 1700049600 = 259,200 seconds, which is three days. The period shows 4, so
		// the start day counts as the first day.
		s.Server("S2CNowServerTime [1700308800]");
		s.Server("S2CFamilyInfo [" + Me + ",{\"Exp\":10,\"CreateTime\":1700049600}]");
		// The family member who isn't me, Lover, becomes m_MyFamilySocialData; the family panel is
		// not drawn until LoverTab is clicked.
		s.Server("S2CFamilyMemberInfo [" + Me + ",[" + Member(1, "Tester", 0, 1) + "," + Member(9, "Lover", 0, 1) + "]]");
		Assert.Equal("Lover", Popup.m_MyFamilySocialData.NAME);
		Assert.DoesNotContain("m_FamilyInfoFunc", s.Show(Social));
		s.Run("click " + Social + "LoverTab");
		string shown = s.Show(Social + "LoverPage/m_FamilyInfoFunc");
		Assert.Contains("m_CenterFamilyLoverPeriod \"진행 : 4일\"", shown);
		Assert.Contains("m_CenterFamilyStartTime \"시작일 : 2023-11-15\"", shown);
		Assert.Contains("m_LeftFamilyName \"Lover\"", s.Show(Social + "LoverPage/m_FamilyAvatarFunc"));
		Assert.DoesNotContain("error:", s.Output);

		// A recall request from the partner asks LoverRecall, and OK answers true.
		s.Server("S2CRecallAccept [" + Me + "," + Id(9) + ",\"Lover\",false]");
		Assert.Equal(PopupEnumList.LoverRecall, Identify);
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Received("C2SRecallAccept"));
		Assert.Contains("< C2SRecallAccept [" + Me + "," + Id(9) + ",true]", s.Output);

		// FamilyAvatarInfo asks for the partner's user info. FamilyDeleteButton asks LoverDelete,
		// and OK sends C2SDoFamilyAuthority with the partner's UUID and name.
		s.Run("call GamePopupManager FamilyAvatarInfo");
		Assert.True(s.Received("C2SUserInfo"));
		s.Run("call GamePopupManager FamilyDeleteButton");
		Assert.Equal(PopupEnumList.LoverDelete, Identify);
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Received("C2SDoFamilyAuthority"));
		Assert.Contains("< C2SDoFamilyAuthority [" + Me + "," + Id(9) + ",2,\"Lover\",0]", s.Output);
	}
}
