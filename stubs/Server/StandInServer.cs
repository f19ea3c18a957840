// The stand-in for the game's servers: one program on this machine with the login, game and chat servers and the CSV folder over HTTP.
// It prints every message it receives, answers the login flow plainly and sends any L2C, S2C or M2C message typed as `NAME JSON-ARGUMENTS`.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;
using System.Threading;
using Nettention.Proud;
using SyncClient;

public class StandInSettings
{
	public string Host = "127.0.0.1";
	public int LoginPort;
	public int GamePort;
	public int ChatPort;
	public int HttpPort;
}

// What the login flow answers (stubs/Server/server.json).
public class StandInWorld
{
	public List<AServerChoiceInfo> Servers = new List<AServerChoiceInfo>();
	public List<ACharacterChoiceInfo> Characters = new List<ACharacterChoiceInfo>();
	public AUserConstructor Player = new AUserConstructor();
	public JRect Position = new JRect();
	public JVector3 Rotation = new JVector3();
	public JVector3 Scale = new JVector3();
	public int ChatServerKind;
}

// One listening server and the clients connected to it.
public class StandInHost
{
	public string m_Name;
	public NetServer m_Net = new NetServer();
	public List<HostID> m_Clients = new List<HostID>();
	public List<object> m_Proxies = new List<object>();

	public StandInHost(string _name, string _ip, int _port)
	{
		m_Name = _name;
		m_Net.ClientJoinHandler = (NetClientInfo _info) =>
		{
			m_Clients.Add(_info.hostID);
			Console.WriteLine(m_Name + ": client " + (int)_info.hostID + " joined from " + _info.tcpAddrFromServer);
		};
		m_Net.ClientLeaveHandler = (NetClientInfo _info, ErrorInfo _error, ByteArray _comment) =>
		{
			m_Clients.Remove(_info.hostID);
			Console.WriteLine(m_Name + ": client " + (int)_info.hostID + " left");
		};
		m_Net.Start(_ip, _port);
		Console.WriteLine(m_Name + " server on " + _ip + ":" + m_Net.Port);
	}

	public void AttachProxy(RmiProxy _proxy)
	{
		m_Net.AttachProxy(_proxy);
		m_Proxies.Add(_proxy);
	}
}

public static class StandInServer
{
	public static StandInSettings s_Settings;
	public static StandInWorld s_World;
	public static string s_Root;

	static ConcurrentQueue<string> s_Input = new ConcurrentQueue<string>();

	public static StandInHost[] s_Hosts;

	public static void Main(string[] _args)
	{
		s_Root = FindRoot(_args.Length > 0 ? _args[0] : Directory.GetCurrentDirectory());
		Start(JsonSerializer.Deserialize<StandInSettings>(File.ReadAllText(Environment.GetEnvironmentVariable("GAME_SETTINGS") ?? Path.Combine(s_Root, "stubs/settings.json")), StandInRmi.s_Json));

		Thread reader = new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null)
			{
				s_Input.Enqueue(line);
			}
		});
		reader.IsBackground = true;
		reader.Start();

		while (true)
		{
			Pump();
			Thread.Sleep(10);
		}
	}

	// The servers of these settings (the tests start them in their own process too).
	public static void Start(StandInSettings _settings)
	{
		s_Root = s_Root ?? FindRoot(Directory.GetCurrentDirectory());
		s_Settings = _settings;
		s_World = JsonSerializer.Deserialize<StandInWorld>(File.ReadAllText(Path.Combine(s_Root, "stubs/Server/server.json")), StandInRmi.s_Json);

		StandInHttp.Start(s_Settings.Host, s_Settings.HttpPort, Path.Combine(s_Root, "src/Data/CSV"));
		s_Hosts = new StandInHost[]
		{
			StandInLogin.Start(s_Settings.Host, s_Settings.LoginPort),
			StandInGame.Start(s_Settings.Host, s_Settings.GamePort),
			StandInChat.Start(s_Settings.Host, s_Settings.ChatPort),
		};
	}

	// One turn: the received messages handled, the typed lines sent.
	public static void Pump()
	{
		foreach (StandInHost host in s_Hosts)
		{
			host.m_Net.FrameMove();
		}
		string typed;
		while (s_Input.TryDequeue(out typed))
		{
			SendTyped(s_Hosts, typed.Trim());
		}
	}

	// A line as if typed on the server's input.
	public static void Type(string _line) { s_Input.Enqueue(_line); }

	// The folder holding stubs/settings.json: the one given, or one above the current folder.
	static string FindRoot(string _start)
	{
		if (Environment.GetEnvironmentVariable("GAME_ROOT") != null)
			return Environment.GetEnvironmentVariable("GAME_ROOT");
		for (DirectoryInfo dir = new DirectoryInfo(_start); dir != null; dir = dir.Parent)
		{
			if (File.Exists(Path.Combine(dir.FullName, "stubs/settings.json")))
				return dir.FullName;
		}
		throw new FileNotFoundException("stubs/settings.json not found above " + _start);
	}

	// `NAME JSON-ARGUMENTS`: the proxy that has NAME sends it to its server's clients.
	static void SendTyped(StandInHost[] _hosts, string _line)
	{
		if (_line.Length == 0)
			return;
		int space = _line.IndexOf(' ');
		string name = space < 0 ? _line : _line.Substring(0, space);
		string json = space < 0 ? "" : _line.Substring(space + 1);
		foreach (StandInHost host in _hosts)
		{
			foreach (object proxy in host.m_Proxies)
			{
				MethodInfo method = StandInRmi.FindSender(proxy, name);
				if (method == null)
					continue;
				try
				{
					StandInRmi.Send(proxy, method, host.m_Clients.ToArray(), json);
					Console.WriteLine(host.m_Name + " > " + name + " sent to " + host.m_Clients.Count + " client(s)");
				}
				catch (Exception e)
				{
					Console.WriteLine(name + ": " + (e.InnerException ?? e).Message);
				}
				return;
			}
		}
		Console.WriteLine("no L2C, S2C or M2C message named " + name);
	}
}
