// Stand-in for the Unity engine's object model: UnityEngine.Object, Component, Behaviour, MonoBehaviour, GameObject,
// written from the game's call sites. The frame loop, lifecycle messages, coroutines, invokes, Instantiate and
// placeholders live in StandIn.Engine (Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's object model for the game's code, handing destruction, instantiation,
	/// lookups, coroutines, invokes and activation changes to StandIn.Engine, and making a
	/// destroyed object compare equal to null as Unity does. Placeholder objects go beyond Unity by
	/// answering component lookups for a type they lack.
	/// </summary>
	public class Object
	{
		internal string m_Name = "";
		internal bool m_Destroyed;

		public string name
		{
			get { return this is Component c && (object)c.m_GameObject != null ? c.m_GameObject.m_Name : m_Name; }
			set
			{
				if (this is Component c && (object)c.m_GameObject != null)
					c.m_GameObject.m_Name = value;
				else
					m_Name = value;
			}
		}

		internal Object CloneShallow() { return (Object)MemberwiseClone(); }
		internal static bool IsNull(Object _o) { return (object)_o == null || _o.m_Destroyed; }

		public static bool operator ==(Object _x, Object _y)
		{
			bool xn = IsNull(_x), yn = IsNull(_y);
			if (xn || yn)
				return xn && yn;
			return ReferenceEquals(_x, _y);
		}
		public static bool operator !=(Object _x, Object _y) { return !(_x == _y); }
		public static implicit operator bool(Object _exists) { return !IsNull(_exists); }
		public override bool Equals(object _other) { return _other is Object o ? this == o : (_other == null && IsNull(this)); }
		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		public static void Destroy(Object _obj) { Engine.Destroy(_obj, 0f); }
		public static void Destroy(Object _obj, float _t) { Engine.Destroy(_obj, _t); }
		public static void DestroyImmediate(Object _obj) { Engine.DestroyNow(_obj); }

		public static T Instantiate<T>(T _original) where T : Object { return (T)Engine.Instantiate(_original); }

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type _type) { return Engine.FindObjectOfType(_type); }
	}

	public class Component : Object
	{
		internal GameObject m_GameObject;

		public GameObject gameObject { get { return m_GameObject; } }
		public Transform transform { get { return (object)m_GameObject == null ? null : m_GameObject.transform; } }

		public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
		public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		internal bool m_Enabled = true;
		internal bool m_Awoken;
		internal bool m_Live;		// OnEnable sent, OnDisable not yet
		internal bool m_Started;

		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (m_Enabled == value)
					return;
				m_Enabled = value;
				if ((object)m_GameObject != null)
					Engine.Refresh(m_GameObject);
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator _routine) { return Engine.StartCoroutine(this, _routine); }
		public void StopCoroutine(IEnumerator _routine) { Engine.StopCoroutine(this, _routine); }
		public void StopCoroutine(Coroutine _routine) { Engine.StopCoroutine(this, _routine.m_Routine); }

		public void Invoke(string _methodName, float _time) { Engine.AddInvoke(this, _methodName, _time); }
		public bool IsInvoking(string _methodName) { return Engine.IsInvoking(this, _methodName); }
		public void CancelInvoke(string _methodName) { Engine.CancelInvoke(this, _methodName); }
	}

	public enum PrimitiveType
	{
		Cube = 3,
	}

	public sealed class GameObject : Object
	{
		internal List<Component> m_Components = new List<Component>();
		internal Transform m_Transform;
		internal bool m_ActiveSelf = true;
		internal bool m_Placeholder;	// answers GetComponent<T> for a missing T with a blank T
		internal int m_PlaceholderDepth;
		internal HashSet<Type> m_Lacks;	// what a placeholder prefab (and its clones) has none of: Engine.Lacks
		internal bool m_Asset;			// loaded by Resources, not in the scene

		public GameObject() : this("New Game Object") { }
		public GameObject(string _name)
		{
			m_Name = _name;
			m_Transform = new Transform();
			m_Transform.m_GameObject = this;
			m_Components.Add(m_Transform);
			Engine.RegisterRoot(this);
		}

		public Transform transform { get { return m_Transform; } }
		public GameObject gameObject { get { return this; } }
		public int layer { get; set; }
		/// <summary>
		/// Any string is accepted as a tag here, while Unity throws for a tag that is not defined.
		/// </summary>
		public string tag { get; set; } = "Untagged";

		public bool activeSelf { get { return m_ActiveSelf; } }
		public bool activeInHierarchy
		{
			get
			{
				if (m_Destroyed || m_Asset)
					return false;
				for (Transform t = m_Transform; (object)t != null; t = t.m_Parent)
				{
					if (!t.m_GameObject.m_ActiveSelf)
						return false;
				}
				return !m_Transform.root.m_GameObject.m_Asset;
			}
		}

		public void SetActive(bool _value)
		{
			if (m_ActiveSelf == _value)
				return;
			m_ActiveSelf = _value;
			Engine.Refresh(this);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type _componentType) { return Engine.AddComponent(this, _componentType); }

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type _type)
		{
			foreach (Component c in m_Components)
			{
				if (!c.m_Destroyed && _type.IsInstanceOfType(c))
					return c;
			}
			// Unity gives null for a component the object lacks. A placeholder answers through
			// Engine.Answer instead, unless the type is abstract, not a component, or listed in
			// m_Lacks.
			if (m_Placeholder && !m_Destroyed && typeof(Component).IsAssignableFrom(_type) && !_type.IsAbstract && (m_Lacks == null || !m_Lacks.Contains(_type)))
				return Engine.Answer(this, _type);
			return null;
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in m_Components)
			{
				if (!c.m_Destroyed && c is T t)
					list.Add(t);
			}
			return list.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>(false);
			return all.Length > 0 ? all[0] : default(T);
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool _includeInactive)
		{
			List<T> list = new List<T>();
			for (Transform t = m_Transform.m_Parent; (object)t != null && !_includeInactive; t = t.m_Parent)
			{
				if (!t.m_GameObject.m_ActiveSelf)
					return list.ToArray();
			}
			CollectInChildren(this, _includeInactive, list);
			// a placeholder answers for a T it lacks with a blank T, as the prefab would have had it (as GetComponent does)
			if (list.Count == 0 && m_Placeholder && !m_Destroyed && typeof(Component).IsAssignableFrom(typeof(T)) && !typeof(T).IsAbstract
				&& typeof(T) != typeof(Component) && typeof(T) != typeof(Behaviour) && typeof(T) != typeof(MonoBehaviour) && typeof(T) != typeof(Transform)
				&& (m_Lacks == null || !m_Lacks.Contains(typeof(T))))
				list.Add((T)(object)Engine.AddBlank(this, typeof(T)));
			return list.ToArray();
		}
		// active means active in its hierarchy, a prefab asset's included
		static void CollectInChildren<T>(GameObject _go, bool _includeInactive, List<T> _list)
		{
			if (_go.m_Destroyed || (!_includeInactive && !_go.m_ActiveSelf))
				return;
			foreach (Component c in _go.m_Components)
			{
				if (!c.m_Destroyed && c is T t)
					_list.Add(t);
			}
			foreach (Transform child in _go.m_Transform.m_Children.ToArray())
				CollectInChildren(child.m_GameObject, _includeInactive, _list);
		}

		/// <summary>
		/// Inactive objects on the way up are searched too, while Unity's GetComponentInParent
		/// without includeInactive skips them.
		/// </summary>
		public T GetComponentInParent<T>()
		{
			for (Transform t = m_Transform; (object)t != null; t = t.m_Parent)
			{
				foreach (Component c in t.m_GameObject.m_Components)
				{
					if (!c.m_Destroyed && c is T found)
						return found;
				}
			}
			return default(T);
		}

		/// <summary>
		/// Only a BoxCollider is added, while Unity's cube also gets a MeshFilter and a
		/// MeshRenderer.
		/// </summary>
		public static GameObject CreatePrimitive(PrimitiveType _type)
		{
			GameObject go = new GameObject(_type.ToString());
			go.AddComponent<BoxCollider>();
			return go;
		}
	}
}
