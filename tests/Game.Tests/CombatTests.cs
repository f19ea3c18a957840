// Jobs B1–B8 and C1–C9: moving, jumping, mounts, targeting, camera, emotes, music; skills, stances, combat feedback, death
// and revive, auto-potion; through the player's scene with the stand-in server, and the combat rules they rest on.
using System.Linq;
using SyncClient;
using UnityEngine;
using Xunit;
using static GameSession;

[Collection("Engine")]
public class CombatTests
{
	// in the world, the character's avatar built and moving
	static GameSession InWorld()
	{
		GameSession s = GameSession.InGame();
		// The world must be loading and the avatar built. The ten frames after that let it settle
		// before a test acts.
		Assert.True(s.Until(() => s.NM.m_isWorldLoading && s.NM.m_MyClient.m_Avatar != null), "not in the world");
		s.Frames(10);
		return s;
	}

	// the character's id as the server prints it
	const string Me = "{\"Data1\":1,\"Data2\":0,\"Data3\":0,\"Data4\":\"AAAAAAAAAAA=\"}";

	// ---- the jobs ----

	// B1, B2, B4: standing on the ground the character sends no move; the arrow keys run it, step after step with the position
	// label following, Space jumps off the ground and back onto it, the middle button runs on by itself; a fall from high up
	// hurts, and off the island it swims, and bobs no more once settled; all on a server clock far from this machine's
	[Fact]
	public void RunsJumpsAutoRunsFallsAndSwims()
	{
		GameSession s = InWorld();
		CharacterManager cm = PlayerScene.Get<CharacterManager>();
		AClient me = s.NM.m_MyClient;
		// Ground is at y 176, and the first move must be over before the idle count is taken.
		Assert.True(s.Until(() => !cm.m_PostMoveState && cm.m_TransState == TransState.Land && me.m_Position.y < 176.01f), "not landed");
		s.Server("S2CNowServerTime [1700000000]");
		// With the character standing still, 60 frames must add no move.
		int idle = s.Count("C2SClientMove");
		s.Frames(60);
		Assert.Equal(idle, s.Count("C2SClientMove"));
		string run = "< C2SClientMove [" + Me + "," + (int)MoveStatus.MoveStatus_Run + ",";
		string label = "GameController/m_MainUI/m_MyPosLabel";
		string shown = s.Show(label);

		// W, then D, pressed on: a running move per step, on the ground, and the label shows where
		foreach (string key in new[] { "W", "D" })
		{
			Vector3 at = me.m_Position;
			// At least 8 new running moves must appear over a 2 m walk, which means one is sent
			// per step, not one per key.
			int steps = s.Output.Split('\n').Count(l => l.Contains(run));
			Assert.True(s.Until(() => { s.Run("key " + key); return (me.m_Position - at).magnitude > 2f; }, 600), "no walk on " + key);
			Assert.True(s.Output.Split('\n').Count(l => l.Contains(run)) >= steps + 8, "not a move per step on " + key);
			Assert.Equal(176f, me.m_Position.y, 3);
			// The label shows whole x and z with group separators.
			Assert.Contains(string.Format("m_MyPosLabel \"( {0:n0} / {1:n0} )\"", (int)me.m_Position.x, (int)me.m_Position.z), s.Show(label));
		}
		Assert.NotEqual(shown, s.Show(label));

		// a jump rises from the ground and lands back on it, running, not swimming
		s.Frames(10);
		// This marks where the output stands now, so the swim check sees only what the jump
		// printed.
		int jumped = s.Output.Length;
		Assert.True(s.Until(() => { s.Run("key Space"); return s.Printed("< C2SClientJump "); }, 300), "no jump");
		float top = 0f;
		// top keeps the highest point reached. The jump counts only once the character has risen
		// above 176.05 and come back within 0.001 of the 176 ground.
		Assert.True(s.Until(() => { top = Mathf.Max(top, me.m_Position.y); return top > 176.05f && cm.m_TransState == TransState.Land && Mathf.Abs(me.m_Position.y - 176f) < 0.001f; }, 600), "no landing");
		Assert.DoesNotContain("< C2SClientMove [" + Me + "," + (int)MoveStatus.MoveStatus_Swim + ",", s.Output.Substring(jumped));
		Assert.Equal(MoveStatus.MoveStatus_Run, cm.m_MoveStatusSet);

		s.Run("key Mouse2");
		Assert.True(cm.m_AutoRun);
		Assert.True(cm.m_RunTweenRotation.activeSelf);
		Vector3 from = me.m_Position;
		s.Frames(60);
		Assert.True(new Vector2(me.m_Position.x - from.x, me.m_Position.z - from.z).magnitude > 0.5f, "auto-run did not move");
		s.Run("key Mouse2");
		Assert.False(cm.m_AutoRun);

		// A forced position 24 m above the 176 ground must report fall damage.
		s.Server("S2CForceMovePosition [" + Me + ",{\"X\":100,\"Y\":200,\"Z\":100}]");
		Assert.True(s.Received("C2SCharacterFall", 1500), "no fall damage");
		// x 2000 lies off the island, in the sea.
		s.Server("S2CForceMovePosition [" + Me + ",{\"X\":2000,\"Y\":176,\"Z\":100}]");
		Assert.True(s.Until(() => { s.Run("key W"); return s.Printed("< C2SClientMove [" + Me + "," + (int)MoveStatus.MoveStatus_Swim + ","); }, 300), "no swim");
		// The character counts as settled once 30 frames pass with no new move while swimming,
		// checked up to 40 times.
		Assert.True(s.Until(() => { int n = s.Count("C2SClientMove"); s.Frames(30); return cm.m_TransState == TransState.Swim && n == s.Count("C2SClientMove"); }, 40),
			"not settled in the sea");
		idle = s.Count("C2SClientMove");
		s.Frames(100);
		Assert.Equal(idle, s.Count("C2SClientMove"));
		// A settled swimmer stays at y 175, one below the land height.
		Assert.Equal(175f, me.m_Position.y, 2);
	}

	// B7, B8: an emote goes to the server; notes of the instrument (octave, note) go to the server, the server's note plays
	// its sound (INSTRUMENT_SOUND) on the sender
	[Fact]
	public void EmotesAndPlaysAnInstrument()
	{
		GameSession s = InWorld();
		s.Run("call GamePopupManager SetMotionButton");
		Assert.Contains("DanceButton \"Dance\"", s.Show("GameController/m_MotionList"));
		s.Run("click GameController/m_MotionList/DanceButton");
		Assert.True(s.Received("C2SEmotion"));
		Assert.Contains("< C2SEmotion [" + Me + "," + (int)EmotionType.EmotionType_Dance + "]", s.Output);
		// The G key sends octave 1 note 5, and the C2 key sends octave 2 note 1. The server's (1,
		// 5) plays the G clip.
		s.Run("call CharacterManager ScaleTypeG");
		s.Run("call CharacterManager ScaleTypeC2");
		Assert.True(s.Received("C2SMusicality"));
		Assert.Contains("< C2SMusicality [" + Me + ",1,1,5,true]", s.Output);
		Assert.Contains("< C2SMusicality [" + Me + ",1,2,1,true]", s.Output);
		s.Server("S2CMusicality [" + Me + ",1,1,5,true]");
		Assert.Equal("Piano_G", s.NM.m_MyClient.m_CharPart.m_InstrumentRoot.GetComponent<AudioSource>().clip.name);
	}

	// a monster (or another player with _pilot 1) of id _id at _x, _z, of model _model
	static void Spawn(GameSession _s, int _id, string _name, int _pilot, float _x, float _z, int _model = 11)
	{
		// Spawned characters stand at y 175 with full health of 100.
		_s.Server("S2CClientIn [{\"UUID\":" + Id(_id) + ",\"NAME\":\"" + _name + "\",\"PILOT\":" + _pilot + ",\"LEVEL\":3,\"MODELIDX\":" + _model + ",\"RACE\":1,\"GENDER\":1,"
			+ "\"HEALTH\":{\"AbsoluteValue\":100,\"AbsoluteMax\":100},\"RUNSPEED\":5,\"WALKSPEED\":2},"
			+ "{\"X\":" + _x + ",\"Y\":175,\"Z\":" + _z + ",\"m_Width\":1,\"m_Height\":2,\"m_Depth\":1},{\"X\":0,\"Y\":0,\"Z\":0},{\"X\":1,\"Y\":1,\"Z\":1}]");
	}

	/// <summary>
	/// Only Data1 is set and the rest of the id stays zero, to match the id built for Spawn.
	/// </summary>
	static AClient Client(GameSession _s, int _id)
	{
		Uuid uuid = new Uuid();
		uuid.Data1 = (uint)_id;
		return _s.NM.GetAClientByUuid(uuid, true, true);
	}

	// B3: on a mount (F2), flying up (F5), lifting, landing on the ground (F5); a transformed character's F2 cancels the transformation
	[Fact]
	public void MountsFliesLiftsAndLands()
	{
		GameSession s = InWorld();
		CharacterManager cm = PlayerScene.Get<CharacterManager>();
		AClient me = s.NM.m_MyClient;
		// The mount must be owned before F2 can ask for stance 3.
		s.Server("S2CChangeSummonFriends [" + Me + ",{\"Mount\":1,\"Pet\":0}]");

		s.Run("key F2");
		Assert.True(s.Received("C2SChangeStance"));
		Assert.Contains("< C2SChangeStance [" + Me + ",3]", s.Output);
		s.Server("S2CChangeStance [" + Me + ",3]");
		Assert.True(s.Until(() => me.m_MountChar != null), "no mount");

		s.Server("S2CNowServerTime [1700000000]");
		int ground = s.Output.Length;
		Assert.True(s.Until(() => { s.Run("key F5"); return s.Printed("< C2SClientFly [" + Me + ",true]"); }, 300), "no take-off");
		// Take-off must both send flying moves and raise the character above 176.3.
		Assert.True(s.Until(() => s.Printed("< C2SClientMove [" + Me + "," + (int)MoveStatus.MoveStatus_Fly + ",") && me.m_Position.y > 176.3f), "not flying up");
		s.Server("S2CClientFly [" + Me + ",true,1]");
		Assert.True(s.Until(() => me.m_State.m_IsFly && cm.m_TransState == TransState.Hover), "not hovering");
		s.Run("call CharacterManager LiftButton");
		Assert.Equal(TransState.Lift, cm.m_TransState);
		float low = me.m_Position.y;
		Assert.True(s.Until(() => me.m_Position.y > low + 0.2f), "not lifted");
		s.Run("call CharacterManager FlyCancelButton");
		Assert.Equal(TransState.Hover, cm.m_TransState);

		s.Run("key F5");
		// The drop starts at once. The landing is reported by a fly-off message and must end
		// exactly on 176.
		Assert.Equal(TransState.Drop, cm.m_TransState);
		Assert.True(s.Until(() => s.Printed("< C2SClientFly [" + Me + ",false]"), 600), "did not land");
		Assert.Equal(TransState.Land, cm.m_TransState);
		Assert.Equal(176f, me.m_Position.y, 3);
		Assert.DoesNotContain("< C2SClientMove [" + Me + "," + (int)MoveStatus.MoveStatus_Swim + ",", s.Output.Substring(ground));

		s.Server("S2CChangeStance [" + Me + ",1]");
		Assert.True(s.Until(() => me.m_MountChar == null), "still mounted");
		Assert.DoesNotContain("Exception", s.Output);
		// A transformed model makes F2 cancel the transformation effect instead of asking for a
		// mount stance.
		s.Server("S2CClientMODELIDX [" + Me + ",3001]");
		s.Run("key F2");
		Assert.True(s.Received("C2SVOTCancel"));
		Assert.Contains("< C2SVOTCancel [" + Me + ",13000001]", s.Output);
	}

	// B5: selecting another character by a touch on it in the world, the selection dropped when it leaves, a click on
	// the empty background clears the target
	[Fact]
	public void SelectsAndClearsATarget()
	{
		GameSession s = InWorld();
		AClient me = s.NM.m_MyClient;
		Spawn(s, 500, "Wolf", 2, 103, 100, 2001);
		Spawn(s, 501, "Bear", 2, 97, 104, 2002);
		AClient wolf = Client(s, 500), bear = Client(s, 501);
		Assert.NotNull(wolf);

		s.Run("click Monster_Wolf(Clone)");
		Assert.True(s.Received("C2SClientTargetOn"));
		Assert.Contains("< C2SClientTargetOn [" + Me + "," + Id(500) + "]", s.Output);
		Assert.Same(wolf, me.m_Target);
		s.Frames(3);
		// The target panel turns on a few frames after the target is set.
		Assert.True(PlayerScene.Get<UIManager>().m_TargetInfoObject.activeSelf);
		Assert.Contains("m_NameLabel \"Wolf\"", s.Show("UI/UserToPanel"));

		s.Server("S2CClientOut [" + Id(500) + "]");
		Assert.True(s.Received("C2SClientTargetOff"));
		Assert.Null(me.m_Target);
		Assert.DoesNotContain("Wolf", s.Show("UI/UserToPanel"));
		Assert.DoesNotContain("Wolf", s.Show("GameController"));

		// The clicked object is named after model 2002's prefab, not after the NAME "Bear".
		s.Run("click Monster_Boar(Clone)");
		Assert.Same(bear, me.m_Target);
		s.Run("click UI/Background");
		Assert.Null(me.m_Target);
		// One target-off came when the wolf left, and one came from the background click.
		Assert.Equal(2, s.Count("C2SClientTargetOff"));

		// out of the 30 m range (and not in my party) the target is dropped
		s.Run("click Monster_Boar(Clone)");
		// The bear stays targeted at z 125 and is dropped at z 140. The 30 m range lies between
		// the two.
		s.Server("S2CClientMove [" + Id(501) + "," + (int)MoveStatus.MoveStatus_Run + ",{\"X\":100,\"Y\":175,\"Z\":125},{\"X\":0,\"Y\":0,\"Z\":1}]");
		s.Frames(30);
		Assert.Same(bear, me.m_Target);
		s.Server("S2CClientMove [" + Id(501) + "," + (int)MoveStatus.MoveStatus_Run + ",{\"X\":100,\"Y\":175,\"Z\":140},{\"X\":0,\"Y\":0,\"Z\":1}]");
		Assert.True(s.Until(() => me.m_Target == null, 300), "a far target kept");
		Assert.Equal(3, s.Count("C2SClientTargetOff"));
	}

	// B6: zoom, the 3D / fixed quarter view turned by a drag, a close-up, the HUD off and back on by a touch, the sight saved
	// in Data1.bin
	[Fact]
	public void CameraZoomViewHudAndSavedSight()
	{
		GameSession s = InWorld();
		CmeraController camera = PlayerScene.Get<CharacterManager>().m_Camera;
		UIManager uim = PlayerScene.Get<UIManager>();

		// the wheel zooms out and in by a quarter of its step, never past the far end
		float zoom = camera.Zoom;
		// Each wheel step of 0.4 moves the zoom by a quarter of it, 0.1. The sign is inverted, so
		// -0.4 zooms out.
		s.Run("call UIBackground SetFieldOfView -0.4");
		Assert.Equal(zoom + 0.1f, camera.Zoom, 3);
		s.Run("call UIBackground SetFieldOfView 0.4");
		Assert.Equal(zoom, camera.Zoom, 3);
		// Eight steps out would pass the far end from any start above 0.2. The zoom stops at 1.
		for (int i = 0; i < 8; ++i)
			s.Run("call UIBackground SetFieldOfView -0.4");
		Assert.Equal(1f, camera.Zoom, 3);

		// the world entered with a new data folder's saved view, the fixed quarter view: a drag does not turn it
		Assert.Equal(CameraFixFree.Fix, PlayerScene.Get<OptionManager>().m_CameraSight);
		float horizontal = camera.m_HorizontalAngle;
		Assert.Equal(270f, horizontal);
		s.Run("drag UI/Background -50 0");
		Assert.Equal(horizontal, camera.m_HorizontalAngle);
		// the free 3D view turns with a drag, the fixed one goes back to the start angles
		s.Run("call OptionManager CameraSightButton");
		Assert.Equal(CameraFixFree.Free, PlayerScene.Get<OptionManager>().m_CameraSight);
		s.Run("drag UI/Background -50 0");
		// A drag of -50 px turns the free view by +20 degrees.
		Assert.Equal(horizontal + 20f, camera.m_HorizontalAngle, 3);
		s.Run("call OptionManager CameraSightButton");
		Assert.False(camera.m_Full3D);
		Assert.Equal(camera.m_OriginVerticalAngle, camera.m_VerticalAngle);
		// the fixed view is the one the world was entered with, the new data folder's saved 270
		s.Run("call OptionManager CameraSightSave");
		// The free view was turned by 20 degrees, yet the save keeps 270, because going back to
		// the fixed view restored the start angle.
		Assert.Equal(270f, ((SystemData)new GameData().readStringFromFile(new SystemData(), "Data1.bin")).CameraAngleHorizontal);

		s.Run("call UIBackground MainOff");
		Assert.False(uim.m_MainUIOnOff);
		Assert.DoesNotContain("m_MyNameLabel", s.Show("GameController"));
		s.Run("click UI/Background");
		Assert.True(uim.m_MainUIOnOff);
		Assert.True(uim.m_MainUI.activeSelf);
		// a popup hides the HUD, its closing brings it back
		s.Run("call GamePopupManager OpenPopup UI/Popup_System");
		Assert.False(uim.m_MainUI.activeSelf);
		s.Run("call GamePopupManager ClosePopup");
		Assert.Contains("m_MyNameLabel", s.Show("GameController"));

		// a close-up (NPC talk, crafting) holds the camera and gives it back as it was
		float distance = camera.m_Distance;
		camera.SetCloseUpObject(s.NM.m_MyClient.m_Avatar.transform, 3f);
		Assert.Equal(3f, camera.m_Distance);
		zoom = camera.Zoom;
		// While a close-up holds the camera, the wheel does not change the zoom.
		s.Run("call UIBackground SetFieldOfView 0.4");
		Assert.Equal(zoom, camera.Zoom);
		camera.StopCloseUpObject();
		Assert.Equal(distance, camera.m_Distance);
		Assert.True(camera.m_Moveable);

		s.Run("call OptionManager CameraSightSave");
		SystemData saved = (SystemData)new GameData().readStringFromFile(new SystemData(), "Data1.bin");
		Assert.Equal(camera.m_ZoomValue, saved.CameraZoomValue, 3);
	}

	// C1, B4: a skill from its key goes to the server; the server's answer starts the slot's cooldown and the common wait,
	// which hold the next press back; a cast shows the casting bar and holds other skills until it ends or is cancelled;
	// auto-attack repeats the basic attack by itself
	[Fact]
	public void UsesSkillsWithCooldownCastingBarAndAutoAttack()
	{
		GameSession s = InWorld();
		CharacterManager cm = PlayerScene.Get<CharacterManager>();
		UIManager uim = PlayerScene.Get<UIManager>();
		// There is one list per stance, and the last number picks the list the buttons show. Here
		// stance 1 has 111 and 112, and stance 2 has 121.
		s.Server("S2CSkillList [" + Me + ",0,[{\"SpellIdx\":111},{\"SpellIdx\":112}],[{\"SpellIdx\":121}],[],[],1]");
		const string pos = "{\"X\":100,\"Y\":175,\"Z\":100}";

		s.Run("key Alpha1");
		Assert.True(s.Received("C2SSpellUse"));
		Assert.Contains("< C2SSpellUse [" + Me + "," + Me + ",", s.Output);
		Assert.Contains(",111,", s.Output);
		s.Server("S2CSkillUse [1," + Me + "," + Me + "," + pos + "," + pos + ",111,0," + pos + "]");
		s.Run("key Alpha1");
		// The press just before falls inside the common wait and sends nothing, so the count stays
		// at 1.
		s.Seconds(0.67f);									// the common wait (0.5 s) is over, the slot's 1.5 s not
		s.Run("key Alpha1");
		Assert.Equal(1, s.Count("C2SSpellUse"));
		// This makes 1.67 s in all since the answer, which is past the slot's 1.5 s.
		s.Seconds(1f);
		s.Run("key Alpha1");
		Assert.True(s.Until(() => s.Count("C2SSpellUse") == 2), "no second attack after the cooldown");

		s.Frames(20);
		s.Run("key Alpha2");
		Assert.True(s.Until(() => s.Count("C2SSpellUse") == 3));
		s.Server("S2CSkillUse [1," + Me + "," + Me + "," + pos + "," + pos + ",112,2," + pos + "]");
		Assert.True(cm.m_IsCasting);
		Assert.True(uim.m_Casting.m_ThisObject.activeSelf);
		Assert.Equal(ExtensionTools.MyLanguageString("&1전사 일격&&2Warrior Strike&"), uim.m_Casting.m_ThisLabel.text);
		s.Frames(20);
		// During the 2-second cast of 112 a basic attack key sends nothing. The count stays at 3.
		s.Run("key Alpha1");
		Assert.Equal(3, s.Count("C2SSpellUse"));
		s.Server("S2CSkillEnd [1," + Me + ",112]");
		Assert.False(cm.m_IsCasting);
		Assert.True(s.Until(() => !s.Show("GameController/m_MainUI/m_Casting").Contains("m_ThisLabel")), "the casting bar stays");

		s.Server("S2CSkillUse [1," + Me + "," + Me + "," + pos + "," + pos + ",112,2," + pos + "]");
		s.Server("S2CSkillCancel [1," + Me + ",112]");
		Assert.False(cm.m_IsCasting);
		Assert.Equal(ExtensionTools.MyLanguageString("&1취소&&2Cancel&"), uim.m_Casting.m_ThisLabel.text);

		s.Run("call CharacterManager AutoAttackOnOff");
		Assert.True(cm.m_AttacTweenRotation.activeSelf);
		int before = s.Count("C2SSpellUse");
		s.Seconds(4f);
		// Over 4 s, auto-attack must send at least two more attacks by itself.
		Assert.True(s.Count("C2SSpellUse") >= before + 2, "auto-attack did not repeat");
		s.Run("call CharacterManager AutoAttackOnOff");
		s.Run("call CharacterManager TargetingOnOff");
		Assert.True(cm.m_IsTargeting);
		Assert.True(cm.m_TargetTweenRotation.activeSelf);
	}

	// C2: the cancel button of a running cast stops the casting bar and cancels the spell on the server, whose answer frees
	// the skills again
	[Fact]
	public void CancelsACast()
	{
		GameSession s = InWorld();
		CharacterManager cm = PlayerScene.Get<CharacterManager>();
		UIManager uim = PlayerScene.Get<UIManager>();
		const string pos = "{\"X\":100,\"Y\":175,\"Z\":100}";
		s.Server("S2CSkillUse [1," + Me + "," + Me + "," + pos + "," + pos + ",112,3," + pos + "]");
		Assert.True(uim.m_Casting.m_Update);

		// The cancel button must send the spell cancel to the server.
		s.Run("call GamePopupManager AutoMakeCancel");
		Assert.True(s.Received("C2SSpellCancel"));
		// The cancel button stops the bar locally. The character still counts as casting until the
		// server's cancel arrives.
		Assert.False(uim.m_Casting.m_Update);
		Assert.Equal(ExtensionTools.MyLanguageString("&1취소&&2Cancel&"), uim.m_Casting.m_ThisLabel.text);
		Assert.True(cm.m_IsCasting);
		s.Server("S2CSkillCancel [1," + Me + ",112]");
		Assert.False(cm.m_IsCasting);
	}

	// C3: F1 switches between the two weapon stances; the server's answer changes the skills the keys use
	[Fact]
	public void SwitchesWeaponStance()
	{
		GameSession s = InWorld();
		AClient me = s.NM.m_MyClient;
		s.Server("S2CSkillList [" + Me + ",0,[{\"SpellIdx\":111}],[{\"SpellIdx\":121}],[],[],1]");
		Assert.Equal("Skill_111", PlayerScene.Get<UIManager>().m_MainButton.m_ItemSprite.spriteName);
		s.Run("key F1");
		Assert.True(s.Received("C2SChangeStance"));
		Assert.Contains("< C2SChangeStance [" + Me + ",2]", s.Output);
		s.Server("S2CChangeStance [" + Me + ",2]");
		// The stance changes only with the server's answer, not with the key.
		Assert.Equal(2, me.m_UserCon.STANCE);
		Assert.Equal(ExtensionTools.MyLanguageString("&1공격&&2Offense&"), PlayerScene.Get<UIManager>().m_MyStanceLabel.text);
		Assert.Equal("Skill_121", PlayerScene.Get<UIManager>().m_MainButton.m_ItemSprite.spriteName);
		s.Frames(20);
		s.Run("key Alpha1");
		Assert.True(s.Received("C2SSpellUse"));
		Assert.Contains(",121,", s.Output);
		s.Run("call CharacterManager ChangeStanceFirst");
		Assert.Contains("< C2SChangeStance [" + Me + ",1]", s.Output);

		// C1: the buttons show the list the keys use, the third stance's too (redrawn as fishing ends)
		s.Server("S2CSkillList [" + Me + ",0,[{\"SpellIdx\":111}],[],[{\"SpellIdx\":112}],[],3]");
		s.Run("call GamePopupManager SetFishingEnd");
		Assert.Equal("Skill_112", PlayerScene.Get<UIManager>().m_MainButton.m_ItemSprite.spriteName);
	}

	static string Fight(int _attacker, int _defender, int _hp, AttackType _attack, DefenceType _defence, int _damage)
	{
		return "S2CBattle [{\"UUID\":" + Id(_attacker) + "},{\"UUID\":" + Id(_defender) + ",\"HEALTH\":{\"AbsoluteValue\":" + _hp + ",\"AbsoluteMax\":100}},1,111,"
			+ "{\"AttackKind\":" + (int)_attack + ",\"DefenceKind\":" + (int)_defence + ",\"TrueDamage\":" + _damage + "}]";
	}

	static string CombatText(GameSession _s) { return _s.Show("UI/CombatText"); }

	// C7: hits show floating numbers of each kind (white on others, red on me, critical, dodge, parry, block, immune, miss),
	// a stun holds the character, a buff (VOT) raises the stat and shows its icon (mine on the HUD, others on their name plate)
	// until it ends, a level-up updates the character
	[Fact]
	public void ShowsHitsDamageKindsCcBuffsAndLevelUp()
	{
		GameSession s = InWorld();
		CharacterManager cm = PlayerScene.Get<CharacterManager>();
		Spawn(s, 500, "Wolf", 2, 103, 100, 2001);
		AClient wolf = Client(s, 500);
		Assert.True(s.Until(() => wolf.m_Avatar != null), "no avatar");

		// the targeted monster's cast: its casting bar and its spell's alert, the bar cancelled with the cast
		s.Run("click Monster_Wolf(Clone)");
		s.Server("S2CSkillUse [1," + Id(500) + "," + Me + ",{\"X\":103,\"Y\":175,\"Z\":100},{\"X\":0,\"Y\":0,\"Z\":0},112,20000,{\"X\":100,\"Y\":175,\"Z\":100}]");
		Assert.Contains("m_SpellNameLabel \"" + ExtensionTools.MyLanguageString("&1전사 일격&&2Warrior Strike&"), s.Show("GameController/m_MainUI/m_MonsterCastingBar"));
		Assert.Contains("m_SpellImageSprite [Skill_112]", s.Show("GameController/m_MainUI/m_MonsterSpell"));
		s.Server("S2CSkillCancel [1," + Id(500) + ",112]");
		Assert.Contains(ExtensionTools.MyLanguageString("&1취소&&2Cancel&"), s.Show("GameController/m_MainUI/m_MonsterCastingBar"));

		// The health comes from the message and is not computed from the damage. The hit takes 100
		// to 58, and the later messages set 50 directly.
		s.Server(Fight(1, 500, 58, AttackType.AttackType_Attack, DefenceType.DefenceType_Defence, 42));
		Assert.Equal(58, wolf.m_UserCon.HEALTH.AbsoluteValue.GetLeftValue());
		Assert.Contains("\"42\"", CombatText(s));
		s.Server(Fight(1, 500, 50, AttackType.AttackType_CriticalAttack, DefenceType.DefenceType_Defence, 1234));
		// A critical hit prints with a thousands separator, so 1234 shows as "1,234".
		Assert.Contains("\"1,234\"", CombatText(s));
		s.Server(Fight(1, 500, 50, AttackType.AttackType_None, DefenceType.DefenceType_Dodge, 0));
		Assert.Contains(ExtensionTools.MyLanguageString("&1피함&&2Dodge&"), CombatText(s));
		s.Server(Fight(1, 500, 50, AttackType.AttackType_Attack, DefenceType.DefenceType_Parry, 7));
		Assert.Contains("7" + ExtensionTools.MyLanguageString("&1 (막음)&&2 (Parry)&"), CombatText(s));
		s.Server(Fight(1, 500, 50, AttackType.AttackType_None, DefenceType.DefenceType_Block, 0));
		Assert.Contains(ExtensionTools.MyLanguageString("&1방어함&&2Block&"), CombatText(s));
		// An ordinary attack that does 0 damage shows Immune, not a zero.
		s.Server(Fight(1, 500, 50, AttackType.AttackType_Attack, DefenceType.DefenceType_Defence, 0));
		Assert.Contains(ExtensionTools.MyLanguageString("&1면역&&2Immune&"), CombatText(s));
		s.Server(Fight(1, 500, 50, AttackType.AttackType_None, DefenceType.DefenceType_Miss, 0));
		Assert.Contains("\"miss\"", CombatText(s));

		s.Server(Fight(500, 1, 90, AttackType.AttackType_Attack, DefenceType.DefenceType_Defence, 10));
		Assert.Equal(90, s.NM.m_MyClient.m_UserCon.HEALTH.AbsoluteValue.GetLeftValue());
		GameFontAction hit = System.Array.Find(PlayerScene.Get<GameFontManager>().m_ObejctPanel.GetComponentsInChildren<GameFontAction>(), a => a.m_UILAbel.text == "10");
		Assert.NotNull(hit);
		// The 10 dealt to me shows in red. The 42 dealt to the wolf shows in white.
		Assert.Equal(Color.red, hit.m_UILAbel.color);
		GameFontAction white = System.Array.Find(PlayerScene.Get<GameFontManager>().m_ObejctPanel.GetComponentsInChildren<GameFontAction>(), a => a.m_UILAbel.text == "42");
		Assert.Equal(Color.white, white.m_UILAbel.color);

		// a stun holds the character (no jump) until it ends
		AClient me = s.NM.m_MyClient;
		s.Server("S2CCCStart [" + Id(500) + "," + Me + ",2,3,1]");
		Assert.True(me.m_State.CNmove);
		Assert.False(PlayerScene.Get<CharacterManager>().CheckJumpPossible());
		s.Server("S2CCCEnd [" + Id(500) + "," + Me + ",2,3,1]");
		Assert.False(me.m_State.CNmove);

		// The check compares against the value before the buff, so other bonuses do not affect it.
		// The buff's 5 adds 5 x 10000 = 50000.
		long dmg = cm.GetOptionValue(TOType.TOType_AddDMG).GetRealValue();
		s.Server("S2CVOTStart [" + Me + "," + Id(500) + ",7,2,1,30,1,5,0,0]");
		Assert.Equal(dmg + 50000, cm.GetOptionValue(TOType.TOType_AddDMG).GetRealValue());
		Assert.Contains("[Buff_Strength]", s.Show("GameController/m_MainUI/m_MyBuffGrid"));
		// The first id is the one carrying the effect. Effect 7 sits on me and goes to the HUD.
		// Effect 8 sits on the targeted wolf and shows on its target panel.
		s.Server("S2CVOTStart [" + Id(500) + "," + Me + ",8,1,1,30,0,0,0,0]");
		Assert.Contains("[Debuff_Bleed]", s.Show("UI/UserToPanel"));
		s.Server("S2CVOTEnd [" + Me + ",7]");
		Assert.Equal(dmg, cm.GetOptionValue(TOType.TOType_AddDMG).GetRealValue());
		Assert.DoesNotContain("[Buff_Strength]", s.Show("GameController/m_MainUI/m_MyBuffGrid"));

		s.Server("S2CClientLevelUp [{\"UUID\":" + Me + ",\"NAME\":\"Tester\",\"PILOT\":1,\"ACLASS\":1,\"RACE\":30,\"GENDER\":1,\"MODELIDX\":301,\"STANCE\":1,\"LEVEL\":2,"
			+ "\"HEALTH\":{\"AbsoluteValue\":100,\"AbsoluteMax\":120},\"RUNSPEED\":5,\"WALKSPEED\":2}]");
		Assert.Equal(2, s.NM.m_MyClient.m_UserCon.LEVEL.GetLeftValue());
		Assert.Equal("Lv.2", PlayerScene.Get<UIManager>().m_MyLevelLabel.text);
		Assert.Equal("100 / 120", PlayerScene.Get<UIManager>().m_MyHpLabel.text);
	}

	static string Dead(int _cstatus, int _hp)
	{
		return "{\"UUID\":" + Me + ",\"NAME\":\"Tester\",\"PILOT\":1,\"ACLASS\":1,\"RACE\":30,\"GENDER\":1,\"MODELIDX\":301,\"STANCE\":1,\"LEVEL\":5,\"CSTATUS\":" + _cstatus
			+ ",\"HEALTH\":{\"AbsoluteValue\":" + _hp + ",\"AbsoluteMax\":100},\"RUNSPEED\":5,\"WALKSPEED\":2}";
	}

	// C8: dying opens the revive window (start point, or here for gold by level); its buttons ask the server; being revived
	// closes it; another player's revive is accepted through the confirmation
	[Fact]
	public void DiesRevivesAndAcceptsARevive()
	{
		GameSession s = InWorld();
		const string pos = "{\"X\":100,\"Y\":175,\"Z\":100}";
		// CSTATUS 2 with 0 health marks me dead. 500 is the killer's id, which the window shows.
		s.Server("S2CCharDie [" + Id(500) + "," + Dead(2, 0) + "," + pos + "," + pos + "]");
		Assert.Equal(CharacterStatus.CharacterStatus_Dead, s.NM.m_MyClient.Live);
		string window = s.Show("UI/Die");
		Assert.Contains("Window", window);
		Assert.Contains("500", window);

		s.Run("click UI/Die/Window/RightButton");
		Assert.True(s.Received("C2SClientRevive"));
		// The right button sends type 3, the revive here for gold. The left button sends type 2,
		// the start point.
		Assert.Contains("< C2SClientRevive [" + Me + ",3,0]", s.Output);
		s.Run("click UI/Die/Window/LeftButton");
		Assert.True(s.Until(() => s.Printed("< C2SClientRevive [" + Me + ",2,0]")));

		// CSTATUS 0 with full health brings me back to life and closes the window.
		s.Server("S2CClientRevive [" + Dead(0, 100) + "," + pos + "," + pos + "]");
		Assert.False(PlayerScene.Get<GamePopupDie>().m_MyObject.activeSelf);
		Assert.NotEqual(CharacterStatus.CharacterStatus_Dead, s.NM.m_MyClient.Live);

		Spawn(s, 600, "Healer", 1, 101, 100);
		s.Server("S2CReviveAccept [" + Me + "," + Id(600) + ",\"Healer\"]");
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Received("C2SReviveAccept"));
		Assert.Contains("< C2SReviveAccept [" + Me + "," + Id(600) + ",true]", s.Output);
	}

	/// <summary>
	/// This builds a health of _now out of 100.
	/// </summary>
	static AHealth Health(int _now) { return new AHealth { AbsoluteValue = new JInt(_now, false), AbsoluteMax = new JInt(100, false) }; }

	// C9: the potion put on the potion slot from its item popup (count shown); auto-potion, 30 % for a new character, then 70 %: a potion is used
	// below the threshold, none above it or when switched off
	[Fact]
	public void AutoPotionUsesThePotionSlotBelowItsThreshold()
	{
		GameSession s = InWorld();
		Uuid me = s.NM.m_MyClient.m_UserCon.UUID;
		UIManager uim = PlayerScene.Get<UIManager>();
		OptionManager option = PlayerScene.Get<OptionManager>();
		// The AP potion comes first and has no storage position. The HP potion comes second, with
		// a count of 3 at position 7. The slot chosen below is the second one, and its count is
		// the label's "3".
		s.Server("S2CItemList " + Json(me, 1, new System.Collections.Generic.List<AItem> { new AItem { Index = 10002, ItemKind = 1, MajorKind = 2,
			MinorKind = (int)ItemMinorType.ItemMinorType_APPotion, Count = 2, State = 1 }, new AItem { Index = 10001, ItemKind = 1, MajorKind = 2,
			MinorKind = (int)ItemMinorType.ItemMinorType_Potion, Count = 3, StoragePos = 7, State = 1 } }));
		// the second potion of the bag, its item popup's auto-potion button
		s.Run("call GamePopupManager OpenPopup UI/Popup_Inventory");
		s.Run("call GamePopupInventory InvenMenuTwo");
		s.Run("click UI/Popup_Inventory/m_Grid/ItemSlot(Clone)#2");
		s.Run("call UI/ItemInfo:GameItemPopup AutonPotionSaveButton");
		Assert.Equal("3", uim.m_PotionCountLabel.text);
		Assert.Equal(AutoPotion.Auto30, option.m_AutoPotion);

		// 60 of 100 is 60 %, which is above the 30 % threshold, so no potion is used.
		s.Server("S2CClientHP " + Json(me, 0, 0, Health(60), new JInt(40, false)));
		s.Frames(45);
		Assert.Equal(0, s.Count("C2SItemUse"));

		// Two presses take the threshold from 30 % to 70 %. Then 60 % is below it, and the potion
		// at storage position 7 is used.
		s.Run("call OptionManager AutoPotionButton");
		s.Run("call OptionManager AutoPotionButton");
		Assert.Equal(AutoPotion.Auto70, option.m_AutoPotion);
		Assert.Equal("70%", option.m_AutoPotionTextLabel.text);
		Assert.True(s.Received("C2SItemUse", 60));
		Assert.Contains("< C2SItemUse [" + Me + ",1,7]", s.Output);

		// Three more presses from 70 % reach Off.
		for (int i = 0; i < 3; ++i)
			s.Run("call OptionManager AutoPotionButton");
		Assert.Equal(AutoPotion.Off, option.m_AutoPotion);
		int used = s.Count("C2SItemUse");
		s.Frames(60);
		Assert.Equal(used, s.Count("C2SItemUse"));
	}

	// C4, C5, C6: the skill window lists the class's spells and the stance's tree; a tree spell clicked shows its levels and
	// cost, the upgrade goes to the server and its new levels show; the reset asks first, then goes to the server
	[Fact]
	public void SkillWindowListsTreeUpgradesAndResets()
	{
		GameSession s = InWorld();
		s.Run("call GamePopupManager OpenPopup UI/Popup_Skill");
		string window = s.Show("UI/Popup_Skill");
		// Show indents by depth under the root it is given, so a row sits deeper here than under
		// m_Grid.
		Assert.Contains("SkillListRow(Clone)#5\n      m_MySprite [Skill_115]", window);
		Assert.DoesNotContain("SkillListRow(Clone)#6", window);
		Assert.Contains("\"Lv.2\"", window);
		Assert.Contains("\"Lv.5\"", window);
		s.Run("click UI/Popup_Skill/m_Grid/SkillListRow(Clone)#2");
		Assert.Contains("m_SpellNameLabel \"피해\"", s.Show("UI/Popup_Skill"));

		// the other stance's list replaces this one; back, and after reopening, one row per spell of the stance
		s.Run("call GamePopupSkill StanceMenuSecond");
		string grid = s.Show("UI/Popup_Skill/m_Grid");
		Assert.Contains("[Skill_121]", grid);
		Assert.DoesNotContain("[Skill_111]", grid);
		s.Run("call GamePopupSkill StanceMenuFirst");
		s.Run("call GamePopupManager ClosePopup");
		s.Run("call GamePopupManager OpenPopup UI/Popup_Skill");
		grid = s.Show("UI/Popup_Skill/m_Grid");
		Assert.Contains("SkillListRow(Clone)#5\n    m_MySprite [Skill_115]", grid);
		Assert.DoesNotContain("SkillListRow(Clone)#6", grid);
		Assert.DoesNotContain("[Skill_121]", grid);

		s.Run("click UI/Popup_Skill/m_TreeGrid/SkillTreeRow(Clone)/Slot0");
		GamePopupSkill skill = PlayerScene.Get<GamePopupSkill>();
		// The level before the upgrade offers level 1 for 200. After the server's list, it offers
		// level 2 for 400.
		Assert.Equal(ExtensionTools.MyLanguageString("&1다음 레벨  &&2Next Level &") + 1, skill.m_SpellNextLevelLabel.text);
		Assert.Contains("200", skill.m_SpellUpgradeGoldNeed.text);

		s.Run("call GamePopupManager SpellUpgradeButton");
		Assert.True(s.Received("C2SEnhanceSpell"));
		Assert.Contains("< C2SEnhanceSpell [" + Me + ",1,0]", s.Output);
		s.Server("S2CCharacterSpellLevelList [" + Me + ",[1,0,0,0]]");
		Assert.Equal(ExtensionTools.MyLanguageString("&1다음 레벨  &&2Next Level &") + 2, skill.m_SpellNextLevelLabel.text);
		Assert.Contains("400", skill.m_SpellUpgradeGoldNeed.text);

		s.Run("call GamePopupManager SpellResetButton");
		// The reset waits for the confirmation before sending anything.
		Assert.False(s.Printed("< C2SResetSpellPoint "));
		s.Run("call GamePopupManager IdentifyPopUpOk");
		Assert.True(s.Received("C2SResetSpellPoint"));
		Assert.Contains("< C2SResetSpellPoint [" + Me + ",1]", s.Output);

		// the tree's second node, and the other stance's tree with its own node
		Assert.Contains("[Skill_113]", s.Show("UI/Popup_Skill/m_TreeGrid"));
		s.Run("call GamePopupSkill SpellTreeSecond");
		s.Run("click UI/Popup_Skill/m_TreeGrid/SkillTreeRow(Clone)/Slot0");
		s.Run("call GamePopupManager SpellUpgradeButton");
		Assert.True(s.Until(() => s.Printed("< C2SEnhanceSpell [" + Me + ",3,0]")));
	}

	// ---- rules ----

	// a slot's cooldown lets the next request go only in its last 5 %, is kept per stance, and a locked slot takes none
	[Fact]
	public void SkillCooldownOpensInItsLastTwentiethPerStanceAndNotOnALockedSlot()
	{
		GameSession.Start();
		GameSkillButtonEvent button = new GameObject("SkillButton").AddComponent<GameSkillButtonEvent>();
		float now = Time.time;

		// A 10 s cooldown opens in its last 5 %, which is 0.5 s. Started 9.4 s ago, 0.6 s are
		// left, so the slot is still closed. At 9.6 s only 0.4 s are left, so it opens.
		button.SetData(false, StanceType.StanceType_First, 10f, now - 9.4f, 0);
		Assert.False(button.GetButtonCoolDownCheck());
		button.SetData(false, StanceType.StanceType_First, 10f, now - 9.6f, 0);
		Assert.True(button.GetButtonCoolDownCheck());

		// This cooldown belongs to the second stance only. Switching back to the first shows that
		// stance's own cooldown, which is already open.
		button.SetData(false, StanceType.StanceType_Second, 10f, now, 0);
		Assert.False(button.GetButtonCoolDownCheck());
		button.NewStanceChange(StanceType.StanceType_First);
		Assert.True(button.GetButtonCoolDownCheck());

		GameSkillButtonEvent locked = new GameObject("LockedButton").AddComponent<GameSkillButtonEvent>();
		locked.m_IsSpellLocked = true;
		locked.SetData(false, StanceType.StanceType_First, 10f, now, 0);
		// A locked slot reports open even with a cooldown that has just started.
		Assert.True(locked.GetButtonCoolDownCheck());
	}

	static CharacterManager StatusCharacter(GameSession _s)
	{
		// Status values read the tables, so this waits for the server list to have come in.
		Assert.True(_s.Until(() => _s.Printed("L2CServerList")), "no tables");
		CharacterManager cm = PlayerScene.Get<CharacterManager>();
		AUserConstructor user = AUserConstructor.NEW();
		user.UUID = new Uuid();
		user.ACLASS = 1;
		user.STANCE = 1;
		user.LEVEL = new JInt(3, false);
		// The client's list holds the same client, so both read this constructed user.
		cm.m_MyClient.m_UserCon = user;
		_s.NM.m_MyClient = cm.m_MyClient;
		return cm;
	}

	// CharacterManager's status values: base + level bonus, the enhancement percent, the caps, buffs (VOT) added and taken back
	[Fact]
	public void StatusValuesAddLevelBonusEnhancePercentCapAndTakeBuffsBack()
	{
		GameSession s = GameSession.Start();
		CharacterManager cm = StatusCharacter(s);
		AUserConstructor user = cm.m_MyClient.m_UserCon;

		// LEVELUP_STATUS: 10 (fixed point) a level for class 1
		Assert.Equal(30, cm.GetMyLevelStatusBonus(LevelUpRebornStats.DMG).GetRealValue());
		user.DMG = new JInt(20, false);
		// The level bonus of 30 is already fixed point, while a whole DMG of 20 counts as 200000,
		// so the total is 20 x 10000 + 30 = 200030.
		Assert.Equal(200030, cm.GetOptionValue(TOType.TOType_AddDMG).GetRealValue());

		Assert.Equal(100, cm.MyChracterStatusEnhValue(new JInt(100, false), new JInt()).GetLeftValue());
		// The second argument is a fixed-point percent. 1000 adds 10 %, so 100 becomes 110, and
		// -1000 makes it 90. An empty JInt leaves the value unchanged.
		Assert.Equal(110, cm.MyChracterStatusEnhValue(new JInt(100, false), new JInt(1000, true)).GetLeftValue());
		Assert.Equal(90, cm.MyChracterStatusEnhValue(new JInt(100, false), new JInt(-1000, true)).GetLeftValue());

		user.CRTRATING = new JInt(5, false);
		// At the DMG scale, 5 whole points would be 50000. The value reads 10000, which is the
		// cap.
		Assert.Equal(10000, cm.StatusTypeValeu(StatusPopupValue.TypeValue_CRTRATING).GetRealValue());
		user.DODGE = new JInt(1, false);
		// At the DMG scale, 1 whole point would be 10000. DODGE stops at 5000.
		Assert.Equal(5000, cm.StatusTypeValeu(StatusPopupValue.TypeValue_DODGE).GetRealValue());
		user.DODGE = new JInt(3000, true);
		// A fixed-point 3000 is under the DODGE cap and is kept as given.
		Assert.Equal(3000, cm.StatusTypeValeu(StatusPopupValue.TypeValue_DODGE).GetRealValue());
		Assert.Equal(10000, cm.StatusTypeValeu(StatusPopupValue.TypeValue_EXPERIENCE).GetRealValue());

		// SPELL_VOT 2: a buff of every stance; 1: one of no stance
		cm.SetVotTypeOptionAdd(7, 2, (int)TOType.TOType_AddDMG, new JInt(5, false), 0, new JInt());
		// A +5 buff with SPELL_VOT 2 adds 5 x 10000 = 50000, so the value goes from 200030 to
		// 250030.
		Assert.Equal(250030, cm.GetOptionValue(TOType.TOType_AddDMG).GetRealValue());
		cm.SetVotTypeOptionAdd(8, 1, (int)TOType.TOType_AddDMG, new JInt(5, false), 0, new JInt());
		// A buff with SPELL_VOT 1 holds no stance, so the value stays at 250030.
		Assert.Equal(250030, cm.GetOptionValue(TOType.TOType_AddDMG).GetRealValue());
		cm.SetVotTypeOptionAdd(7, 2, (int)TOType.TOType_AddDMG, new JInt(-4, false), 0, new JInt());
		// A second add under VOT id 7 replaces the +5 rather than adding to it: 200030 - 4 x 10000
		// = 160030. The entry of id 8 still contributes nothing.
		Assert.Equal(160030, cm.GetOptionValue(TOType.TOType_AddDMG).GetRealValue());
		cm.SetVotTypeOptionDelete(7);
		// Deleting id 7 returns the value to 200030, which shows that nothing of the replaced +5
		// was left behind.
		Assert.Equal(200030, cm.GetOptionValue(TOType.TOType_AddDMG).GetRealValue());
	}

	// the revive window's choices: in the world the start point or here for level x 100 gold, both at once; in a dungeon
	// here for gold first and the start point only after a wait (never in an arena); at the end of the countdown the
	// start-point revive is asked by itself
	[Fact]
	public void ReviveChoicesByPlaceCostAndCountdown()
	{
		GameSession s = InWorld();
		GamePopupDie die = PlayerScene.Get<GamePopupDie>();

		// At level 7 the here-for-gold revive costs 7 x 100 = 700.
		die.SetRevivePopupOpen(30f, 7);
		Assert.Equal(ClientReviveType.Type_WayPointIdx, die.m_LeftButtonType);
		Assert.Equal(ClientReviveType.Type_NowPos, die.m_RightButtonType);
		Assert.Contains("700", die.m_RightButtonLabel.text);
		Assert.True(die.m_LeftReviveButton.activeSelf && die.m_RightReviveButton.activeSelf);

		s.NM.m_OrderType = ClientOrderType.Order_Instance;
		s.NM.m_InstanceType = GameRoomMinorType.GameRoomMinorType_Arena1;
		die.SetRevivePopupOpen(30f, 7);
		Assert.Equal(ClientReviveType.Type_NowPos, die.m_LeftButtonType);
		Assert.Equal(ClientReviveType.Type_StartPosition, die.m_RightButtonType);
		Assert.Contains("700", die.m_LeftButtonLabel.text);
		// In the arena the gold button is gone by 6.67 s.
		s.Seconds(6.67f);
		Assert.False(die.m_LeftReviveButton.activeSelf);

		// A non-arena instance keeps both buttons hidden at first. The gold button is still hidden
		// at 4.67 s and shows by 5.67 s. The start-point button stays hidden.
		s.NM.m_InstanceType = default(GameRoomMinorType);
		die.SetRevivePopupOpen(30f, 7);
		Assert.False(die.m_LeftReviveButton.activeSelf || die.m_RightReviveButton.activeSelf);
		s.Seconds(4.67f);
		Assert.False(die.m_LeftReviveButton.activeSelf);
		s.Seconds(1f);
		Assert.True(die.m_LeftReviveButton.activeSelf);
		Assert.False(die.m_RightReviveButton.activeSelf);

		// When a 2 s countdown ends, the revive is asked by itself. It uses type 1 in an instance
		// and type 2 in the world.
		die.SetRevivePopupOpen(2f, 7);
		Assert.True(s.Until(() => s.Printed("< C2SClientRevive [" + Me + ",1,0]"), 200), "no revive at the end of the countdown");
		s.NM.m_OrderType = ClientOrderType.Order_Game;
		die.SetRevivePopupOpen(2f, 7);
		Assert.True(s.Until(() => s.Printed("< C2SClientRevive [" + Me + ",2,0]"), 200), "no revive at the end of the countdown");
	}
}
