/*
 * Shows a world point's localized names in two labels. Before each display it clears both labels
 * and restarts a list of alpha tweens. GetPositionToMapName returns the first name;
 * MapNameEventEnd blanks both labels and resets their colours to white.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameMapMainName : MonoBehaviour
{
    // 맵이름 UI //
    public UILabel m_MapNameA;
    public UILabel m_MapNameB;
    public UILabel m_MapNameC;
    public List<TweenAlpha> m_MainMiniMapTweenEvent;

    private void MiniMapDataInit()
    {
        MapNameEventEnd();

        // Each tween is rewound and played again, so the fade restarts on every new point rather
        // than resuming midway.
        for (int i = 0; i < m_MainMiniMapTweenEvent.Count; i++)
        {
            m_MainMiniMapTweenEvent[i].ResetToBeginning();
            m_MainMiniMapTweenEvent[i].Play(true);
        }
    }

    public string GetPositionToMapName(DB_WorldPoint _worldpoint)
    {
        if (_worldpoint == null)
            return null;

        MiniMapDataInit();

        string name = null;
        string nameb = "( 분쟁지역 )";
        string namec = null;
        Color bcolor = new Color(1, 0.752f, 0);

        name = _worldpoint.NameA.MyLanguageString();
        nameb = _worldpoint.NameB.MyLanguageString();

        m_MapNameA.text = name;
        m_MapNameA.color = new Color(1, 1, 0);

        // Label B was blanked in MiniMapDataInit, so for this hex code it stays empty instead of
        // keeping an earlier point's text.
        if (_worldpoint.HexCode != "818081")
        {
            m_MapNameB.text = nameb;
            m_MapNameB.color = bcolor;
        }
        return name;
    } 

    public void MapNameEventEnd()
    {
        m_MapNameA.text = string.Empty;
        m_MapNameA.color = Color.white;

        m_MapNameB.text = string.Empty;
        m_MapNameB.color = Color.white;
    }
}
