// Stand-in for UnityEngine.Transform: parent/child hierarchy, local and world position, rotation and scale, written
// from the game's call sites.
using System.Collections;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		internal Transform m_Parent;
		internal List<Transform> m_Children = new List<Transform>();
		Vector3 m_LocalPosition = Vector3.zero;
		Quaternion m_LocalRotation = Quaternion.identity;
		Vector3 m_LocalScale = Vector3.one;

		public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
		public Quaternion localRotation { get { return m_LocalRotation; } set { m_LocalRotation = value; } }
		public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }
		public Vector3 localEulerAngles { get { return m_LocalRotation.eulerAngles; } set { m_LocalRotation = Quaternion.Euler(value); } }

		public Vector3 position
		{
			get
			{
				if ((object)m_Parent == null)
					return m_LocalPosition;
				return m_Parent.TransformPoint(m_LocalPosition);
			}
			set
			{
				if ((object)m_Parent == null)
					m_LocalPosition = value;
				else
					m_LocalPosition = m_Parent.InverseTransformPoint(value);
			}
		}

		public Quaternion rotation
		{
			get { return (object)m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
			set { m_LocalRotation = (object)m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public Vector3 lossyScale
		{
			// Multiplies scales axis by axis and ignores rotations; Unity derives it from the
			// world matrix, so a rotated child under a non-uniformly scaled parent gets a
			// different value there.
			get { return (object)m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }

		public Vector3 TransformPoint(Vector3 _position)
		{
			Vector3 p = m_LocalRotation * Vector3.Scale(m_LocalScale, _position) + m_LocalPosition;
			return (object)m_Parent == null ? p : m_Parent.TransformPoint(p);
		}

		public Vector3 InverseTransformPoint(Vector3 _position)
		{
			Vector3 p = (object)m_Parent == null ? _position : m_Parent.InverseTransformPoint(_position);
			p = Quaternion.Inverse(m_LocalRotation) * (p - m_LocalPosition);
			return new Vector3(Div(p.x, m_LocalScale.x), Div(p.y, m_LocalScale.y), Div(p.z, m_LocalScale.z));
		}

		static float Div(float _a, float _b) { return _b == 0f ? 0f : _a / _b; }

		public Vector3 TransformDirection(Vector3 _direction) { return rotation * _direction; }

		public void LookAt(Transform _target) { LookAt(_target.position); }
		public void LookAt(Vector3 _worldPosition)
		{
			Vector3 d = _worldPosition - position;
			if (d.sqrMagnitude > 1E-10f)
				rotation = Quaternion.LookRotation(d);
		}

		// local axes, as Unity's default Space.Self
		public void Rotate(float _xAngle, float _yAngle, float _zAngle)
		{
			m_LocalRotation = m_LocalRotation * Quaternion.Euler(_xAngle, _yAngle, _zAngle);
		}

		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value, true); }
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while ((object)t.m_Parent != null)
					t = t.m_Parent;
				return t;
			}
		}

		public void SetParent(Transform _parent) { SetParent(_parent, true); }
		public void SetParent(Transform _parent, bool _worldPositionStays)
		{
			if ((object)_parent == (object)m_Parent)
				return;
			for (Transform t = _parent; (object)t != null; t = t.m_Parent)
			{
				if ((object)t == this)
					return;
			}
			Vector3 pos = position;
			Quaternion rot = rotation;
			Vector3 scale = lossyScale;
			if ((object)m_Parent != null)
				m_Parent.m_Children.Remove(this);
			else
				Engine.UnregisterRoot(m_GameObject);
			m_Parent = _parent;
			if ((object)_parent != null)
				_parent.m_Children.Add(this);
			else
				Engine.RegisterRoot(m_GameObject);
			if (_worldPositionStays)
			{
				rotation = rot;
				position = pos;
				Vector3 ps = (object)m_Parent == null ? Vector3.one : m_Parent.lossyScale;
				m_LocalScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			Engine.Refresh(m_GameObject);
		}

		public int childCount { get { return m_Children.Count; } }
		public Transform GetChild(int _index) { return m_Children[_index]; }

		// name or path "a/b/c" below this transform
		public Transform Find(string _name)
		{
			Transform t = this;
			foreach (string part in _name.Split('/'))
			{
				Transform found = null;
				foreach (Transform c in t.m_Children)
				{
					if (!c.m_Destroyed && c.m_GameObject.m_Name == part)
					{
						found = c;
						break;
					}
				}
				if ((object)found == null)
					return null;
				t = found;
			}
			return t;
		}

		public IEnumerator GetEnumerator() { return m_Children.ToArray().GetEnumerator(); }
	}
}
