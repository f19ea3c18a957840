// The stand-in for the game's login server: decodes with the game's LoginC2L.Stub and answers with its LoginL2C.Proxy.
// Log-in gives the server list, a server gives its characters (server.json and those the client created), a character gives this machine's game server.
using System;
using System.Collections.Generic;
using System.Linq;
using Nettention.Proud;
using SyncClient;

public static class StandInLogin
{
	static RmiProxy s_Proxy;
	public static ACharacterChoiceInfo s_Chosen;

	public static StandInHost Start(string _ip, int _port)
	{
		StandInHost host = new StandInHost("login", _ip, _port);
		s_Proxy = (RmiProxy)StandInRmi.Create("LoginL2C.Proxy");
		host.AttachProxy(s_Proxy);

		RmiStub stub = (RmiStub)StandInRmi.Create("LoginC2L.Stub");
		StandInRmi.BindStub(stub, "login", new Dictionary<string, Action<HostID, object[]>>
		{
			{ "C2LLogIn", (_remote, _args) => SendServerList(_remote) },
			{ "C2LChoiceServer", (_remote, _args) => SendCharacterList(_remote) },
			{ "C2LCreateCharacter", (_remote, _args) => CreateCharacter(_remote, (ACharacterCreate)_args[0]) },
			{ "C2LRemoveCharacter", (_remote, _args) => RemoveCharacter(_remote, (int)_args[0]) },
			{ "C2LChoiceCharacter", (_remote, _args) => ChoiceCharacter(_remote, (int)_args[0]) },
		});
		host.m_Net.AttachStub(stub);
		return host;
	}

	static List<ACharacterChoiceInfo> Characters
	{
		get { return StandInServer.s_World.Characters; }
	}

	static void SendServerList(HostID _remote)
	{
		foreach (AServerChoiceInfo server in StandInServer.s_World.Servers)
		{
			server.CharacterCount = Characters.Count;
		}
		StandInRmi.Send(s_Proxy, "L2CServerList", _remote, StandInServer.s_World.Servers);
	}

	static void SendCharacterList(HostID _remote)
	{
		int lastest = s_Chosen != null ? s_Chosen.CharacterIdx : (Characters.Count > 0 ? Characters[0].CharacterIdx : 0);
		StandInRmi.Send(s_Proxy, "L2CCharacterList", _remote, lastest, Characters);
	}

	static void CreateCharacter(HostID _remote, ACharacterCreate _create)
	{
		// a name already taken: the create-character log (LogType_CreateCharacter 18, 1)
		if (Characters.Any(c => string.Equals(c.Nick, _create.Nick, StringComparison.OrdinalIgnoreCase)))
		{
			StandInRmi.Send(s_Proxy, "L2CLogMessage", _remote, 18, 1, _create.Nick);
			return;
		}
		ACharacterChoiceInfo info = new ACharacterChoiceInfo();
		info.CharacterIdx = Characters.Count == 0 ? 1 : Characters.Max(c => c.CharacterIdx) + 1;
		info.CharCampKind = _create.CharCampKind;
		info.CharRace = _create.CharRace;
		info.CharClass = _create.CharClass;
		info.CharGender = _create.CharGender;
		info.Nick = _create.Nick;
		info.Level = new JInt(1, false);
		info.HairKind = _create.HairKind;
		info.HairColorKind = _create.HairColorKind;
		info.FaceKind = _create.FaceKind;
		info.FaceColorKind = _create.FaceColorKind;
		info.FeatureKind = _create.FeatureKind;
		Characters.Add(info);
		s_Chosen = info;
		SendCharacterList(_remote);
	}

	static void RemoveCharacter(HostID _remote, int _characterIdx)
	{
		Characters.RemoveAll(c => c.CharacterIdx == _characterIdx);
		if (s_Chosen != null && s_Chosen.CharacterIdx == _characterIdx)
			s_Chosen = null;
		SendCharacterList(_remote);
	}

	static void ChoiceCharacter(HostID _remote, int _characterIdx)
	{
		s_Chosen = Characters.FirstOrDefault(c => c.CharacterIdx == _characterIdx);
		StandInSettings settings = StandInServer.s_Settings;
		StandInRmi.Send(s_Proxy, "L2CCharacterJoinAddr", _remote, settings.Host, settings.GamePort, "stand-in", 0, 0L);
	}
}
