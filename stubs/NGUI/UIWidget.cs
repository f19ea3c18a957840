// Stand-in for NGUI's widgets (UIWidget, UILabel, UISprite, UITexture, UIPanel ...): they keep the state the game sets.
// UISprite.GrayScale(bool) is the game's local addition to NGUI.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	private Color m_Color = Color.white;
	private int m_Width = 100;
	private int m_Height = 100;
	private Pivot m_Pivot = Pivot.Center;

	public Color color { get { return m_Color; } set { m_Color = value; } }
	public virtual float alpha { get { return m_Color.a; } set { m_Color.a = value; } }
	public int width { get { return m_Width; } set { m_Width = value; } }
	public int height { get { return m_Height; } set { m_Height = value; } }
	public Pivot pivot { get { return m_Pivot; } set { m_Pivot = value; } }

	// 0..1 from the left and from the bottom
	public Vector2 pivotOffset
	{
		get
		{
			int p = (int)m_Pivot;
			return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
		}
	}
}

public class UILabel : UIWidget
{
	private string m_Text = "";
	private int m_FontSize = 16;
	private bool m_SupportEncoding = true;

	public string text { get { return m_Text; } set { m_Text = value; } }
	public int fontSize { get { return m_FontSize; } set { m_FontSize = value; } }
	public bool supportEncoding { get { return m_SupportEncoding; } set { m_SupportEncoding = value; } }
}

public abstract class UIBasicSprite : UIWidget
{
	private float m_FillAmount = 1f;

	public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }
}

public class UISpriteData
{
	public string name;
}

public class UIAtlas : MonoBehaviour
{
}

public class UISprite : UIBasicSprite
{
	private string m_SpriteName = "";
	private UIAtlas m_Atlas;

	public string spriteName { get { return m_SpriteName; } set { m_SpriteName = value; } }
	public UIAtlas atlas { get { return m_Atlas; } set { m_Atlas = value; } }
	// 흑백 표시 on/off (the game's sign of "unavailable"; nothing is drawn headless)
	public void GrayScale(bool on) { isGrayScale = on; }
	public bool isGrayScale { get; private set; }

	// the sprite the atlas gives for spriteName (none without atlas or name)
	public UISpriteData GetAtlasSprite()
	{
		if (m_Atlas == null || string.IsNullOrEmpty(m_SpriteName))
			return null;
		UISpriteData data = new UISpriteData();
		data.name = m_SpriteName;
		return data;
	}
}

public class UITexture : UIBasicSprite
{
	private Texture m_Texture;

	public Texture mainTexture { get { return m_Texture; } set { m_Texture = value; } }
}

public class UIDrawCall : MonoBehaviour
{
	public enum Clipping { None, TextureMask, SoftClip }
}

public class UIPanel : MonoBehaviour
{
	private UIDrawCall.Clipping m_Clipping = UIDrawCall.Clipping.None;
	private Vector4 m_ClipRegion;
	private int m_Depth;

	public UIDrawCall.Clipping clipping { get { return m_Clipping; } set { m_Clipping = value; } }
	public Vector4 baseClipRegion { get { return m_ClipRegion; } set { m_ClipRegion = value; } }
	public int depth { get { return m_Depth; } set { m_Depth = value; } }

	// the clip region's size, or the screen's without clipping
	public Vector2 GetViewSize()
	{
		if (m_Clipping != UIDrawCall.Clipping.None)
			return new Vector2(m_ClipRegion.z, m_ClipRegion.w);
		return new Vector2(Screen.width, Screen.height);
	}
}

// puts its alpha on the widget each frame (animated by the prefab's animation)
public class AnimatedAlpha : MonoBehaviour
{
	public float alpha = 1f;

	void LateUpdate()
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null)
			w.alpha = alpha;
	}
}
