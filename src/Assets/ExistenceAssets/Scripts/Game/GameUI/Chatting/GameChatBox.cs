/*
 * Shows one chat message in a label. SetTextData records the start time, wraps the text by
 * inserting line breaks every m_FontLength positions, and colours the label by chat type.
 * DeleteText destroys the whole GameObject.
 */
using UnityEngine;
using SyncClient;

public class GameChatBox : MonoBehaviour
{
    public UILabel m_TextLabel;
    public float m_StartTime;
    public int m_FontLength;
	
    public void SetTextData(ChatType _type, float _time, string _text)
    {
        if (m_TextLabel == null)
        {
            return;
        }
        m_StartTime = _time;

        // Positions are counted in the growing string, so each inserted newline takes one slot.
        // With m_FontLength 10 and 25 characters, breaks go in at 10 and 20; at i = 2, position 30
        // is past the new length of 27 and the loop stops.
        for (int i = 0; i < _text.Length; i++)
        {
            int textSlash = (i + 1) * m_FontLength;
            if (textSlash < _text.Length)
            {
                _text = _text.Insert(textSlash, "\n");
            }
            else
            {
                break;
            }
        }

        Color textColor = Color.white;
        // Normal chat and any type not listed keep the white default.
        switch (_type)
        {
            case ChatType.ChatType_Normal:
                break;
            case ChatType.ChatType_Wisper:
                textColor = new Color(1f, 0.14f, 1f);
                break;
            case ChatType.ChatType_Party:
                textColor = new Color(0f, 0.5f, 1f);
                break;
            case ChatType.ChatType_Guild:
                textColor = new Color(0f, 0.85f, 0.21f);
                break;
            case ChatType.ChatType_Notice:
                textColor = new Color(1f, 0f, 0f);
                break;
            case ChatType.ChatType_Instance:
                textColor = new Color(0.81f, 0.43f, 0.06f);
                break;
        }
        m_TextLabel.color = textColor;
        m_TextLabel.text = _text;
    }

    public void DeleteText()
    {
        Destroy(this.gameObject);
    }

    public void DeleteCheck()
    {
        
    }
}
