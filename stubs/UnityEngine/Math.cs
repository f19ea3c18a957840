// Stand-in for the Unity engine's math types (UnityEngine.Vector2/3/4, Quaternion, Color, Bounds, Ray,
// RaycastHit, Mathf, Random), written from the game's call sites.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float _x, float _y) { x = _x; y = _y; }

		public static Vector2 zero { get { return new Vector2(0f, 0f); } }

		public float sqrMagnitude { get { return x * x + y * y; } }
		public float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }
		public Vector2 normalized
		{
			get
			{
				float m = magnitude;
				return m > 1E-05f ? new Vector2(x / m, y / m) : zero;
			}
		}

		public static float Distance(Vector2 _a, Vector2 _b) { return (_a - _b).magnitude; }
		public static float Angle(Vector2 _from, Vector2 _to)
		{
			float d = (float)Math.Sqrt(_from.sqrMagnitude * _to.sqrMagnitude);
			if (d < 1E-15f)
				return 0f;
			float c = Mathf.Clamp((_from.x * _to.x + _from.y * _to.y) / d, -1f, 1f);
			return (float)Math.Acos(c) * Mathf.Rad2Deg;
		}
		public static Vector2 MoveTowards(Vector2 _current, Vector2 _target, float _maxDistanceDelta)
		{
			Vector2 d = _target - _current;
			float m = d.magnitude;
			if (m <= _maxDistanceDelta || m == 0f)
				return _target;
			return _current + d / m * _maxDistanceDelta;
		}

		public static Vector2 operator +(Vector2 _a, Vector2 _b) { return new Vector2(_a.x + _b.x, _a.y + _b.y); }
		public static Vector2 operator -(Vector2 _a, Vector2 _b) { return new Vector2(_a.x - _b.x, _a.y - _b.y); }
		public static Vector2 operator -(Vector2 _a) { return new Vector2(-_a.x, -_a.y); }
		public static Vector2 operator *(Vector2 _a, float _d) { return new Vector2(_a.x * _d, _a.y * _d); }
		public static Vector2 operator /(Vector2 _a, float _d) { return new Vector2(_a.x / _d, _a.y / _d); }
		public static bool operator ==(Vector2 _a, Vector2 _b) { return (_a - _b).sqrMagnitude < 9.99999944E-11f; }
		public static bool operator !=(Vector2 _a, Vector2 _b) { return !(_a == _b); }
		public static implicit operator Vector3(Vector2 _v) { return new Vector3(_v.x, _v.y, 0f); }
		public static implicit operator Vector2(Vector3 _v) { return new Vector2(_v.x, _v.y); }

		public override bool Equals(object _other) { return _other is Vector2 v && x == v.x && y == v.y; }
		public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2); }
		public override string ToString() { return string.Format("({0:F1}, {1:F1})", x, y); }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float _x, float _y, float _z) { x = _x; y = _y; z = _z; }
		public Vector3(float _x, float _y) { x = _x; y = _y; z = 0f; }

		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
		public static Vector3 down { get { return new Vector3(0f, -1f, 0f); } }
		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }
		public static Vector3 right { get { return new Vector3(1f, 0f, 0f); } }

		public float sqrMagnitude { get { return x * x + y * y + z * z; } }
		public float magnitude { get { return (float)Math.Sqrt(sqrMagnitude); } }
		public Vector3 normalized
		{
			get
			{
				float m = magnitude;
				return m > 1E-05f ? this / m : zero;
			}
		}

		public static float Dot(Vector3 _a, Vector3 _b) { return _a.x * _b.x + _a.y * _b.y + _a.z * _b.z; }
		public static Vector3 Cross(Vector3 _a, Vector3 _b)
		{
			return new Vector3(_a.y * _b.z - _a.z * _b.y, _a.z * _b.x - _a.x * _b.z, _a.x * _b.y - _a.y * _b.x);
		}
		public static Vector3 Scale(Vector3 _a, Vector3 _b) { return new Vector3(_a.x * _b.x, _a.y * _b.y, _a.z * _b.z); }
		public static float Distance(Vector3 _a, Vector3 _b) { return (_a - _b).magnitude; }
		// between the directions; a zero vector (no direction) is at 90 degrees to any, as CharacterManager's slope rule
		// needs of a character standing still
		public static float Angle(Vector3 _from, Vector3 _to)
		{
			float c = Mathf.Clamp(Dot(_from.normalized, _to.normalized), -1f, 1f);
			return (float)Math.Acos(c) * Mathf.Rad2Deg;
		}
		public static Vector3 MoveTowards(Vector3 _current, Vector3 _target, float _maxDistanceDelta)
		{
			Vector3 d = _target - _current;
			float m = d.magnitude;
			if (m <= _maxDistanceDelta || m == 0f)
				return _target;
			return _current + d / m * _maxDistanceDelta;
		}
		public static Vector3 Lerp(Vector3 _a, Vector3 _b, float _t)
		{
			_t = Mathf.Clamp01(_t);
			return _a + (_b - _a) * _t;
		}
		// spherical: direction turns, length goes linearly
		public static Vector3 Slerp(Vector3 _a, Vector3 _b, float _t)
		{
			_t = Mathf.Clamp01(_t);
			float la = _a.magnitude, lb = _b.magnitude;
			if (la < 1E-05f || lb < 1E-05f)
				return Lerp(_a, _b, _t);
			Vector3 na = _a / la, nb = _b / lb;
			float dot = Mathf.Clamp(Dot(na, nb), -1f, 1f);
			float omega = (float)Math.Acos(dot);
			Vector3 dir;
			if (omega < 1E-04f)
				dir = Lerp(na, nb, _t).normalized;
			else
			{
				float so = (float)Math.Sin(omega);
				dir = na * ((float)Math.Sin((1f - _t) * omega) / so) + nb * ((float)Math.Sin(_t * omega) / so);
			}
			return dir * (la + (lb - la) * _t);
		}
		public static Vector3 ClampMagnitude(Vector3 _vector, float _maxLength)
		{
			if (_vector.sqrMagnitude > _maxLength * _maxLength)
				return _vector.normalized * _maxLength;
			return _vector;
		}

		public static Vector3 operator +(Vector3 _a, Vector3 _b) { return new Vector3(_a.x + _b.x, _a.y + _b.y, _a.z + _b.z); }
		public static Vector3 operator -(Vector3 _a, Vector3 _b) { return new Vector3(_a.x - _b.x, _a.y - _b.y, _a.z - _b.z); }
		public static Vector3 operator *(Vector3 _a, float _d) { return new Vector3(_a.x * _d, _a.y * _d, _a.z * _d); }
		public static Vector3 operator /(Vector3 _a, float _d) { return new Vector3(_a.x / _d, _a.y / _d, _a.z / _d); }
		public static bool operator ==(Vector3 _a, Vector3 _b) { return (_a - _b).sqrMagnitude < 9.99999944E-11f; }
		public static bool operator !=(Vector3 _a, Vector3 _b) { return !(_a == _b); }

		public override bool Equals(object _other) { return _other is Vector3 v && x == v.x && y == v.y && z == v.z; }
		public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2); }
		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Vector4
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Vector4(float _x, float _y, float _z, float _w) { x = _x; y = _y; z = _z; w = _w; }
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float _x, float _y, float _z, float _w) { x = _x; y = _y; z = _z; w = _w; }

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		// Unity order: rotate around z, then x, then y (degrees)
		public static Quaternion Euler(float _x, float _y, float _z)
		{
			return AngleAxis(_y, Vector3.up) * AngleAxis(_x, Vector3.right) * AngleAxis(_z, Vector3.forward);
		}
		public static Quaternion Euler(Vector3 _euler) { return Euler(_euler.x, _euler.y, _euler.z); }

		public static Quaternion AngleAxis(float _angle, Vector3 _axis)
		{
			Vector3 n = _axis.normalized;
			float h = _angle * Mathf.Deg2Rad * 0.5f;
			float s = (float)Math.Sin(h);
			return new Quaternion(n.x * s, n.y * s, n.z * s, (float)Math.Cos(h));
		}

		public static Quaternion LookRotation(Vector3 _forward) { return LookRotation(_forward, Vector3.up); }
		public static Quaternion LookRotation(Vector3 _forward, Vector3 _upwards)
		{
			// A forward vector near zero gives identity here without any message; Unity also
			// returns identity in that case but logs "Look rotation viewing vector is zero".
			if (_forward.sqrMagnitude < 1E-10f)
				return identity;
			Vector3 f = _forward.normalized;
			Vector3 r = Vector3.Cross(_upwards, f);
			if (r.sqrMagnitude < 1E-10f)
				r = Vector3.Cross(Math.Abs(f.x) < 0.9f ? Vector3.right : Vector3.forward, f);
			r = r.normalized;
			Vector3 u = Vector3.Cross(f, r);
			// rotation matrix columns r, u, f -> quaternion
			float m00 = r.x, m01 = u.x, m02 = f.x;
			float m10 = r.y, m11 = u.y, m12 = f.y;
			float m20 = r.z, m21 = u.z, m22 = f.z;
			float tr = m00 + m11 + m22;
			Quaternion q;
			if (tr > 0f)
			{
				float s = (float)Math.Sqrt(tr + 1f) * 2f;
				q = new Quaternion((m21 - m12) / s, (m02 - m20) / s, (m10 - m01) / s, 0.25f * s);
			}
			else if (m00 > m11 && m00 > m22)
			{
				float s = (float)Math.Sqrt(1f + m00 - m11 - m22) * 2f;
				q = new Quaternion(0.25f * s, (m01 + m10) / s, (m02 + m20) / s, (m21 - m12) / s);
			}
			else if (m11 > m22)
			{
				float s = (float)Math.Sqrt(1f + m11 - m00 - m22) * 2f;
				q = new Quaternion((m01 + m10) / s, 0.25f * s, (m12 + m21) / s, (m02 - m20) / s);
			}
			else
			{
				float s = (float)Math.Sqrt(1f + m22 - m00 - m11) * 2f;
				q = new Quaternion((m02 + m20) / s, (m12 + m21) / s, 0.25f * s, (m10 - m01) / s);
			}
			return q;
		}

		public static Quaternion Inverse(Quaternion _q)
		{
			float n = _q.x * _q.x + _q.y * _q.y + _q.z * _q.z + _q.w * _q.w;
			if (n < 1E-12f)
				return identity;
			return new Quaternion(-_q.x / n, -_q.y / n, -_q.z / n, _q.w / n);
		}

		// degrees, Unity's z-x-y convention, each in [0,360)
		public Vector3 eulerAngles
		{
			get
			{
				float sx = 2f * (w * x - y * z);
				float ex;
				float ey;
				float ez;
				if (Math.Abs(sx) >= 0.99999f)
				{
					ex = (float)(Math.PI / 2) * Math.Sign(sx);
					ey = (float)Math.Atan2(-2f * (x * z - w * y), 1f - 2f * (y * y + z * z));
					ez = 0f;
				}
				else
				{
					ex = (float)Math.Asin(sx);
					ey = (float)Math.Atan2(2f * (x * z + w * y), 1f - 2f * (x * x + y * y));
					ez = (float)Math.Atan2(2f * (x * y + w * z), 1f - 2f * (x * x + z * z));
				}
				return new Vector3(Wrap(ex * Mathf.Rad2Deg), Wrap(ey * Mathf.Rad2Deg), Wrap(ez * Mathf.Rad2Deg));
			}
			set { this = Euler(value); }
		}

		static float Wrap(float _deg)
		{
			_deg %= 360f;
			if (_deg < 0f)
				_deg += 360f;
			return _deg;
		}

		public static Quaternion operator *(Quaternion _a, Quaternion _b)
		{
			return new Quaternion(
				_a.w * _b.x + _a.x * _b.w + _a.y * _b.z - _a.z * _b.y,
				_a.w * _b.y + _a.y * _b.w + _a.z * _b.x - _a.x * _b.z,
				_a.w * _b.z + _a.z * _b.w + _a.x * _b.y - _a.y * _b.x,
				_a.w * _b.w - _a.x * _b.x - _a.y * _b.y - _a.z * _b.z);
		}

		public static Vector3 operator *(Quaternion _q, Vector3 _v)
		{
			Vector3 u = new Vector3(_q.x, _q.y, _q.z);
			Vector3 t = Vector3.Cross(u, _v) * 2f;
			return _v + t * _q.w + Vector3.Cross(u, t);
		}

		public override bool Equals(object _other) { return _other is Quaternion q && x == q.x && y == q.y && z == q.z && w == q.w; }
		public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2) ^ (w.GetHashCode() >> 1); }
		public override string ToString() { return string.Format("({0:F1}, {1:F1}, {2:F1}, {3:F1})", x, y, z, w); }
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float _r, float _g, float _b, float _a) { r = _r; g = _g; b = _b; a = _a; }
		public Color(float _r, float _g, float _b) { r = _r; g = _g; b = _b; a = 1f; }

		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
		public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1f); } }
		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
		public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
		public static Color blue { get { return new Color(0f, 0f, 1f, 1f); } }
		public static Color yellow { get { return new Color(1f, 0.921568632f, 0.0156862754f, 1f); } }

		public static bool operator ==(Color _a, Color _b)
		{
			float dr = _a.r - _b.r, dg = _a.g - _b.g, db = _a.b - _b.b, da = _a.a - _b.a;
			return dr * dr + dg * dg + db * db + da * da < 9.99999944E-11f;
		}
		public static bool operator !=(Color _a, Color _b) { return !(_a == _b); }

		public override bool Equals(object _other) { return _other is Color c && r == c.r && g == c.g && b == c.b && a == c.a; }
		public override int GetHashCode() { return r.GetHashCode() ^ (g.GetHashCode() << 2) ^ (b.GetHashCode() >> 2) ^ (a.GetHashCode() >> 1); }
		public override string ToString() { return string.Format("RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a); }
	}

	/// <summary>
	/// An empty struct in this stub, unlike Unity's Bounds, which carries a center, extents, size
	/// and containment and intersection queries.
	/// </summary>
	public struct Bounds
	{
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 _origin, Vector3 _direction) { origin = _origin; direction = _direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }
		public Vector3 normal { get; internal set; }
		public Transform transform { get; internal set; }
	}

	public static class Mathf
	{
		public const float Deg2Rad = 0.0174532924f;
		public const float Rad2Deg = 57.29578f;

		public static float Abs(float _f) { return Math.Abs(_f); }
		public static float Sin(float _f) { return (float)Math.Sin(_f); }
		public static float Cos(float _f) { return (float)Math.Cos(_f); }
		public static float Tan(float _f) { return (float)Math.Tan(_f); }
		public static float Round(float _f) { return (float)Math.Round(_f, MidpointRounding.ToEven); }
		public static float Min(float _a, float _b) { return _a < _b ? _a : _b; }
		public static float Max(float _a, float _b) { return _a > _b ? _a : _b; }
		public static float Clamp(float _value, float _min, float _max)
		{
			if (_value < _min)
				return _min;
			if (_value > _max)
				return _max;
			return _value;
		}
		public static float Clamp01(float _value) { return Clamp(_value, 0f, 1f); }
		public static float Lerp(float _a, float _b, float _t) { return _a + (_b - _a) * Clamp01(_t); }
		public static float MoveTowards(float _current, float _target, float _maxDelta)
		{
			if (Math.Abs(_target - _current) <= _maxDelta)
				return _target;
			return _current + Math.Sign(_target - _current) * _maxDelta;
		}
	}

	public static class Random
	{
		static System.Random s_Random = new System.Random();

		// max exclusive
		public static int Range(int _min, int _max)
		{
			if (_max <= _min)
				return _min;
			return s_Random.Next(_min, _max);
		}
		// max inclusive
		public static float Range(float _min, float _max)
		{
			return _min + (float)s_Random.NextDouble() * (_max - _min);
		}
	}
}
