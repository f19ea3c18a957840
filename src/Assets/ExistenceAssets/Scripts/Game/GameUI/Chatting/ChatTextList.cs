/*
 * Holds the data for one chat entry: its type, sender, message and recipient, plus item fields and
 * a linked-item list that start as empty instances rather than null.
 */
using UnityEngine;
using System.Collections.Generic;
using SyncClient;

public class ChatTextList
{
    public ChattingTextType m_ChatTextType;
    public ChatType m_ChatType;

    public AClient m_SendClient;
    public string m_SendName;
    public string m_SendMessage;
	public string m_Receivename;

    public bool m_IsMyClient;
    public bool m_UseItem;
    public AItem m_Item = new AItem();
    public DB_GameItemData m_ItemData = new DB_GameItemData();
    public InventoryChangeItemType m_ItemChangeType;
    public List<AItem> m_LinkItams = new List<AItem>();

}
