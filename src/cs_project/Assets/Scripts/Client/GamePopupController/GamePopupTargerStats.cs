/*
 * Fills a character-info popup for a selected player with stats, PvP standing, class stance,
 * equipped items and a rotatable 3D preview of the character. SetDBDate must run first, because it
 * supplies the data tables and the manager components that the rest of the class reads.
 * SetTargerUserData is the main entry: it resets the popup through DataInit, registers equipment
 * slots when the target is a player, writes every stat label from one AUserConstructor held in
 * m_AUserConstr, and builds the preview model, which it returns. Equipment arrives later through
 * SetTargetUsetEquipSetting, which fills the registered slots and recomputes the equipment score.
 * CharacterInfoSwapButton flips between the stat panels and the PvP panel.
 */
using UnityEngine;
using System.Collections.Generic;
using SyncClient;

public class GamePopupTargerStats : MonoBehaviour 
{
    public GameObject m_Object = null;

    [Header("Tab Buttons")]
    public GameObject m_EquipTabObjects = null;

    [Header("Uset Item Info")]
    public AClient m_TargerUserModel = null;
    [Header("User Item Inventory")]
    public GameObject[] m_UseItemsPos = new GameObject[6];   
    
    [Header("Uset Info")]
    public UILabel m_LeftStateName = null;
    public UILabel m_CenterStateName = null;
    public UISprite m_CountrySprite = null;
    public UILabel m_GuildName = null;
 
    public GameObject m_LeftStatPopup = null;
    public GameObject m_RightStatPopup = null;

    /// <summary>
    /// Indices 0 to 4 are filled only when battle-point data is found. Indices 5 to 9 show the 1v1,
    /// 2v2, 3v3, 5v5 and 10v10 arena points.
    /// </summary>
    public UILabel[] m_StatePvpLabel = null;

    public UILabel m_LeftStanceLabel = null;
    public UILabel m_RightStanceLabel = null;
    public GameObject m_LeftStanceOn = null;
    public GameObject m_RightStanceOn = null;
    [Header("User Job Stance")]
    public GameObject[] m_WarriorInfo = new GameObject[5];
    public GameObject[] m_HunterInfo = new GameObject[5];
    public GameObject[] m_WarlockInfo = new GameObject[5];
    public GameObject[] m_PaladinInfo = new GameObject[5];
    public GameObject[] m_RougeInfo = new GameObject[5];
    public GameObject[] m_MageInfo = new GameObject[5];
    /// <summary>
    /// Points at one of the class arrays above. DataInit hides its first element and sets it back
    /// to null, so it stays null until SetTargetUserClassSetting picks a class.
    /// </summary>
    private GameObject[] m_CurrentMyStance = new GameObject[5];
    
    private CSVGameData m_GameData = null;
    private GameTextData m_TextData = null;
    public GameObject m_AvartParent = null;
    public AUserConstructor m_AUserConstr = null;
    /// <summary>
    /// Divisor for the run-speed percentage, taken from the client passed to SetTargerUserData.
    /// </summary>
    private float m_StandardSpeed;
    private GamePopupManager m_PopupManager;
    private CharacterManager m_CharacterManager;

    /// <summary>
    /// The setters below read indices up to 4 in m_StateTopLabel, 10 in m_StateLeftLabel and 11 in
    /// m_StateRightLabel, so the arrays assigned to these fields must be at least 5, 11 and 12
    /// long.
    /// </summary>
    public UILabel[] m_StateTopLabel = new UILabel[3];
    public UILabel[] m_StateLeftLabel = new UILabel[8];
    public UILabel[] m_StateRightLabel = new UILabel[5];
    public UILabel[] m_StatInfo = new UILabel[4];

    public UILabel m_EquipScore = null;
    public UILabel m_EquipRebornCount = null;
    /// <summary>
    /// Registered equipment slots keyed by (int)m_ItemType. SetEquipPosSave fills it and
    /// SetTargetItemSlotInit empties it.
    /// </summary>
    private Dictionary<int, GameUseItemInfo> m_EquipItemSlot = new Dictionary<int, GameUseItemInfo>();

    public GameObject m_TargetInfoButton = null;
    public GameObject m_MyInfoButton = null;
    public GameObject m_EquipButton = null;

    public GameObject m_PvpInfoPopup = null;
    public GameObject m_PvpInfoButtonClick = null;

    /// <summary>
    /// Objects re-enabled by DataInit when it closes an open PvP popup.
    /// </summary>
    public List<GameObject> m_BaseInfoList;
    /// <summary>
    /// Which info panel is showing. It starts at the status panels, and only
    /// CharacterInfoSwapButton changes it.
    /// </summary>
    private CharacterInfoType m_CharacterInfoType = CharacterInfoType.Type_Status;

    /// <summary>
    /// Must run before SetTargerUserData, because the label setters read m_TextData and m_GameData,
    /// and the model and score code call the two manager components. Null tables return false and
    /// leave every field unchanged. GetComponent yields null if _manager lacks either component.
    /// </summary>
    public bool SetDBDate(CSVGameData _info, GameTextData _TextData, GameObject _manager)
    {
        if (_info == null || _TextData == null)
        {
            return false;
        }

        m_GameData = _info;        
        m_TextData = _TextData;
        m_PopupManager = _manager.GetComponent<GamePopupManager>();
        m_CharacterManager = _manager.GetComponent<CharacterManager>();
        return true;
    }

    /// <summary>
    /// Returns the popup to a blank state before a new target: hides the previous stance panel,
    /// closes the PvP popup, empties the equipment slots, switches back to the status panels, and
    /// clears the stance labels and markers.
    /// </summary>
    public void DataInit()
    {
        if (m_CurrentMyStance != null)
        {
            if ((m_CurrentMyStance[0] != null) && m_CurrentMyStance[0].activeSelf)
            {
                m_CurrentMyStance[0].SetActive(false);
            }
            // Clearing the reference lets SetTargetUserClassSetting end early for an unknown
            // class, since its switch then leaves this null.
            m_CurrentMyStance = null;
        }

        if (m_PvpInfoPopup.activeSelf)
        {
            m_PvpInfoPopup.SetActive(false);

            // With the PvP popup open and an empty m_BaseInfoList, the method returns here, and
            // the resets below do not run.
            if (m_BaseInfoList.Count == 0)
            {
                return;
            }

            for (int i = 0; i < m_BaseInfoList.Count;i++ )
            {
                m_BaseInfoList[i].SetActive(true);
            }
        }
        

        SetTargetItemSlotInit();
        CharacterInfoInit();
        m_LeftStanceLabel.text = string.Empty;
        m_RightStanceLabel.text = string.Empty;
        m_LeftStanceOn.SetActive(false);
        m_RightStanceOn.SetActive(false);
        m_TargetInfoButton.SetActive(true);
        m_MyInfoButton.SetActive(false);
    }

    /// <summary>
    /// _isUser turns on the equipment tab and the stance panel. _isMyClient swaps the info buttons
    /// and merges the status section of _myConstructor into the displayed stats. Returns null for a
    /// null client, otherwise the preview model, which may be null or partly built when
    /// SetTargetUserItemSetting fails, since that result is not checked.
    /// </summary>
    public AClient SetTargerUserData(AClient _client, bool _isUser = false, bool _isMyClient = false, AUserConstructor _myConstructor = null)
    {
        if (_client == null)
        {
            return null;
        }
        // Must come before the slot registration below, because it clears m_EquipItemSlot.
        // Registering into a map that still held the previous target's slots would throw on
        // duplicate keys.
        DataInit();

        // Stored before the stat labels are written, since SetUserInfoleft divides by it.
        m_StandardSpeed = _client.m_StandardSpeed;

        if (_isUser)
        {
            // Use-item slots are registered before the class stance slots, and both go into
            // m_EquipItemSlot.
            SetTargetUserEquipSlot();
            SetTargetUserClassSetting(_client.m_UserCon);

            if (!m_EquipButton.activeSelf)
            {
                m_EquipButton.SetActive(true);
            }

            if(!m_EquipTabObjects.activeSelf)
            {
                m_EquipTabObjects.SetActive(true);
            }
        }
        else
        {
            if (m_EquipButton.activeSelf)
            {
                m_EquipButton.SetActive(false);
            }

            if (m_EquipTabObjects.activeSelf)
            {
                m_EquipTabObjects.SetActive(false);
            }
        }

        if (_isMyClient)
        {
            m_TargetInfoButton.SetActive(false);
            m_MyInfoButton.SetActive(true);

            // A new AUserConstructor receives each section through casts to its section types:
            // status from _myConstructor and the rest from the target. The calls run in this
            // order, so RUNSPEED from the target replaces whatever the status copy set, and the
            // final COPY from the target runs after all of them. The labels then read this merged
            // object instead of the target's own.
            AClient mixClient = new AClient();
            mixClient.m_UserCon = new AUserConstructor();
            ((AUserInfo)mixClient.m_UserCon).COPY(_client.m_UserCon);
            ((AUserStatus)mixClient.m_UserCon).COPY(_myConstructor);                  
            mixClient.m_UserCon.RUNSPEED = _client.m_UserCon.RUNSPEED;
            ((AUserSTAT)mixClient.m_UserCon).COPY(_client.m_UserCon);
            ((AUserBattleInfo)mixClient.m_UserCon).COPY(_client.m_UserCon);
            ((AAppearance)mixClient.m_UserCon).COPY(_client.m_UserCon);
            ((ASummonFriends)mixClient.m_UserCon).COPY(_client.m_UserCon);
            mixClient.m_UserCon.COPY(_client.m_UserCon);

            SetTargetUserStateInfo(mixClient.m_UserCon);            
        }
        else
        {
            SetTargetUserStateInfo(_client.m_UserCon);
        }

        // Builds the preview after the labels are written; its bool result is ignored.
        SetTargetUserItemSetting(_client);

        return m_TargerUserModel;
    }

    /// <summary>
    /// A class outside the six cases leaves m_CurrentMyStance null, because DataInit cleared it.
    /// Stance 0 returns before anything is shown or registered. Either way the target gets no
    /// stance panel and no stance slots.
    /// </summary>
    private void SetTargetUserClassSetting(AUserConstructor _client)
    {
        switch ((Class)_client.ACLASS)
        {
            case Class.Class_Warrior: 
                m_CurrentMyStance = m_WarriorInfo;
                break;
            case Class.Class_Hunter: 
                m_CurrentMyStance = m_HunterInfo;
                break;
            case Class.Class_Necromancer: 
                m_CurrentMyStance = m_WarlockInfo;
                break;
            case Class.Class_Paladin:
                m_CurrentMyStance = m_PaladinInfo;
                break;
            case Class.Class_Rogue:
                m_CurrentMyStance = m_RougeInfo;
                break;
            case Class.Class_Mage:
                m_CurrentMyStance = m_MageInfo;
                break;
        }

        if (m_CurrentMyStance == null)
        {
            return;
        }

        if (_client.STANCE == 0)
        {
            return;
        }
        
        // Element 0 is switched on directly. From index 1 on, null entries are skipped and the
        // rest become equipment slots.
        for (int i = 0; i < m_CurrentMyStance.Length; i++)
        {
            if (i == 0)
            {
                m_CurrentMyStance[i].SetActive(true);
            }
            else if (m_CurrentMyStance[i] != null)
            {
                SetEquipPosSave(m_CurrentMyStance[i]);
            }
        }

        // m_CharacterStance holds two entries per class, left then right, with classes counted
        // from 1. For example, ACLASS 3 matches i = 2 and reads entries 4 and 5.
        for (int i = 0; i < m_TextData.m_CharacterStance.Length; i++)
        {
            if(_client.ACLASS-1 == i)
            {
                m_LeftStanceLabel.text = ExtensionTools.MyLanguageString(m_TextData.m_CharacterStance[i*2]);
                m_RightStanceLabel.text = ExtensionTools.MyLanguageString(m_TextData.m_CharacterStance[(i*2)+1]);
                break;
            }
        }

        // Stance 1 lights the left marker and stance 2 the right one. Any other nonzero value
        // shows the labels with neither marker.
        if (_client.STANCE == 1)
        {
            m_LeftStanceOn.SetActive(true);
        }

        if (_client.STANCE == 2)
        {
            m_RightStanceOn.SetActive(true);
        }
    }

    /// <summary>
    /// Replaces the preview model: fetches the prefab for the target's constructor, destroys the
    /// previous avatar, instantiates the new one under m_AvartParent with a reset transform, and
    /// prepares its CharacterPart bones. Returns false when no prefab is found, in which case the
    /// previous model is kept. It also returns false when instantiation yields null or the instance
    /// has no CharacterPart; by then m_TargerUserModel has already been cleared or replaced.
    /// </summary>
    public bool SetTargetUserItemSetting(AClient _client)
    {
        if (_client == null)
        {
            return false;
        }

        GameObject targetObj = m_CharacterManager.GetModelPrefabData(_client.m_UserCon);
        
        if (targetObj == null)
        {
            return false;
        }

        if (m_TargerUserModel != null)
        {
            if (m_TargerUserModel.m_Avatar != null)
            {
                Destroy(m_TargerUserModel.m_Avatar);
            }

            if (m_TargerUserModel != null)
            {
                m_TargerUserModel = null;
            }
        }

        if (targetObj != null)
        {
            targetObj = Instantiate(targetObj) as GameObject;
            
            if(targetObj == null)
            {
                return false;
            }

            m_TargerUserModel = new AClient();
            // Puts the GameObject of every renderer in the instance on layer 5, so the preview
            // draws on that layer rather than the prefab's own.
            var rendererList = targetObj.GetComponentsInChildren<Renderer>();
            for (int i = 0, iend = rendererList.Length; i < iend; i++)
            {
                rendererList[i].gameObject.layer = 5;
            }

            m_TargerUserModel.m_Avatar = targetObj;
            m_TargerUserModel.m_Avatar.transform.parent = m_AvartParent.transform;
            m_TargerUserModel.m_Avatar.transform.localPosition = Vector3.zero;
            m_TargerUserModel.m_Avatar.transform.localScale = Vector3.one;
            m_TargerUserModel.m_Avatar.transform.localRotation = Quaternion.identity;

            CharacterController cc = targetObj.GetComponent<CharacterController>();
            cc.stepOffset = 0f;

            // Only race and gender are copied from the target into the fresh constructor; no stats
            // are carried over.
            m_TargerUserModel.m_UserCon = AUserConstructor.NEW();
            m_TargerUserModel.m_UserCon.RACE = _client.m_UserCon.RACE;
            m_TargerUserModel.m_UserCon.GENDER = _client.m_UserCon.GENDER;

            m_TargerUserModel.m_CharPart = targetObj.GetComponent<CharacterPart>();
            if (m_TargerUserModel.m_CharPart == null)
            {
                return false;
            }
            // Bones left over from the prefab are cleared, so SetBones starts from an empty list.
            if (m_TargerUserModel.m_CharPart.m_AllBones.Count != 0)
            {
                m_TargerUserModel.m_CharPart.m_AllBones.Clear();
            }
            m_TargerUserModel.m_CharPart.SetBones(m_TargerUserModel);
            // The equipment list is stored on the model to be applied later; this method attaches
            // no equipment itself.
            m_TargerUserModel.m_ChangeEquips = _client.m_EquipsList;
        }
        return true;        
    }

    /// <summary>
    /// Dragging turns the preview about its vertical axis. Horizontal movement is clamped to ±30
    /// per call and inverted: delta.x 50 becomes 30 and lowers the yaw by 30 degrees, while delta.x
    /// -10 raises it by 10. X and Z rotation are reset to zero on each call.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        if(m_TargerUserModel.m_Avatar != null)
        {                        
            if(delta.x < -30)
            {
                delta.x = -30;
            }

            if(delta.x > 30)
            {
                delta.x = 30;
            }

            m_TargerUserModel.m_Avatar.transform.rotation = Quaternion.Euler(0, m_TargerUserModel.m_Avatar.transform.eulerAngles.y + (delta.x * -1), 0);
        }
    }

    /// <summary>
    /// Registers a slot under its item type; objects without GameUseItemInfo are ignored.
    /// Dictionary.Add throws if that type is already registered, so each item type may appear only
    /// once per target.
    /// </summary>
    private void SetEquipPosSave(GameObject obj)
    {
        GameUseItemInfo slot = obj.GetComponent<GameUseItemInfo>();
        if (slot != null)
        {
            m_EquipItemSlot.Add((int)slot.m_ItemType, slot);
        }
    }

    private void SetTargetUserEquipSlot()
    {
        for (int i = 0; i < m_UseItemsPos.Length; i++ )
        {
            if (m_UseItemsPos[i] == null)
            {
                continue;
            }

            SetEquipPosSave(m_UseItemsPos[i]);
        }
    }

    /// <summary>
    /// Removes the item from every registered slot that holds one, then drops all registrations, so
    /// the next target starts with an empty slot map.
    /// </summary>
    public void SetTargetItemSlotInit()
    {
        if (m_EquipItemSlot.Count == 0)
        {
            return;
        }
        
        foreach (var iter in m_EquipItemSlot)
        {
            if (iter.Value == null)
            {
                continue;
            }

            if (iter.Value.m_UseItem != null)
            {
                iter.Value.DelItem();
            }
        }

        m_EquipItemSlot.Clear();
    }

    /// <summary>
    /// Turns off the click highlight on every registered slot that shows one, leaving items and
    /// registrations in place.
    /// </summary>
    public void SetTargerItemClickInit()
    {
        if (m_EquipItemSlot.Count == 0)
        {
            return;
        }

        foreach (var iter in m_EquipItemSlot)
        {
            if (iter.Value == null)
            {
                continue;
            }

            if (iter.Value.m_ClickImage == null)
            {
                continue;
            }

            if (iter.Value.m_ClickImage.activeSelf)
            {
                iter.Value.SetItemClickOnOff(false);
            }
        }
    }

    /// <summary>
    /// Fills slots by each item's StoragePos, which must equal a registered slot's item type. Items
    /// with no matching slot are skipped, and a slot's existing item is removed first. A null or
    /// empty list returns before the score is recomputed.
    /// </summary>
    public void SetTargetUsetEquipSetting(List<AItem> data)
    {
        if (ReferenceEquals(data, null))
        {
            return;
        }

        if (data.Count == 0)
        {
            return;
        }

        GameUseItemInfo itemSlot = null;
        for (int i = 0; i < data.Count; i++)
        {
            if (m_EquipItemSlot.TryGetValue(data[i].StoragePos, out itemSlot))
            {
                if (itemSlot.m_UseItem != null)
                {
                    itemSlot.DelItem();
                }

                itemSlot.SetItem(data[i], StorageType.StorageType_Equipment , m_PopupManager.GetImageIdx(data[i]));
                SetNewOptionCheck(itemSlot, data[i]);                
            }
        }

        GetEquipScore();
    }

    /// <summary>
    /// Every label setter below reads m_AUserConstr instead of taking a parameter, so it has to be
    /// assigned first.
    /// </summary>
    private void SetTargetUserStateInfo(AUserConstructor _info)
    {
        if (m_AUserConstr != null)
        {
            m_AUserConstr = null;
        }

        m_AUserConstr = _info;

        SetUserName();

        SetUserInfoTop();
        SetUserInfoleft();
        SetUserInfoRight();
        SetUserStat();
        SetUserPvpInfo();

        SetEquipReBornCount(m_AUserConstr.REBORNCOUNT);
    }

    /// <summary>
    /// PILOT 1 shows the level plus the localized class name; other values show only the level.
    /// Both branches need ACLASS below the class-string count, otherwise the left label keeps its
    /// previous text.
    /// </summary>
    private void SetUserName()
    {
        if (m_LeftStateName != null)
        {
            if (m_AUserConstr.PILOT == 1)
            {
                if (m_AUserConstr.ACLASS < m_TextData.m_ClassString.Length)
                {
                    m_LeftStateName.text = m_AUserConstr.LEVEL.GetLeftValue().ToString() + ExtensionTools.MyLanguageString("&1레벨 &&2Level &") + ExtensionTools.MyLanguageString(m_TextData.m_ClassString[m_AUserConstr.ACLASS]);
                }
            }
            else
            {
                if (m_AUserConstr.ACLASS < m_TextData.m_ClassString.Length)
                {
                    m_LeftStateName.text = m_AUserConstr.LEVEL.GetLeftValue().ToString() + ExtensionTools.MyLanguageString("&1레벨 &&2Level &");
                }
            }
        }

        if (m_CenterStateName != null)
        {
            m_CenterStateName.text = ExtensionTools.MyLanguageString(m_AUserConstr.NAME);

            if (m_AUserConstr.COUNTRYCODE == string.Empty)
            {
                m_CountrySprite.gameObject.SetActive(false);
            }
            else
            {
                // Places the flag to the left of the centred name. For example, a name 120 wide
                // gives an offset of 60 and puts the flag at x = -85.
                float fOffset = m_CenterStateName.width * 0.5f;
                m_CountrySprite.spriteName = m_AUserConstr.COUNTRYCODE.ToLower();
                m_CountrySprite.transform.localPosition = new Vector3(-(fOffset + 25), m_CountrySprite.transform.localPosition.y, 0);
                if (!m_CountrySprite.gameObject.activeSelf)
                {
                    m_CountrySprite.gameObject.SetActive(true);
                }
            }
        }

        if (m_GuildName != null)
        {
            // An empty title shows a localized no-guild text only when PILOT is 1; otherwise the
            // label is blanked.
            if (m_AUserConstr.NORMALTITLE == string.Empty)
            {
                if (m_AUserConstr.PILOT == 1)
                {
                    m_GuildName.text = ExtensionTools.MyLanguageString("&1<가입된 길드 없음>&&2<No joined guilds>&");
                }
                else
                {
                    m_GuildName.text = string.Empty;
                }
            }
            else
            {
                m_GuildName.text = ExtensionTools.MyLanguageString(m_AUserConstr.NORMALTITLE);

            }
        }
    }

    /// <summary>
    /// Label 0 shows level and class, label 1 current and maximum health, label 2 experience
    /// progress, and labels 3 and 4 the expected and diminished damage from the popup manager.
    /// </summary>
    private void SetUserInfoTop()
    {
        JInt percentNum = new JInt(10000, true);

        if (m_StateTopLabel[0] != null)
        {
            if (m_AUserConstr.ACLASS < m_TextData.m_ClassString.Length)
            {
                m_StateTopLabel[0].text = m_AUserConstr.LEVEL.GetLeftValue().ToString() + " " + ExtensionTools.MyLanguageString(m_TextData.m_ClassString[m_AUserConstr.ACLASS]);
            }

        }

        if (m_StateTopLabel[1] != null)
        {
            m_StateTopLabel[1].text = m_AUserConstr.HEALTH.AbsoluteValue.GetLeftValue().ToString() + "/" + m_AUserConstr.HEALTH.AbsoluteMax.GetLeftValue().ToString();

        }

        // Progress is measured between the previous and current level thresholds in m_Exp. A
        // missing previous entry leaves before_exp at 0, and a missing current entry leaves label
        // 2 unchanged. For example, before 1000, next 3000 and experience 2000 give a rate of 0.5,
        // shown as (50.00).
        long next_exp = 0;
        if (m_GameData.m_Exp.TryGetValue((int)m_AUserConstr.LEVEL.GetLeftValue(), out next_exp))
        {
            long before_exp = 0;
            m_GameData.m_Exp.TryGetValue((int)m_AUserConstr.LEVEL.GetLeftValue() - 1, out before_exp);

            float exp_value = (float)m_AUserConstr.EXP.GetRealValue() - before_exp;
            float exp_rate = exp_value / ((float)next_exp - before_exp);
            if (m_StateTopLabel[2] != null)
            {
                // Only PILOT 1 shows real numbers; other targets see a fixed zero text.
                if (m_AUserConstr.PILOT == 1)
                {
                    m_StateTopLabel[2].text = (int)m_AUserConstr.EXP.GetLeftValue() + "/" + next_exp / 10000 + string.Format(" ({0:f2})", exp_rate * 100);
                }
                else
                {
                    m_StateTopLabel[2].text = "0/0" + "(00.00)";
                }
            }
        }

        float expactDamge = m_PopupManager.GetExpactDamage(m_AUserConstr);
        float diminishDamge = m_PopupManager.GetDiminishDamage(m_AUserConstr);

        if (m_StateTopLabel[3] != null)
        {
            m_StateTopLabel[3].text = string.Format(" {0:f1}", expactDamge);            
        }

        if (m_StateTopLabel[4] != null)
        {
            m_StateTopLabel[4].text = string.Format(" {0:f1}", diminishDamge) + "%";            
        }
    }

    /// <summary>
    /// GetPercent entries format the raw float to one decimal. GetPercentTwo entries divide the
    /// real value by 100 and add a % sign. Index 9 shows run speed as a percentage of
    /// m_StandardSpeed.
    /// </summary>
    private void SetUserInfoleft()
    {
        if (m_StateLeftLabel[0] != null)
        {
            m_StateLeftLabel[0].text = GetPercent(m_AUserConstr.DMG);
        }

        if (m_StateLeftLabel[1] != null)
        {
            m_StateLeftLabel[1].text = GetPercentTwo(m_AUserConstr.CRTRATING) + "%";
        }

        if (m_StateLeftLabel[2] != null)
        {
            m_StateLeftLabel[2].text = GetPercentTwo(m_AUserConstr.PVPPOWER) + "%";
        }

        if(m_StateLeftLabel[3] != null)
        {
            m_StateLeftLabel[3].text =  GetPercentTwo(m_AUserConstr.ACCURACY) + "%";
        }

        if (m_StateLeftLabel[4] != null)
        {
            m_StateLeftLabel[4].text = GetPercentTwo(m_AUserConstr.HASTE) + "%"; 
        }

        if (m_StateLeftLabel[5] != null)
        {
            m_StateLeftLabel[5].text = GetPercentTwo(m_AUserConstr.CRTDAMAGE) + "%";
        }

        if (m_StateLeftLabel[6] != null)
        {
            m_StateLeftLabel[6].text = GetPercentTwo(m_AUserConstr.TENACITYRATING) + "%";
        }

        if (m_StateLeftLabel[7] != null)
        {
            m_StateLeftLabel[7].text = GetPercentTwo(m_AUserConstr.GOLD) + "%";
        }

        if (m_StateLeftLabel[8] != null)
        {
            m_StateLeftLabel[8].text = GetPercentTwo(m_AUserConstr.EXPERIENCE) + "%";
        }

        if (m_StateLeftLabel[9] != null)
        {
            // For example, run speed 6.0 against a standard of 5.0 shows 120.0%. A zero standard
            // speed gives a float division by zero, so the text shows infinity or NaN.
            m_StateLeftLabel[9].text = string.Format("{0:f1}", (m_AUserConstr.RUNSPEED.GetFloat() / m_StandardSpeed * 100)) + "%";
        }

        if (m_StateLeftLabel[10] != null)
        {
            m_StateLeftLabel[10].text = GetPercent(m_AUserConstr.SUBDEF);
        }
        
    }

    /// <summary>
    /// Uses the same formatting split as the left column: defence and base health use GetPercent,
    /// and the rest use GetPercentTwo with a % sign.
    /// </summary>
    private void SetUserInfoRight()
    {
        if (m_StateRightLabel[0] != null)
        {
            m_StateRightLabel[0].text = GetPercent(m_AUserConstr.DEF);
        }

        if (m_StateRightLabel[1] != null)
        {
            m_StateRightLabel[1].text = GetPercentTwo(m_AUserConstr.ELSRATING) + "%";
        }

        if (m_StateRightLabel[2] != null)
        {
            m_StateRightLabel[2].text = GetPercentTwo(m_AUserConstr.PVPRESILIENCE) + "%";
        }

        if (m_StateRightLabel[3] != null)
        {
            m_StateRightLabel[3].text = GetPercentTwo(m_AUserConstr.DODGE) + "%";
        }

        if (m_StateRightLabel[4] != null)
        {
            m_StateRightLabel[4].text = GetPercentTwo(m_AUserConstr.BLOCK) + "%";
        }

        if (m_StateRightLabel[5] != null)
        {
            m_StateRightLabel[5].text = GetPercentTwo(m_AUserConstr.PARRY) + "%";
        }

        if (m_StateRightLabel[6] != null)
        {
            m_StateRightLabel[6].text = GetPercentTwo(m_AUserConstr.REDUCEALLDMG) + "%";
        }

        if (m_StateRightLabel[7] != null)
        {
            m_StateRightLabel[7].text = GetPercent(m_AUserConstr.BASEHEALTH);
        }

        if (m_StateRightLabel[8] != null)
        {
            m_StateRightLabel[8].text = GetPercentTwo(m_AUserConstr.HPPercent) + "%";
        }

        if (m_StateRightLabel[9] != null)
        {
            m_StateRightLabel[9].text = GetPercentTwo(m_AUserConstr.POTION) + "%";
        }

        if (m_StateRightLabel[10] != null)
        {
            m_StateRightLabel[10].text = GetPercentTwo(m_AUserConstr.ENHHP) + "%";
        }

        if (m_StateRightLabel[11] != null)
        {
            m_StateRightLabel[11].text = GetPercentTwo(m_AUserConstr.ENHSHIELDREDUCE) + "%";
        }
    }

    /// <summary>
    /// Looks up the battle-point tier for the target. When no tier is found, the tier name,
    /// progress and tier bonuses keep their earlier text, while the arena points are always
    /// written.
    /// </summary>
    private void SetUserPvpInfo()
    {
        DB_BattlePoint battleData = m_PopupManager.GetBattleInfo(m_AUserConstr.BattlePoint);

        if (battleData != null)
        {
            if (m_StatePvpLabel[0] != null)
            {
                m_StatePvpLabel[0].text = ExtensionTools.MyLanguageString(battleData.Info);
            }

            if (m_StatePvpLabel[1] != null)
            {
                // Shows current points over the tier's BattlePoint divided by 10000, followed by
                // the manager's percentage in brackets.
                m_StatePvpLabel[1].text = m_AUserConstr.BattlePoint.GetLeftValue() + "/" + battleData.BattlePoint / 10000 + " (" + m_PopupManager.GetBattleExp(battleData, m_AUserConstr.BattlePoint) + "%)";
            }

            if (m_StatePvpLabel[2] != null)
            {                
                // Tier bonuses are wrapped in a new JInt so they get the same divide-by-100
                // formatting from GetPercentTwo.
                m_StatePvpLabel[2].text = GetPercentTwo(new JInt(battleData.PvpPower, true)) + "%";                
            }

            if (m_StatePvpLabel[3] != null)
            {
                m_StatePvpLabel[3].text = GetPercentTwo(new JInt(battleData.PvpResilience, true)) + "%";
            }

            if (m_StatePvpLabel[4] != null)
            {
                m_StatePvpLabel[4].text = m_AUserConstr.BattlePoint.GetLeftValue().ToString();
            }
        }

        if (m_StatePvpLabel[5] != null)
        {
            m_StatePvpLabel[5].text = m_AUserConstr.ARENA1VS1POINT.ToString();
        }

        if (m_StatePvpLabel[6] != null)
        {
            m_StatePvpLabel[6].text = m_AUserConstr.ARENA2VS2POINT.ToString();
        }

        if (m_StatePvpLabel[7] != null)
        {
            m_StatePvpLabel[7].text = m_AUserConstr.ARENA3VS3POINT.ToString();
        }

        if (m_StatePvpLabel[8] != null)
        {
            m_StatePvpLabel[8].text = m_AUserConstr.ARENA5VS5POINT.ToString();
        }

        if (m_StatePvpLabel[9] != null)
        {
            m_StatePvpLabel[9].text = m_AUserConstr.ARENA10VS10POINT.ToString();
        }
    }

    /// <summary>
    /// For example, a real value of 1234 becomes 12.34 and is shown as 12.3, rounded to one
    /// decimal.
    /// </summary>
    private string GetPercentTwo(JInt _value)
    {
        float a = _value.GetRealValue();

        return string.Format("{0:f1}", (a / 100f));
    }

    /// <summary>
    /// Formats the float value as stored, to one decimal and without a % sign; for example, 45.67
    /// shows as 45.7.
    /// </summary>
    private string GetPercent(JInt _value)
    {
        return string.Format("{0:f1}", _value.GetFloat());
    }

    private string GetCrtDamgePercent(JInt _value)
    {
        float a = _value.GetFloat();

        return string.Format("{0:f1}", (a * 10f));
    }

    private string GetHealthPercont(JInt _value)
    {
        float a = _value.GetFloat();

        return string.Format("{0:f1}", (a / 10f));
    }

    /// <summary>
    /// Shows the four added stat points as whole numbers.
    /// </summary>
    private void SetUserStat()
    {
        if (m_StatInfo[0] != null)
        {
            m_StatInfo[0].text = m_AUserConstr.AddSTATCRTR.GetLeftValue().ToString();
        }

        if (m_StatInfo[1] != null)
        {
            m_StatInfo[1].text = m_AUserConstr.AddSTATELS.GetLeftValue().ToString();
        }

        if (m_StatInfo[2] != null)
        {
            m_StatInfo[2].text = m_AUserConstr.AddSTATACC.GetLeftValue().ToString();
        }

        if (m_StatInfo[3] != null)
        {
            m_StatInfo[3].text = m_AUserConstr.AddSTATCON.GetLeftValue().ToString();
        }
    }

    /// <summary>
    /// Adds up the state function's score for each filled slot and writes the total truncated
    /// toward zero, so 1234.9 shows as 1234. No registered slots, a negative total or a missing
    /// label leave the text as it was.
    /// </summary>
    public void GetEquipScore()
    {
        if (m_EquipItemSlot.Count == 0)
        {
            return;
        }

        float equipScore = 0;
        foreach (var iter in m_EquipItemSlot)
        {
            if (iter.Value == null)
            {
                continue;
            }

            if (iter.Value.m_UseItem == null)
            {
                continue;
            }

            equipScore = equipScore + m_PopupManager.m_GamePopupStateFunc.GetEquipScore(iter.Value.m_UseItem);
        }

        if (equipScore < 0)
        {
            return;
        }

        if (m_EquipScore == null)
        {
            return;
        }

        m_EquipScore.text = ((int)equipScore).ToString();
    }

    /// <summary>
    /// For the own-client view, the count comes from the merged constructor being displayed.
    /// </summary>
    private void SetEquipReBornCount(int _count)
    {
        if (m_EquipRebornCount == null)
        {
            return;
        }

        m_EquipRebornCount.text = _count.ToString();
    }

    /// <summary>
    /// Only items with MajorKind 1 go to SetStatusInventoryItem, always with the new flag set.
    /// Other kinds leave the slot as SetItem left it.
    /// </summary>
    private void SetNewOptionCheck(GameUseItemInfo _info, AItem _item)
    {
        if (_info == null)
        {
            return;
        }

        if (_item.MajorKind != 1)
        {
            return;
        }

        bool isNew = true;
        _info.SetStatusInventoryItem(_item, isNew);
    }

    /// <summary>
    /// Returns the panels to the status view. Swapping only when the type is not already Status
    /// keeps the panels from flipping the wrong way.
    /// </summary>
    public void CharacterInfoInit()
    {
        if (m_CharacterInfoType != CharacterInfoType.Type_Status)
        {
            CharacterInfoSwapButton();
        }
    }

    /// <summary>
    /// Toggles between the two panel types and applies the result at once.
    /// </summary>
    public void CharacterInfoSwapButton()
    {
        if (m_CharacterInfoType == CharacterInfoType.Type_Status)
        {
            m_CharacterInfoType = CharacterInfoType.Type_Pvp;
        }
        else
        {
            m_CharacterInfoType = CharacterInfoType.Type_Status;
        }

        CharacterInfoChange(m_CharacterInfoType);
    }

    /// <summary>
    /// Reads the field, not _type, though both hold the same value when called from
    /// CharacterInfoSwapButton. Showing one panel set hides the other and sets the PvP button
    /// highlight to match.
    /// </summary>
    private void CharacterInfoChange(CharacterInfoType _type)
    {
        switch (m_CharacterInfoType)
        {
            case CharacterInfoType.Type_Status:
                {
                    if (!m_LeftStatPopup.activeSelf)
                    {
                        m_LeftStatPopup.SetActive(true);
                    }

                    if (!m_RightStatPopup.activeSelf)
                    {
                        m_RightStatPopup.SetActive(true);
                    }

                    if (m_PvpInfoPopup.activeSelf)
                    {
                        m_PvpInfoPopup.SetActive(false);
                    }

                    if (m_PvpInfoButtonClick.activeSelf)
                    {
                        m_PvpInfoButtonClick.SetActive(false);
                    }
                }
                break;
            case CharacterInfoType.Type_Pvp:
                {
                    if (m_LeftStatPopup.activeSelf)
                    {
                        m_LeftStatPopup.SetActive(false);
                    }
                    if (m_RightStatPopup.activeSelf)
                    {
                        m_RightStatPopup.SetActive(false);
                    }
                    if (!m_PvpInfoPopup.activeSelf)
                    {
                        m_PvpInfoPopup.SetActive(true);
                    }

                    if (!m_PvpInfoButtonClick.activeSelf)
                    {
                        m_PvpInfoButtonClick.SetActive(true);
                    } 
                }
                break;

        }
    }

}
