// Stand-in for the Unity player loop: the frame driver, lifecycle messages, coroutines, Invoke, Instantiate, Destroy and
// the blank placeholders that stand in for scene and asset content the game expects.
//
// Host API (for the player in stubs/Player and for tests), namespace StandIn:
//   Engine.Frame()                  run one frame: Time advances by DeltaTime; pending Start; FixedUpdate (then coroutines
//                                   waiting on WaitForFixedUpdate); Update; due Invokes; coroutines; LateUpdate; due Destroys.
//   Engine.Frames(n)                run n frames.
//   Engine.DeltaTime                seconds per frame (Time.deltaTime and Time.fixedDeltaTime): 1/Application.targetFrameRate
//                                   where the game sets it, else 1/30.
//   Engine.Reset()                  forget every object, coroutine, invoke, key, loaded resource; Time back to 0, no target
//                                   frame rate (tests).
//   Engine.BeginScene()/EndScene()  build a scene in between: Awake/OnEnable wait until EndScene, as in a scene load.
//   Engine.FillPlaceholders(c)      c's serialized fields (public or [SerializeField]) as a scene would hold them: a null
//                                   GameObject or Component field gets a blank child named after the field carrying that type
//                                   (itself a placeholder), an asset field (Texture2D, Material...) a blank asset, null
//                                   entries of arrays already sized likewise; a null string,
//                                   array, List or [Serializable] object gets its empty value, as Unity deserialises them.
//   Engine.Shared                   optional: the scene's one object of a type; a null field of that type, or a placeholder
//                                   asked for that type, gets it instead of a blank.
//                                   A field the class's own code sets to null (run-time state: a choice, an open page)
//                                   is left empty, as the scene leaves it.
//   Engine.Prefab                   optional: dresses a prefab Resources.Load makes (path, blank), as the project holds it.
//   Engine.Lacks(go, type)          the placeholder go (a prefab being dressed) and its clones have no such component:
//                                   asked for one, they answer none.
//   Engine.Roots                    the scene's root GameObjects, in creation order.
//   Engine.Find(path)               a GameObject by path "root/child/grandchild", inactive ones included; null if none.
//   Engine.PressKey(key)            the key goes down in the next frame (GetKeyDown), is held (GetKey) for that frame,
//                                   and goes up in the frame after (GetKeyUp).
//   Engine.QuitRequested            set once the game calls Application.Quit.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace StandIn
{
	public static class Engine
	{
		const BindingFlags c_Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

		class InvokeEntry
		{
			public MonoBehaviour m_Owner;
			public string m_Name;
			public double m_Time;
		}

		class DestroyEntry
		{
			public Object m_Object;
			public double m_Time;
		}

		static List<GameObject> s_Roots = new List<GameObject>();
		static List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		static List<Coroutine> s_Coroutines = new List<Coroutine>();
		static List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
		static List<DestroyEntry> s_Destroys = new List<DestroyEntry>();
		static List<KeyCode> s_PressedKeys = new List<KeyCode>();
		static List<KeyCode> s_HeldKeys = new List<KeyCode>();
		static Dictionary<Type, Dictionary<string, MethodInfo>> s_Methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		static bool s_Loading;

		public static float DeltaTime { get { return Time.s_DeltaTime; } }
		const int c_PlaceholderDepth = 2;	// how deep blanks fill the blanks' own fields
		public static Func<Type, Component> Shared;
		public static Action<string, GameObject> Prefab;
		public static bool QuitRequested;
		public static IList<GameObject> Roots { get { return s_Roots.ToArray(); } }

		public static void Reset()
		{
			s_Roots.Clear();
			s_Behaviours.Clear();
			s_Coroutines.Clear();
			s_Invokes.Clear();
			s_Destroys.Clear();
			s_PressedKeys.Clear();
			s_HeldKeys.Clear();
			s_Loading = false;
			Shared = null;
			Prefab = null;
			QuitRequested = false;
			Time.s_Time = 0f;
			Time.s_FrameCount = 0;
			Application.targetFrameRate = -1;
			Input.s_Held.Clear();
			Input.s_Down.Clear();
			Input.s_Up.Clear();
			Input.s_Touches.Clear();
			Resources.Reset();
			Store.Reset();
		}

		public static void BeginScene() { s_Loading = true; }
		public static void EndScene()
		{
			s_Loading = false;
			foreach (GameObject root in s_Roots.ToArray())
				Refresh(root);
		}

		public static void PressKey(KeyCode _key) { s_PressedKeys.Add(_key); }

		public static GameObject Find(string _path)
		{
			Transform t = FindPath(_path);
			return (object)t == null ? null : t.gameObject;
		}

		internal static Transform FindPath(string _path)
		{
			string path = _path.TrimStart('/');
			int slash = path.IndexOf('/');
			string first = slash < 0 ? path : path.Substring(0, slash);
			foreach (GameObject root in s_Roots)
			{
				if (root.m_Destroyed || root.m_Name != first)
					continue;
				Transform t = slash < 0 ? root.transform : root.transform.Find(path.Substring(slash + 1));
				if ((object)t != null)
					return t;
			}
			return null;
		}

		public static void Frames(int _n)
		{
			for (int i = 0; i < _n; ++i)
				Frame();
		}

		public static void Frame()
		{
			Input.s_Up.Clear();
			Input.s_Down.Clear();
			foreach (KeyCode k in s_HeldKeys)
			{
				Input.s_Held.Remove(k);
				Input.s_Up.Add(k);
			}
			s_HeldKeys.Clear();
			foreach (KeyCode k in s_PressedKeys)
			{
				Input.s_Down.Add(k);
				Input.s_Held.Add(k);
				s_HeldKeys.Add(k);
			}
			s_PressedKeys.Clear();

			Time.s_FrameCount++;
			Time.s_DeltaTime = Application.targetFrameRate > 0 ? 1f / Application.targetFrameRate : 1f / 30f;
			Time.s_Time += Time.s_DeltaTime;

			foreach (MonoBehaviour mb in s_Behaviours.ToArray())
			{
				if (mb.m_Live && !mb.m_Started && !mb.m_Destroyed)
				{
					mb.m_Started = true;
					object r = Call(mb, "Start", null);
					if (r is IEnumerator e)
						StartCoroutine(mb, e);
				}
			}
			Broadcast("FixedUpdate");
			StepCoroutines(true);
			Broadcast("Update");
			StepInvokes();
			StepCoroutines(false);
			Broadcast("LateUpdate");
			StepDestroys();
		}

		static void Broadcast(string _message)
		{
			foreach (MonoBehaviour mb in s_Behaviours.ToArray())
			{
				if (mb.m_Live && mb.m_Started && !mb.m_Destroyed)
					Call(mb, _message, null);
			}
		}

		// ---- messages ----

		static MethodInfo FindMethod(Type _type, string _name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!s_Methods.TryGetValue(_type, out byName))
				s_Methods[_type] = byName = new Dictionary<string, MethodInfo>();
			MethodInfo found;
			if (byName.TryGetValue(_name, out found))
				return found;
			for (Type t = _type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(c_Declared))
				{
					if (m.Name == _name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1)
					{
						if (found == null || m.GetParameters().Length == 0)
							found = m;
					}
				}
			}
			byName[_name] = found;
			return found;
		}

		// calls _target's method _name (any visibility) with no argument, or with _arg if it takes one
		internal static object Call(MonoBehaviour _target, string _name, object _arg)
		{
			MethodInfo m = FindMethod(_target.GetType(), _name);
			if (m == null)
				return null;
			return Invoke(m, _target, m.GetParameters().Length == 0 ? null : new object[] { _arg });
		}

		static object Invoke(MethodInfo _method, object _target, object[] _args)
		{
			try
			{
				return _method.Invoke(_target, BindingFlags.DoNotWrapExceptions, null, _args, null);
			}
			catch (Exception e)
			{
				Report(e);
				return null;
			}
		}

		internal static void Report(Exception _e) { Console.WriteLine("Exception: " + _e); }

		// ---- activation: Awake, OnEnable, OnDisable ----

		internal static void RegisterRoot(GameObject _go)
		{
			if (!_go.m_Asset && !s_Roots.Contains(_go))
				s_Roots.Add(_go);
		}

		internal static void UnregisterRoot(GameObject _go) { s_Roots.Remove(_go); }

		// brings the lifecycle state of _go's subtree in line with active/enabled
		internal static void Refresh(GameObject _go)
		{
			if (s_Loading || _go.m_Destroyed)
				return;
			bool active = _go.activeInHierarchy;
			foreach (Component c in _go.m_Components.ToArray())
			{
				if (c is MonoBehaviour mb)
					RefreshBehaviour(mb, active);
			}
			foreach (Transform child in _go.transform.m_Children.ToArray())
				Refresh(child.gameObject);
		}

		static void RefreshBehaviour(MonoBehaviour _mb, bool _active)
		{
			if (_mb.m_Destroyed)
				return;
			if (_active && !_mb.m_Awoken)
			{
				_mb.m_Awoken = true;
				Call(_mb, "Awake", null);
			}
			bool live = _active && _mb.m_Enabled && _mb.m_Awoken && !_mb.m_Destroyed;
			if (live && !_mb.m_Live)
			{
				_mb.m_Live = true;
				Call(_mb, "OnEnable", null);
			}
			else if (!live && _mb.m_Live)
			{
				_mb.m_Live = false;
				Call(_mb, "OnDisable", null);
			}
			if (!_active)
				StopAllCoroutines(_mb);
		}

		internal static Component AddComponent(GameObject _go, Type _type)
		{
			Component c = AddComponentCore(_go, _type);
			if (c is MonoBehaviour mb && !s_Loading)
				RefreshBehaviour(mb, _go.activeInHierarchy);
			return c;
		}

		static Component AddComponentCore(GameObject _go, Type _type)
		{
			if (_type == typeof(Transform))
				return _go.transform;
			foreach (RequireComponent req in _type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (!_go.m_Components.Exists(c => !c.m_Destroyed && req.m_Type0.IsInstanceOfType(c)))
					AddComponent(_go, req.m_Type0);
			}
			Component c = (Component)Activator.CreateInstance(_type, true);
			c.m_GameObject = _go;
			_go.m_Components.Add(c);
			if (c is MonoBehaviour mb)
				s_Behaviours.Add(mb);
			return c;
		}

		// ---- placeholders ----

		// what a placeholder answers for a missing _type: the scene's shared one, or a blank _type added to it
		internal static Component Answer(GameObject _go, Type _type)
		{
			Component shared = Shared == null ? null : Shared(_type);
			return !Object.IsNull(shared) ? shared : AddBlank(_go, _type);
		}

		// a blank _type on a placeholder, its own reference fields filled
		internal static Component AddBlank(GameObject _go, Type _type)
		{
			Component c = AddComponentCore(_go, _type);
			Fill(c, _go.m_PlaceholderDepth);
			if (c is MonoBehaviour mb && !s_Loading)
				RefreshBehaviour(mb, _go.activeInHierarchy);
			return c;
		}

		public static void FillPlaceholders(Component _component) { Fill(_component, _component.gameObject.m_PlaceholderDepth); }

		public static void Lacks(GameObject _go, Type _type) { (_go.m_Lacks = _go.m_Lacks ?? new HashSet<Type>()).Add(_type); }

		static void Fill(Component _component, int _depth)
		{
			for (Type t = _component.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(c_Declared))
				{
					if (f.IsInitOnly || (f.Attributes & FieldAttributes.NotSerialized) != 0 || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null))
						continue;
					Type ft = f.FieldType;
					if (typeof(Object).IsAssignableFrom(ft) && Cleared(t).Contains(f))
						continue;
					object v = f.GetValue(_component);
					// as deserialised: a serialized string, array, list or [Serializable] object is never null
					if (v == null && !typeof(Object).IsAssignableFrom(ft))
					{
						f.SetValue(_component, NewSerialized(ft, 0));
						continue;
					}
					if (_depth >= c_PlaceholderDepth)
						continue;
					if (ft.IsArray && IsBlankable(ft.GetElementType()))
					{
						Array a = (Array)v;
						for (int i = 0; i < a.Length; ++i)
						{
							if (Object.IsNull((Object)a.GetValue(i)))
								a.SetValue(MakeBlank(_component, f.Name + "[" + i + "]", ft.GetElementType(), _depth), i);
						}
					}
					else if (IsBlankable(ft) && Object.IsNull((Object)v))
						f.SetValue(_component, MakeBlank(_component, f.Name, ft, _depth));
				}
			}
		}

		static Dictionary<Type, HashSet<FieldInfo>> s_Cleared = new Dictionary<Type, HashSet<FieldInfo>>();

		// the fields _type's methods (and their iterators and lambdas) set to null: ldnull, stfld
		static HashSet<FieldInfo> Cleared(Type _type)
		{
			if (s_Cleared.TryGetValue(_type, out HashSet<FieldInfo> set))
				return set;
			s_Cleared[_type] = set = new HashSet<FieldInfo>();
			List<Type> types = new List<Type> { _type };
			for (int n = 0; n < types.Count; ++n)
			{
				types.AddRange(types[n].GetNestedTypes(BindingFlags.NonPublic | BindingFlags.Public));
				foreach (MethodInfo m in types[n].GetMethods(c_Declared))
				{
					byte[] il = m.GetMethodBody()?.GetILAsByteArray();
					for (int i = 0; il != null && i + 5 < il.Length; ++i)
					{
						if (il[i] != 0x14 || il[i + 1] != 0x7D)
							continue;
						try
						{
							set.Add(m.Module.ResolveField(BitConverter.ToInt32(il, i + 2)));
						}
						catch (Exception) { }
					}
				}
			}
			return set;
		}

		// the empty value Unity deserialises for a serialized field of _type left null (null for types it does not serialize)
		static object NewSerialized(Type _type, int _level)
		{
			if (_type == typeof(string))
				return "";
			if (_type.IsArray)
				return IsSerializable(_type) ? Array.CreateInstance(_type.GetElementType(), 0) : null;
			if (_type.IsGenericType && _type.GetGenericTypeDefinition() == typeof(List<>))
				return IsSerializable(_type) ? Activator.CreateInstance(_type) : null;
			if (_level > 7 || _type.IsValueType || _type.IsAbstract || _type.IsGenericType || (_type.Attributes & TypeAttributes.Serializable) == 0)
				return null;
			object o = _type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
				? Activator.CreateInstance(_type, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(_type);
			for (Type t = _type; t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(c_Declared))
				{
					if (!f.IsInitOnly && (f.Attributes & FieldAttributes.NotSerialized) == 0 && (f.IsPublic || f.GetCustomAttribute<SerializeField>() != null)
						&& !typeof(Object).IsAssignableFrom(f.FieldType) && f.GetValue(o) == null)
						f.SetValue(o, NewSerialized(f.FieldType, _level + 1));
				}
			}
			return o;
		}

		static bool IsBlankable(Type _type)
		{
			return typeof(Object).IsAssignableFrom(_type) && !_type.IsAbstract && _type != typeof(Object)
				&& _type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
		}

		// an asset (texture, material, clip...) is a blank of its own; a GameObject or component a placeholder child
		static Object MakeBlank(Component _owner, string _name, Type _type, int _depth)
		{
			if (_type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(_type))
			{
				Object asset = (Object)Activator.CreateInstance(_type, true);
				asset.m_Name = _name;
				return asset;
			}
			Component shared = Shared == null || _type == typeof(GameObject) ? null : Shared(_type);
			if (!Object.IsNull(shared))
				return shared;
			GameObject go = new GameObject(_name);
			go.m_Placeholder = true;
			go.m_PlaceholderDepth = _depth + 1;
			go.transform.SetParent(_owner.transform, false);
			if (_type == typeof(GameObject))
				return go;
			return AddBlank(go, _type);
		}

		// Resources.Load: a blank asset, outside the scene
		internal static Object MakeAsset(string _path, Type _type)
		{
			string name = _path.Substring(_path.LastIndexOf('/') + 1);
			if (_type == typeof(GameObject))
			{
				GameObject go = new GameObject(name);
				go.m_Asset = true;
				go.m_Placeholder = true;
				UnregisterRoot(go);
				if (Prefab != null)
					Prefab(_path, go);
				return go;
			}
			Object o = (Object)Activator.CreateInstance(_type, true);
			o.m_Name = name;
			return o;
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour _owner, IEnumerator _routine)
		{
			if (_routine == null)
				return null;
			if (!_owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + _owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine();
			c.m_Owner = _owner;
			c.m_Routine = _routine;
			c.m_Stack.Push(_routine);
			s_Coroutines.Add(c);
			Step(c);
			return c;
		}

		// runs c until its next yield and records what it waits for
		static void Step(Coroutine _c)
		{
			while (!_c.m_Done)
			{
				IEnumerator top = _c.m_Stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Report(e);
					Finish(_c);
					return;
				}
				if (_c.m_Done)
					return;
				if (!more)
				{
					_c.m_Stack.Pop();
					if (_c.m_Stack.Count == 0)
						Finish(_c);
					continue;
				}
				object y = top.Current;
				_c.m_Wait = y;
				_c.m_ResumeFrame = Time.s_FrameCount + 1;
				if (y is WaitForSeconds w)
					_c.m_WaitUntil = Time.s_Time + w.m_Seconds;
				else if (y is IEnumerator nested && !(y is CustomYieldInstruction))
				{
					_c.m_Stack.Push(nested);
					continue;
				}
				return;
			}
		}

		static void Finish(Coroutine _c)
		{
			_c.m_Done = true;
			s_Coroutines.Remove(_c);
		}

		static void StepCoroutines(bool _fixed)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (c.m_Done)
					continue;
				if (c.m_Owner.m_Destroyed || !c.m_Owner.gameObject.activeInHierarchy)
				{
					Finish(c);
					continue;
				}
				object w = c.m_Wait;
				bool ready;
				if (w is WaitForFixedUpdate)
					ready = _fixed && Time.s_FrameCount >= c.m_ResumeFrame;
				else if (_fixed)
					ready = false;
				else if (w is WaitForSeconds)
					ready = Time.s_Time >= c.m_WaitUntil - 1E-05f;
				else if (w is Coroutine other)
					ready = other.m_Done;
				else if (w is CustomYieldInstruction cy)
					ready = !cy.keepWaiting;
				else
					ready = Time.s_FrameCount >= c.m_ResumeFrame;
				if (ready)
					Step(c);
			}
		}

		internal static void StopCoroutine(MonoBehaviour _owner, IEnumerator _routine)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (c.m_Owner == (object)_owner && c.m_Routine == _routine)
					Finish(c);
			}
		}

		internal static void StopAllCoroutines(MonoBehaviour _owner)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (c.m_Owner == (object)_owner)
					Finish(c);
			}
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour _owner, string _name, float _time)
		{
			InvokeEntry e = new InvokeEntry();
			e.m_Owner = _owner;
			e.m_Name = _name;
			e.m_Time = Time.s_Time + _time;
			s_Invokes.Add(e);
		}

		internal static bool IsInvoking(MonoBehaviour _owner, string _name)
		{
			foreach (InvokeEntry e in s_Invokes)
			{
				if (e.m_Owner == (object)_owner && e.m_Name == _name)
					return true;
			}
			return false;
		}

		internal static void CancelInvoke(MonoBehaviour _owner, string _name)
		{
			s_Invokes.RemoveAll(e => e.m_Owner == (object)_owner && (_name == null || e.m_Name == _name));
		}

		static void StepInvokes()
		{
			foreach (InvokeEntry e in s_Invokes.ToArray())
			{
				if (!s_Invokes.Contains(e) || Time.s_Time < e.m_Time - 1E-05f)
					continue;
				s_Invokes.Remove(e);
				if (e.m_Owner.m_Destroyed)
					continue;
				MethodInfo m = FindMethod(e.m_Owner.GetType(), e.m_Name);
				if (m == null || m.GetParameters().Length != 0)
					Debug.LogError("Trying to Invoke method: " + e.m_Owner.GetType().Name + "." + e.m_Name + " couldn't be called.");
				else
					Invoke(m, e.m_Owner, null);
			}
		}

		// ---- Destroy ----

		internal static void Destroy(Object _obj, float _t)
		{
			if (Object.IsNull(_obj))
				return;
			DestroyEntry d = new DestroyEntry();
			d.m_Object = _obj;
			d.m_Time = Time.s_Time + _t;
			s_Destroys.Add(d);
		}

		static void StepDestroys()
		{
			foreach (DestroyEntry d in s_Destroys.ToArray())
			{
				if (d.m_Time <= Time.s_Time + 1E-05f)
				{
					s_Destroys.Remove(d);
					DestroyNow(d.m_Object);
				}
			}
		}

		internal static void DestroyNow(Object _obj)
		{
			if (Object.IsNull(_obj))
				return;
			if (_obj is GameObject go)
			{
				foreach (Transform child in go.transform.m_Children.ToArray())
					DestroyNow(child.gameObject);
				foreach (Component c in go.m_Components.ToArray())
				{
					if (!(c is Transform))
						DestroyComponent(c);
				}
				Transform tr = go.transform;
				if ((object)tr.m_Parent != null)
					tr.m_Parent.m_Children.Remove(tr);
				UnregisterRoot(go);
				tr.m_Destroyed = true;
				go.m_Destroyed = true;
			}
			else if (_obj is Transform)
				Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
			else if (_obj is Component comp)
			{
				DestroyComponent(comp);
				comp.m_GameObject.m_Components.Remove(comp);
			}
			else
				_obj.m_Destroyed = true;
		}

		static void DestroyComponent(Component _c)
		{
			if (_c is MonoBehaviour mb)
			{
				if (mb.m_Live)
				{
					mb.m_Live = false;
					Call(mb, "OnDisable", null);
				}
				if (mb.m_Awoken)
					Call(mb, "OnDestroy", null);
				StopAllCoroutines(mb);
				CancelInvoke(mb, null);
				s_Behaviours.Remove(mb);
			}
			_c.m_Destroyed = true;
		}

		// ---- Find ----

		internal static Object FindObjectOfType(Type _type)
		{
			foreach (GameObject root in s_Roots.ToArray())
			{
				Component c = FindIn(root, _type);
				if ((object)c != null)
					return c;
			}
			return null;
		}

		static Component FindIn(GameObject _go, Type _type)
		{
			if (_go.m_Destroyed || !_go.activeInHierarchy)
				return null;
			foreach (Component c in _go.m_Components)
			{
				if (!c.m_Destroyed && _type.IsInstanceOfType(c))
					return c;
			}
			foreach (Transform child in _go.transform.m_Children)
			{
				Component c = FindIn(child.gameObject, _type);
				if ((object)c != null)
					return c;
			}
			return null;
		}

		// ---- Instantiate ----

		internal static Object Instantiate(Object _original)
		{
			if (Object.IsNull(_original))
				throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = _original as GameObject;
			if ((object)src == null && _original is Component comp)
				src = comp.gameObject;
			if ((object)src == null)
			{
				Object copy = _original.CloneShallow();
				copy.m_Name = _original.m_Name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<Component> pairs = new List<Component>();
			GameObject clone = CloneTree(src, null, map, pairs);
			clone.m_Name = src.m_Name + "(Clone)";
			clone.transform.localPosition = src.transform.position;
			clone.transform.localRotation = src.transform.rotation;
			foreach (Component c in pairs)
			{
				if (!(c is Transform))
					CopyFields(c, (Component)map[c], map);
			}
			Refresh(clone);
			return (Object)map[_original];
		}

		static GameObject CloneTree(GameObject _src, Transform _parent, Dictionary<object, object> _map, List<Component> _pairs)
		{
			GameObject go = new GameObject(_src.m_Name);
			go.m_ActiveSelf = _src.m_ActiveSelf;
			go.layer = _src.layer;
			go.tag = _src.tag;
			go.m_Placeholder = _src.m_Placeholder;
			go.m_PlaceholderDepth = _src.m_PlaceholderDepth;
			go.m_Lacks = _src.m_Lacks;
			Transform tr = go.transform;
			tr.localPosition = _src.transform.localPosition;
			tr.localRotation = _src.transform.localRotation;
			tr.localScale = _src.transform.localScale;
			if ((object)_parent != null)
			{
				UnregisterRoot(go);
				tr.m_Parent = _parent;
				_parent.m_Children.Add(tr);
			}
			_map[_src] = go;
			_map[_src.transform] = tr;
			_pairs.Add(_src.transform);
			foreach (Component c in _src.m_Components)
			{
				if (c is Transform || c.m_Destroyed)
					continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.m_GameObject = go;
				go.m_Components.Add(cc);
				if (c is Behaviour b)
					((Behaviour)cc).m_Enabled = b.m_Enabled;
				if (cc is MonoBehaviour mb)
					s_Behaviours.Add(mb);
				_map[c] = cc;
				_pairs.Add(c);
			}
			foreach (Transform child in _src.transform.m_Children)
			{
				if (!child.m_Destroyed)
					CloneTree(child.gameObject, tr, _map, _pairs);
			}
			return go;
		}

		// Unity copies the serialized fields (public or [SerializeField]) of the game's classes; the stand-ins' own
		// classes (this assembly) keep their state in private fields, so all of theirs are copied
		static void CopyFields(object _src, object _dst, Dictionary<object, object> _map)
		{
			for (Type t = _src.GetType(); t != null && t != typeof(Object); t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour) || t == typeof(Behaviour) || t == typeof(Component))
					continue;
				bool stub = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(c_Declared))
				{
					if (f.IsLiteral || (f.Attributes & FieldAttributes.NotSerialized) != 0 || typeof(Delegate).IsAssignableFrom(f.FieldType))
						continue;
					if (!stub && (f.IsInitOnly || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) || !IsSerializable(f.FieldType)))
						continue;
					f.SetValue(_dst, CopyValue(f.GetValue(_src), _map, 0));
				}
			}
		}

		// the field types Unity serializes: simple values, engine objects and structs, [Serializable] types, and arrays or
		// lists of those
		static bool IsSerializable(Type _type)
		{
			if (_type.IsPrimitive || _type.IsEnum || _type == typeof(string) || typeof(Object).IsAssignableFrom(_type))
				return true;
			if (_type.IsArray)
				return _type.GetArrayRank() == 1 && IsSerializable(_type.GetElementType()) && !_type.GetElementType().IsArray;
			if (_type.IsGenericType && _type.GetGenericTypeDefinition() == typeof(List<>))
				return IsSerializable(_type.GetGenericArguments()[0]) && !_type.GetGenericArguments()[0].IsArray;
			if (_type.IsGenericType || _type.IsAbstract || _type.IsInterface)
				return false;
			return _type.Assembly == typeof(Object).Assembly || (_type.Attributes & TypeAttributes.Serializable) != 0;
		}

		static object CopyValue(object _v, Dictionary<object, object> _map, int _depth)
		{
			if (_v == null || _v is string || _v.GetType().IsValueType)
				return _v;
			object mapped;
			if (_map.TryGetValue(_v, out mapped))
				return mapped;
			if (_v is Object || _v is Delegate || _depth > 10)
				return _v is Delegate ? null : _v;
			Type t = _v.GetType();
			if (_v is Array a)
			{
				Array na = Array.CreateInstance(t.GetElementType(), a.Length);
				_map[_v] = na;
				for (int i = 0; i < a.Length; ++i)
					na.SetValue(CopyValue(a.GetValue(i), _map, _depth + 1), i);
				return na;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList nl = (IList)Activator.CreateInstance(t);
				_map[_v] = nl;
				foreach (object item in (IList)_v)
					nl.Add(CopyValue(item, _map, _depth + 1));
				return nl;
			}
			if (_v is IDictionary d && t.GetConstructor(Type.EmptyTypes) != null)
			{
				IDictionary nd = (IDictionary)Activator.CreateInstance(t);
				_map[_v] = nd;
				foreach (DictionaryEntry e in d)
					nd[e.Key] = CopyValue(e.Value, _map, _depth + 1);
				return nd;
			}
			if (((t.Attributes & TypeAttributes.Serializable) != 0 || t.Assembly == typeof(Object).Assembly) && !(_v is IEnumerable))
			{
				object n = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
				_map[_v] = n;
				for (Type bt = t; bt != null && bt != typeof(object); bt = bt.BaseType)
				{
					bool stub = bt.Assembly == typeof(Object).Assembly;
					foreach (FieldInfo f in bt.GetFields(c_Declared))
					{
						if (f.IsLiteral || (f.Attributes & FieldAttributes.NotSerialized) != 0)
							continue;
						bool serialized = stub || ((f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) && IsSerializable(f.FieldType));
						object fv = f.GetValue(_v);
						f.SetValue(n, serialized ? CopyValue(fv, _map, _depth + 1) : (fv is Delegate ? null : fv));
					}
				}
				return n;
			}
			return _v;
		}
	}
}
