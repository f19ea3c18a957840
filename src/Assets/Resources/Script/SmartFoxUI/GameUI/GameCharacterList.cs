/*
 * Fills one slot of the character selection list: SetCharacterData keeps the given entry in
 * m_MyData and writes the level with class name, the nickname and the camp label, while
 * CharacterDataDelete empties the labels and hides the slot. SetClick toggles the slot's
 * highlight.
 */
using UnityEngine;
using SyncClient;

public class GameCharacterList : MonoBehaviour
{
    public UILabel m_UserLevel;
    public UILabel m_UserName;
    public UILabel m_LogoutPosition;
    public GameObject m_ListClick;
    public ACharacterChoiceInfo m_MyData;

    public void SetCharacterData(ACharacterChoiceInfo _info, string _className)
    {
        if(_info == null)
            return;

        if(m_MyData != null)
            m_MyData = null;

        m_MyData = _info;

        SetLevel(_className);
        SetName();
        CampName(_info.CharCampKind);
    }

    public void CharacterDataDelete()
    {
        m_MyData = null;
        if(m_ListClick != null)
            m_ListClick.SetActive(false);

        if(m_UserLevel != null)
            m_UserLevel.text = string.Empty;

        if(m_UserName != null)
            m_UserName.text = string.Empty;

        if(m_LogoutPosition != null)
            m_LogoutPosition.text = string.Empty;

        if(gameObject.activeSelf)
            gameObject.SetActive(false);
    }

    public void SetClick(bool _isbool)
    {
        if(m_ListClick == null)
            return;

        m_ListClick.SetActive(_isbool);
    }

    private void SetLevel(string _className)
    {
        if(m_UserLevel == null)
            return;

        // For example, level 12 with class name Knight gives "Lv. 12 Knight".
        m_UserLevel.text = "Lv. " + m_MyData.Level.GetLeftValue() + " " + _className;
    }

    private void SetName()
    {
        if(m_UserName == null)
            return;

        m_UserName.text = m_MyData.Nick;
    }

    private void CampName(int _campKind)
    {
        if(m_LogoutPosition == null)
            return;

        // Camp kind 0 leaves the label as it is; any kind other than 1 or 2 sets it to null text.
        if(_campKind == 0)
            return;

        string campName = null;

        switch(_campKind)
        {
        case 1:
            campName = ExtensionTools.MyLanguageString("&1푸른 해안 주둔지&&2Blue Coast&");
            break;
        case 2:
            campName = ExtensionTools.MyLanguageString("&1해안 주둔지&&2Beach station&");
            break;
        }

        m_LogoutPosition.text = campName;
    }
}
