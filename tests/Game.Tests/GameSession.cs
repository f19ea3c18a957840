// The jobs' test helper: the stand-in server in this process, the player's scene built by the player's own code,
// frames run, typed lines run through the player, and what the server received read back from its printout.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// Application.dataPath, the scene, Console.Out and the one server belong to the whole process, so
/// the tests in this collection run one at a time.
/// </summary>
[CollectionDefinition("Engine", DisableParallelization = true)]
public class EngineCollection { }

public class GameSession
{
	static PlayerSettings s_Settings;
	static StringWriter s_Out = new StringWriter();
	static readonly object s_Lock = new object();

	public NetworkManager NM { get { return PlayerScene.Get<NetworkManager>(); } }

	// a new scene, its data folder emptied (kept when _restart: the player started again), the stand-in server started once
	// for the run
	public static GameSession Start(bool _restart = false)
	{
		lock (s_Lock)
		{
			if (s_Settings == null)
			{
				s_Settings = PlayerSettings.Load();
				// Everything printed goes into s_Out, which the checks below read back. The
				// synchronized writer lets the server's threads print into it too.
				Console.SetOut(TextWriter.Synchronized(s_Out));
				StandInServer.Start(new StandInSettings { Host = s_Settings.Host, LoginPort = s_Settings.LoginPort, GamePort = s_Settings.GamePort,
					ChatPort = s_Settings.ChatPort, HttpPort = s_Settings.HttpPort });
			}
		}
		PlayerSettings settings = PlayerSettings.Load();
		// There is one folder per process, and sessions in the same process reuse it. It is
		// emptied unless a restart should find the saves left before.
		settings.DataPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);
		if (!_restart && Directory.Exists(settings.DataPath))
			Directory.Delete(settings.DataPath, true);
		// The server lives for the whole run. Without this, a line from an earlier test would
		// satisfy Printed, Count and Args here. It takes the same lock as Output, so a clear and a
		// read never interleave.
		lock (Console.Out)
			s_Out.GetStringBuilder().Clear();
		PlayerScene.Build(settings);
		return new GameSession();
	}

	// a session (a new one, or the one given) logged in and standing in the world with the first character
	public static GameSession InGame(GameSession _s = null)
	{
		GameSession s = _s ?? Start();
		Assert.True(s.Until(() => s.Printed("L2CServerList")), "no server list");
		Assert.True(s.Until(() => PlayerScene.Get<GameServerListManager>().m_ServerList[0].activeSelf), "no server row");
		s.Run("call GameServerListManager ChoiceServer UI/ServerList/Server0");
		Assert.True(s.Until(() => PlayerScene.Get<GameCharacterListManager>().m_LastClickList != null), "no character chosen");
		s.Run("call GameCharacterListManager GameStart");
		Assert.True(s.Until(() => s.NM.m_OrderType == ClientOrderType.Order_Game, 1200), "not in game");
		return s;
	}

	public void Frames(int _n)
	{
		for (int i = 0; i < _n; ++i)
			Frame();
	}

	// frames for that much game time (a frame lasts Engine.DeltaTime, as the frame-rate option sets it)
	public void Seconds(float _seconds) { Frames((int)Math.Round(_seconds / Engine.DeltaTime)); }

	void Frame()
	{
		// The server is pumped on both sides of the frame: what it sent is taken in before the
		// frame, and what the frame sent goes out after it.
		StandInServer.Pump();
		Engine.Frame();
		Thread.Sleep(2);
		StandInServer.Pump();
	}

	// frames until the condition holds (false when it never does); at least 20 ms of wall time a frame, for what the
	// downloads and the sockets do on their own threads on a busy machine
	public bool Until(Func<bool> _condition, int _maxFrames = 600)
	{
		DateTime end = DateTime.UtcNow.AddMilliseconds(_maxFrames * 20);
		// Both bounds must pass before giving up. With the default of 600, that is 600 frames and
		// at least 12 s of wall time.
		for (int i = 0; i < _maxFrames || DateTime.UtcNow < end; ++i)
		{
			if (_condition())
				return true;
			Frame();
		}
		// One last look, for a condition that came true during the final frame.
		return _condition();
	}

	// a typed line of the player, then a few frames
	public void Run(string _line)
	{
		Player.Run(_line);
		Frames(3);
	}

	public string Show(string _path = null) { return Player.Show(_path); }

	// a line typed on the stand-in server's input (NAME JSON-ARGUMENTS), sent, then frames until it arrived
	public void Server(string _line)
	{
		StandInServer.Type(_line);
		StandInServer.Pump();
		Thread.Sleep(50);  // the client's socket thread takes it in, on a busy machine too
		Frames(10);
	}

	public string Output { get { lock (Console.Out) return s_Out.ToString(); } }

	public bool Printed(string _text) { return Output.Contains(_text); }

	// waits for the server to print that it received the message
	public bool Received(string _message, int _maxFrames = 100) { return Until(() => Printed("< " + _message + " "), _maxFrames); }

	// how many times a server received the message
	public int Count(string _message) { return Output.Split('\n').Count(l => l.Contains("< " + _message + " ")); }

	// the arguments of the last such message a server received (null before one came)
	public string Args(string _message)
	{
		// The trailing space keeps a message name from matching a longer name that starts with it.
		string head = "< " + _message + " ";
		string line = Output.Split('\n').LastOrDefault(l => l.Contains(head));
		// Splitting on '\n' leaves the '\r' of Windows line ends.
		return line == null ? null : line.Substring(line.IndexOf(head) + head.Length).TrimEnd('\r');
	}

	// the arguments of the last such message, once one has come
	public string Sent(string _message)
	{
		Received(_message);
		// Empty rather than null, so an EndsWith on the result fails the assertion instead of
		// throwing.
		return Args(_message) ?? "";
	}

	// arguments as the stand-in server's JSON writes them
	public static string Json(params object[] _args) { return StandInRmi.ToJson(_args); }

	// a character's Uuid as the server's JSON writes it
	public static string Id(int _id) { return "{\"Data1\":" + _id + ",\"Data2\":0,\"Data3\":0,\"Data4\":\"AAAAAAAAAAA=\"}"; }

	// the system line on the screen, and the text of a client log message
	public static string SystemLine { get { return PlayerScene.Get<UIManager>().m_SystemMentLabel.text; } }

	public static string Ment(ClientLogType _type) { return PlayerScene.Get<UIManager>().GetClientLogMessage(_type); }
}
