/*
 * Shows or hides a center popup object: PostDataInit only turns it on, while PostData sets it to
 * the given state when the object is assigned.
 */
using UnityEngine;

public class GamePopupPost : MonoBehaviour
{
    public GameObject m_CenterPopup;

    /// <summary>
    /// 팝업 새로 올릴때 초기화
    /// </summary>
    public void PostDataInit()
    {
        if (m_CenterPopup.activeSelf == false)
        {
            m_CenterPopup.SetActive(true);
        }
    }

    public void PostData(bool _onoff)
    {
        if (m_CenterPopup != null)
        {
            m_CenterPopup.SetActive(_onoff);
        }
    }
}
