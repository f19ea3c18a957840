/*
 * Backs one chat macro row: SetText fills its label, and MacroSubmit passes this component to the
 * ChattingManager's MessageMacroDataWrite, doing nothing when no manager is assigned.
 */
using UnityEngine;

public class GameChatMacroList : MonoBehaviour
{
    public ChattingManager  m_ChatManager   = null;
    public GameObject       m_MyObject      = null;
    public UIInput          m_MyUIInput     = null;
    public UILabel          m_MyUILabel     = null;

    public void SetText(string _text)
    {
        if (null != m_MyUILabel)
        {
            m_MyUILabel.text = _text;
        }
    }

    public void MacroSubmit()
    {
        if (null == m_ChatManager)
        {
            return;
        }

        m_ChatManager.MessageMacroDataWrite(gameObject.GetComponent<GameChatMacroList>());
    }
}
