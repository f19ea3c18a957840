// Jobs I1–I6: minimap and area name, the world map, waypoint teleport, fog of war, party and users on the map, return point;
// and the explored-area bookkeeping and waypoint refusals they rest on.
using System.Linq;
using SyncClient;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests in the "Engine" collection run one at a time, so the shared scene objects are not changed
/// by two tests at once.
/// </summary>
[Collection("Engine")]
public class MapTests
{
	/// <summary>
	/// A client whose UUID Data1 is the given index, so two calls with different numbers give two
	/// characters with separate files.
	/// </summary>
	static AClient Character(uint _idx)
	{
		AClient client = new AClient();
		client.m_UserCon = new AUserConstructor();
		client.m_UserCon.UUID.Data1 = _idx;
		client.m_UserCon.PILOT = 1;
		return client;
	}

	[Fact]
	public void ExploredAreasAreKeptPerWorldAndPerCharacterAndSaved()
	{
		GameSession s = GameSession.Start();
		Assert.True(s.Until(() => s.NM.m_GameData.m_WorldPoint.Count > 0), "no tables");
		OptionManager optM = PlayerScene.Get<OptionManager>();
		AClient me = Character(1);

		Assert.False(optM.MyDataMapUpdate(3));		// no character in the world yet
		s.NM.m_MyClient = me;
		s.NM.m_InstanceType = GameRoomMinorType.GameRoomMinorType_Antark;
		// The character's file is loaded before any area is marked, and marks are then kept per
		// world type.
		optM.GetMyCharacterDataFile(me);

		Assert.False(optM.GetMyConcealmentMapData(3));
		Assert.True(optM.MyDataMapUpdate(3));		// newly explored
		Assert.False(optM.MyDataMapUpdate(3));		// already known
		Assert.True(optM.GetMyConcealmentMapData(3));
		Assert.False(optM.GetMyConcealmentMapData(4));

		// another world keeps its own list
		s.NM.m_InstanceType = GameRoomMinorType.GameRoomMinorType_None;
		Assert.False(optM.GetMyConcealmentMapData(3));
		s.NM.m_InstanceType = GameRoomMinorType.GameRoomMinorType_Antark;

		// read back from the saved file, for this character only
		optM.GetCharacterDataList();
		optM.GetMyCharacterDataFile(me);
		Assert.True(optM.GetMyConcealmentMapData(3));
		optM.GetMyCharacterDataFile(Character(2));
		Assert.False(optM.GetMyConcealmentMapData(3));
	}

	/// <summary>
	/// The id of the session's character, Data1 1, put in front of the server lines below.
	/// </summary>
	const string Me = "{\"Data1\":1}";

	[Fact]
	public void WorldMapListsTheWaypointsAndTeleports()
	{
		GameSession s = GameSession.InGame();
		s.Run("call GamePopupManager WayPointPopupOpen");
		Assert.Contains("m_NameLabel \"숲 입구\"", s.Show("UI/PopupWayPoint/m_Points"));

		// dragged, and the other world's map border switched
		GamePopupWayPoint wayPoint = PlayerScene.Get<GamePopupWayPoint>();
		Vector3 before = wayPoint.m_MovePopup.transform.localPosition;
		s.Run("drag UI/PopupWayPoint -40 -30");
		// The drag moves the popup by exactly its offset.
		Assert.Equal(before + new Vector3(-40f, -30f, 0f), wayPoint.m_MovePopup.transform.localPosition);
		s.Run("call GamePopupWayPoint SetCurrentWorld");
		Assert.False(wayPoint.m_AntarkMapBoxCollider.enabled);
		s.Run("call GamePopupWayPoint SetCurrentAntark");
		Assert.True(wayPoint.m_AntarkMapBoxCollider.enabled);

		s.Run("click UI/PopupWayPoint/m_Points/m_PointObject(Clone)");
		Assert.True(s.Received("C2SMoveWayPoint"));
		// The waypoint's index is the last argument, 3.
		Assert.EndsWith("},0,3]", QuestTests.Line(s, "C2SMoveWayPoint"));
		Assert.False(PlayerScene.Get<GamePopupWayPoint>().gameObject.activeSelf);

		// The server's answer moves the character to x = 300.
		s.Server("S2CMoveWayPoint [" + Me + ",3,{\"X\":300,\"Y\":0,\"Z\":300},{\"X\":0,\"Y\":0,\"Z\":1}]");
		Assert.Equal(300f, s.NM.m_MyClient.m_Position.x);

		// the second destination sends its own index
		s.Run("call GamePopupManager WayPointPopupOpen");
		Assert.Contains("m_NameLabel \"호숫가\"", s.Show("UI/PopupWayPoint/m_Points"));
		// Another point in the list sends its own index, 4.
		s.Run("click UI/PopupWayPoint/m_Points/m_PointObject(Clone)#4");
		Assert.True(s.Until(() => s.Args("C2SMoveWayPoint").EndsWith("},0,4]")));
	}

	[Fact]
	public void TravelNpcOpensTheWorldMap()
	{
		GameSession s = GameSession.InGame();
		QuestTests.NpcIn(s, 1001, "&1상인&&2Merchant&");
		// The click waits until the character has stopped moving after landing.
		Assert.True(s.Until(() => !PlayerScene.Get<CharacterManager>().m_PostMoveState));
		s.Run("click Npc_Merchant(Clone)");
		s.Run("call GameNpcTalktManager NpcTalk");
		Assert.Contains("- 상인 -", s.Show("GameController"));
		Assert.Contains("m_QuestLavel \"이동\"", s.Show("GameController/m_TalkMainUI/m_QusetViewobject/m_QusetListItem(Clone)"));
		s.Run("click GameController/m_TalkMainUI/m_QusetViewobject/m_QusetListItem(Clone)");
		Assert.DoesNotContain("- 상인 -", s.Show("GameController"));	// the dialogue closed
		Assert.Contains("m_NameLabel \"숲 입구\"", s.Show("UI/PopupWayPoint/m_Points"));
	}

	[Fact]
	public void WaypointIsRefusedWhileCastingAndInAnInstance()
	{
		GameSession s = GameSession.InGame();
		s.Run("call GamePopupManager WayPointPopupOpen");
		CharacterManager cm = PlayerScene.Get<CharacterManager>();

		cm.m_IsCasting = true;
		s.Run("click UI/PopupWayPoint/m_Points/m_PointObject(Clone)");
		// The casting flag is set directly, and the click is refused with a message.
		Assert.Contains("m_SystemMentLabel \"시전 중에는 이동할 수 없습니다.\"", s.Show("GameController"));
		cm.m_IsCasting = false;

		s.NM.m_OrderType = ClientOrderType.Order_Instance;
		s.Run("click UI/PopupWayPoint/m_Points/m_PointObject(Clone)");
		Assert.Contains("m_SystemMentLabel \"투기장에서는 사용할 수 없습니다.\"", s.Show("GameController"));
		// No C2SMoveWayPoint is seen within 20, and the window stays open.
		Assert.False(s.Received("C2SMoveWayPoint", 20));
		Assert.True(PlayerScene.Get<GamePopupWayPoint>().gameObject.activeSelf);
	}

	[Fact]
	public void MinimapNamesTheAreaAndKeepsItExplored()
	{
		GameSession s = GameSession.InGame();
		GameMapManager map = PlayerScene.Get<GameMapManager>();
		OptionManager optM = PlayerScene.Get<OptionManager>();
		Assert.False(optM.GetMyConcealmentMapData(1));

		// the village, where I stand: its name, and its fog lifted; the forest's still there
		Assert.True(s.Until(() => map.m_NiniMapName.text == "시작의 마을"), "no area name");
		Assert.True(optM.GetMyConcealmentMapData(1));
		string fog = s.Show("GameController/m_ConcealmentMap");
		// The forest's fog sprite remains, while the village has none.
		Assert.Contains("m_MyMapSprite [Map_Forest]", fog);
		Assert.DoesNotContain("[Map_Village]", fog);

		// east into the forest: found, its fog lifted
		RunEastInto(s, "푸른 숲");
		Assert.Contains("m_TextLabel \"푸른 숲 지역을 발견했습니다.\"", s.Show("UI/Chat/Base"));
		Assert.True(optM.GetMyConcealmentMapData(2));
		Assert.DoesNotContain("m_MyMapSprite", s.Show("GameController/m_ConcealmentMap"));

		// the player started again: both areas explored, the forest named but not found anew
		s = GameSession.InGame(GameSession.Start(true));
		map = PlayerScene.Get<GameMapManager>();
		Assert.True(s.Until(() => map.m_NiniMapName.text == "시작의 마을"), "no area name after the restart");
		Assert.DoesNotContain("m_MyMapSprite", s.Show("GameController/m_ConcealmentMap"));
		RunEastInto(s, "푸른 숲");
		// The forest is named again but not announced as found.
		Assert.DoesNotContain("발견", s.Show("UI/Chat/Base"));
	}

	// D turns the landed character east, the middle button runs it on until the minimap names _area, then stops it
	static void RunEastInto(GameSession _s, string _area)
	{
		GameMapManager map = PlayerScene.Get<GameMapManager>();
		Assert.True(_s.Until(() => _s.NM.m_MyClient.m_Avatar != null && !PlayerScene.Get<CharacterManager>().m_PostMoveState), "not landed");
		// D is pressed again until the direction's x passes 0.9, or the limit of 100 is reached.
		Assert.True(_s.Until(() => { _s.Run("key D"); return _s.NM.m_MyClient.m_Direction.x > 0.9f; }, 100), "not turned");
		_s.Run("key Mouse2");
		// The same key stops the run once the minimap names the area, within a limit of 3000.
		Assert.True(_s.Until(() => map.m_NiniMapName.text == _area, 3000), "not in " + _area);
		_s.Run("key Mouse2");
	}

	[Fact]
	public void PartyMemberIsShownOnTheWorldMapAndUsersOnTheMinimap()
	{
		GameSession s = GameSession.InGame();
		// The friend is placed at the player's own height.
		float y = s.NM.m_MyClient.m_Position.y;
		s.Server("S2CClientIn [{\"UUID\":{\"Data1\":5},\"NAME\":\"Friend\",\"PILOT\":1,\"CAMPKIND\":1,\"RACE\":30,\"ACLASS\":1,\"GENDER\":1,\"LEVEL\":1},"
			+ "{\"X\":150,\"Y\":" + y + ",\"Z\":120,\"m_Width\":1,\"m_Height\":2,\"m_Depth\":1},{\"X\":0,\"Y\":0,\"Z\":0},{\"X\":1,\"Y\":1,\"Z\":1}]");
		GameObject points = PlayerScene.Get<GameMapManager>().m_TextureMapViewPoint;
		Assert.True(s.Until(() => Point(points) != null), "no user on the minimap");
		Assert.Equal(MiniMapPointType.Type_Friendly, Point(points).m_MyPointType);

		// Party info lists the player as captain and Friend (Data1 5) as a member.
		s.Server("S2CMyPartyInfo [" + Me + ",{\"Idx\":1,\"CaptainUuid\":" + Me + ",\"TeamKind\":1,\"Members\":[{\"MemberUuid\":" + Me + ",\"MemberName\":\"Tester\"},{\"MemberUuid\":{\"Data1\":5},\"MemberName\":\"Friend\"}]}]");
		s.Run("call GamePopupManager WayPointPopupOpen");
		Assert.Contains("m_NameLabel \"< Friend >\"", s.Show("UI/PopupWayPoint/m_WayPointObjectAnchor"));
		// The same minimap mark changes from friendly to party.
		Assert.True(s.Until(() => Point(points).m_MyPointType == MiniMapPointType.Type_Party), "not a party point");
	}

	// the minimap's mark of a character (a child of the mark layer)
	static GameMiniMapPointMark Point(GameObject _points)
	{
		// GetComponentsInChildren with true includes inactive children and the layer itself, so
		// the layer's own object is skipped and the first other mark is returned, or null if there
		// is none.
		foreach (GameMiniMapPointMark mark in _points.GetComponentsInChildren<GameMiniMapPointMark>(true))
		{
			if (mark.gameObject != _points)
				return mark;
		}
		return null;
	}
}
