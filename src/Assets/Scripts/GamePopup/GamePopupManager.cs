/*
 * Item and equipment helpers for the popup manager. They compute a damage-reduction percentage
 * from defensive stats, look up rows in the game data tables in m_NetWorkManager.m_GameData, veto
 * item requests before they are sent, gate gathering by profession level, and run the A/B
 * equipment-set swap. The swap runs in stages. A button opens a confirm popup and records the
 * chosen set in m_GamePopupStateFunc.m_EquipTabSubType. A setting method releases equipped items
 * outside that set and counts them in m_EquipReleaseCount. EquipSetChange then sends a use request
 * for each saved item it finds in the inventory. Saved sets are lists of GetItemUniqueCode values,
 * so saving and matching both depend on that code.
 */
using UnityEngine;
using System.Collections.Generic;
using SyncClient;
using System;

public partial class GamePopupManager : MonoBehaviour
{
    /// <summary>
    /// Returns the total damage reduction as a percentage. It starts at 100 and multiplies in one
    /// remaining-damage factor per stat. The factors are defense at 0.1 per point, dodge at 0.7,
    /// parry at 0.5, block scaled by (30 + shield bonus)/100, and reduce-all at 1. The surviving
    /// share is then subtracted from 100.
    /// </summary>
    public float GetDiminishDamage(AUserConstructor _userConstructor)
    {
        // DEF is used as read, while the other five stats come from GetRealValue divided by 100.
        float _def = _userConstructor.DEF.GetFloat();
        float _dodge = _userConstructor.DODGE.GetRealValue() / 100.0f;
        float _parry = _userConstructor.PARRY.GetRealValue() / 100.0f;
        float _block = _userConstructor.BLOCK.GetRealValue() / 100.0f;
        float _ehensheildreduce = _userConstructor.ENHSHIELDREDUCE.GetRealValue() / 100.0f;
        float _reducealldmg = _userConstructor.REDUCEALLDMG.GetRealValue() / 100.0f;
        
        // Example: DEF 100 and a raw DODGE of 1000 (10 after division), with the rest 0. The
        // factors are 0.90 and 0.93, so 100 × 0.9 × 0.93 = 83.7 and the result is 16.3.
        return (100.0f - (100.0f * (100.0f - _def * 0.1f) / 100.0f * (100.0f - _dodge * 0.7f) / 100.0f * (100.0f - _parry * 0.5f) / 100.0f * (100.0f - _block * (30 + _ehensheildreduce) / 100.0f) / 100.0f * (100.0f - _reducealldmg) / 100.0f));
    }

    /// <summary>
    /// Returns the first enumerated bonus-option row whose MinorKind matches the item and whose
    /// ClassKInd matches the local player's class. It returns null when there is no item, no local
    /// client or no match.
    /// </summary>
    public DB_Equip_Bonus_Option GetEquipBonusOption(AItem _item)
    {
        if (_item == null)
            return null;

        // The local client is required because the class filter reads m_MyClient.m_UserCon.ACLASS.
        if (m_NetWorkManager.m_MyClient == null)
            return null;
        
        foreach (KeyValuePair<int, DB_Equip_Bonus_Option> _index in m_NetWorkManager.m_GameData.m_PropertyEquipBonusOption)
        {
            if (_index.Value.MinorKind != _item.MinorKind)
                continue;
            
            if (_index.Value.ClassKInd != m_NetWorkManager.m_MyClient.m_UserCon.ACLASS)
                continue;
            
            return _index.Value;
        }
        
        return null;
    }

    /// <summary>
    /// Selects which rule isC2SItemPacketCheck applies. Type_None makes that method return false.
    /// </summary>
    public enum C2SItemPackerCheckType
    {
        Type_None,

        Type_CoolDownCheck,                         // 쿨타임 체크
        Type_NotClearCheck,
        Type_NotUseCheck,
        Type_ItemLocked,
        Type_IndunPotionCheck,
    }

    /// <summary>
    /// Returns true when the item request must be blocked. Most blocking cases also post a system
    /// message. It returns false for Type_None, when there is no local client, or when the chosen
    /// rule passes.
    /// </summary>
    private bool isC2SItemPacketCheck(C2SItemPackerCheckType _type, AItem _item)
    {
        if (_type == C2SItemPackerCheckType.Type_None)
            return false;
        
        if (m_NetWorkManager.m_MyClient == null)
            return false;
        
            
        switch(_type)
        {
        case C2SItemPackerCheckType.Type_CoolDownCheck:
            // A zero cooldown skips the check. Otherwise the item is ready at last use time plus
            // cooldown. For example, last use 100 with cooldown 30 blocks until JTimer reports
            // 130.
            if (_item.Cooldown.GetLeftValue() != 0f)
            {
                double _tickedTime = _item.ItemLastUseTime.GetDouble() + _item.Cooldown.GetLeftValue();
                    
                if (JTimer.GetNowMeleeTime() < _tickedTime)
                {
                    m_UIManager.SystemMentClient(ClientLogType.Type_NotYetAvailable);
                    return true;
                }
            }
            break;

        // Both check types share one rule. Only a mount item used while the player's stance is
        // MOUNTED is blocked; pets and other kinds pass.
        case C2SItemPackerCheckType.Type_NotClearCheck:
        case C2SItemPackerCheckType.Type_NotUseCheck:
                
            ItemMinorType _minorType = (ItemMinorType)_item.MinorKind;
            switch(_minorType)
            {
            case ItemMinorType.ItemMinorType_Mount:
                if ((byte)m_NetWorkManager.m_MyClient.m_UserCon.STANCE == (byte)ActionState.MOUNTED)
                {
                    m_UIManager.SystemMentClient(ClientLogType.Type_BoardRelease);
                    return true;
                }
                break;
                
            case ItemMinorType.ItemMinorType_Pet:
                break;
                
            default:
                break;
            }
            break;

        case C2SItemPackerCheckType.Type_ItemLocked:
            // A temporarily locked item is blocked without any message.
            if (_item.Locked == (int)ItemLockType.TEMPORARY_LOCKED)
                return true;
            break;

        case C2SItemPackerCheckType.Type_IndunPotionCheck:

            // Only potions are checked here, and they are blocked on maps where
            // m_UIManager.PotionNotUseMap reports true.
            ItemMinorType _indunMinorType = (ItemMinorType)_item.MinorKind;
            switch(_indunMinorType)
            {
            case ItemMinorType.ItemMinorType_Potion:
                if (m_UIManager.PotionNotUseMap())
                {
                    m_UIManager.SystemMentClient(ClientLogType.Type_CanNotArenaBattlefieldUse);
                    return true;
                }
                break;
            }
            break;
        }

            return false;
    }

    /// <summary>
    /// Maps an item to its display image index through the property-item table keyed by the item's
    /// Index. It returns 0 for a null item or a missing row.
    /// </summary>
    public int GetImageIdx(AItem _item)
    {
        if (_item == null)
            return 0;
        
        DB_GamePropertyItemData _index= null;
        if (m_NetWorkManager.m_GameData.m_PropertyItamData.TryGetValue(_item.Index, out _index))
            return _index.InfoIdx;
        
        return 0;
    }
    
    public int GetImageIdx(int _index)
    {
        // Index 0 is treated as no item and returns 0 without a table lookup. The same convention
        // applies in the two lookups below.
        if (_index == 0)
            return 0;
        
        DB_GamePropertyItemData _info = null;
        if (m_NetWorkManager.m_GameData.m_PropertyItamData.TryGetValue(_index, out _info))
            return _info.InfoIdx;

        return 0;
    }

    public DB_GameItemData GetIdxToItemData(int _index)
    {
        if (_index == 0)
            return null;
        
        DB_GameItemData _data = null;
        if (m_NetWorkManager.m_GameData.m_ItamData.TryGetValue(_index, out _data))
            return _data;
        
        return null;
    }

    public DB_GamePropertyItemData GetPropertyItem(int _index)
    {
        if (_index == 0)
            return null;
        
        DB_GamePropertyItemData _data = null;
        if (m_NetWorkManager.m_GameData.m_PropertyItamData.TryGetValue(_index, out _data))
            return _data;
        
        return null;
    }

    /// <summary>
    /// Linear scan of the minor-kind name table that skips null rows. It returns the first matching
    /// name, or an empty string when none matches.
    /// </summary>
    public string GetItemMinorKindName(int _minorKind)
    {
        foreach (KeyValuePair<int, DB_DATA_ITEMMINORKIND_NAME> _index in m_NetWorkManager.m_GameData.m_ItemMinorKindName)
        {
            if (_index.Value == null)
                continue;
        
            if (_index.Value.ItemMinorKind != _minorKind)
                continue;
        
            return _index.Value.Name;
        }
        
        return string.Empty;
    }
    
    // 서버저장 추가 ProfessionsInfo
    public AProfessionsInfo GetMyProfessionsTypeLevel(ProfessionsType _type)
    {
        return m_GamePopupMakeFunc.GetProfessionsData((int)_type);
    }

    /////////////// professions Check /////////////
    public bool ProfessionsCheckHerbMining(AClient _client, ProfessionsType _type)
    {
        // Returns true only when the client's NPC has a status row, the player has data for this
        // profession, the NPC requires this same profession type, and the player's level is at
        // least the NPC's required level.
        if (_client == null)
            return false;
        
        DB_NPC_STATUS _npcData = null;
        if (!m_NetWorkManager.m_GameData.m_NpcStatus.TryGetValue(_client.m_NPCIdx, out _npcData))
            return false;

        // 서버저장 추가 ProfessionsInfo
        AProfessionsInfo _professions = m_GamePopupMakeFunc.GetProfessionsData((int)_type);
        
        if (_professions == null)
            return false;
        
        if (_npcData.CanAttackProfessionsType != (int)_type)
            return false;
        
        if (_professions.Level < _npcData.CanAttackProfessionsLevel)
            return false;
        
        return true;
    }

    /////////////// ProfessionsCheck_Fishing /////////////
    public void ProfessionsCheckFishing()
    {
    }

    /* Equip Set Option Func */
    // A Set Button
    public void EquipASetButton()
    {
        // Opens a two-button confirm popup and records set A as the target. The set checks and
        // EquipSetChange read this recorded value.
        m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeTwoButton, PopupEnumList.EquipSetChange, null, false);
        m_GamePopupStateFunc.m_EquipTabSubType = EquipSetType.Type_ASet;
    }

    // B Set Button
    public void EquipBSetButton()
    {
        m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeTwoButton, PopupEnumList.EquipSetChange, null, false);
        m_GamePopupStateFunc.m_EquipTabSubType = EquipSetType.Type_BSet;
    }

    // A Set Change Func
    public void EquipASetSetting(GameObject _obj)
    {
        // Refuses with no local client or during battle. It then releases each equipped item that
        // the recorded set does not contain. Note that the set consulted is whichever one
        // m_EquipTabSubType currently holds.
        if (m_NetWorkManager.m_MyClient == null)
            return;

        // 전투 중일 때에는 사용 할 수 없다.
        if (m_NetWorkManager.m_MyClient.m_State.m_IsBattle)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_battleStateNotComplete);
            return;
        }

        // The sub-button is updated before the saved-set check, so it changes even when no set was
        // saved.
        m_GamePopupStateFunc.SetEquipSubButton(_obj);

        if (m_OptionManager.m_MyDataFile.EquipASet == null)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_NosavedItems);
            return;
        }
        
        bool _isSwitch = false;
        // The release counter restarts at zero so that EquipSetChange counts down only this swap's
        // releases.
        m_GamePopupStateFunc.m_EquipReleaseCount = 0;

        foreach (KeyValuePair<int, GameUseItemInfo> _index in m_GamePopupStateFunc.m_EquipItemSlot)
        {
            if (_index.Value.m_UseItem == null)
                continue;

            // Items already in the target set stay equipped and are not released.
            if (!EquipChangeReleaseCheck(_index.Value.m_UseItem))
                continue;

            m_NetWorkManager.ItemRelease(ClientItemType.Type_Inventory, (short)_index.Value.m_UseItem.StoragePos);
            m_GamePopupStateFunc.m_EquipReleaseCount++;
            _isSwitch = true;
        }

        // The flag is set before the direct call below, because EquipSetChange returns at once
        // when it is false.
        m_GamePopupStateFunc.m_EquipSetChange = true;
        
        // With nothing released, equipping happens immediately. Otherwise this method does not
        // call EquipSetChange.
        if (!_isSwitch)
            EquipSetChange();
    }

    // B Set Change Func
    public void EquipBSetSetting(GameObject _obj)
    {
        // Same flow as the A-set method, but it checks EquipBSet for a saved list.
        if (m_NetWorkManager.m_MyClient == null)
            return;

        // 전투 중일 때에는 사용 할 수 없다.
        if (m_NetWorkManager.m_MyClient.m_State.m_IsBattle)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_battleStateNotComplete);
            return;
        }

        m_GamePopupStateFunc.SetEquipSubButton(_obj);

        if (m_OptionManager.m_MyDataFile.EquipBSet == null)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_NosavedItems);
            return;
        }

        bool _isSwitch = false;
        m_GamePopupStateFunc.m_EquipReleaseCount = 0;

        foreach (KeyValuePair<int, GameUseItemInfo> _index in m_GamePopupStateFunc.m_EquipItemSlot)
        {
            if (_index.Value.m_UseItem == null)
                continue;

            if (!EquipChangeReleaseCheck(_index.Value.m_UseItem))
                continue;

            m_NetWorkManager.ItemRelease(ClientItemType.Type_Inventory, (short)_index.Value.m_UseItem.StoragePos);
            m_GamePopupStateFunc.m_EquipReleaseCount++;
            _isSwitch = true;
        }

        m_GamePopupStateFunc.m_EquipSetChange = true;

        if (!_isSwitch)
            EquipSetChange();
    }

    // 장비 해제
    private bool EquipChangeReleaseCheck(AItem _aitem)
    {
        // 서버저장 추가 EquipSetList
        List<long> setList = null;

        // Returns true when the item should be released. That is the case when no set is recorded,
        // the set's list is null, or the item's code is not in the list.
        switch(m_GamePopupStateFunc.m_EquipTabSubType)
        {
        case EquipSetType.Type_ASet:
            setList = m_OptionManager.m_MyDataFile.EquipASet;
            break;
        case EquipSetType.Type_BSet:
            setList = m_OptionManager.m_MyDataFile.EquipBSet;
            break;
        }

        if (setList == null)
            return true;
        
        long _hashCode = GetItemUniqueCode(_aitem);

        // Linear search by unique code. A match means the item belongs to the set and stays
        // equipped.
        for (int i = 0; i < setList.Count; i++)
        {
            if (_hashCode == setList[i])
                return false;
        }

        return true;
    }

    // 장비 사용
    private bool EquipChangeUseCheck(AItem _aitem)
    {
        // 서버저장 추가 EquipSetList
        List<long> setList = null;

        // Inverse of the release check: returns true only when the item's code is in the recorded
        // set's list. A null list gives false.
        switch(m_GamePopupStateFunc.m_EquipTabSubType)
        {
        case EquipSetType.Type_ASet:
            setList = m_OptionManager.m_MyDataFile.EquipASet;
            break;
        case EquipSetType.Type_BSet:
            setList = m_OptionManager.m_MyDataFile.EquipBSet;
            break;
        }

        if (setList == null)
            return false;
        
        long _hashCode = GetItemUniqueCode(_aitem);

        for (int i = 0; i < setList.Count; i++)
        {
            if (_hashCode == setList[i])
                return true;
        }

        return false;
    }

    // 장비 셋 교체 ( 버튼으로 넣기 )
    private void EquipSetChange()
    {
        // Runs only while a swap is pending and a set is recorded.
        if (!m_GamePopupStateFunc.m_EquipSetChange)
            return;

        if (m_GamePopupStateFunc.m_EquipTabSubType == EquipSetType.Type_None)
            return;

        // 서버저장 추가 EquipSetList
        List<long> setList = null;

        switch(m_GamePopupStateFunc.m_EquipTabSubType)
        {
        case EquipSetType.Type_ASet:
            setList = m_OptionManager.m_MyDataFile.EquipASet;
            break;
        case EquipSetType.Type_BSet:
            setList = m_OptionManager.m_MyDataFile.EquipBSet;
            break;
        }

        if (setList == null)
            return;

        List<long> delSetList = new List<long>();

        // Each saved code is resolved to an inventory item. Codes with no matching item are
        // skipped, and a use request is sent from that item's storage position.
        for (int i = 0; i < setList.Count; i++)
        {
            AItem useItem = m_InventoryFunc.GetHashCodeToItem(setList[i]);
            if (useItem == null)
                continue;

            m_NetWorkManager.ItemUse(ProficsItemUse.ITEM_USE_STORAGE, (short)useItem.StoragePos);
        }

        if (delSetList.Count != 0)
            m_OptionManager.EquipSetListDelete(m_GamePopupStateFunc.m_EquipTabSubType, delSetList);

        // Each call counts down one release, and the pending flag clears at zero or below. For
        // example, 3 releases leave 2 after one call and the flag stays set. With 0 releases the
        // count goes to -1 and the flag clears.
        m_GamePopupStateFunc.m_EquipReleaseCount--;

        if (m_GamePopupStateFunc.m_EquipReleaseCount <= 0)
            m_GamePopupStateFunc.m_EquipSetChange = false;
    }

    // Set Save Button
    public void EquipSetSaveButton()
    {
        // Opens a two-button confirm popup for saving the current equipment as a set.
        m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, PopButtonType.PopTypeTwoButton, PopupEnumList.EquipSetSave, null, false);
    } 

    // Set Save Func
    public void EquipSetSave()
    {
        // Saves only outside battle, on the equip tab, and with a set chosen.
        if (m_NetWorkManager.m_MyClient == null)
            return;

        // 전투 중일 때에는 사용 할 수 없다.
        if (m_NetWorkManager.m_MyClient.m_State.m_IsBattle)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_battleStateNotComplete);
            return;
        }
        
        if(m_GamePopupStateFunc.m_CurrentTabType != StatsPopupTabType.Tab_Equip)
            return;

        if (m_GamePopupStateFunc.m_EquipTabSubType == EquipSetType.Type_None)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_NoTypeSelected);
            return;
        }

        // 서버저장 추가 EquipSetList
        List<long> saveList = new List<long>();

        // Each occupied equip slot contributes its item's unique code. The list then replaces
        // nothing here; it is handed to m_OptionManager under the recorded set type.
        foreach (KeyValuePair<int, GameUseItemInfo> _index in m_GamePopupStateFunc.m_EquipItemSlot)
        {
            if (_index.Value.m_UseItem == null)
                continue;

            saveList.Add(GetItemUniqueCode(_index.Value.m_UseItem));
        }
        
        m_OptionManager.EquipSetListInsert(m_GamePopupStateFunc.m_EquipTabSubType, saveList);
        m_UIManager.SystemMentClient(ClientLogType.Type_EquipSetSave);
    }

    /// <summary>
    /// Builds an item code by adding the Index, the kind, quality, tier, aging and lock fields, and
    /// the left values of the base, enhance and enchant options, plus the skill and hit-skill
    /// option indices. A null item gives 0.
    /// </summary>
    public long GetItemUniqueCode(AItem _item)
    {
        if (_item == null)
            return 0;

        long _index = _item.Index;
        // Example: Index 1000 with ItemKind 1, MajorKind 2, MinorKind 3 and the rest 0 gives 1006
        // before the option values are added.
        _index += _item.ItemKind + _item.MajorKind + _item.MinorKind + _item.Quality + _item.TierLevel + _item.AgingStep + _item.Locked;
        _index += _item.BaseOption.Value.GetLeftValue();
        
        for (int i = 0; i < _item.EnhanceOption.Length; i++)
            _index += _item.EnhanceOption[i].Value.GetLeftValue();
        
        _index += _item.EnchantOption.Value.GetLeftValue();

        for (int j = 0; j < _item.SkillOption.Length; j++)
            _index += _item.SkillOption[j].Idx;

        _index += _item.HitSkillOption.Idx;
        
        return _index;
    }
}
