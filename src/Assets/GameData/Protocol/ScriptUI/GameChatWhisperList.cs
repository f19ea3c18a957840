///////////////////////////////////////
///
///
///
/// GameChatWhisperList
/// 귓속말 UI 관련
///
///
///
////////////////////////////////////////
using UnityEngine;

public class GameChatWhisperList : MonoBehaviour
{
    public UILabel m_WhisperNameLabel   = null;

    public string m_WhisName            = string.Empty;

    /// <summary>
    /// Shows the whisper target name on the label and keeps the same string in m_WhisName; the
    /// label must be assigned first.
    /// </summary>
    public void SetData(string _name)
    {
        m_WhisperNameLabel.text = _name;
        m_WhisName = _name;
    }
}
