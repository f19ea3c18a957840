/*
 * Manages a mark widget: one call destroys its m_UIAddMark object, the other swaps its sprite's
 * atlas and name.
 */
using UnityEngine;

public class GameUIPanelAddMark : MonoBehaviour {
    public GameObject m_UIAddMark = null;
    public UISprite m_UISprite = null;

    public void AddMarkDelete()
    {
        if (m_UIAddMark != null)
        {
            Destroy(m_UIAddMark);
        }
    }

    public void SetSpriteData(UIAtlas _atlas, string _name)
    {
        if (m_UISprite == null)
        {
            return;
        }

        // A null name leaves both atlas and sprite unchanged.
        if(_name == null)
        {
            return;
        }

        m_UISprite.atlas = _atlas;
        m_UISprite.spriteName = _name;
    }
}
