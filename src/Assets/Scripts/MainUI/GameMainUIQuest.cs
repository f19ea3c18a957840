/*
 * Fills one quest tracker entry on the main UI from MainUIData. The entry has a localized quest
 * name, mission lines shown as text or progress counts, and either a complete icon or a numbered
 * marker. QuestDataDelete clears the labels and hides the entry along with its own game object.
 * The data-taking SetQuestData stores the data first because the mission overload reads
 * m_UseUIData.m_QuestInfo.
 */
using UnityEngine;

public class GameMainUIQuest : MonoBehaviour
{
    public UILabel m_NameLabel;
    public UILabel[] m_MissionLabels;

    public GameObject m_QuestCompleteIcon;
    public GameObject m_QuestDoingIcon;

    public GameObject m_QuestNumber;
    public UILabel m_QuestNumberLabel;

    public NpcTalkStatus m_Status;

    public UIDragScrollView m_ScrollView;

    public MainUIData m_UseUIData;

    public void SetQuestData(MainUIData _data)
    {
        // This must be assigned before the overload below runs, since that overload takes mission
        // texts from m_UseUIData.
        m_UseUIData = _data;

        SetQuestData(m_UseUIData.m_DoingQuestData, m_UseUIData.m_QuestParchMent);
        SetQuestStatus(m_UseUIData.m_QuestStatus, m_UseUIData.m_QuestListNumber);
    }

    public void QuestDataDelete()
    {
        m_UseUIData = null;
        
        m_NameLabel.text = string.Empty;
        m_Status = NpcTalkStatus.QuestNone;
        
        MissionListInit();
        
        if (m_NameLabel.gameObject.activeSelf)
            m_NameLabel.gameObject.SetActive(false);
        
        if (m_QuestNumber.activeSelf)
            m_QuestNumber.SetActive(false);
        
        if (m_QuestCompleteIcon.activeSelf)
            m_QuestCompleteIcon.SetActive(false);
        
        if (this.gameObject.activeSelf)
            this.gameObject.SetActive(false);
    }

    private void MissionListInit()
    {
        for (int i = 0; i < m_MissionLabels.Length; i++)
        {
            m_MissionLabels[i].text = string.Empty;

            if (m_MissionLabels[i].gameObject.activeSelf)
                m_MissionLabels[i].gameObject.SetActive(false);
        }
    }

    // 메인UI1 - Doing Quset
    public void SetQuestData(SyncClient.AQuestDoing _doingQuest, QuestParchMent _parchMent)
    {
        // Labels are cleared first, so lines from a previous quest do not remain.
        MissionListInit();

        int _number = 0;

        // A scroll index of 0 skips all missions, and only the name is shown.
        if (_parchMent.m_Idx != 0)
        {
            for (int i = 0; i < _doingQuest.MissionList.Length; i++)
            {
                string[] _mission = new string[0];
                
                // Mission texts are localized per mission i. Null or empty entries stay null in
                // _mission and are skipped below.
                if (m_UseUIData.m_QuestInfo.m_MisstionMent[i].Length != 0)
                {
                    _mission = new string[m_UseUIData.m_QuestInfo.m_MisstionMent[i].Length];
                    for (int j = 0; j < m_UseUIData.m_QuestInfo.m_MisstionMent[i].Length; j++)
                    {
                        if (m_UseUIData.m_QuestInfo.m_MisstionMent[i][j] == string.Empty || m_UseUIData.m_QuestInfo.m_MisstionMent[i][j] == null)
                            continue;

                        _mission[j] = m_UseUIData.m_QuestInfo.m_MisstionMent[i][j].MyLanguageString();
                    }
                }

                switch((QuestMissionKind)(byte)_doingQuest.MissionList[i].MissionKind)
                {
                    // 퀘스트 자체 완료
                    case QuestMissionKind.Kind_None:

                        for (int j = 0; j < _mission.Length; j++)
                        {
                            if (_mission[j] == string.Empty || _mission[j] == null)
                                continue;

                            // _number counts filled labels across all missions. m_MissionLabels
                            // needs at least as many entries as there are non-empty lines.
                            m_MissionLabels[_number].text = _mission[j];
                            _number++;
                        }

                        break;
                        
                    // 서버데이터값 조회
                    case QuestMissionKind.Kind_Npc:
                    case QuestMissionKind.Kind_Item:

                        for (int j = 0; j < _mission.Length; j++)
                        {
                            if (_mission[j] == string.Empty || _mission[j] == null)
                                continue;

                            string _dataMent = _mission[j];

                            // The done count is clamped to the required count and written back
                            // into the mission data. For example, done 5 with required 3 becomes
                            // 3.
                            if (_doingQuest.MissionList[i].MissionDoneCount > _doingQuest.MissionList[i].MissionCount)
                                _doingQuest.MissionList[i].MissionDoneCount = _doingQuest.MissionList[i].MissionCount;

                            // The done count and the required count are passed to the template as
                            // format arguments 0 and 1.
                            _dataMent = string.Format(_dataMent, _doingQuest.MissionList[i].MissionDoneCount, _doingQuest.MissionList[i].MissionCount);

                            // A finished mission's line is wrapped in a grey colour tag, and an
                            // unfinished one in white.
                            if (_doingQuest.MissionList[i].MissionDoneCount >= _doingQuest.MissionList[i].MissionCount)
                                _dataMent = "[AEAEAE]" + _dataMent + "[-]";
                            else
                                _dataMent = "[FFFFFF]" + _dataMent + "[-]";

                            m_MissionLabels[_number].text = _dataMent;
                            _number++;
                        }
                        break;

                    case QuestMissionKind.Kind_Unique:
                        break;
                }
            }
        }

        if (m_NameLabel != null)
        {
            m_NameLabel.text = _parchMent.m_Name.MyLanguageString();

            if (!m_NameLabel.gameObject.activeSelf)
                m_NameLabel.gameObject.SetActive(true);
        }

        // Only labels that received text are activated.
        for (int i = 0; i < m_MissionLabels.Length; i++)
        {
            if (m_MissionLabels[i].text != string.Empty)
                m_MissionLabels[i].gameObject.SetActive(true);
        }
    }

    public void SetQuestStatus(NpcTalkStatus _status, int _number)
    {
        // QuestNone is ignored, so the previous status and icons remain.
        if (_status == NpcTalkStatus.QuestNone)
            return;

        m_Status = _status;

        // A completed quest shows the complete icon and hides the number. Any other status shows
        // _number and hides the complete icon.
        if (_status == NpcTalkStatus.QuestComplete)
        {
            m_QuestCompleteIcon.SetActive(true);

            if (m_QuestNumber.activeSelf)
                m_QuestNumber.SetActive(false);

            return;
        }

        m_QuestNumberLabel.text = _number.ToString();
        m_QuestNumber.SetActive(true);

        if (m_QuestCompleteIcon.activeSelf)
            m_QuestCompleteIcon.SetActive(false);
    }
}
