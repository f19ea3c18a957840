// Stand-in for the Unity engine's built-in components and assets the game touches (Animator, AudioSource, Camera,
// renderers, colliders, CharacterController, ParticleSystem, Projector, Terrain, Material, Texture2D, Mesh, AudioClip):
// plain state holders, written from the game's call sites.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class RuntimeAnimatorController : Object { }

	public class Animator : Behaviour
	{
		[SerializeField] RuntimeAnimatorController m_Controller;
		Dictionary<string, float> m_Floats = new Dictionary<string, float>();
		Dictionary<string, int> m_Integers = new Dictionary<string, int>();

		public RuntimeAnimatorController runtimeAnimatorController { get { return m_Controller; } set { m_Controller = value; } }

		public float GetFloat(string _name) { float v; return m_Floats.TryGetValue(_name, out v) ? v : 0f; }
		public void SetFloat(string _name, float _value) { m_Floats[_name] = _value; }
		public int GetInteger(string _name) { int v; return m_Integers.TryGetValue(_name, out v) ? v : 0; }
		public void SetInteger(string _name, int _value) { m_Integers[_name] = _value; }

		// the state last played (no clips to run)
		string m_PlayingState;
		/// <summary>
		/// Layer and normalized time are ignored here, where Unity's Animator starts the state on
		/// that layer at that time.
		/// </summary>
		public void Play(string _stateName, int _layer, float _normalizedTime) { m_PlayingState = _stateName; }
	}

	public class AudioClip : Object { }

	public enum AudioRolloffMode
	{
		Linear = 1,
	}

	// plays nothing: a clip lasts no time, so it is playing only until the next frame
	public class AudioSource : Behaviour
	{
		public float volume { get; set; } = 1f;
		public AudioClip clip { get; set; }
		public AudioRolloffMode rolloffMode { get; set; }
		public float spatialBlend { get; set; }
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public bool playOnAwake { get; set; } = true;
		public bool loop { get; set; }
		public float time { get; set; }
		internal int m_PlayFrame = -1;

		public bool isPlaying { get { return m_PlayFrame >= 0 && (loop || m_PlayFrame == Time.s_FrameCount); } }
		public void Play() { m_PlayFrame = Time.s_FrameCount; time = 0f; }
		public void Stop() { m_PlayFrame = -1; time = 0f; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public int cullingMask { get; set; } = -1;
		public float[] layerCullDistances { get; set; } = new float[32];

		// the first enabled camera tagged "MainCamera"
		public static Camera main
		{
			get
			{
				foreach (GameObject root in StandIn.Engine.Roots)
				{
					foreach (Camera c in root.GetComponentsInChildren<Camera>())
					{
						if (c.enabled && c.gameObject.tag == "MainCamera")
							return c;
					}
				}
				return null;
			}
		}

		// perspective projection onto a Screen.width x Screen.height screen, z = distance in front of the camera
		public Vector3 WorldToScreenPoint(Vector3 _position)
		{
			Vector3 p = transform.InverseTransformPoint(_position);
			float h = Screen.height, w = Screen.width;
			float f = 1f / Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float z = p.z == 0f ? 1E-05f : p.z;
			return new Vector3(w * 0.5f + p.x * f / z * h * 0.5f, h * 0.5f + p.y * f / z * h * 0.5f, p.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 _position)
		{
			float h = Screen.height, w = Screen.width;
			float f = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
			float x = (_position.x - w * 0.5f) / (h * 0.5f) * f * _position.z;
			float y = (_position.y - h * 0.5f) / (h * 0.5f) * f * _position.z;
			return transform.TransformPoint(new Vector3(x, y, _position.z));
		}

		public Ray ScreenPointToRay(Vector3 _position)
		{
			Vector3 near = ScreenToWorldPoint(new Vector3(_position.x, _position.y, nearClipPlane));
			// The ray starts at the camera's position, while Unity's starts on the near clip
			// plane; both pass through the same screen point.
			return new Ray(transform.position, near - transform.position);
		}
	}

	public class Material : Object
	{
		Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();

		public Material() { }
		public Material(Material _source) { m_Name = _source.m_Name; m_Colors = new Dictionary<string, Color>(_source.m_Colors); }

		public void SetColor(string _name, Color _value) { m_Colors[_name] = _value; }
		public Color GetColor(string _name) { Color c; return m_Colors.TryGetValue(_name, out c) ? c : Color.white; }
	}

	public class Texture : Object
	{
		public virtual int width { get { return 0; } }
		public virtual int height { get { return 0; } }
	}

	// no image is shipped: a blank texture is clear but for the pixels set on it
	public class Texture2D : Texture
	{
		Dictionary<(int, int), Color> m_Pixels = new Dictionary<(int, int), Color>();
		int m_Width, m_Height;
		public Texture2D() { }
		public Texture2D(int _width, int _height) { m_Width = _width; m_Height = _height; }
		public override int width { get { return m_Width; } }
		public override int height { get { return m_Height; } }
		/// <summary>
		/// Coordinates outside the texture are not clamped or wrapped here, unlike Unity, which
		/// applies the wrap mode.
		/// </summary>
		public Color GetPixel(int _x, int _y) { return m_Pixels.TryGetValue((_x, _y), out Color c) ? c : new Color(0f, 0f, 0f, 0f); }
		public void SetPixel(int _x, int _y, Color _color) { m_Pixels[(_x, _y)] = _color; }
		// the pixels are kept as they are set; there is no GPU copy to upload
		public void Apply() { }
	}

	public class Mesh : Object { }

	public class Renderer : Component
	{
		internal Material[] m_Materials = new Material[] { new Material() };
		public bool enabled { get; set; } = true;

		public Material sharedMaterial
		{
			get { return m_Materials.Length > 0 ? m_Materials[0] : null; }
			set { if (m_Materials.Length > 0) m_Materials[0] = value; else m_Materials = new Material[] { value }; }
		}
		public Material[] sharedMaterials { get { return (Material[])m_Materials.Clone(); } set { m_Materials = (Material[])value.Clone(); } }
		// per-renderer copies, as Unity makes them on first access
		public Material[] materials
		{
			get
			{
				if (!m_OwnMaterials)
				{
					for (int i = 0; i < m_Materials.Length; ++i)
						m_Materials[i] = m_Materials[i] == null ? null : new Material(m_Materials[i]);
					m_OwnMaterials = true;
				}
				return (Material[])m_Materials.Clone();
			}
			set { m_Materials = (Material[])value.Clone(); }
		}
		bool m_OwnMaterials;
		// nothing is drawn headless
		public bool isVisible { get { return false; } }
	}

	public class MeshRenderer : Renderer { }

	public class SkinnedMeshRenderer : Renderer
	{
		public Transform rootBone { get; set; }
		public Transform[] bones { get; set; } = new Transform[0];
		public Bounds localBounds { get; set; }
		public Mesh sharedMesh { get; set; }
	}

	// only its kinds are added, as in Unity
	public abstract class Collider : Component
	{
		public bool enabled { get; set; } = true;

		// the box a ray meets (Physics.Raycast), in the object's own space
		internal abstract void Box(out Vector3 _center, out Vector3 _size);
	}

	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;
		public Vector3 center { get; set; }

		internal override void Box(out Vector3 _center, out Vector3 _size) { _center = center; _size = size; }
	}

	public class ControllerColliderHit
	{
		internal GameObject m_GameObject;
		public GameObject gameObject { get { return m_GameObject; } }
	}

	// The world has no terrain: a move goes all the way. The box colliders the scene placed are what it meets: a move that
	// ends inside one tells the mover's scripts (OnControllerColliderHit), as Unity does; a move down onto a box of the
	// Ground layer (10) stops on its top and lands.
	public class CharacterController : Collider
	{
		const int c_GroundLayer = 10;

		/// <summary>
		/// Move never reads this, so no step is climbed, unlike Unity.
		/// </summary>
		public float stepOffset { get; set; } = 0.3f;
		public bool isGrounded { get; private set; }
		public Vector3 center { get; set; }

		// a ray meets the upright box around its capsule (height 2, radius 0.5)
		internal override void Box(out Vector3 _center, out Vector3 _size) { _center = center; _size = new Vector3(1f, 2f, 1f); }

		/// <summary>
		/// Returns nothing, where Unity's Move returns CollisionFlags.
		/// </summary>
		public void Move(Vector3 _motion)
		{
			transform.position = transform.position + _motion;
			isGrounded = false;
			foreach (Collider c in Physics.Colliders())
			{
				BoxCollider box = c as BoxCollider;
				if (box == null || box.gameObject == gameObject)
					continue;
				Vector3 p = box.transform.InverseTransformPoint(transform.position) - box.center;
				if (Mathf.Abs(p.x) > box.size.x * 0.5f || Mathf.Abs(p.z) > box.size.z * 0.5f)
					continue;
				if (box.gameObject.layer == c_GroundLayer && _motion.y <= 0f && p.y <= box.size.y * 0.5f && p.y - _motion.y >= box.size.y * 0.5f - 0.01f)
				{
					// down onto the top
					transform.position = box.transform.TransformPoint(new Vector3(p.x, box.size.y * 0.5f, p.z) + box.center);
					isGrounded = true;
				}
				else if (Mathf.Abs(p.y) > box.size.y * 0.5f)
					continue;
				ControllerColliderHit hit = new ControllerColliderHit() { m_GameObject = box.gameObject };
				foreach (MonoBehaviour mb in GetComponents<MonoBehaviour>())
					StandIn.Engine.Call(mb, "OnControllerColliderHit", hit);
			}
		}
	}

	public class ParticleSystem : Component
	{
		bool m_Playing = true;

		public bool isStopped { get { return !m_Playing; } }
		public void Play() { m_Playing = true; }
		public void Stop() { m_Playing = false; }
	}

	public class Projector : Behaviour
	{
		public float farClipPlane { get; set; } = 100f;
		public float orthographicSize { get; set; } = 10f;
	}

	public class Terrain : Behaviour
	{
		public float heightmapPixelError { get; set; } = 5f;
		public float detailObjectDistance { get; set; } = 80f;

		// the scene's terrains: those active and enabled
		public static Terrain[] activeTerrains
		{
			get
			{
				List<Terrain> list = new List<Terrain>();
				foreach (GameObject root in StandIn.Engine.Roots)
				{
					foreach (Terrain t in root.GetComponentsInChildren<Terrain>())
					{
						if (t.enabled)
							list.Add(t);
					}
				}
				return list.ToArray();
			}
		}
	}
}
