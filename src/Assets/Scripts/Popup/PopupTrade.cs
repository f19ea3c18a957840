/*
 * Drives a two-party trade popup, keeping each side's offered items in fixed slot lists, its gold
 * amount and its ready and completion state, and mirroring them in labels and indicator objects.
 * GameDBItem stores the data tables, and SetTradeAcceptUser must name the partner before
 * SetPopupOpen, which resets everything through TradePopupInit and shows the partner's level and
 * name. After that, SetTradeItems, SetTradeGold, SetTradeReady and SetTradeCompleteReady each take
 * an _isMyClient flag that sends the change to the local side's fields or to the partner's. Any
 * change in readiness on either side clears both completion marks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SyncClient;

public class GamePopupTrade : MonoBehaviour
{
    /// <summary>
    /// Supplies the image index and the equip check used when an item is placed in a slot.
    /// </summary>
    public GamePopupManager m_PopupManager;
    public CSVGameData m_GameData;
    GameTextData m_TextData;
    
    public UILabel m_TradeUserNameLabel;
    public UILabel m_TradeUserGoldLabel;
    
    public UILabel m_MyGoldLabel;
    public UIInput m_MyGoldInPut;
    /// <summary>
    /// Reset to a new zero value by TradePopupInit and replaced by the passed object in
    /// SetTradeGold.
    /// </summary>
    public JInt m_TradeUserGoldCount;
    public JInt m_MyGoldCount;
    
    public AClient m_TradeUser;
    
    public GameObject m_TradeUserFinalSprite;
    public GameObject m_MyFinalSprite;
    public UILabel m_TradeUserStage;
    
    public GameObject m_TradeReadyButton;
    public GameObject m_TradeCompleteButton;

    public GameObject m_MyTradeCompleteMake;
    public GameObject m_UserTradeCompleteMake;

    /// <summary>
    /// Each entry is a slot that counts as empty while its m_MyData is null, so the list's length
    /// is the number of items a side can offer.
    /// </summary>
    public List<GameItemInfo> m_TradeUserRegisterItems = new List<GameItemInfo> ();
    public List<GameItemInfo> m_MyRegisterItems = new List<GameItemInfo> ();

    public TradeStageType m_MyStageType;
    public TradeStageType m_TradeUserType;
    //===========================================================================
    // 세팅
    //===========================================================================
    public bool GameDBItem(CSVGameData _GameData, GameTextData _TextData)
    {
        // On null the method returns false and keeps the earlier tables. _TextData is not checked
        // and may be stored as null.
        if (_GameData == null)
            return false;

        m_GameData = _GameData;
        m_TextData = _TextData;
        return true;
    }

    public void TradePopupInit()
    {
        m_TradeUserNameLabel.text = string.Empty;
        m_TradeUserGoldLabel.text = "0";
        m_MyGoldLabel.text = "0";
        m_MyGoldInPut.value = "0";
        m_TradeUserStage.text = ExtensionTools.MyLanguageString("&1거래 중&&2In trade&");
        m_TradeUserGoldCount = new JInt (0, true);
        m_MyGoldCount = new JInt (0, true);
        m_MyStageType = TradeStageType.Type_None;
        m_TradeUserType = TradeStageType.Type_None;
        // Shows the ready button, hides the complete button and the local final sprite, and sets
        // m_MyStageType to none.
        MyTradeStage (TradeReadyType.Type_Off);

        // Only occupied slots get DelData, so every slot is empty afterwards.
        for (int i = 0; i < m_TradeUserRegisterItems.Count; i++)
        {
            if(m_TradeUserRegisterItems[i].m_MyData != null)
                m_TradeUserRegisterItems [i].DelData ();
        }
        
        for (int i = 0; i < m_MyRegisterItems.Count; i++)
        {
            if(m_MyRegisterItems[i].m_MyData != null)
                m_MyRegisterItems [i].DelData ();
        }

        m_MyFinalSprite.SetActive (false);
        m_TradeUserFinalSprite.SetActive (false);
        m_MyTradeCompleteMake.SetActive (false);
        m_UserTradeCompleteMake.SetActive (false);
    }

    public void SetTradeAcceptUser(AClient _acceptUser)
    {
        m_TradeUser = _acceptUser;
    }

    public void SetPopupOpen()
    {
        // With no partner set, nothing is reset or shown.
        if (m_TradeUser == null)
            return;

        TradePopupInit ();
        // For example, level 12 and the name "Kai" produce the label "Lv.12 Kai".
        SetUserName (m_TradeUser.m_UserCon.LEVEL.GetLeftValue (), m_TradeUser.m_UserCon.NAME);
    }

    void SetUserName(long _level, string _name)
    {
        m_TradeUserNameLabel.text = "Lv."+_level+" "+_name;
    }
    //===========================================================================
    // 아이템 & 골드 & 거래 완료
    //===========================================================================
    public void SetTradeItems(bool _isMyClient, TradeItemType _isUse, AItem _item)
    {
        if (_isMyClient)
        {
            if (_isUse == TradeItemType.Type_On)
                SetTradeItemAdd (m_MyRegisterItems, _item);
            else
                SetTradeItemDelete (m_MyRegisterItems, _item);
        }
        else
        {
            if (_isUse == TradeItemType.Type_On)
                SetTradeItemAdd (m_TradeUserRegisterItems, _item);
            else
                SetTradeItemDelete (m_TradeUserRegisterItems, _item);
        }
    }

    /// <summary>
    /// Fills the first empty slot and stops. If every slot is taken, the item is dropped without
    /// notice. Duplicates are not checked, so the same item can fill two slots.
    /// </summary>
    void SetTradeItemAdd(List<GameItemInfo> _list, AItem _addItem)
    {
        if (_list == null)
            return;
        if (_addItem == null)
            return;

        for (int i = 0; i < _list.Count; i++)
        {
            if (_list [i].m_MyData != null)
                continue;

            _list [i].SetData (_addItem, m_PopupManager.GetImageIdx(_addItem));
            _list [i].SetInventoryItem (_addItem, m_PopupManager.EquipItemUseCheck (_addItem), InventoryChangeItemType.Change_None);
            break;
        }
    }

    /// <summary>
    /// Matches on Index alone and clears only the first matching slot.
    /// </summary>
    void SetTradeItemDelete(List<GameItemInfo> _list, AItem _addItem)
    {
        if (_list == null)
            return;
        if (_addItem == null)
            return;

        for (int i = 0; i < _list.Count; i++)
        {
            if (_list [i].m_MyData == null)
                continue;
            
            if (_list[i].m_MyData.Index == _addItem.Index)
            {
                _list [i].DelData ();
                break;
            }
        }
    }

    /// <summary>
    /// Returns the occupied slots' items in slot order, skipping gaps. For example, slots [A,
    /// empty, B] give [A, B].
    /// </summary>
    public List<AItem> GetTradeItemList(List<GameItemInfo> _list)
    {
        List<AItem> _itemlist = new List<AItem> ();

        for (int i = 0; i < _list.Count; i++)
        {
            if (_list [i].m_MyData == null)
                continue;

            _itemlist.Add (_list [i].m_MyData);
        }

        return _itemlist;
    }

    /// <summary>
    /// Returns true only when a non-null item is not already in a local slot. A slot matches when
    /// both its Index and its StoragePos are the same, so the same Index from another StoragePos
    /// still returns true.
    /// </summary>
    public bool GetIndexToItem(AItem _item)
    {
        if (_item == null)
            return false;
        
        for (int i = 0; i < m_MyRegisterItems.Count; i++)
        {
            if (m_MyRegisterItems [i].m_MyData == null)
                continue;
            
            if(m_MyRegisterItems[i].m_MyData.Index == _item.Index && m_MyRegisterItems[i].m_MyData.StoragePos == _item.StoragePos)
            {
                return false;
            }
        }

        return true;
    }
    
    //===========================================================================
    // 골드
    //===========================================================================
    public void SetTradeGold(bool _isMyClient, JInt _gold)
    {
        // "{0:n0}" adds group separators, so 1234567 shows as "1,234,567" under an English
        // culture. The passed object itself is stored, not its value.
        long _iGoldCount = _gold.GetLeftValue ();

        if (_isMyClient)
        {
            m_MyGoldLabel.text = string.Format ("{0:n0}", _iGoldCount);
            m_MyGoldCount = _gold;
        }
        else
        {
            m_TradeUserGoldLabel.text = string.Format ("{0:n0}", _iGoldCount);
            m_TradeUserGoldCount = _gold;
        }
    }

    //===========================================================================
    // 준비
    //===========================================================================
    public void SetTradeReady(bool _isMyClient, TradeReadyType _onoff)
    {
        // The local side goes through MyTradeStage. The partner's side switches its stage type,
        // its final sprite and its status text here.
        if (_isMyClient)
        {
            MyTradeStage (_onoff);
        }
        else
        {
            if (_onoff == TradeReadyType.Type_On)
            {
                m_TradeUserType = TradeStageType.Type_Ready;
                m_TradeUserFinalSprite.SetActive (true);
                m_TradeUserStage.text = ExtensionTools.MyLanguageString("&1거래 준비&&2Trade readiness&");
            }
            else
            {
                m_TradeUserType = TradeStageType.Type_None;
                m_TradeUserFinalSprite.SetActive (false);
                m_TradeUserStage.text = ExtensionTools.MyLanguageString("&1거래 중&&2In trade&");
            }
        }

        // Whenever either side's readiness changes, both completion marks are hidden, so a
        // completion has to be confirmed again afterwards.
        if (m_MyTradeCompleteMake.activeSelf)
            m_MyTradeCompleteMake.SetActive (false);

        if (m_UserTradeCompleteMake.activeSelf)
            m_UserTradeCompleteMake.SetActive (false);

    }
    //===========================================================================
    // 거래 성사
    //===========================================================================
    public void SetTradeCompleteReady(bool _isMyClient)
    {
        // Only the marks change here. For the local side the status text and m_MyStageType stay as
        // they were, and only the partner's status text changes.
        if (_isMyClient)
        {
            m_MyTradeCompleteMake.SetActive (true);
        }
        else
        {
            m_UserTradeCompleteMake.SetActive (true);
            m_TradeUserStage.text = ExtensionTools.MyLanguageString("&1거래 완료&&2Trade complete&");
        }
    }

    /// <summary>
    /// Only Off and On are handled. Any other value leaves the buttons, the sprite and
    /// m_MyStageType unchanged.
    /// </summary>
    public void MyTradeStage(TradeReadyType _type)
    {
        switch (_type)
        {
            case TradeReadyType.Type_Off:
                m_TradeReadyButton.SetActive (true);
                m_TradeCompleteButton.SetActive (false);
                m_MyFinalSprite.SetActive (false);
                
                m_MyStageType = TradeStageType.Type_None;
                break;
            case TradeReadyType.Type_On:
                m_TradeReadyButton.SetActive (false);
                m_TradeCompleteButton.SetActive (true);
                m_MyFinalSprite.SetActive (true);

                m_MyStageType = TradeStageType.Type_Ready;
                break;
        }
    }

    /// <summary>
    /// Cancels a pending call before scheduling a new one 1.5 seconds later. Repeated calls within
    /// that time push SetTradeComplete back instead of queuing several runs.
    /// </summary>
    void SetTradeReadyCheck()
    {
        if (IsInvoking ("SetTradeComplete"))
            CancelInvoke ("SetTradeComplete");

        Invoke ("SetTradeComplete", 1.5f);
    }

    /// <summary>
    /// Invoke finds this method by its name string, so renaming it breaks SetTradeReadyCheck
    /// without a compile error.
    /// </summary>
    void SetTradeComplete()
    {
    }

    void Update()
    {
        
    }
}
