/*
 * Drives one skill, potion or mount button: cooldown entries keyed by stance live in m_SkillList,
 * are drawn as radial fills with a countdown, and gate sending the skill while the button is held.
 * SetData, SetPotion and SetMount build entries through SetCreate. Each FixedUpdate then runs
 * Check to redraw or expire them, EndAction to fade the end sprite, and ButtonOn to send.
 * m_CurrentStance decides which sprite an entry is drawn on.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameSkillButtonEvent : MonoBehaviour
{
    public CharacterManager m_CharacterManage;
    public UIManager m_UiManager;
    public GameSkillButtonEvent m_MyButtonEvent;
    public SkillSlot m_SlotPos;
    public UISprite m_FirstSprite;
    public UISprite m_SecondSprite;
    public UILabel m_CountLabel;
    public GameObject m_EndActionSprite;
    public UISprite m_ItemSprite;
    public UISprite m_LockedSprite;
    public UILabel m_SkillLockUseLabel;

    /// <summary>
    /// Entries whose key equals this stance, or the StanceType_None key, are drawn on m_FirstSprite
    /// and m_CountLabel; other stances go to m_SecondSprite.
    /// </summary>
    public StanceType m_CurrentStance = StanceType.StanceType_None;
    bool m_IsEndAction = false;
    AnimatedAlpha m_Animated;
    float m_AnimatedTime = 0.0f;

    /// <summary>
    /// Multiplied into both numerator and denominator in SetCreate, so it cancels out of
    /// m_UpdateAmount apart from float rounding.
    /// </summary>
    float m_Frame = 0.99959993f;

    /// <summary>
    /// One cooldown per stance; StanceType_None holds global, potion and mount cooldowns.
    /// </summary>
    public Dictionary<StanceType, SkillInfo> m_SkillList = new Dictionary<StanceType, SkillInfo>();

    public bool m_isButton = false;
    /// <summary>
    /// False between a sent skill and the delayed ButtonDelay call, limiting sends to one per
    /// m_ButtonDelayTime seconds.
    /// </summary>
    bool m_ButtonDelay = true;
    public float m_ButtonDelayTime = 0.0f;

    ChattingManager m_ChattingManager;

    public bool m_IsSpellLocked = false;

    void Start()
    {
        if (m_EndActionSprite == null)
            return;

        m_Animated = m_EndActionSprite.GetComponent<AnimatedAlpha>();

        m_ChattingManager = this.GetComponent<ChattingManager>();
    }

    /// <summary>
    /// The stance slot gets no cooldown updates. Check runs before EndAction so a cooldown that
    /// expires this tick starts its fade in the same tick.
    /// </summary>
    void FixedUpdate()
    {
        if (m_SlotPos == SkillSlot.Slot_Stance)
            return;

        Check();
        EndAction();
        ButtonOn();
    }

    void OnPress(bool isDown)
    {
        m_isButton = isDown;
    }

    void ButtonOn()
    {
        if (m_isButton)
        {
            if (m_SlotPos == SkillSlot.Slot_Potion || m_SlotPos == SkillSlot.Slot_Mount || m_SlotPos == SkillSlot.Slot_Stance)
                return;

            if ((byte)m_CharacterManage.m_MyClient.m_UserCon.STANCE == 3)
                return;

            if (!GetButtonCoolDownCheck())
                return;

            if (m_ButtonDelay == true)
            {
                m_ButtonDelay = false;

                m_CharacterManage.SkillButton(m_SlotPos);

                // Invoked by method name, so renaming ButtonDelay would leave m_ButtonDelay false
                // and the button would never send again.
                Invoke("ButtonDelay", m_ButtonDelayTime);
            }
        }
    }

    /// <summary>
    /// Uses the current stance's entry, or the StanceType_None entry when there is none, and
    /// returns false while more than m_PacketSendPossibleTime seconds remain. With no entry at all
    /// it returns true.
    /// </summary>
    public bool GetButtonCoolDownCheck()
    {
        SkillInfo l_SkillInfo = null;

        if (m_SkillList.TryGetValue(m_CurrentStance, out l_SkillInfo) || m_SkillList.TryGetValue(StanceType.StanceType_None, out l_SkillInfo))
        {
            // Example: a 10 s cooldown started at 100 and Time.time 109.6 give 0.4 s left, below
            // the 0.5 s threshold, so sending is allowed.
            float nTime = l_SkillInfo.m_CoolTime - (float)(Time.time - l_SkillInfo.m_StartTime);
            if (nTime > l_SkillInfo.m_PacketSendPossibleTime)
            {
                return false;
            }
        }

        return true;
    }

    void ButtonDelay() { m_ButtonDelay = true; }

    public void SetSpellSprite()
    {
    }

    /// <summary>
    /// Missing item or lock sprites make this a no-op. A locked slot shows the lock sprite and the
    /// required level; unlocked, it shows the spell's image.
    /// </summary>
    public void SpellSpriteChange(bool _isLock, DB_SpellOption _spellOption, int _useLevel)
    {
        if (m_ItemSprite == null)
            return;

        if (m_LockedSprite == null)
            return;

        m_IsSpellLocked = _isLock;

        if(_isLock)
        {

            m_ItemSprite.gameObject.SetActive(false);

            m_LockedSprite.gameObject.SetActive(true);

            m_SkillLockUseLabel.text = "Lv." + _useLevel;
        }
        else
        {

            m_ItemSprite.spriteName = _spellOption.ImageName;

            m_ItemSprite.gameObject.SetActive(true);

            m_LockedSprite.gameObject.SetActive(false);
        }
    }

    public void SpellLockedCancel()
    {

        m_IsSpellLocked = false;

        m_ItemSprite.gameObject.SetActive(true);

        m_LockedSprite.gameObject.SetActive(false);
    }




    /// <summary>
    /// Builds a cooldown entry from its start time and length; _ccIdx is stored so Check can draw a
    /// StanceType_None entry with its label when it is nonzero.
    /// </summary>
    SkillInfo SetCreate(float _nowTime, float _gTime, int _ccIdx)
    {
        SkillInfo m_SkillInfo = new SkillInfo();

        m_SkillInfo.m_CoolTime = _gTime;
        m_SkillInfo.m_StartTime = _nowTime;

        m_SkillInfo.m_EndTime = _nowTime + _gTime;

        float cTime = _gTime * 60.0f;

        float calCoolTime = m_Frame * cTime;

        // m_Frame cancels, leaving 1 / (_gTime * 60): for a 10 s cooldown that is 1/600, and
        // ActionFirst multiplies it by remaining seconds times 60, so 5 s left gives a fill of
        // 0.5.
        m_SkillInfo.m_UpdateAmount = m_Frame / calCoolTime;

        m_SkillInfo.m_CCSpellIdx = _ccIdx;

        // 5% of the cooldown: 0.5 s for a 10 s cooldown, the window in which
        // GetButtonCoolDownCheck lets the button send early.
        m_SkillInfo.m_PacketSendPossibleTime = m_SkillInfo.m_CoolTime * 0.01f * 5;

        return m_SkillInfo;
    }

    public void SetEventCheck(float _nowTime)
    {
        if (m_SkillList.Count == 0)
            return;

        foreach (KeyValuePair<StanceType, SkillInfo> l_Skill in m_SkillList)
        {
            if (l_Skill.Value != null)
            {
                if (_nowTime > l_Skill.Value.m_EndTime)
                {
                    if (m_CurrentStance == l_Skill.Key || l_Skill.Key == StanceType.StanceType_None)
                    {
                        if (m_FirstSprite != null) m_FirstSprite.fillAmount = 0.0f;
                    }
                    else
                    {
                        if (m_SecondSprite != null) m_SecondSprite.fillAmount = 0.0f;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Only the first non-null entry decides the result: an expired one is cleared, removed and
    /// gives true, a running one gives false. An empty list also gives true.
    /// </summary>
    public bool PotionNotActiveCoolDownCheck(float _nowTime)
    {
        if (m_SkillList.Count == 0)
            return true;

        foreach (KeyValuePair<StanceType, SkillInfo> l_Skill in m_SkillList)
        {
            if (l_Skill.Value != null)
            {
                if (_nowTime > l_Skill.Value.m_EndTime)
                {
                    if (m_FirstSprite != null) m_FirstSprite.fillAmount = 0.0f;

                    if (m_CountLabel != null) m_CountLabel.text = string.Empty;

                    // Returning straight after Remove matters, since continuing the foreach over a
                    // modified Dictionary throws.
                    m_SkillList.Remove(l_Skill.Key);

                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        return true;
    }

    /// <summary>
    /// Ignored while the button is inactive or its spell locked. A global cooldown is stored under
    /// StanceType_None; any other replaces the entry for _stance. A nonzero _ccIndex leaves
    /// m_CurrentStance as it was.
    /// </summary>
    public void SetData(bool isGlobal, StanceType _stance, float _coolTime, float _startTime, int _ccIndex)
    {
        if (!gameObject.activeSelf)
            return;

        if (m_IsSpellLocked)
            return;

        SkillInfo m_OldSkillInfo = null;

        foreach (KeyValuePair<StanceType, SkillInfo> l_pair in m_SkillList)
        {
            if (l_pair.Key == _stance)
            {
                m_OldSkillInfo = l_pair.Value;
                break;
            }
        }

        if (isGlobal)
        {
            if (m_OldSkillInfo != null)
            {
                // Remaining time of the old entry measured from the new start, e.g. old end 12 and
                // start 10 give 2; a 5 s global cooldown is longer, so it replaces the entry.
                float nTime = m_OldSkillInfo.m_EndTime - _startTime;

                if (nTime < _coolTime)
                {
                    if (m_CountLabel.text != string.Empty)
                    {
                        m_CountLabel.text = string.Empty;
                    }

                    m_SkillList.Remove(_stance);

                    m_SkillList[StanceType.StanceType_None] = SetCreate(_startTime, _coolTime, 0);
                }
            }
            else
            {
                SkillInfo m_NoneStanceInfo = null;

                // A running global cooldown is kept; the Add below would throw if the key already
                // existed.
                if (m_SkillList.TryGetValue(StanceType.StanceType_None, out m_NoneStanceInfo))
                {
                    return;
                }

                m_SkillList.Add(StanceType.StanceType_None, SetCreate(_startTime, _coolTime, 0));
            }
        }
        else
        {
            if (m_OldSkillInfo != null)
            {
                m_SkillList.Remove(_stance);
            }

            m_SkillList.Add(_stance, SetCreate(_startTime, _coolTime, _ccIndex));
        }

        if (_ccIndex != 0)
            return;

        m_CurrentStance = _stance;
    }

    /// <summary>
    /// Only starts a cooldown when none is running, so repeated calls during a cooldown do not
    /// restart it. SetMount behaves the same way.
    /// </summary>
    public void SetPotion(float _coolTime, float _startTime)
    {
        if (m_SkillList.Count != 0) return;

        m_SkillList.Add(StanceType.StanceType_None, SetCreate(_startTime, _coolTime, 0));
    }

    public void SetMount(float _coolTime, float _startTime)
    {
        if (m_SkillList.Count != 0) return;

        m_SkillList.Add(StanceType.StanceType_None, SetCreate(_startTime, _coolTime, 0));
    }


    /// <summary>
    /// Redraws every live entry from Time.time and expires at most one per call: after removing an
    /// entry it breaks out, because the Dictionary enumerator cannot continue after a Remove.
    /// </summary>
    void Check()
    {
        if (m_SkillList.Count == 0)
            return;

        foreach (KeyValuePair<StanceType, SkillInfo> l_Skill in m_SkillList)
        {
            if (l_Skill.Value != null)
            {
                float nTime = l_Skill.Value.m_CoolTime - (float)(Time.time - l_Skill.Value.m_StartTime);

                if (nTime > 0.0f)
                {
                    if (m_SlotPos == SkillSlot.Slot_Potion || m_SlotPos == SkillSlot.Slot_Mount)
                    {
                        ActionFirst(nTime, l_Skill.Value.m_UpdateAmount);
                        ActionLabel(nTime);
                        continue;
                    }

                    if (l_Skill.Key == StanceType.StanceType_None && l_Skill.Value.m_CCSpellIdx != 0)
                    {
                        ActionFirst(nTime, l_Skill.Value.m_UpdateAmount);
                        ActionLabel(nTime);
                        continue;
                    }

                    // In the third stance only its own entry and the StanceType_None entry are
                    // drawn; other stances' cooldowns are not shown on the second sprite.
                    if (m_CurrentStance == StanceType.StanceType_Third)
                    {
                        if (m_CurrentStance == l_Skill.Key || l_Skill.Key == StanceType.StanceType_None)
                        {
                            ActionFirst(nTime, l_Skill.Value.m_UpdateAmount);
                            if (l_Skill.Key != StanceType.StanceType_None) ActionLabel(nTime);
                        }
                        continue;
                    }
                    else
                    {
                        if (m_CurrentStance == l_Skill.Key || l_Skill.Key == StanceType.StanceType_None)
                        {
                            ActionFirst(nTime, l_Skill.Value.m_UpdateAmount);
                            if (l_Skill.Key != StanceType.StanceType_None) ActionLabel(nTime);
                        }
                        else
                        {
                            if (l_Skill.Key != StanceType.StanceType_Third)
                            {
                                ActionSecond(nTime, l_Skill.Value.m_UpdateAmount);
                            }
                        }
                    }
                }
                else
                {
                    if (m_CurrentStance == l_Skill.Key || l_Skill.Key == StanceType.StanceType_None)
                    {
                        if (m_FirstSprite != null) m_FirstSprite.fillAmount = 0.0f;

                        if (m_CountLabel != null) m_CountLabel.text = string.Empty;
                    }
                    else
                    {
                        if (m_SecondSprite != null) m_SecondSprite.fillAmount = 0.0f;
                    }

                    m_SkillList.Remove(l_Skill.Key);

                    m_IsEndAction = true;

                    m_AnimatedTime = 0.0f;

                    // Starts the end-of-cooldown flash at 0.8 alpha for EndAction to fade out, and
                    // tells the UI manager a spell delay ended.
                    m_Animated.alpha = 0.8f;

                    if (m_UiManager != null)
                        m_UiManager.SetSpellDelayEndCheck();

                    break;
                }
            }
        }
    }

    public SkillInfo GetDelay(StanceType _type)
    {
        if (m_SkillList.Count == 0)
            return null;

        foreach (KeyValuePair<StanceType, SkillInfo> l_Skill in m_SkillList)
        {
            if (l_Skill.Key == _type)
            {
                return l_Skill.Value;
            }
        }

        return null;
    }

    void ActionFirst(float _time, float _amount)
    {
        if (m_FirstSprite != null)
            m_FirstSprite.fillAmount = _amount * (_time * 60.0f);
    }

    void ActionSecond(float _time, float _amount)
    {
        if (m_SecondSprite != null)
            m_SecondSprite.fillAmount = _amount * (_time * 60.0f);
    }

    /// <summary>
    /// Under one second shows one decimal (0.37 becomes 0.4 with a dot as separator), otherwise
    /// truncated whole seconds (3.9 shows 3).
    /// </summary>
    void ActionLabel(float _time)
    {
        if (m_CountLabel == null) return;

        string time = null;

        if (_time < 1)
        {
            time = _time.ToString("N1");
        }
        else
        {
            time = "" + (int)_time;
        }

        m_CountLabel.text = "" + time;
    }

    public void NewStanceChange(StanceType _type)
    {
        if(m_CountLabel != null)
        {
            m_CountLabel.text = string.Empty;
        }

        if(m_FirstSprite != null)
        {
            m_FirstSprite.fillAmount = 0.0f;
        }

        if(m_SecondSprite != null)
        {
            m_SecondSprite.fillAmount = 0.0f;
        }

        if (_type == StanceType.StanceType_Third)
            m_ItemSprite.GrayScale(false);

        m_CurrentStance = _type;
    }

    /// <summary>
    /// The subtracted amount grows each tick: with a 0.02 s step the alpha loses 0.02, 0.04, 0.06
    /// and so on, so 0.8 drops below zero after nine ticks.
    /// </summary>
    void EndAction()
    {
        if (m_IsEndAction)
        {
            if (m_Animated.alpha < 0.0f)
            {
                m_IsEndAction = false;

                return;
            }

            m_AnimatedTime += Time.deltaTime;

            m_Animated.alpha -= m_AnimatedTime;
        }
    }

    public void ActionStop()
    {
        if (m_SkillList.Count != 0)
        {
            m_SkillList.Clear();
        }

        if(m_CountLabel != null)
        {
            m_CountLabel.text = string.Empty;
        }

        if(m_FirstSprite != null)
        {
            m_FirstSprite.fillAmount = 0.0f;
        }

        if(m_SecondSprite != null)
        {
            m_SecondSprite.fillAmount = 0.0f;
        }

        m_IsEndAction = false;
        m_AnimatedTime = 0.0f;

        if (m_Animated != null)
            m_Animated.alpha = 0.0f;

        m_CurrentStance = StanceType.StanceType_None;
    }
}
