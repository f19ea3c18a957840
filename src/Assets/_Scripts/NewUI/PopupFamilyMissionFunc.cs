/*
 * Holds a character manager reference and a SetFamilyData method that does nothing.
 */
using UnityEngine;

public class PopupFamilyMissionFunc : MonoBehaviour
{
    public CharacterManager m_CharacterManager;

    public void SetFamilyData(SyncClient.AFamilyInfo _famil, SyncClient.ASocial _social)
    {

    }
}
