// Stand-in for the Unity engine's static services the game calls: Time, Debug, Input (fed by StandIn.Engine), Screen,
// Application, Resources (blank placeholders), Physics (an empty world), Cursor, QualitySettings, RenderSettings,
// SystemInfo, JsonUtility, ColorUtility; plus their enums and structs. Written from the game's call sites.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using StandIn;

namespace UnityEngine
{
	public static class Time
	{
		internal static float s_Time;
		internal static float s_DeltaTime = 1f / 30f;
		internal static int s_FrameCount;

		public static float time { get { return s_Time; } }
		public static float deltaTime { get { return s_DeltaTime; } }
		// one FixedUpdate per frame
		public static float fixedDeltaTime { get { return s_DeltaTime; } }
		public static int frameCount { get { return s_FrameCount; } }
	}

	public static class Debug
	{
		public static void Log(object _message) { Console.WriteLine(_message); }
		public static void LogError(object _message) { Console.WriteLine("Error: " + _message); }
		public static void LogException(Exception _exception) { Console.WriteLine("Exception: " + _exception); }
	}

	public enum KeyCode
	{
		None = 0,
		Tab = 9,
		Return = 13,
		Escape = 27,
		Space = 32,
		A = 97,
		D = 100,
		Alpha1 = 49,
		Alpha2 = 50,
		Alpha3 = 51,
		Alpha4 = 52,
		Alpha5 = 53,
		M = 109,
		S = 115,
		W = 119,
		KeypadEnter = 271,
		UpArrow = 273,
		DownArrow = 274,
		RightArrow = 275,
		LeftArrow = 276,
		F1 = 282,
		F2 = 283,
		F3 = 284,
		F4 = 285,
		F5 = 286,
		Mouse2 = 325,
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled,
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	// keys are fed by StandIn.Engine.PressKey: down in one frame, up in the next
	public static class Input
	{
		internal static HashSet<KeyCode> s_Held = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> s_Down = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> s_Up = new HashSet<KeyCode>();
		internal static List<Touch> s_Touches = new List<Touch>();

		public static bool GetKey(KeyCode _key) { return s_Held.Contains(_key); }
		public static bool GetKeyDown(KeyCode _key) { return s_Down.Contains(_key); }
		public static bool GetKeyUp(KeyCode _key) { return s_Up.Contains(_key); }
		public static float GetAxisRaw(string _axisName) { return 0f; }
		// the pointer, in screen pixels; the host moves it
		public static Vector3 mousePosition { get; set; }
		public static int touchCount { get { return s_Touches.Count; } }
		public static Touch[] touches { get { return s_Touches.ToArray(); } }
		public static Touch GetTouch(int _index) { return s_Touches[_index]; }
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}

	public enum RuntimePlatform
	{
		OSXEditor = 0,
		OSXPlayer = 1,
		WindowsPlayer = 2,
		WindowsEditor = 7,
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
	}

	public enum SystemLanguage
	{
		English = 10,
		Korean = 23,
		Unknown = 42,
	}

	public static class Application
	{
		// the player sets these from its settings
		public static string persistentDataPath { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "standin-persistent");
		public static string dataPath { get; set; } = System.IO.Path.Combine(AppContext.BaseDirectory, "Data");
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.Korean;
		public static int targetFrameRate { get; set; } = -1;

		public static void OpenURL(string _url) { Console.WriteLine("OpenURL: " + _url); }
		public static void Quit()
		{
			Engine.QuitRequested = true;
			Console.WriteLine("Application.Quit");
		}
	}

	// no asset is shipped: every path loads a blank placeholder (the same one for the same path and type)
	public static class Resources
	{
		static Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

		public static T Load<T>(string _path) where T : Object { return (T)Load(_path, typeof(T)); }
		public static Object Load(string _path) { return Load(_path, typeof(GameObject)); }
		public static Object Load(string _path, Type _systemTypeInstance)
		{
			bool prefab = _systemTypeInstance == typeof(Object) || _systemTypeInstance == typeof(GameObject) || typeof(Component).IsAssignableFrom(_systemTypeInstance);
			string key = (prefab ? "prefab" : _systemTypeInstance.FullName) + ":" + _path;
			Object o;
			if (!s_Loaded.TryGetValue(key, out o) || Object.IsNull(o))
				s_Loaded[key] = o = Engine.MakeAsset(_path, prefab ? typeof(GameObject) : _systemTypeInstance);
			// a component type: the prefab's component
			return prefab && _systemTypeInstance != typeof(Object) && _systemTypeInstance != typeof(GameObject) ? ((GameObject)o).GetComponent(_systemTypeInstance) : o;
		}
		// nothing is listed in an empty folder
		public static Object[] LoadAll(string _path) { return new Object[0]; }

		internal static void Reset() { s_Loaded.Clear(); }
	}

	// the world has no colliders: no ray hits anything
	public static class Physics
	{
		public static bool Raycast(Vector3 _origin, Vector3 _direction, out RaycastHit _hitInfo, float _maxDistance, int _layerMask)
		{
			_hitInfo = default(RaycastHit);
			return false;
		}
		public static bool Raycast(Vector3 _origin, Vector3 _direction, out RaycastHit _hitInfo, float _maxDistance)
		{
			return Raycast(_origin, _direction, out _hitInfo, _maxDistance, -1);
		}
		public static bool Raycast(Ray _ray, out RaycastHit _hitInfo, float _maxDistance, int _layerMask)
		{
			return Raycast(_ray.origin, _ray.direction, out _hitInfo, _maxDistance, _layerMask);
		}
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class QualitySettings
	{
		public static float shadowDistance { get; set; } = 150f;
	}

	public static class RenderSettings
	{
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; } = 300f;
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get; set; } = "standin-device";
		public static string deviceModel { get; set; } = "StandIn";
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
	}

	// JSON into the public and [SerializeField] fields of T (objects, strings, numbers, bools, arrays, lists)
	public static class JsonUtility
	{
		public static T FromJson<T>(string _json) { return (T)FromJson(_json, typeof(T)); }

		public static object FromJson(string _json, Type _type)
		{
			if (string.IsNullOrEmpty(_json))
				throw new ArgumentException("JSON parse error: The document is empty.");
			using (System.Text.Json.JsonDocument doc = System.Text.Json.JsonDocument.Parse(_json))
				return Convert(doc.RootElement, _type, true);
		}

		static object Convert(System.Text.Json.JsonElement _e, Type _type, bool _root)
		{
			switch (_e.ValueKind)
			{
				case System.Text.Json.JsonValueKind.Null:
				case System.Text.Json.JsonValueKind.Undefined:
					return _type.IsValueType ? Activator.CreateInstance(_type) : null;
				case System.Text.Json.JsonValueKind.String:
					if (_type == typeof(string))
						return _e.GetString();
					if (_type.IsEnum)
						return Enum.Parse(_type, _e.GetString());
					return _type.IsValueType ? Activator.CreateInstance(_type) : null;
				case System.Text.Json.JsonValueKind.True:
				case System.Text.Json.JsonValueKind.False:
					return _type == typeof(bool) ? (object)_e.GetBoolean() : (_type.IsValueType ? Activator.CreateInstance(_type) : null);
				case System.Text.Json.JsonValueKind.Number:
					if (_type.IsEnum)
						return Enum.ToObject(_type, _e.GetInt64());
					if (_type.IsPrimitive || _type == typeof(decimal))
						return System.Convert.ChangeType(_e.GetDouble(), _type, CultureInfo.InvariantCulture);
					return _type == typeof(string) ? _e.GetRawText() : (_type.IsValueType ? Activator.CreateInstance(_type) : null);
				case System.Text.Json.JsonValueKind.Array:
					if (_type.IsArray)
					{
						Type et = _type.GetElementType();
						Array a = Array.CreateInstance(et, _e.GetArrayLength());
						int i = 0;
						foreach (System.Text.Json.JsonElement item in _e.EnumerateArray())
							a.SetValue(Convert(item, et, false), i++);
						return a;
					}
					if (_type.IsGenericType && _type.GetGenericTypeDefinition() == typeof(List<>))
					{
						System.Collections.IList l = (System.Collections.IList)Activator.CreateInstance(_type);
						foreach (System.Text.Json.JsonElement item in _e.EnumerateArray())
							l.Add(Convert(item, _type.GetGenericArguments()[0], false));
						return l;
					}
					return _type.IsValueType ? Activator.CreateInstance(_type) : null;
				default:
					if (_type == typeof(string) || _type.IsPrimitive)
						return _type == typeof(string) ? null : Activator.CreateInstance(_type);
					object o = Activator.CreateInstance(_type, true);
					foreach (FieldInfo f in _type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					{
						if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)
							continue;
						System.Text.Json.JsonElement v;
						if (_e.TryGetProperty(f.Name, out v))
							f.SetValue(o, Convert(v, f.FieldType, false));
					}
					return o;
			}
		}
	}

	public static class ColorUtility
	{
		// "#RGB", "#RRGGBB", "#RRGGBBAA" or a colour name
		public static bool TryParseHtmlString(string _htmlString, out Color _color)
		{
			_color = new Color(0f, 0f, 0f, 1f);
			if (string.IsNullOrEmpty(_htmlString))
				return false;
			string s = _htmlString.Trim();
			if (!s.StartsWith("#"))
			{
				switch (s.ToLowerInvariant())
				{
					case "white": _color = Color.white; return true;
					case "black": _color = new Color(0f, 0f, 0f, 1f); return true;
					case "red": _color = Color.red; return true;
					case "green": _color = Color.green; return true;
					case "blue": _color = Color.blue; return true;
					case "yellow": _color = Color.yellow; return true;
					case "gray":
					case "grey": _color = Color.gray; return true;
				}
				return false;
			}
			s = s.Substring(1);
			if (s.Length == 3 || s.Length == 4)
			{
				string e = "";
				foreach (char ch in s)
					e += new string(ch, 2);
				s = e;
			}
			if (s.Length != 6 && s.Length != 8)
				return false;
			uint v;
			if (!uint.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v))
				return false;
			if (s.Length == 6)
				v = (v << 8) | 0xFF;
			_color = new Color(((v >> 24) & 0xFF) / 255f, ((v >> 16) & 0xFF) / 255f, ((v >> 8) & 0xFF) / 255f, (v & 0xFF) / 255f);
			return true;
		}
	}
}
