/*
 * Queues and displays section event notices of three kinds: level-up events, a quest start notice
 * and a subjugation start or end notice. The Set methods only store pending data: level-up matches
 * go into m_LevelUpSectionList, and the quest and subjugation notices each go into a single field
 * that replaces the previous one. A coroutine started by SectionManagerOnoff calls EventCheck
 * every m_EventCheckTime seconds. EventCheck waits while a level-up, tutorial or loading screen is
 * open, then turns pending level-up entries into new grid rows and loads the other two notices
 * into fixed list objects. Rows and moving icons report back through EventActionEnd and
 * EventIconActionEnd, which destroy them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SyncClient;

public class SectionEventManager : MonoBehaviour
{
    public NetworkManager m_NetworkManager;
    public GamePopupManager m_PopupManager;
    public UIManager m_UiManager;
    public TutorialManager m_TutorialManager;
    public GameNpcTalktManager m_QuestManager;

    public GameObject m_MyObject;
    public GameObject m_LevelUpEventObject;
    public GameObject m_TutorealEventObject;
    public GameObject m_LoadingPopupObject;

    /// <summary>
    /// Pending level-up events not yet shown; EventCheck moves them into m_EventObjectList.
    /// </summary>
    List<DB_SectionEvent> m_LevelUpSectionList = new List<DB_SectionEvent>();
    /// <summary>
    /// Rows currently on screen in the grid. Each is destroyed when it reports its end or when the
    /// manager is reset.
    /// </summary>
    List<SectionEventList> m_EventObjectList = new List<SectionEventList>();
    List<SectionEventMoveIcon> m_EventIconObjectList = new List<SectionEventMoveIcon>();

    /// <summary>
    /// Pending quest start notice, or null. EventCheck clears it once shown.
    /// </summary>
    DB_SectionEvent m_QuestSectionList;
    DB_SectionEvent m_SubjugationSectionList;

    public float m_EventCheckTime;

    /// <summary>
    /// Handle of the running CheckEvent, kept so it can be stopped.
    /// </summary>
    Coroutine m_CheckEventCoroutine;


    public UIScrollView m_ScrollView;
    public UIGrid m_Guid;
    public GameObject m_LevelUpListObject;
    public GameObject m_QuestListObject;
    public GameObject m_SubjugationListObject;

    public GameObject m_MoveIconParent;
    public GameObject m_EventMoveIconObject;

    /// <summary>
    /// Turning on and turning off both first discard pending level-up data and destroy every row
    /// and icon. Turning on then starts a new polling coroutine; turning off stops the stored one.
    /// Pending quest and subjugation notices are kept.
    /// </summary>
    public void SectionManagerOnoff(bool _isOnOff)
    {
        m_LevelUpSectionList.Clear();

        if (m_EventObjectList.Count != 0)
        {
            for (int i = 0; i < m_EventObjectList.Count; i++)
            {
                // Entries whose object is already gone are skipped; the list is cleared afterwards
                // either way.
                if (m_EventObjectList[i].gameObject != null)
                    Destroy(m_EventObjectList[i].gameObject);
            }
        }

        m_EventObjectList.Clear();

        if (m_EventIconObjectList.Count != 0)
        {
            for (int i = 0; i < m_EventIconObjectList.Count; i++)
            {
                if (m_EventIconObjectList[i].gameObject != null)
                    Destroy(m_EventIconObjectList[i].gameObject);
            }
        }

        m_EventIconObjectList.Clear();

        if (_isOnOff)
            m_CheckEventCoroutine = StartCoroutine(CheckEvent());
        else if (m_CheckEventCoroutine != null)
        {
            StopCoroutine(m_CheckEventCoroutine);
            m_CheckEventCoroutine = null;
        }
    }

    IEnumerator CheckEvent()
    {
        bool isBool = true;
        // The loop has no exit of its own; it runs until SectionManagerOnoff(false) stops it.
        while (isBool)
        {
            yield return new WaitForSeconds(m_EventCheckTime);

            // Every branch calls EventCheck. The nesting only decides when to hide m_MyObject,
            // which happens when no pending level-up data, rows or icons remain.
            if (m_LevelUpSectionList.Count != 0)
            {
                    EventCheck();
            }
            else
            {
                if ( m_EventObjectList.Count != 0 )
                {
                    EventCheck();
                }
                else
                {
                    if ( m_EventIconObjectList.Count != 0 )
                    {
                        EventCheck();
                    }
                    else
                    {
                        if (m_MyObject.activeSelf)
                            m_MyObject.SetActive(false);

                        EventCheck();
                    }
                }
            }

            
        }

        yield return null;
    }

    /// <summary>
    /// Collects the level-up events that fit the given client's race, class and current level.
    /// </summary>
    public void SetLevelUpEvent(SyncClient.AClient _client)
    {
        if (_client == null)
            return;

        // Clients with CSTATUS 2 get no level-up events; the quest and subjugation setters skip
        // the same status.
        if (_client.m_UserCon.CSTATUS == 2)
            return;

        // An event matches when its Race and Class are 0 or equal the player's, and its Level is
        // not negative and equals the current level. For example, Race 0, Class 2, Level 10 fits a
        // class 2 player of any race at level 10.
        foreach (KeyValuePair<int, DB_SectionEvent> list in m_NetworkManager.m_GameData.m_SectionEvent)
        {
            if (list.Value == null)
                continue;

            if( list.Value.Race != 0 )
            {
                if (list.Value.Race != _client.m_UserCon.RACE) continue;
                
            }

            if (list.Value.Class != 0)
            {
                if (list.Value.Class != _client.m_UserCon.ACLASS) continue;
                
            }


            if (list.Value.Level < 0)
                continue;

            if (list.Value.Level != _client.m_UserCon.LEVEL.GetLeftValue())
                continue;

            // Matches are appended after any entries still pending from an earlier call.
            m_LevelUpSectionList.Add(list.Value);
        }

        if (m_LevelUpSectionList.Count == 0)
            return;


        // Sorted by ascending PriorityKind, so lower values become rows first in EventCheck.
        m_LevelUpSectionList.Sort(delegate(DB_SectionEvent i, DB_SectionEvent r)
        {
            return i.PriorityKind.CompareTo(r.PriorityKind);
        });

        // The panel is turned on here and is only turned off by CheckEvent once nothing remains.
        if ( !m_MyObject.activeSelf)
            m_MyObject.SetActive(true);
    }


    public void SetQuestStartEvent(int _index)
    {
        if (m_NetworkManager.m_MyClient == null)
            return;

        if (m_NetworkManager.m_MyClient.m_UserCon.CSTATUS == 2)
            return;

        // If event 1001 is already pending as a level-up entry, the quest notice is not queued a
        // second time.
        if (m_LevelUpSectionList.Count != 0)
        {
            for (int i = 0; i < m_LevelUpSectionList.Count; i++)
            {
                if ( m_LevelUpSectionList[i].Idx == 1001 )
                    return;
            }
        }

        DB_SectionEvent sectionEvent = null;
        // Event 1001 is the quest start entry. Its Name is overwritten with the quest's name,
        // which also changes the shared entry in the game data dictionary.
        if (!m_NetworkManager.m_GameData.m_SectionEvent.TryGetValue(1001, out sectionEvent))
            return;


        QuestParchMent questParchMent = null;
        questParchMent = m_QuestManager.GetQusetIndexToParchMent(_index);

        if (questParchMent == null)
            return;
        
        sectionEvent.Name = questParchMent.m_Name;

        m_QuestSectionList = sectionEvent;
    }

    public void SetSubjugationEvent( bool _isStart, string _monsterName )
    {

        if (m_NetworkManager.m_MyClient == null)
            return;

        if (m_NetworkManager.m_MyClient.m_UserCon.CSTATUS == 2)
            return;
        
        // 1002 is the start notice and 1003 the end notice. Both take the monster name as their
        // Name, again changing the shared dictionary entry.
        int index = 1002;
        if (!_isStart)
            index = 1003;


        DB_SectionEvent sectionEvent = null;
        if (!m_NetworkManager.m_GameData.m_SectionEvent.TryGetValue(index, out sectionEvent))
            return;

        sectionEvent.Name = _monsterName;

        m_SubjugationSectionList = sectionEvent;
    }

    void EventCheck()
    {
        // Nothing is shown while a level-up, tutorial or loading screen is active; pending data
        // waits for the next tick.
        if (m_LevelUpEventObject.activeSelf)
            return;

        if (m_TutorealEventObject.activeSelf)
            return;

        if (m_LoadingPopupObject.activeSelf)
            return;

        bool isValue = false;
        
        if (m_LevelUpSectionList.Count != 0)
            isValue = true;

        if (m_QuestSectionList != null)
            isValue = true;

        if (m_SubjugationSectionList != null)
            isValue = true;

        if (!isValue)
            return;

        if (m_LevelUpSectionList.Count == 0)
        {
        }
        else
        {
            for (int i = 0; i < m_LevelUpSectionList.Count; i++)
            {
                if (m_LevelUpSectionList[i] == null)
                    continue;

                // Each pending level-up event gets a new row under the grid. The row receives this
                // manager so it can call EventActionEnd when done.
                GameObject ob = NGUITools.AddChild(m_Guid.gameObject, m_LevelUpListObject);
            
                if ( ob == null )
                    continue;

                SectionEventList list = ob.GetComponent<SectionEventList>();
                list.SetEventData(GetComponent<SectionEventManager>() , m_LevelUpSectionList[i] , m_UiManager.GetItemAtlase(m_LevelUpSectionList[i].ImageAtlas));


                // Removing the entry shifts the rest down, and i-- keeps the loop on the same
                // index. With 3 entries, each is handled at index 0 and the list ends empty.
                m_LevelUpSectionList.Remove(m_LevelUpSectionList[i]);
                m_EventObjectList.Add( list );
                i--;
            }

            // Rows were added, so the grid is laid out again.
            ScrollViewReset();
        }


        if (m_QuestSectionList == null)
        {
        }
        else
        {
            // Quest and subjugation notices each reuse one fixed list object instead of new rows,
            // so a newer notice replaces the one shown.
            SectionEventList list = m_QuestListObject.GetComponent<SectionEventList>();
            list.SetEventData(GetComponent<SectionEventManager>(), m_QuestSectionList, m_UiManager.GetItemAtlase(m_QuestSectionList.ImageAtlas));
            m_QuestSectionList = null;

            if (!m_QuestListObject.activeSelf)
                m_QuestListObject.SetActive(true);
        }


        if (m_SubjugationSectionList == null)
        {

        }
        else
        {
            SectionEventList list = m_SubjugationListObject.GetComponent<SectionEventList>();
            list.SetEventData(GetComponent<SectionEventManager>(), m_SubjugationSectionList, m_UiManager.GetItemAtlase(m_SubjugationSectionList.ImageAtlas));
            m_SubjugationSectionList = null;

            if (!m_SubjugationListObject.activeSelf)
                m_SubjugationListObject.SetActive(true);
        }
}

    

    /// <summary>
    /// Called by a finished row. It removes only the first matching entry, destroys its object and
    /// lays out the grid again.
    /// </summary>
    public void EventActionEnd(SectionEventList _list)
    {
        if (_list == null)
            return;


        if (m_EventObjectList.Count == 0)
            return;

        for (int i = 0; i < m_EventObjectList.Count; i++)
        {
            if ( m_EventObjectList[i] == _list)
            {
                Destroy(m_EventObjectList[i].gameObject);

                m_EventObjectList.Remove(m_EventObjectList[i]);
                break;
            }
        }
        
        ScrollViewReset();
    }

    /// <summary>
    /// Same as EventActionEnd but for moving icons, and without a grid relayout because icons are
    /// not in the grid.
    /// </summary>
    public void EventIconActionEnd( SectionEventMoveIcon _icon)
    {
        if (_icon == null)
            return;

        if (m_EventIconObjectList.Count == 0)
            return;

        for (int i = 0; i < m_EventIconObjectList.Count; i++)
        {
            if (m_EventIconObjectList[i] == _icon)
            {
                Destroy(m_EventIconObjectList[i].gameObject);

                m_EventIconObjectList.Remove(m_EventIconObjectList[i]);
                break;
            }
        }
    }

    /// <summary>
    /// Registers this manager's method named _funcName to run when the object's TweenAlpha
    /// finishes, passing the object as its single argument. The object must have a TweenAlpha, and
    /// the method must take one GameObject.
    /// </summary>
    void SetButton( GameObject ob , string _funcName)
    {
        if (ob == null)
            return;

        EventDelegate Event = new EventDelegate(GetComponent<SectionEventManager>(), _funcName);

        EventDelegate.Parameter parm = new EventDelegate.Parameter();
        parm.obj = ob;
        parm.expectedType = typeof(GameObject);

        Event.parameters[0] = parm;

        EventDelegate.Add(ob.GetComponent<TweenAlpha>().onFinished, Event);

    }

    /// <summary>
    /// Lays out the grid again and moves the scroll view back to its start.
    /// </summary>
    void ScrollViewReset()
    {
        m_Guid.Reposition();
        m_ScrollView.ResetPosition();
    }

    /// <summary>
    /// Destroys every row and icon but leaves pending level-up, quest and subjugation data and the
    /// coroutine in place.
    /// </summary>
    public void EventAllDelete()
    {
        if (m_EventObjectList.Count != 0)
        {
            for (int i = 0; i < m_EventObjectList.Count; i++)
            {
                if (m_EventObjectList[i].gameObject != null)
                    Destroy(m_EventObjectList[i].gameObject);
            }

            m_EventObjectList.Clear();
        }

        if (m_EventIconObjectList.Count != 0)
        {
            for (int i = 0; i < m_EventIconObjectList.Count; i++)
            {
                if (m_EventIconObjectList[i].gameObject != null)
                    Destroy(m_EventIconObjectList[i].gameObject);
            }

            m_EventIconObjectList.Clear();
        }
    }


    /// <summary>
    /// Spawns one moving icon with fixed sample data and no manager, so the icon keeps whatever
    /// m_SectionManager it already has.
    /// </summary>
    public void TestButton()
    {
         GameObject ob = NGUITools.AddChild(m_MoveIconParent, m_EventMoveIconObject);

        if ( m_EventIconObjectList == null )
            return;

        DB_SectionEvent sectionEvent = new DB_SectionEvent();

        sectionEvent.EventKind = 1;
        UIAtlas atlase = m_UiManager.GetItemAtlase((int)1);
        
        sectionEvent.ImageAtlas = 1;
        sectionEvent.ImageName = "skill_warrior1";
        
        SectionEventMoveIcon icon = ob.GetComponent<SectionEventMoveIcon>();
        icon.SetIconMoveEventData(null, sectionEvent, atlase);
    }



}
