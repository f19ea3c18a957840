/*
 * Holds per-panel state as plain fields with no behaviour of its own: an index, a use flag and
 * name, a buff list, the panel and object references, several anchor and save objects, and the
 * client it serves.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIPanelPoll : MonoBehaviour 
{

    public int m_MyIndex = 0;
    public bool m_IsUse = false;
    public string useName = string.Empty;

    public List<GameUIBuffInfo> m_BuffList = new List<GameUIBuffInfo>();

    public UIPanel m_ThisPanel = null;
    public GameObject m_ThisObject = null;

    public GameObject m_StatusUI = null;
    public GameObject m_QusetIcon = null;
    public GameObject m_AddMarkAnchor = null;
    public GameObject m_AddMarkSave = null;
    public GameObject m_StanceChangeAnchor = null;
    public GameObject m_StanceChangeSave = null;
    public GameObject m_TalkBoxAnchor = null;
    public GameObject m_TalkBoxSave = null;
    public GameObject m_BuffListPanel = null;

    public SyncClient.AClient m_UseClient = null;
}
