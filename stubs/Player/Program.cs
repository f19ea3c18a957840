// The player: does the Unity player's part. Builds the scene (PlayerScene), runs frames, and reads typed lines:
//   click PATH                      a click on the object (OnClick on its components, its onClick delegates); an object in
//                                   the world (a collider and nothing on it that takes a click: an avatar, a gate) is
//                                   touched where the main camera sees it, and NGUI finds there the UI background
//                                   (UIBackground: no widget covers the world), which gets the click at that screen point
//   call [PATH:]COMPONENT METHOD [ARGS]  a scene button's inspector binding: the public METHOD of the COMPONENT on the object
//                                   at PATH (without PATH: the scene's first COMPONENT), with its arguments
//   drag PATH DX DY                 a drag on the object by (DX, DY) screen points (OnPress, OnDrag, release): turns a
//                                   character preview, the camera (UI/Background), moves the world map
//   type PATH TEXT                  the UIInput at PATH takes TEXT and submits it
//   key KEYCODE                     the key goes down and up
//   wait N                          N frames
//   show [PATH]                     the active objects under PATH with their label texts, sprite names and sound clips
//   quit
// A PATH is "root/child/grandchild"; a segment NAME#N is the N-th child named NAME (from 1; NAME alone is the first),
// as show writes the second and later of same-named children.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using StandIn;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Player
{
	public static void Main(string[] _args)
	{
		Console.OutputEncoding = Encoding.UTF8;
		PlayerScene.Build(PlayerSettings.Load(_args.Length > 0 ? _args[0] : null));
		BlockingCollection<string> lines = new BlockingCollection<string>();
		new Thread(() =>
		{
			string line;
			while ((line = Console.ReadLine()) != null)
				lines.Add(line);
			lines.CompleteAdding();
		}) { IsBackground = true }.Start();

		// a frame every DeltaTime of real time, after a stall the frames due in a row, as the engine's fixed steps catch up: the
		// game's time, and its clock JTimer with it, keeps to the real time
		System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
		double due = 0;
		int wait = 0;
		while (true)
		{
			if (wait == 0)
			{
				if (lines.TryTake(out string line))
				{
					Console.WriteLine("> " + line);
					if (line.Trim() == "quit")
						break;
					wait = Run(line);
				}
				else if (lines.IsCompleted)
					break;
			}
			else
				--wait;
			Engine.Frame();
			due += Engine.DeltaTime * 1000;
			Thread.Sleep(Math.Max(0, (int)(due - clock.ElapsedMilliseconds)));
		}
	}

	// runs one typed line; the frames to wait before the next one
	public static int Run(string _line)
	{
		string[] w = _line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return 0;
		try
		{
			switch (w[0])
			{
			case "click":
				GameObject go = Need(w[1]);
				bool world = go.GetComponents<Collider>().Length > 0 && !go.GetComponents<MonoBehaviour>()
					.Any(m => m.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Any(x => x.Name == "OnClick"));
				if (world)
					UICamera.Click(Object.FindObjectOfType<UIBackground>().gameObject, Camera.main.WorldToScreenPoint(go.transform.position));
				else
					UICamera.Click(go);
				return 0;
			case "call":
				Call(w[1], w[2], w.Skip(3).ToArray());
				return 0;
			case "drag":
				UICamera.Drag(Need(w[1]), new Vector2(float.Parse(w[2], CultureInfo.InvariantCulture), float.Parse(w[3], CultureInfo.InvariantCulture)));
				return 0;
			case "type":
				Need(w[1]).GetComponent<UIInput>().Type(string.Join(" ", w.Skip(2)));
				return 0;
			case "key":
				Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1], true));
				return 0;
			case "wait":
				return int.Parse(w[1]);
			case "show":
				Console.Write(Show(w.Length > 1 ? w[1] : null));
				return 0;
			}
			Console.WriteLine("unknown command: " + w[0]);
		}
		catch (Exception e)
		{
			Console.WriteLine("error: " + (e.InnerException ?? e).Message);
		}
		return 0;
	}

	// the object at the path, inactive ones included; NAME#N the N-th child of that name
	static GameObject Need(string _path)
	{
		IEnumerable<Transform> level = Engine.Roots.Select(r => r.transform);
		Transform t = null;
		foreach (string part in _path.Trim('/').Split('/'))
		{
			int hash = part.LastIndexOf('#');
			int n = 1;
			string name = hash > 0 && int.TryParse(part.Substring(hash + 1), out n) ? part.Substring(0, hash) : part;
			t = level.Where(c => c != null && c.name == name).Skip(n - 1).FirstOrDefault();
			if (t == null)
				throw new ArgumentException("no object " + _path);
			level = Enumerable.Range(0, t.childCount).Select(t.GetChild);
		}
		return t.gameObject;
	}

	// the component of that type name on the object at PATH in "PATH:COMPONENT", else the scene's first (the root's first);
	// its public method called with the converted arguments
	public static object Call(string _component, string _method, string[] _args)
	{
		int colon = _component.LastIndexOf(':');
		Component target = null;
		if (colon > 0)
			target = Need(_component.Substring(0, colon)).GetComponents<Component>().FirstOrDefault(c => c.GetType().Name == _component.Substring(colon + 1));
		else
		{
			foreach (GameObject root in Engine.Roots)
			{
				target = root.GetComponentsInChildren<Component>(true).FirstOrDefault(c => c != null && c.GetType().Name == _component);
				if (target != null)
					break;
			}
		}
		if (target == null)
			throw new ArgumentException("no component " + _component);
		MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
			.FirstOrDefault(x => x.Name == _method && x.GetParameters().Length == _args.Length);
		if (m == null)
			throw new ArgumentException("no method " + _component + "." + _method + " with " + _args.Length + " arguments");
		ParameterInfo[] ps = m.GetParameters();
		object[] values = new object[ps.Length];
		for (int i = 0; i < ps.Length; ++i)
			values[i] = Convert(_args[i], ps[i].ParameterType);
		object result = m.Invoke(target, values);
		if (result is System.Collections.IEnumerator routine && target is MonoBehaviour mb)
			mb.StartCoroutine(routine);
		return result;
	}

	static object Convert(string _value, Type _type)
	{
		if (_type == typeof(GameObject))
			return Need(_value);
		if (typeof(Component).IsAssignableFrom(_type))
			return Need(_value).GetComponent(_type);
		if (_type.IsEnum)
			return Enum.Parse(_type, _value, true);
		return System.Convert.ChangeType(_value, _type, System.Globalization.CultureInfo.InvariantCulture);
	}

	// the screen as text: each active object that shows something (or holds one that does), indented by depth
	public static string Show(string _path)
	{
		StringBuilder sb = new StringBuilder();
		if (_path != null)
			Show(Need(_path), 0, sb);
		else
		{
			IList<GameObject> roots = Engine.Roots;
			for (int i = 0; i < roots.Count; ++i)
				Show(roots[i], 0, sb, roots.Take(i).Count(r => r.name == roots[i].name) + 1);
		}
		return sb.ToString();
	}

	static bool Show(GameObject _go, int _depth, StringBuilder _sb, int _n = 1)
	{
		if (!_go.activeSelf)
			return false;
		StringBuilder line = new StringBuilder(new string(' ', _depth * 2) + _go.name + (_n > 1 ? "#" + _n : ""));
		bool shows = false;
		UILabel label = _go.GetComponents<UILabel>().FirstOrDefault(); // no blank added to a placeholder
		if (label != null && !string.IsNullOrEmpty(label.text))
		{
			line.Append(" \"" + label.text.Replace("\n", "\\n") + "\"");
			shows = true;
		}
		UISprite sprite = _go.GetComponents<UISprite>().FirstOrDefault(); // no blank added to a placeholder
		if (sprite != null && !string.IsNullOrEmpty(sprite.spriteName))
		{
			line.Append(" [" + sprite.spriteName + "]" + (sprite.isGrayScale ? " (gray)" : ""));
			shows = true;
		}
		UIInput input = _go.GetComponents<UIInput>().FirstOrDefault(); // no blank added to a placeholder
		if (input != null && !string.IsNullOrEmpty(input.value))
		{
			line.Append(" <" + input.value + ">");
			shows = true;
		}
		AudioSource audio = _go.GetComponents<AudioSource>().FirstOrDefault(); // no blank added to a placeholder
		if (audio != null && audio.clip != null)
		{
			line.Append(" (" + (audio.isPlaying ? "playing" : "stopped") + " \"" + audio.clip.name + "\")");
			shows = true;
		}
		StringBuilder children = new StringBuilder();
		for (int i = 0; i < _go.transform.childCount; ++i)
		{
			GameObject child = _go.transform.GetChild(i).gameObject;
			int n = Enumerable.Range(0, i).Count(j => _go.transform.GetChild(j).name == child.name) + 1;
			shows |= Show(child, _depth + 1, children, n);
		}
		if (shows || _depth == 0)
			_sb.AppendLine(line.ToString()).Append(children);
		return shows;
	}
}
