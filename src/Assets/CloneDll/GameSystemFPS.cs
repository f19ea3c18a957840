/*
 * Shows a frame-rate counter. Start writes a one-frame estimate; Update then counts frames and,
 * once at least a second has passed, shows their average and starts a new window.
 */
using UnityEngine;

public class GameSystemFPS : MonoBehaviour
{
    
    public UILabel m_FPSLabel;
    private float m_Fps = 0;
    private float m_Time = 0;
    private float m_Hit = 0;

    void Start()
    {
        m_Time = 0;
        m_Hit = 0;

        if (m_FPSLabel == null)
            return;
        m_Fps = (1 / Time.deltaTime);
        m_FPSLabel.text = Mathf.Round(m_Fps) + ""; 
    }

    // Update is called once per frame
    void Update () 
    { 
        m_Time+=Time.deltaTime; 
        m_Hit++; 
        if (m_Time<1) return; 
        
        // Average over the window, e.g. 58 frames in 1.02 seconds gives about 56.9, shown as Frame
        // 57.
        m_Fps = m_Hit/m_Time; 
        m_Time = 0; m_Hit=0;

        if (m_FPSLabel == null)
            return;
       
        m_FPSLabel.text = "Frame " + Mathf.Round(m_Fps) + ""; 
    }

}
