/*
 * Drives the range popup for batch extraction or batch selling of inventory items.
 * SetPopupToSetting picks the mode from the inventory screen that opened it, sets the labels,
 * restores the three limits saved in SystemData and shows the popup. The left and right buttons
 * step each limit within its range through a matching setter. Each setter updates the label,
 * stores the value and writes it to the option data file, so every change is saved at once.
 * MiscellaneousButton toggles an extra option that only sell mode offers.
 */
using UnityEngine;

public class GameBlockTradeFunc : MonoBehaviour
{
    
    public NetworkManager m_NetworkManager;
    public GamePopupManager m_PopupManager;

    public UILabel m_MainMentLabel;
    public UILabel m_MainButtonLabel;
    public UILabel m_PopupTopMent;
    public UILabel m_PopupDownMent;

    public UILabel m_QualityTextLabel;
    public UILabel m_TierTextLabel;
    public UILabel m_AgingStepTextLabel;


    public GameObject m_MiscellaneousObject;
    public GameObject m_MiscellaneousButton;

    /// <summary>
    /// Selected limits. The buttons keep quality in 1 to 6, tier in 1 to 18 and aging step in 0 to
    /// 30.
    /// </summary>
    public int m_QulityValue = 1;
    public int m_TierValue = 1;
    public int m_AgingStepValue = 0;

    public bool m_MiscellaneousValue;

    
    public BlockTradeType m_CurrentOpenType;

    


    /// <summary>
    /// Resets to the lowest limits. Because each setter saves its value, this also overwrites the
    /// saved settings with 1, 1 and 0.
    /// </summary>
    public void ValueInit()
    {
        m_CurrentOpenType = BlockTradeType.Type_None;

        m_QulityValue = 1;
        m_TierValue = 1;
        m_AgingStepValue = 0;

        QualitySetting(m_QulityValue);
        TierSetting(m_TierValue);
        AgingStepSetting(m_AgingStepValue);
    }

    public void SetPopupToSetting(InventoryOpenPos _popup, SystemData _data)
    {
        m_MiscellaneousValue = false;
        m_CurrentOpenType = BlockTradeType.Type_None;

        string _blockStr = string.Empty;
        // Four inventory screens open extraction mode and the shop sell screen opens sell mode.
        // Open_TargerStats returns without changing anything else. Any other screen falls through
        // with an empty verb and Type_None.
        switch (_popup)
        {
            case InventoryOpenPos.Open_StatsPopup:
            case InventoryOpenPos.Open_MakingPopup:
            case InventoryOpenPos.Open_PostPopup:
            case InventoryOpenPos.Open_Fishing:

                m_MainMentLabel.text = ExtensionTools.MyLanguageString("&1일괄 추출&&2Batch Extraction&");
                _blockStr = ExtensionTools.MyLanguageString("&1추출&&2Extraction&");

                // Extraction has no miscellaneous option, so its panel is hidden.
                if (m_MiscellaneousObject.activeSelf)
                    m_MiscellaneousObject.SetActive(false);

                m_CurrentOpenType = BlockTradeType.Type_ItemDisassemble;
            break;

            case InventoryOpenPos.Open_ShopPopupSell:

                m_MainMentLabel.text = ExtensionTools.MyLanguageString("&1일괄 판매&&2Batch Sales&");
                _blockStr = ExtensionTools.MyLanguageString("&1판매&&2Sales&");


                if (!m_MiscellaneousObject.activeSelf)
                    m_MiscellaneousObject.SetActive(true);

                // The sell panel starts with its toggle marker off, matching m_MiscellaneousValue,
                // which was reset to false above.
                if (m_MiscellaneousButton.activeSelf)
                    m_MiscellaneousButton.SetActive(false);

                m_CurrentOpenType = BlockTradeType.Type_Sell;
            break;

            case InventoryOpenPos.Open_TargerStats:
                return;
        }


        
        m_MainButtonLabel.text = _blockStr;
        m_PopupTopMent.text = string.Format(ExtensionTools.MyLanguageString("&1{0} 할 아이템범위를 선택해 주세요.&&2Please select a range of items to {0}&"), _blockStr);
        m_PopupDownMent.text = ExtensionTools.MyLanguageString("&1선택한 항목 이하 아이템만 적용됩니다.&&2Only items below the selected item will be applied.&");
        

        // A saved quality or tier of 0 is treated as unset and replaced by 1. The aging step falls
        // back to 0 only when it is negative.
        if (_data.BlockTradeQuality == 0)
            QualitySetting(1);
        else
            QualitySetting(_data.BlockTradeQuality);


        if (_data.BlockTradeTier == 0)
            TierSetting(1);
        else
            TierSetting(_data.BlockTradeTier);


        if (_data.BlockTradeAgingSep < 0)
            AgingStepSetting(0);
        else
            AgingStepSetting(_data.BlockTradeAgingSep);


        if (!gameObject.activeSelf)
            gameObject.SetActive(true);
    }



    #region 품질
    public void QualityLeftButton()
    {
        if (m_QulityValue <= 1)
            return;

        QualitySetting(m_QulityValue - 1);
    }

    public void QualityRightButton()
    {
        if (m_QulityValue >= 6)
            return;

        QualitySetting(m_QulityValue + 1);
    }

    void QualitySetting(int _quality)
    {
        // The quality number indexes the name table directly and also picks the label color, e.g.
        // quality 3 reads m_QualityType[3].
        if (_quality < 1 || _quality > m_NetworkManager.m_TextData.m_QualityType.Length)
            return;

        m_QualityTextLabel.color = m_PopupManager.GetColor(_quality);
        m_QualityTextLabel.text = m_NetworkManager.m_TextData.m_QualityType[_quality].MyLanguageString();
        m_QulityValue = _quality;

        // Saved as a byte immediately, so the next SetPopupToSetting restores this value.
        m_PopupManager.m_OptionManager.DataFileUpdate(DataGather.BlockTradeQuality, (byte)m_QulityValue);
    }
    #endregion

    #region 티어
    public void TierLeftButton()
    {
        if (m_TierValue <= 1)
            return;

        TierSetting(m_TierValue - 1);
    }

    public void TierRightButton()
    {
        if (m_TierValue >= 18)
            return;

        TierSetting(m_TierValue + 1);
    }

    void TierSetting(int _Tier)
    {
        if (m_TierValue < 1 || _Tier > 30)
            return;

        // The tier number is appended to the localized prefix, e.g. tier 5 shows the prefix
        // followed by 5.
        m_TierTextLabel.text = "&1티어 &&2Tier &".MyLanguageString() + _Tier;
        m_TierValue = _Tier;

        m_PopupManager.m_OptionManager.DataFileUpdate(DataGather.BlockTradeTier, (byte)m_TierValue);
    }
    #endregion

    #region 새김횟수
    public void AgingStepLeftButton()
    {
        if (m_AgingStepValue <= 0)
            return;

        AgingStepSetting(m_AgingStepValue - 1);
    }

    public void AgingStepRightButton()
    {
        if (m_AgingStepValue >= 30)
            return;

        AgingStepSetting(m_AgingStepValue + 1);
    }

    void AgingStepSetting(int _agingStep)
    {
        if (_agingStep < 0 || _agingStep > 30)
            return;

        // Zero shows as a plain 0 and positive steps get a plus sign, e.g. 3 shows +3.
        if (_agingStep == 0)
            m_AgingStepTextLabel.text = _agingStep.ToString();
        else
            m_AgingStepTextLabel.text = "+" + _agingStep;

        m_AgingStepValue = _agingStep;

        m_PopupManager.m_OptionManager.DataFileUpdate(DataGather.BlockTradeAgingSep, (byte)m_AgingStepValue);
    }
    #endregion


    public void MiscellaneousButton()
    {
        // In extraction mode the button only hides the panel. In sell mode it flips
        // m_MiscellaneousValue and shows the marker exactly when the flag is true.
        if (m_CurrentOpenType == BlockTradeType.Type_ItemDisassemble)
        {
            m_MiscellaneousObject.SetActive(false);
        }
        else
        {
            if (m_MiscellaneousValue)
            {
                m_MiscellaneousValue = false;
                m_MiscellaneousButton.SetActive(false);
            }
            else
            {
                m_MiscellaneousValue = true;
                m_MiscellaneousButton.SetActive(true);
            }
        }
    }







}
