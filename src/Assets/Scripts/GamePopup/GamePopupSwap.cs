/*
 * Keeps one selected object in each of two independent groups, like radio buttons. SetClick and
 * SetClickTwo hide each active object in their array, show the one that matches the argument, and
 * remember it as the current selection.
 */
using UnityEngine;

public class GamePopupSwap : MonoBehaviour
{
    private GameObject m_SaveObject;
    private GameObject m_SaveObjectTwo;
    
    public GameObject[] m_ClickObject = new GameObject[3];
    public GameObject[] m_ClickObjectTwo = new GameObject[3];

    private void Start()
    {
        if (m_ClickObject.Length == 0)
            return;
    }

    private bool SetActiveFalse(GameObject _image)
    {
        // Clicking the object that is already selected returns false, so nothing changes and
        // m_SaveObject stays. An object missing from m_ClickObject leaves every entry hidden, yet
        // it is still saved as the selection.
        if (m_SaveObject == _image)
            return false; 

        for (int setSlotOff = 0; setSlotOff < m_ClickObject.Length; setSlotOff++)
        {
            if (m_ClickObject[setSlotOff].activeInHierarchy == true)
                m_ClickObject[setSlotOff].SetActive(false);

            if (m_ClickObject[setSlotOff] == _image)
                m_ClickObject[setSlotOff].SetActive(true);
        }

        return true;
    }

    public void SetClick(GameObject _image)
    {
        if (_image == null)
            return;
        
        if (SetActiveFalse(_image))
            m_SaveObject = _image;
    }

    private bool SetActiveFalseTwo(GameObject _image)
    {
        if (m_SaveObjectTwo == _image)
            return false; 
        
        for (int setSlotOff = 0; setSlotOff < m_ClickObjectTwo.Length; setSlotOff++)
        {
            if (m_ClickObjectTwo[setSlotOff].activeInHierarchy == true)
                m_ClickObjectTwo[setSlotOff].SetActive(false);
            
            if (m_ClickObjectTwo[setSlotOff] == _image)
                m_ClickObjectTwo[setSlotOff].SetActive(true);
        }

        return true;
    }

    public void SetClickTwo(GameObject _image)
    {
        if (_image == null)
            return;
        
        if (SetActiveFalseTwo(_image))
            m_SaveObjectTwo = _image;
    }
}
