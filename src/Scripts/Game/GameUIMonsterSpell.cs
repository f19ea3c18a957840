/*
 * Shows the cooldown of one monster spell. SpellData binds a MonsterSpellData, computes an
 * absolute end time, fills the bar and shows the top alert. FixedUpdate then counts down each
 * physics step, writing the bar fraction, a seconds label and the remaining time back onto the
 * shared data object. Once the bar and the timer both reach zero, SpellDataEventEnd clears the
 * display and stops updates by clearing m_IsUpdate. SpellInfoText and OnFinished show and hide the
 * spell name popup.
 */
using UnityEngine;

public class GameUIMonsterSpell : MonoBehaviour {
    private UIManager m_UImanager;

    public UILabel m_TopAlertLabel;

    public UISprite m_SpellImageSprite;
    public UILabel m_SpellTimeLabel;
    public UISprite m_SpellCoolDownBar;

    float m_UpdateAmountValue;
    float m_Frame = 0.99959993f;

    float m_EndTime = 0;

    bool m_FillAmountFinish = false;
    bool m_TimeFinish = false;
    public MonsterSpellData m_MySpellData;

    public GameObject m_SpellInfoTextObject;
    public UILabel m_SpellInfoLabel;
    public TweenAlpha m_TweenAlpha;

    void FixedUpdate()
    {
        if (m_MySpellData == null)
            return;

        if (m_MySpellData.m_IsUpdate == false)
            return;

        // This check reads the fill written on the previous step, so the end is detected one fixed
        // step after the timer reaches zero.
        if (m_SpellCoolDownBar.fillAmount == 0)
            m_FillAmountFinish = true;

        float value = m_EndTime - Time.time;
        if (value < 0)
            value = 0;

        if (value == 0)
        {
            m_TimeFinish = true;
        }

        // Fraction of the cooldown remaining, e.g. 2.5 s left of a 10 s cooldown gives 0.25.
        m_SpellCoolDownBar.fillAmount = ((float)1 * value / (float)m_MySpellData.m_Cooldown);

        // Above one second the label shows truncated whole seconds (3.7 shows 3); otherwise it
        // shows one decimal place (0.4).
        if (value > 1)
        {
            m_SpellTimeLabel.text = ((int)value).ToString() + ExtensionTools.MyLanguageString("&1초&&2s&");
        }
        else
        {
            m_SpellTimeLabel.text = value.ToString("N1") + ExtensionTools.MyLanguageString("&1초&&2s&");
        }
        // Written back so that other code holding the same data object sees the current remaining
        // time.
        m_MySpellData.m_RemainderTime = value;

        if (m_FillAmountFinish && m_TimeFinish)
        {
            SpellDataEventEnd();
        }

    }

    public void SpellDataInit()
    {
        // Runs before the reference is dropped, because SpellDataEventEnd does nothing once
        // m_MySpellData is null.
        SpellDataEventEnd();
        m_MySpellData = null;

        this.OnFinished();
    }

    public void SpellDataEventEnd()
    {
        if (m_MySpellData == null)
            return;

        m_MySpellData.m_IsUpdate = false;
        m_SpellCoolDownBar.fillAmount = 0;
        m_SpellTimeLabel.text = string.Empty;
        m_MySpellData.m_RemainderTime = 0;
        if (m_TopAlertLabel != null)
        {
            m_TopAlertLabel.text = string.Empty;
            m_TopAlertLabel.gameObject.SetActive(false);
        }
    }

    public void SpellData(MonsterSpellData _data)
    {
        m_MySpellData = _data;

        if (_data.m_IsUpdate != true)
        {
            SpellDataEventEnd();
        }
        else
        {
            float totalLength                       = (float)_data.m_Cooldown * 60f;				//전체 쿨타임
            float updateLength                      = (float)totalLength * m_Frame;
            m_UpdateAmountValue                     = ((float)m_Frame) / ((float)updateLength);

            // Absolute time on the Time.time clock, e.g. a start of 100 with a 15 s cooldown ends
            // at 115.
            m_EndTime                               = m_MySpellData.m_EventStartTime + m_MySpellData.m_Cooldown;//종료되는 시간
            m_MySpellData.m_RemainderTime           = m_EndTime - Time.time;
            m_SpellCoolDownBar.fillAmount			= 1;
            m_FillAmountFinish						= false;
            m_TimeFinish                            = false;
            
            if (m_TopAlertLabel != null)
            {
                m_TopAlertLabel.text                = ExtensionTools.MyLanguageString("&1경보&&2Alert&");
                m_TopAlertLabel.gameObject.SetActive(true);
            }
        }

        // Set in both branches, so an inactive spell still shows its icon.
        m_SpellImageSprite.atlas                    = m_MySpellData.m_UiManager.GetItemAtlase(m_MySpellData.m_SpellOptionData.AtlasKind);
        m_SpellImageSprite.spriteName               = m_MySpellData.m_SpellOptionData.ImageName;
        this.OnFinished();
    }

    public void SpellInfoText(bool _onoff)
    {
        if (_onoff == false)
        {
            if(m_SpellInfoTextObject.activeSelf == true)
                m_SpellInfoTextObject.SetActive(false);
        }
        else
        {
            // With no bound spell, a show request does nothing.
            if(m_MySpellData == null)
                return;

            m_SpellInfoLabel.text					= m_MySpellData.m_SpellOptionData.BaseName.MyLanguageString();
            
            m_TweenAlpha.enabled					= true;
    
            if(m_SpellInfoTextObject.activeSelf == false)
            {	
                m_SpellInfoTextObject.SetActive(true);
            }
        }
    }

    public void OnFinished()
    {
        if(m_SpellInfoTextObject.activeSelf == true)
        {
            m_SpellInfoTextObject.SetActive(false);
        }
    }

}
