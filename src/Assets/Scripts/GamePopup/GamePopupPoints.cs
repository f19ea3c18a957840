/*
 * Shows the currency displays for a popup header. All three objects are hidden first, then
 * View_Money shows only the money label and View_Total shows all three. Any other type leaves all
 * three hidden.
 */
using UnityEngine;

public class GamePopupPoints : MonoBehaviour
{
    public GameObject m_RyugenObject;
    public GameObject m_RubyObject;
    public GameObject m_MoneyLabelObject;

    public void SetPointActivity(TopPointViewType _type)
    {
        m_RyugenObject.SetActive(false);
        m_RubyObject.SetActive(false);
        m_MoneyLabelObject.SetActive(false);
        
        switch(_type)
        {
        case TopPointViewType.View_Money:
            m_MoneyLabelObject.SetActive(true);
            break;

        case TopPointViewType.View_Total:
            m_RyugenObject.SetActive(true);
            m_RubyObject.SetActive(true);
            m_MoneyLabelObject.SetActive(true);
            break;
        }
    }
}
