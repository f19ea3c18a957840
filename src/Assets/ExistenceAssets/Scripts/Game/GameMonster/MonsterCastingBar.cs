/*
 * Animates a monster's casting bar. MonsterCastingData resets the bar through Init, stores the
 * caster and skill index, shows the spell name and sets a per-step fill increment. FixedUpdate
 * then adds that increment on each physics step until the fill equals 1, when it stops and hides
 * the object. MonsterCastingEnd freezes the bar, shows a cancel label for cancelled casts, and
 * hides the object one second later through CastingCencel.
 */
using UnityEngine;
using SyncClient;
using SyncClient.NETWORK;

public class MonsterCastingBar : MonoBehaviour
{
    public UILabel m_SpellNameLabel;
    public UISprite m_CastingBar;
    private float m_UpdateAmountValue;
    private bool m_IsCencel;
    public bool m_Update;
    public int m_UseSkillIndex;
    public AClient m_UseClient;
    private float m_Frame = 0.99959993f;

    void FixedUpdate()
    {
        // While an end is pending nothing runs, so the frozen bar and its label stay visible until
        // CastingCencel hides them.
        if (m_IsCencel)
        {
            return;
        }

        if (!m_Update)
        {
            if (gameObject.activeSelf)
            {
                gameObject.SetActive(false);
            }
            return;
        }
        if (m_CastingBar.fillAmount == 1)
        {
            m_Update = false;
            if (gameObject.activeSelf)
            {
                gameObject.SetActive(false);
            }
        }
        else
        {
            m_CastingBar.fillAmount += m_UpdateAmountValue;
        }
    }

    public void Init()
    {
        // Drops a hide left pending from an earlier cast, so it cannot close the new one.
        if (IsInvoking("CastingCencel"))
        {
            CancelInvoke("CastingCencel");
        }

        m_IsCencel = false;
        m_Update = false;
        m_UpdateAmountValue = 0;
        m_CastingBar.fillAmount = 0;
        m_SpellNameLabel.text = string.Empty;
        m_UseSkillIndex = 0;
        m_UseClient = null;
    }

    public void MonsterCastingData(AClient _client, int _index, string _name, float _time)
    {
        Init();
        m_UseSkillIndex = _index;
        m_UseClient = _client;
        m_SpellNameLabel.text = _name;
        // The m_Frame factor cancels out and the increment is 1 / (_time * 60): _time = 2 gives
        // 1/120 per step, so the bar fills after 120 fixed steps.
        float seconTime = _time * 60f;
        float createTime = seconTime * m_Frame;
        m_UpdateAmountValue = m_Frame / createTime;
        m_Update = true;
    }

    public void MonsterCastingEnd(SkillUseType _type)
    {
        if (_type == SkillUseType.SkillUse_Cancel)
        {
            m_SpellNameLabel.text = ExtensionTools.MyLanguageString("&1취소&&2Cancel&");
        }
        m_IsCencel = true;
        m_Update = false;
        if (IsInvoking("CastingCencel"))
        {
            CancelInvoke("CastingCencel");
        }
        Invoke("CastingCencel", 1f);
    }

    private void CastingCencel()
    {
        m_IsCencel = false;
		gameObject.SetActive(false);
    }
}
