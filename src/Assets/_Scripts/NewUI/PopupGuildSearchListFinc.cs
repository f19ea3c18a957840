/*
 * One row in a guild search list. Column 0 is parsed as a long guild index, so a non-numeric value
 * throws FormatException. Column 1 is the name shown on the label.
 */
using UnityEngine;

public class PopupGuildSearchListFinc : MonoBehaviour
{
    public UILabel m_GuildListName;
    public GameObject m_GuildListClickIamge;

    public long m_SeleteRowIndex = 0;
    public string m_SeleteRowName = string.Empty;

    public void SetSearchData(SyncClient.AResultSelectRow _data)
    {
        m_SeleteRowIndex = long.Parse(_data.Columns[0]);
        m_SeleteRowName = _data.Columns[1];

        if(m_GuildListName != null)
            m_GuildListName.text = m_SeleteRowName;
    }
}
