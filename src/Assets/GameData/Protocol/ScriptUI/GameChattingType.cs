/*
 * Stores one chat channel type as an inspector field on a button object.
 */
using UnityEngine;

public class GameChattingType : MonoBehaviour
{
    public SyncClient.ChatType m_ButtonChatType;
}
