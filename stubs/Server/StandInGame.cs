// The stand-in for the game's game server: decodes with the game's SyncC2S.Stub and answers with its SyncS2C.Proxy.
// C2SCharacterJoin brings the chosen character in (S2CMyClientIn, its skills, spell levels and quests) and names the chat server (S2CSendServerInfo); everything else is only printed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Nettention.Proud;
using SyncClient;

public static class StandInGame
{
	static RmiProxy s_Proxy;

	public static StandInHost Start(string _ip, int _port)
	{
		StandInHost host = new StandInHost("game", _ip, _port);
		s_Proxy = (RmiProxy)StandInRmi.Create("SyncS2C.Proxy");
		host.AttachProxy(s_Proxy);

		RmiStub stub = (RmiStub)StandInRmi.Create("SyncC2S.Stub");
		StandInRmi.BindStub(stub, "game", new Dictionary<string, Action<HostID, object[]>>
		{
			{ "C2SCharacterJoin", (_remote, _args) => CharacterJoin(_remote, (int)_args[1]) },
		});
		host.m_Net.AttachStub(stub);
		return host;
	}

	static void CharacterJoin(HostID _remote, int _characterIdx)
	{
		StandInWorld world = StandInServer.s_World;
		ACharacterChoiceInfo chosen = world.Characters.FirstOrDefault(c => c.CharacterIdx == _characterIdx);
		if (chosen == null)
		{
			Console.WriteLine("game: no character to bring in");
			return;
		}

		// The player's base values (server.json) with the chosen character's own.
		AUserConstructor user = JsonSerializer.Deserialize<AUserConstructor>(JsonSerializer.Serialize(world.Player, StandInRmi.s_Json), StandInRmi.s_Json);
		user.UUID = new Uuid();
		user.UUID.Data1 = (uint)chosen.CharacterIdx;
		user.NAME = chosen.Nick;
		user.ACLASS = chosen.CharClass;
		user.RACE = chosen.CharRace;
		user.GENDER = chosen.CharGender;
		user.CAMPKIND = chosen.CharCampKind;
		user.MODELIDX = chosen.CharRace * 10 + chosen.CharGender;
		user.LEVEL = chosen.Level;
		user.HairKind = chosen.HairKind;
		user.HairColorKind = chosen.HairColorKind;
		user.FaceKind = chosen.FaceKind;
		user.FaceColorKind = chosen.FaceColorKind;
		user.FeatureKind = chosen.FeatureKind;

		StandInRmi.Send(s_Proxy, "S2CMyClientIn", _remote, user, world.Position, world.Rotation, world.Scale);
		// the character's skill slots (the client waits for them before it builds the avatar)
		StandInRmi.Send(s_Proxy, "S2CSkillList", _remote, user.UUID, new JInt(0, false), new List<ASpellSlot>(), new List<ASpellSlot>(), new List<ASpellSlot>(), new List<ASpellSlot>(), (int)user.STANCE);
		// the character's spell levels (its own and its equipment's): none learned
		StandInRmi.Send(s_Proxy, "S2CCharacterSpellLevelList", _remote, user.UUID, new List<byte>());
		StandInRmi.Send(s_Proxy, "S2CEquipSpellLevelList", _remote, user.UUID, new List<byte>());
		// the character's quests: none completed, none under way
		StandInRmi.Send(s_Proxy, "S2CQuestListComplete", _remote, user.UUID, new AQuestComplete());
		StandInRmi.Send(s_Proxy, "S2CQuestListDoing", _remote, user.UUID, new List<AQuestDoing>());
		StandInSettings settings = StandInServer.s_Settings;
		StandInRmi.Send(s_Proxy, "S2CSendServerInfo", _remote, settings.Host, settings.ChatPort, world.ChatServerKind);
	}
}
