// Stand-in for NGUI's layout helpers: UIGrid and UITable (Reposition lays the children out in order), UIScrollView,
// UIDragScrollView, NGUITools (AddChild, AddWidgetCollider) and Localization.
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public float cellWidth = 200f;
	public float cellHeight = 200f;

	private bool m_Reposition;

	// Reposition on the next frame
	public bool repositionNow { get { return m_Reposition; } set { m_Reposition = value; } }

	void Start()
	{
		Reposition();
	}

	void Update()
	{
		if (m_Reposition)
		{
			m_Reposition = false;
			Reposition();
		}
	}

	// places the active children in sibling order, in one line
	public virtual void Reposition()
	{
		int x = 0;
		Transform t = transform;
		for (int i = 0; i < t.childCount; i++)
		{
			Transform child = t.GetChild(i);
			if (!child.gameObject.activeSelf)
				continue;
			child.localPosition = new Vector3(cellWidth * x++, 0f, child.localPosition.z);
		}
	}
}

public class UITable : MonoBehaviour
{
	// places the active children in sibling order, one to a row, each as tall as the widgets under it
	public virtual void Reposition()
	{
		float y = 0f;
		Transform t = transform;
		for (int i = 0; i < t.childCount; i++)
		{
			Transform child = t.GetChild(i);
			if (!child.gameObject.activeSelf)
				continue;
			Vector4 b = NGUITools.WidgetBounds(child.gameObject);
			child.localPosition = new Vector3(-b.x, y - b.w, child.localPosition.z);
			y -= b.w - b.y;
		}
	}
}

public class UIScrollView : MonoBehaviour
{
	private Vector3 m_StartPosition;
	private bool m_HasStart;

	void Awake()
	{
		m_StartPosition = transform.localPosition;
		m_HasStart = true;
	}

	// back to where the content started
	public void ResetPosition()
	{
		if (!m_HasStart)
			Awake();
		transform.localPosition = m_StartPosition;
	}
}

public class UIDragScrollView : MonoBehaviour
{
}

public static class NGUITools
{
	// a clone of the prefab under the parent, at the parent's origin
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	// a BoxCollider over the widgets of the object and its children
	public static void AddWidgetCollider(GameObject go)
	{
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box == null)
			box = go.AddComponent<BoxCollider>();
		Vector4 b = WidgetBounds(go);
		box.center = new Vector3((b.x + b.z) * 0.5f, (b.y + b.w) * 0.5f, 0f);
		box.size = new Vector3(b.z - b.x, b.w - b.y, 0f);
	}

	// (xMin, yMin, xMax, yMax) of the active widgets under go, in go's local space
	internal static Vector4 WidgetBounds(GameObject go)
	{
		bool any = false;
		Vector4 b = default(Vector4);
		foreach (UIWidget w in go.GetComponentsInChildren<UIWidget>())
		{
			Vector3 p = go.transform.InverseTransformPoint(w.transform.position);
			Vector2 o = w.pivotOffset;
			float xMin = p.x - o.x * w.width;
			float yMin = p.y - o.y * w.height;
			float xMax = xMin + w.width;
			float yMax = yMin + w.height;
			if (!any)
			{
				b = new Vector4(xMin, yMin, xMax, yMax);
				any = true;
				continue;
			}
			b = new Vector4(Mathf.Min(b.x, xMin), Mathf.Min(b.y, yMin), Mathf.Max(b.z, xMax), Mathf.Max(b.w, yMax));
		}
		return b;
	}
}

public static class Localization
{
	public static string language { get; set; }
}
