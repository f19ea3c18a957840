/*
 * Runs a queue of level-based tutorials. SetTutorialEvent fills m_TutorialEventList with parchment
 * indices for the player's level, and a 0.4-second polling coroutine started in Start passes them
 * to TutorialEventProgress. TutorialEventProgress first asks through a start popup and then shows
 * one parchment per call through TutorialViewData. A shown parchment keeps m_IsEventProgress true
 * until a touch handler, the auto-end timer or a skip clears it, and only then can the next poll
 * show the following entry. Chained parchments open through Invoke timers, and CharacterLogoutInit
 * resets all state and UI once the queue is empty while the tutorial is still on screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SyncClient;

public class TutorialManager : MonoBehaviour
{
    public NetworkManager m_NetworkManager;
    public GamePopupManager m_PopupManager;
    public NGUI_Joystick m_Joystick;
    public GameObject m_LevelUpEventObject;
    public GameObject m_SectionEventObject;
    public GameObject m_LoadingEventObject;
    public GameObject m_TutorialStartPopup;
    public UILabel m_TutorialStartLabel;
    public GameObject m_TutorialObject;
    public UIPanel m_ClippingPanel;
    public UILabel m_MainMentLabel;
    public UILabel m_NormalMentEventLabel;
    public UILabel m_NormalMentBackGroundLabel;
    public TweenAlpha m_NormalMentEvent;
    public UILabel m_TipMentLabel;
    /// <summary>
    /// The parchment now on screen; it is null between parchments and after TutorialEventInit.
    /// </summary>
    private DB_TutorialParchment m_CurrnetTutorial;
    /// <summary>
    /// Key in m_TutorialEventList of the tutorial being played; 0 means none, so
    /// TutorialEventProgress may take whichever entry comes first.
    /// </summary>
    private int m_CurrentTutorialIndex = 0;        
    /// <summary>
    /// True while a parchment is showing; the polling coroutine does nothing until a handler such
    /// as HandPointButton, FullScreenTouchButton or AutonEndTutorial clears it.
    /// </summary>
    private bool m_IsEventProgress = false;
    /// <summary>
    /// Set when the player accepts the start popup; without it TutorialEventProgress keeps offering
    /// the popup instead of showing parchments.
    /// </summary>
    private bool m_EventStartCheck = false;

    /// <summary>
    /// Pointer objects indexed by a parchment's HandPointType.
    /// </summary>
    public List<GameObject> m_HandPoints = new List<GameObject>();
    /// <summary>
    /// Maps a tutorial Idx to the parchment indices still to show, consumed from the front.
    /// </summary>
    private Dictionary<int, List<int>> m_TutorialEventList = new Dictionary<int, List<int>>();

    private string[] m_TextDialogList;
    public float m_TextEventTime = 0f;

    void Start()
    {
        StartCoroutine(TutorialEventCheck());
    }

    private IEnumerator TutorialEventCheck()
    {
        bool m_IsCoroutineBool = true;

        while(m_IsCoroutineBool)
        {
            // The loop flag is never cleared, so this polling lasts as long as the component's
            // coroutines run.
            yield return new WaitForSeconds(0.4f);

            // The order of checks sets priority: level-up and section events and a parchment in
            // progress all postpone the tutorial, and the empty-queue reset only runs when none of
            // them is active.
            if(m_LevelUpEventObject.activeSelf)
                continue;

            if(m_SectionEventObject.activeSelf)
                continue;

            if(m_IsEventProgress)
                continue;

            // An empty queue with the tutorial object still visible means the last parchment was
            // finished or skipped, so everything is reset.
            if(m_TutorialEventList.Count == 0)
            {
                if(m_TutorialObject.activeSelf)
                    CharacterLogoutInit(); //튜토리얼 완료 또는 종료 이벤트

                continue;
            }

            TutorialEventProgress();
        }
    }

    public void CharacterLogoutInit()
    {
        // Clears the on-screen parchment first, then the queue and flags, so the next
        // SetTutorialEvent starts clean, including the start-popup confirmation.
        TutorialEventInit();
        m_TutorialEventList.Clear();

        m_IsEventProgress = false;
        m_EventStartCheck = false;
        m_CurrentTutorialIndex = 0;

        m_Joystick.SetIsCharacterControll(false);
        m_TutorialStartPopup.SetActive(false);
        m_TutorialObject.SetActive(false);
    }

    /// <summary>
    /// Returns every tutorial widget to its idle state; the event label's x goes back to 0, so the
    /// left shift applied in TutorialViewData never accumulates.
    /// </summary>
    private void TutorialEventInit()
    {
        m_CurrnetTutorial = null;

        m_ClippingPanel.clipping = UIDrawCall.Clipping.None;
        m_TextDialogList = null;
        m_MainMentLabel.text = string.Empty;
        m_NormalMentEventLabel.text = string.Empty;
        m_NormalMentEventLabel.alpha = 1f;
        m_NormalMentBackGroundLabel.text = string.Empty;
        m_NormalMentBackGroundLabel.enabled = true;
        m_NormalMentEvent.enabled = false;
        m_NormalMentEventLabel.gameObject.transform.localPosition = new Vector2(0f, m_NormalMentEventLabel.gameObject.transform.localPosition.y);

        if(m_NormalMentEvent.gameObject.activeSelf)
            m_NormalMentEvent.gameObject.SetActive(false);

        m_TipMentLabel.text = string.Empty;

        if(m_TipMentLabel.gameObject.activeSelf)
            m_TipMentLabel.gameObject.SetActive(false);

        for(int i = 0; i < m_HandPoints.Count; ++ i)
        {
            if(m_HandPoints[i].activeSelf)
                m_HandPoints[i].SetActive(false);
        }
    }

    /// <summary>
    /// Acts only while the start popup is shown, and then abandons the whole tutorial through
    /// CharacterLogoutInit.
    /// </summary>
    public void TutorialStartPopupOnOff()
    {
        if(!m_TutorialStartPopup.activeSelf)
            return;

        CharacterLogoutInit();
    }

    /// <summary>
    /// Checks once a second until the player data, main UI and local character are ready. It stops
    /// for good if a tutorial event value is already saved or the character is not level 1;
    /// otherwise it queues that level's tutorials once.
    /// </summary>
    public IEnumerator NewAccountEvent()
    {
        bool isBool = true;
        while(isBool)
        {
            yield return new WaitForSeconds(1f);

            if(m_NetworkManager.m_OptionManager == null)
                continue;

            if(m_NetworkManager.m_OptionManager.m_MyDataFile.TutorialEvent != 0)
                yield break;

            if(!m_NetworkManager.m_UIManager.m_MainUIOnOff)
                continue;

            if(m_NetworkManager.m_MyClient == null)
                continue;

            if(m_NetworkManager.m_MyClient.m_Avatar == null)
                continue;

            if(m_NetworkManager.m_MyClient.m_UserCon == null)
                continue;

            if(m_NetworkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue() != 1)
                yield break;

            SetTutorialEvent(m_NetworkManager.m_MyClient);
            yield break;
        }
    }

    /// <summary>
    /// Rebuilds the queue for the client's current level, only for characters with no rebirths and
    /// only if the tutorial table has an entry keyed by that level; the looked-up entry itself is
    /// overwritten by the loop below.
    /// </summary>
    public void SetTutorialEvent(AClient _client)
    {
        if(m_NetworkManager.m_GameData == null)
            return;

        if(m_NetworkManager.m_GameData.m_Tutorial == null)
            return;

        if(_client.m_UserCon.REBORNCOUNT != 0)
            return;

        DB_Tutorial tempTutorial = null;
        
        if(!m_NetworkManager.m_GameData.m_Tutorial.TryGetValue((int)_client.m_UserCon.LEVEL.GetLeftValue(), out tempTutorial))
            return;
        
        if(m_TutorialEventList.Count != 0)
            m_TutorialEventList.Clear();

        //레벨업 튜토리얼 이벤트 
        foreach(KeyValuePair<int,DB_Tutorial> dbTutorial in m_NetworkManager.m_GameData.m_Tutorial)
        {
            tempTutorial = dbTutorial.Value;

            if(tempTutorial == null)
                continue;

            if(tempTutorial.Level != _client.m_UserCon.LEVEL.GetLeftValue())
                continue;

            // Tutorials below the saved TutorialEvent value are skipped; for example, a saved 5
            // skips level-3 entries but keeps level-5 ones.
            if(m_NetworkManager.m_OptionManager.m_MyDataFile.TutorialEvent > tempTutorial.Level)
                continue;

            // A repeated tutorial Idx stops the whole scan rather than skipping just that entry.
            if(m_TutorialEventList.ContainsKey(tempTutorial.Idx))
                break;

            List<int> m_TempList = new List<int>();

            // Zero kinds and kinds with no parchment row are dropped, so a tutorial may be queued
            // with an empty list, which TutorialEventProgress later removes.
            for(int i = 0; i < tempTutorial.TutorialKind.Length; ++ i)
            { 
                if(tempTutorial.TutorialKind[i] == 0)
                    continue;

                DB_TutorialParchment tempParchment = null;

                if(!m_NetworkManager.m_GameData.m_TutorialParchment.TryGetValue(tempTutorial.TutorialKind[i], out tempParchment))
                    continue;

                m_TempList.Add(tempParchment.Idx);
            }

            m_TutorialEventList.Add(tempTutorial.Idx, m_TempList);   
        }

        if(m_TutorialEventList.Count == 0)
            return;
    }

    /// <summary>
    /// Advances the queue by at most one step per call: it removes an emptied tutorial, shows the
    /// start popup, or displays the next parchment, and then stops.
    /// </summary>
    public void TutorialEventProgress()
    {
        if(m_TutorialEventList.Count == 0)
            return;

        foreach(KeyValuePair<int,List<int>> eventList in m_TutorialEventList)
        {
            if(eventList.Value == null)
                continue;

            if(eventList.Value.Count == 0)
            {
                // Breaking right after Remove keeps the foreach from moving on over a dictionary
                // that has just changed, which would throw.
                m_TutorialEventList.Remove(eventList.Key);
                break;
            }

            // While a tutorial is in progress, only its own entry may continue; any other key ends
            // this call.
            if(m_CurrentTutorialIndex != 0 && eventList.Key != m_CurrentTutorialIndex)
                break;

            // On the first pass the player is asked; the popup waits until no other popup is open
            // and the client is in the Order_Game state.
            if(!m_TutorialObject.activeSelf && !m_EventStartCheck)
            {
                if(m_PopupManager.m_OpenPopup != null)
                    break;

                if(m_NetworkManager.m_OrderType != ClientOrderType.Order_Game)
                    break;

                if(m_TutorialStartPopup.activeSelf)
                    break;
            
                TutorialDataUpdate();
                m_TutorialStartLabel.text = ExtensionTools.MyLanguageString("&1튜토리얼을 보시겠습니까?&&2Would you like to see a tutorial?&");
                m_TutorialStartPopup.SetActive(true);

                break;
            }

            // Only the first parchment is taken because the body returns; Remove drops that value
            // from the front, so the next call shows the one after it.
            for(int i = 0; i < eventList.Value.Count; ++ i)
            {
                TutorialViewData(eventList.Value[i]);
                eventList.Value.Remove(eventList.Value[i]);
                m_CurrentTutorialIndex = eventList.Key;
                m_IsEventProgress = true;

                // The first parchment opens the tutorial layer, closes any open popup and records
                // progress; later parchments reuse the layer that is already visible.
                if(!m_TutorialObject.activeSelf)
                {
                    if(m_PopupManager.m_OpenPopup != null)
                        m_PopupManager.ClosePopup();

                    m_Joystick.SetIsCharacterControll(true);


                    TutorialDataUpdate();

                    m_TutorialObject.SetActive(true);
                }
            
                return;
            }
        }
    }

    public void TutorialStartOk()
    {
        // Ignored while the loading object is shown. Setting m_EventStartCheck lets the next poll
        // go straight to the first parchment.
        if(m_LoadingEventObject.activeSelf)
            return;

        // 모션이 자동으로 열리는것때문에 모션창 종료
        m_EventStartCheck = true;
        m_TutorialStartPopup.SetActive(false);
        if(m_PopupManager.m_MotionList.activeSelf)
            m_PopupManager.m_MotionList.SetActive(false);
    }

    public void TutorialStartNo()
    {
       // Declining drops the whole queue, so the poll finds it empty; the tutorial object was
       // never shown, so no reset runs.
       m_EventStartCheck = false;
       m_TutorialEventList.Clear();
       m_TutorialStartPopup.SetActive(false);
    }

    /// <summary>
    /// Passes the local user's UUID hash and current level to the option manager's
    /// MyDataEventTypeUpdate; it does nothing before the local client exists.
    /// </summary>
    private void TutorialDataUpdate()
    {
        if(m_NetworkManager.m_MyClient == null)
            return;

        m_NetworkManager.m_OptionManager.MyDataEventTypeUpdate(m_NetworkManager.m_MyClient.m_UserCon.UUID.GetJHash(), 
            (int)m_NetworkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue());
    }

    private void TutorialViewData(int _idx)
    {
        // Clears the previous parchment first; an unknown index leaves the tutorial blank with
        // m_CurrnetTutorial null.
        TutorialEventInit();
        DB_TutorialParchment tempParchment = null;

        if(!m_NetworkManager.m_GameData.m_TutorialParchment.TryGetValue(_idx, out tempParchment))
            return;
        
        m_CurrnetTutorial = tempParchment;
        
        m_MainMentLabel.text = SetText(tempParchment.MainMent);

        string temMent = SetText(tempParchment.NormalMent);
        m_NormalMentBackGroundLabel.text = temMent;
        m_NormalMentBackGroundLabel.enabled = false; //실루엣 명시용 라벨이라 비활성화
        
        // Shifts the event label left by half the hidden background label's width, starting from
        // the x of 0 set in TutorialEventInit; a 200-wide background puts it at x -100.
        m_NormalMentEventLabel.gameObject.transform.localPosition -= new Vector3(m_NormalMentBackGroundLabel.width * 0.5f, 0, 0);
        m_NormalMentEventLabel.text  = temMent;
        
        if(temMent != string.Empty)
            m_NormalMentEventLabel.gameObject.SetActive(true);

        // The alpha tween only runs for non-empty normal text whose NormalMentEventType is
        // nonzero.
        if(temMent != string.Empty && tempParchment.NormalMentEventType != 0)
            m_NormalMentEvent.enabled = true;

        NGUITools.AddWidgetCollider(m_NormalMentEventLabel.gameObject);

        m_TipMentLabel.text = SetText(tempParchment.TipMent);

        if(m_TipMentLabel.text != string.Empty)
            m_TipMentLabel.gameObject.SetActive(true);

        // A parchment either chains to ConnectIdx after ConnectDelay seconds or, without a chain,
        // ends itself after AutoEndTutorial seconds. Pending calls are cancelled first, so at most
        // one timer of each kind is waiting.
        if(tempParchment.ConnectIdx != 0)
        {
            if(IsInvoking("DelayOpenTutorial"))
                CancelInvoke("DelayOpenTutorial");

            Invoke("DelayOpenTutorial", tempParchment.ConnectDelay);
        }else{
            if(tempParchment.AutoEndTutorial != 0)
            {
                if(IsInvoking("AutonEndTutorial"))
                    CancelInvoke("AutonEndTutorial");
                
                Invoke("AutonEndTutorial", tempParchment.AutoEndTutorial);
            }
        }

        if(tempParchment.HandPoint == 0)
            return;

        // Shows only the pointer whose list index equals HandPointType; an out-of-range type shows
        // none, but clipping is still set below.
        for(int i = 0; i < m_HandPoints.Count; ++ i)
        {
            if(i != tempParchment.HandPointType)
                continue;

            m_HandPoints[i].transform.localPosition = new Vector2(tempParchment.HandPointX, tempParchment.HandPointY);
            m_HandPoints[i].SetActive(true);

            break;
        }

        // The clip region is centred on the pointer position, with ClippingSizeX and ClippingSizeY
        // as its width and height, so the texture mask reveals only that area.
        m_ClippingPanel.baseClipRegion = new Vector4(tempParchment.HandPointX, tempParchment.HandPointY, 
            tempParchment.ClippingSizeX, tempParchment.ClippingSizeY);

        m_ClippingPanel.clipping = UIDrawCall.Clipping.TextureMask;
    }

    private void ClippingUpdate()
    {
        m_ClippingPanel.clipping = UIDrawCall.Clipping.TextureMask;
    }

    /// <summary>
    /// Appends one word of m_TextDialogList to the event label every m_TextEventTime seconds and
    /// blanks each consumed entry. After the last word it arms the same chain or auto-end timer as
    /// TutorialViewData, and it ends at once when the list is null.
    /// </summary>
    private IEnumerator TextDialogEvent()
    {
        bool isBool = true;

        int count = 0;
        while(isBool)
        {
            yield return new WaitForSeconds(m_TextEventTime);

            if(m_TextDialogList == null)
                yield break;

            if(m_TextDialogList.Length == 0 || count >= m_TextDialogList.Length)
            {
                if(m_CurrnetTutorial.ConnectIdx != 0)
                {
                    if(IsInvoking("DelayOpenTutorial"))
                        CancelInvoke("DelayOpenTutorial");

                    Invoke("DelayOpenTutorial", m_CurrnetTutorial.ConnectDelay);
                }else{
                    if(m_CurrnetTutorial.AutoEndTutorial != 0)
                    {
                        if(IsInvoking("AutonEndTutorial"))
                            CancelInvoke("AutonEndTutorial");
                        
                        Invoke("AutonEndTutorial", m_CurrnetTutorial.AutoEndTutorial);
                    }
                }

                yield break;
            }

            m_NormalMentEventLabel.text += m_TextDialogList[count] + " ";
            m_TextDialogList[count] = string.Empty;
            
            count += 1;
        }
    }

    /// <summary>
    /// Shows the chained parchment without touching m_IsEventProgress, so the queue stays paused
    /// across a chain.
    /// </summary>
    private void DelayOpenTutorial()
    {
        if(m_CurrnetTutorial == null)
            return;

        TutorialViewData(m_CurrnetTutorial.ConnectIdx);
    }

    /// <summary>
    /// Clearing the index and the progress flag lets the next poll take the next queued parchment.
    /// </summary>
    private void AutonEndTutorial()
    {
        if(m_PopupManager.m_OpenPopup != null)
            m_PopupManager.ClosePopup();

        m_CurrentTutorialIndex = 0;
        m_IsEventProgress = false;
    }

    /// <summary>
    /// Joins the localized non-empty entries, putting a space and newline after every entry except
    /// the array's last element; for example ["A", "B"] gives "A \nB", while ["A", ""] leaves a
    /// trailing space and newline.
    /// </summary>
    private string SetText(string[] _text)
    {
        string temptext = string.Empty;

        for(int i = 0; i < _text.Length; ++ i)
        {
            if(_text[i] == string.Empty || _text[i] == null)
                continue;

            if(i == _text.Length - 1)
                temptext += ExtensionTools.MyLanguageString(_text[i]);
            else
                temptext += ExtensionTools.MyLanguageString(_text[i])+ " \n";
        }

        return temptext;
    }

    /// <summary>
    /// Advances only on parchments with a nonzero FullScreenTouch; other screen taps are ignored.
    /// </summary>
    public void FullScreenTouchButton()
    {
        if(m_CurrnetTutorial == null)
            return;

        if(m_CurrnetTutorial.FullScreenTouch == 0)
            return;

        m_IsEventProgress = false;
    }

    /// <summary>
    /// Performs the parchment's OpenPopupIndex action and then releases the queue: -1 does nothing,
    /// 0 closes popups and ends fishing, 17, 100, 101 and 102 call their own GamePopupManager
    /// actions, and any other value is opened as a PopupType.
    /// </summary>
    public void HandPointButton()
    {
        if(m_PopupManager == null)
            return;

        if(m_CurrnetTutorial == null)
            return;

        m_PopupManager.m_ChatManager.m_IsBaseModeList = true;
        m_PopupManager.m_ChatManager.FullChatToBase();
        m_PopupManager.MotionButtonOnoff(false);

        switch(m_CurrnetTutorial.OpenPopupIndex)
        {
        case -1:
            break;
        case 0:
            if(m_PopupManager.m_OpenPopup != null)
                m_PopupManager.ClosePopup();

            if(m_PopupManager.m_FishingManage.gameObject.activeSelf)
                m_PopupManager.SetFishingEnd();

            break;
        case 17:
            m_PopupManager.MotionButtonOnoff(false);
            m_PopupManager.m_PotionButton.SetActive(false);
            m_PopupManager.FishingUiOpen();
            break;
        case 100:
            m_PopupManager.MotionButtonOnoff(true);
            break;
        case 101:
            m_PopupManager.TutorialDungeonRequest();
            break;
        case 102:
            m_PopupManager.SetInstanceEventWaitPopupOpen();
            break;
        // A value with no popup object opens nothing, but the progress flag is still cleared
        // below.
        default:    
            GameObject tempObject = m_PopupManager.GetPopupObject((PopupType)m_CurrnetTutorial.OpenPopupIndex);

            if(tempObject != null)
                m_PopupManager.OpenPopup(tempObject);    
            break;
        }

        m_IsEventProgress = false;
    }

    /// <summary>
    /// Drops the rest of the current tutorial and any pending chain or auto-end timer; the next
    /// poll then resets the layer if the queue is empty or shows the next queued tutorial.
    /// </summary>
    public void TutorialSkip()
    {
        if(m_TutorialEventList.ContainsKey(m_CurrentTutorialIndex))
            m_TutorialEventList.Remove(m_CurrentTutorialIndex);

        if(IsInvoking("DelayOpenTutorial"))
            CancelInvoke("DelayOpenTutorial");

        if(IsInvoking("AutonEndTutorial"))
            CancelInvoke("AutonEndTutorial");

        if(m_PopupManager.m_OpenPopup != null)
            m_PopupManager.ClosePopup();

        m_CurrentTutorialIndex = 0;
        m_IsEventProgress = false;
    }
}
