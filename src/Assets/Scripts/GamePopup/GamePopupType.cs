/*
 * Tags a popup object with the PopupType it represents.
 */
using UnityEngine;

public class GamePopupType : MonoBehaviour
{
    public PopupType m_ThisPopup;
}
