/*
 * Shows the player's casting bar. CastingPlay resets the bar through Init and, for a non-zero
 * delay, shows it and sets a per-step increment that FixedUpdate adds while m_Update is true.
 * CastingCancelEnd stops the fill and hides the object at once or after m_EndActionTime.
 * MakeCasting shows a count and cancel button for repeated making.
 */
using UnityEngine;
using SyncClient;
using SyncClient.NETWORK;

public class GameCasting : MonoBehaviour
{
    public GameObject m_ThisObject;
    public UISprite m_ThisBackGround;
    public UISprite m_ThisSprite;
    public UILabel m_ThisLabel;
    public SkillUseType m_CastingType;
    private float m_UpdateData;
    private float m_Frame = 0.99959993f;
    public bool m_Update;
    public float m_EndActionTime;

    public UILabel m_MakeCountLabel;
    public GameObject m_MakeCancelButton;

    public void Init()
    {
        m_Update = false;
        m_UpdateData = 0;
        m_ThisLabel.text = string.Empty;
        m_ThisSprite.fillAmount = 0;
        m_MakeCountLabel.text = string.Empty;
        m_CastingType = SkillUseType.SkillUse_None;
        if (m_MakeCancelButton.activeSelf)
        {
            m_MakeCancelButton.SetActive(false);
        }
    }

    void FixedUpdate()
    {
        // The fill is not stopped here when it is full; only CastingCancelEnd clears m_Update.
        if (m_Update)
        {
            m_ThisSprite.fillAmount += m_UpdateData;
        }
    }

    public void CastingPlay(float _delayTime, string name)
    {
        Init();

        // A zero delay leaves the bar hidden and still. Otherwise the increment is 1 / (_delayTime
        // * 60); 1.5 gives 1/90 per step.
        if (_delayTime != 0)
        {
            float seconTime = _delayTime * 60f;
            float createTime = seconTime * m_Frame;
            m_UpdateData = m_Frame / createTime;
            m_ThisLabel.text = name;
            m_ThisObject.SetActive(true);
            m_Update = true;
        }
    }

    public void CastingCancelEnd(SkillUseType _type, bool _isDelayEnd)
    {
        // A running cast shows the cancel text, or snaps to full on a normal end. With _isDelayEnd
        // it hides after m_EndActionTime, otherwise at once. A cast that is not running is hidden
        // immediately.
        if (m_Update)
        {
            m_Update = false;

            if (_type == SkillUseType.SkillUse_Cancel)
            {
                m_ThisLabel.text = ExtensionTools.MyLanguageString("&1취소&&2Cancel&");
                m_MakeCountLabel.text = string.Empty;
            }
            else if (_type == SkillUseType.SkillUse_End)
            {
                m_ThisSprite.fillAmount = 1;
            }

            if (_isDelayEnd)
            {
                CheckAction();
            }
            else
            {
                EndAction();
            }
        }
        else
        {
            EndAction();
        }
    }

    private void CheckAction()
    {
        // Restarts the hide delay, so only the latest end sets when the bar closes.
        if (IsInvoking("EndAction"))
        {
            CancelInvoke("EndAction");
        }
        Invoke("EndAction", m_EndActionTime);
    }

    private void EndAction()
    {
        m_ThisObject.SetActive(false);
    }

    public void MakeCasting(bool _isAuto, int curCount, int maxCount)
    {
        if (!m_MakeCancelButton.activeSelf)
        {
            m_MakeCancelButton.SetActive(true);
        }
        // For example, 3 of 10 shows as "3/10".
        m_MakeCountLabel.text = (curCount.ToString() + "/" + maxCount.ToString());
    }
}
