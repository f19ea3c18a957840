/*
 * Positions and sizes a map sprite from a world point record so it is centred on that point's
 * area, and can later hide the sprite.
 */
using UnityEngine;

public class GameConcealmentMap : MonoBehaviour
{   
    public UISprite m_MyMapSprite;
    public DB_WorldPoint m_Mydata;   
    public float m_SizeX;
    public float m_SIzeY;

    public void SetData(DB_WorldPoint _point)
    {
        if (_point == null)
            return;

        m_Mydata = _point;
        m_MyMapSprite.spriteName = m_Mydata.MapIamgename;
        // The sprite sits at the centre of the point's rectangle: Position (100, 50) with SIze
        // (40, 20) gives (120, 60).
        m_MyMapSprite.transform.localPosition = new Vector2(m_Mydata.Position.x + m_Mydata.SIze.x * 0.5f, m_Mydata.Position.y + m_Mydata.SIze.y * 0.5f);
        // The padded size is truncated to int, so 40.7 + 0 becomes 40.
        m_MyMapSprite.width = (int)(m_Mydata.SIze.x + m_SizeX);
        m_MyMapSprite.height = (int)(m_Mydata.SIze.y + m_SizeX);
    }

    public void MapActive(bool _isActive)
    {
        // Only true has an effect, and it hides an active sprite; false leaves it as it is.
        if(_isActive)
        {
            if (m_MyMapSprite.gameObject.activeSelf)
                m_MyMapSprite.gameObject.SetActive(false);
        }       
    }
}
