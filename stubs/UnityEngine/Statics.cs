// Stand-in for the Unity engine's static services the game calls: Time, Debug, Input (fed by StandIn.Engine), Screen,
// Application, Resources (blank placeholders), Physics (rays meet the scene's colliders), Cursor, QualitySettings,
// RenderSettings, SystemInfo, JsonUtility, ColorUtility; plus their enums and structs. Written from the game's call sites.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using StandIn;

namespace UnityEngine
{
	public static class Time
	{
		internal static double s_Time;
		internal static float s_DeltaTime = 1f / 30f;
		internal static int s_FrameCount;

		public static float time { get { return (float)s_Time; } }
		// the same, unrounded (JTimer, the game's clock, steps with it)
		public static double timeAsDouble { get { return s_Time; } }
		public static float deltaTime { get { return s_DeltaTime; } }
		// one FixedUpdate per frame
		public static float fixedDeltaTime { get { return s_DeltaTime; } }
	}

	public static class Debug
	{
		public static void Log(object _message) { Console.WriteLine(_message); }
		public static void LogError(object _message) { Console.WriteLine("Error: " + _message); }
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
		Moved = 1,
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
		IPhonePlayer = 8,
		Android = 11,
		LinuxPlayer = 13,
	}

	public enum SystemLanguage
	{
		English = 10,
		Korean = 23,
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

	// a ray meets the colliders of the scene's active objects on the mask's layers (their boxes: Collider.Box), the nearest
	// within the distance; not one it starts inside, as in Unity
	public static class Physics
	{
		public static bool Raycast(Vector3 _origin, Vector3 _direction, out RaycastHit _hitInfo, float _maxDistance, int _layerMask)
		{
			_hitInfo = default(RaycastHit);
			Vector3 d = _direction.normalized;
			foreach (Collider c in Colliders())
			{
				if ((_layerMask & (1 << c.gameObject.layer)) == 0)
					continue;
				// the ray in the box's space (its step v still one unit of the ray's length), from the box's centre
				Transform t = c.transform;
				c.Box(out Vector3 center, out Vector3 size);
				Vector3 o = t.InverseTransformPoint(_origin), v = t.InverseTransformPoint(_origin + d) - o;
				o -= center;
				float[] os = { o.x, o.y, o.z }, vs = { v.x, v.y, v.z }, half = { size.x * 0.5f, size.y * 0.5f, size.z * 0.5f };
				float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
				int axis = 0;
				for (int i = 0; i < 3; ++i)
				{
					if (vs[i] == 0f)
					{
						if (Mathf.Abs(os[i]) > half[i])
							exit = float.NegativeInfinity;
						continue;
					}
					float a = (-half[i] - os[i]) / vs[i], b = (half[i] - os[i]) / vs[i];
					if (Mathf.Min(a, b) > enter)
					{
						enter = Mathf.Min(a, b);
						axis = i;
					}
					exit = Mathf.Min(exit, Mathf.Max(a, b));
				}
				if (enter < 0f || enter > exit || enter > _maxDistance)
					continue;
				float[] n = new float[3];
				n[axis] = vs[axis] > 0f ? -1f : 1f;
				_hitInfo = new RaycastHit { point = _origin + d * enter, normal = t.TransformDirection(new Vector3(n[0], n[1], n[2])), transform = t };
				_maxDistance = enter;
			}
			return (object)_hitInfo.transform != null;
		}
		public static bool Raycast(Vector3 _origin, Vector3 _direction, out RaycastHit _hitInfo, float _maxDistance)
		{
			return Raycast(_origin, _direction, out _hitInfo, _maxDistance, -1);
		}
		public static bool Raycast(Ray _ray, out RaycastHit _hitInfo, float _maxDistance, int _layerMask)
		{
			return Raycast(_ray.origin, _ray.direction, out _hitInfo, _maxDistance, _layerMask);
		}

		// the enabled colliders of the scene's active objects
		internal static List<Collider> Colliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject root in Engine.Roots)
				list.AddRange(Array.FindAll(root.GetComponentsInChildren<Collider>(), c => c.enabled));
			return list;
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

	// JSON into the string fields (public or [SerializeField]) of T; a number or bool goes in as its text
	public static class JsonUtility
	{
		public static T FromJson<T>(string _json)
		{
			if (string.IsNullOrEmpty(_json))
				throw new ArgumentException("JSON parse error: The document is empty.");
			T o = (T)Activator.CreateInstance(typeof(T), true);
			using (System.Text.Json.JsonDocument doc = System.Text.Json.JsonDocument.Parse(_json))
			{
				foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					System.Text.Json.JsonElement v;
					if (f.FieldType != typeof(string) || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) || !doc.RootElement.TryGetProperty(f.Name, out v))
						continue;
					if (v.ValueKind == System.Text.Json.JsonValueKind.String)
						f.SetValue(o, v.GetString());
					else if (v.ValueKind != System.Text.Json.JsonValueKind.Null)
						f.SetValue(o, v.GetRawText());
				}
			}
			return o;
		}
	}

	public static class ColorUtility
	{
		// "#RGB", "#RRGGBB" or "#RRGGBBAA"
		public static bool TryParseHtmlString(string _htmlString, out Color _color)
		{
			_color = new Color(0f, 0f, 0f, 1f);
			if (string.IsNullOrEmpty(_htmlString))
				return false;
			string s = _htmlString.Trim();
			if (!s.StartsWith("#"))
				return false;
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
