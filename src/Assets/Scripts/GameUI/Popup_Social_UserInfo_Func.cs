/*
 * Fills and drives a profile popup for a social-list user. SetUserInfoData resets the view, then
 * builds a rotatable avatar under m_AvartParent and writes the name, flag, guild, level and
 * location. It also registers equipment slots by class and stance, fills the status and PVP labels
 * from the AUserConstructor, and opens the Info tab. Equipped items arrive separately through
 * SetListUsetEquipSetting, which fills the registered slots and then totals the equipment score.
 * SetDBTEXTData must run first, because the experience, run-speed, class-name and stance code
 * reads the tables it stores. Calls share the slot dictionary, the chosen stance array, the avatar
 * model and the Status/PVP toggle.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SyncClient;

public class PopupSocialUserInfoFunc : MonoBehaviour {
    public GamePopupManager     m_PopupManager          = null;
    public CharacterManager     m_CharacterManager      = null;
    public GamePopupSocial      m_PopupSocial           = null;
    /// <summary>
    /// Experience and per-class status tables, set by SetDBTEXTData; SetUserInfoTop and
    /// SetUserInfoleft read them.
    /// </summary>
    private CSVGameData         m_GameData              = null;
    private GameTextData        m_TextData              = null;
    public GameObject           m_Object                = null;
    /// <summary>
    /// Chosen by SetUserInfoData; SetTypeToSubData uses it to decide the right-button text and
    /// which guild buttons show.
    /// </summary>
    public SocialPopupType      m_OpenPopupType         = SocialPopupType.Type_None;

    public  List<GameObject>    m_TopButtonObject       = null;
    public  List<UILabel>       m_TopButtonLabels       = null;
    public  List<GameObject>    m_TopButtonClickIamge   = null;
    public  GameObject          m_GuildRankDownButton   = null;
    public  UILabel             m_CommomRightLabel      = null;

    /// <summary>
    /// Tab content panels; TopButtonTab loops over this list's count and indexes m_TopButtonLabels
    /// and m_TopButtonClickIamge with the same index, so those lists must be at least as long.
    /// </summary>
    public  List<GameObject>    m_TopTypeToPopupObjects = null;

    public  UserInfoTabType     m_CurrentTabType        = UserInfoTabType.Type_None;

    public  GameObject          m_AvartParent           = null;
    /// <summary>
    /// Holds the instantiated avatar of the shown user; SetAvatarSetting destroys the previous
    /// avatar before building a new one, and OnDrag rotates it.
    /// </summary>
    public  AClient             m_ClickUserModel        = null;
    /// <summary>
    /// Data of the user being shown; every Set method below reads from it, so it must be assigned
    /// before they run.
    /// </summary>
    public  AUserConstructor    m_AUserConstr           = null;
    public  ASocial             m_CurrentUserASocial    = null;

    public  UILabel             m_UserName              = null;
    public  UISprite            m_CountrySprite         = null;
    public  UILabel             m_UserGuildName         = null;
    public  UILabel             m_UserLevelLabel        = null;
    public  UILabel             m_UserGuildLabel        = null;
    public  UILabel             m_UserPosLabel          = null;

    public  UILabel             m_LeftStanceLabel       = null;
    public  UILabel             m_RightStanceLabel      = null;

    public  GameObject          m_LeftStanceOn          = null;
    public  GameObject          m_RightStanceOn         = null;

    public  UILabel             m_EquipScore            = null;
    public  UILabel             m_EquipRebornCount      = null;

    public  GameObject          m_LeftStatPopup         = null;
    public  GameObject          m_RightStatPopup        = null;

    public  UILabel[]           m_StatePvpLabel         = null;

    /// <summary>
    /// Base run speed of the shown user's class, taken from m_GameData.m_Status; it keeps its
    /// previous value when the class has no entry.
    /// </summary>
    private float               m_StandardSpeed         = 0.0f;

    public  GameObject          m_PvpInfoPopup          = null;
    public  GameObject          m_PvpInfoButtonClick    = null;

    public  List<GameObject>    m_BaseInfoList          = null;

    public  GameObject          m_PopupButtons          = null;
    /// <summary>
    /// Which of the two stat views is showing; CharacterInfoSwapButton flips it between Status and
    /// PVP.
    /// </summary>
    private CharacterInfoType   m_CharacterInfoType;

    //길드 내에서만 사용되는 강퇴내용
    public GameObject           m_GuildMeberBanishButton = null;

    public  GameObject[]        m_UseItemsPos           = new GameObject[6];
    public  GameObject[]        m_WarriorInfo           = new GameObject[5];
    public  GameObject[]        m_HunterInfo            = new GameObject[5];
    public  GameObject[]        m_WarlockInfo           = new GameObject[5];
    public  GameObject[]        m_PaladinInfo           = new GameObject[5];
    public  GameObject[]        m_RougeInfo             = new GameObject[5];
    public  GameObject[]        m_MageInfo              = new GameObject[5];
    /// <summary>
    /// Points at one of the six class arrays once SetClassToEquipSlot runs. Element 0 is the stance
    /// panel that gets switched on, and the rest are extra equipment slots; UserInfoInit switches
    /// element 0 off and clears the reference.
    /// </summary>
    private GameObject[]        m_CurrentMyStance       = new GameObject[5];

    /// <summary>
    /// Equipment slot components keyed by their m_ItemType; SetListUsetEquipSetting looks them up
    /// with each item's StoragePos.
    /// </summary>
    private Dictionary<int, GameUseItemInfo> m_EquipItemSlot = new Dictionary<int, GameUseItemInfo>();

    public  UILabel[]           m_StateTopLabel         = new UILabel[3];
    public  UILabel[]           m_StateLeftLabel        = new UILabel[8];
    public  UILabel[]           m_StateRightLabel       = new UILabel[5];

    //********************************************************************************
    //  셋팅 메소드
    //********************************************************************************
    public void SetDBTEXTData( CSVGameData _info, GameTextData _TextData ) {
        // Must be called before SetUserInfoData, which reads both tables.
        this.m_GameData = _info;
        this.m_TextData = _TextData;
    }

    /// <summary>
    /// Returns the popup to its default state before a new user is shown: guild buttons off, tab
    /// buttons back on, the previous stance panel off, and the Status view selected.
    /// </summary>
    private void UserInfoInit() {
        m_OpenPopupType = SocialPopupType.Type_None;

        // Both guild buttons start hidden; SetTypeToSubData switches them back on only for the
        // guild list.
        m_GuildMeberBanishButton.SetActive( false );
        m_GuildRankDownButton.SetActive( false );

        m_CurrentUserASocial = null;

        m_AvartParent.SetActive( true );

        m_PopupButtons.SetActive( true );

        if( m_CurrentMyStance != null ) {
            if( m_CurrentMyStance[0] != null && m_CurrentMyStance[0].activeSelf == true ) {
                m_CurrentMyStance[0].SetActive( false );
            }

            m_CurrentMyStance = null;
        }

        if( m_PvpInfoPopup.activeSelf == true ) {
            m_PvpInfoPopup.SetActive( false );

            if( m_BaseInfoList.Count <= 0 )     return;

            for( int i = 0; i < m_BaseInfoList.Count; i++ ) {
                m_BaseInfoList[i].SetActive( true );
            }
        }

        if( m_TopButtonObject.Count > 0 ) {
            for( int i = 0; i < m_TopButtonObject.Count; i++ ) {
                if( m_TopButtonObject[i].activeSelf == false ) {
                    m_TopButtonObject[i].SetActive( true );
                }
            }
        }

        CharacterInfoInit();
    }

    /// <summary>
    /// Reactivates the avatar and clears any slot click highlight that is still showing, without
    /// touching the items.
    /// </summary>
    public void SetSocialUserClickInit() {
        if( m_AvartParent.activeSelf == false ) m_AvartParent.SetActive( true );

        if( m_EquipItemSlot.Count <= 0 )        return;
        foreach( KeyValuePair<int, GameUseItemInfo> obj in m_EquipItemSlot ) {
            if( obj.Value == null )                     continue;
            if( obj.Value.m_ClickImage == null )        continue;

            if( obj.Value.m_ClickImage.activeSelf == true ) {
                obj.Value.SetItemClickOnOff( false );
            }
        }
    }

    /// <summary>
    /// Shows the tab whose index equals the enum value minus one and hides all others. For example,
    /// a type with value 2 turns on index 1 in white and greys the rest. A value that matches no
    /// index leaves every tab hidden.
    /// </summary>
    public void TopButtonTab( UserInfoTabType _type ) {
        for( int i = 0; i < m_TopTypeToPopupObjects.Count; i++ ) {
            m_TopButtonLabels[i].color = Color.gray;
            m_TopButtonClickIamge[i].SetActive( false );
            m_TopTypeToPopupObjects[i].SetActive( false );

            if( i == (int)_type - 1 ) {
                m_TopButtonLabels[i].color = Color.white;
                m_TopButtonClickIamge[i].SetActive( true );
                m_TopTypeToPopupObjects[i].SetActive( true );
            }
        }

        // The avatar stays visible on the Info and Equip tabs and is hidden on the Stat tab, where
        // the stat panels take its place.
        switch( _type ) {
            case UserInfoTabType.Type_Equip :
            case UserInfoTabType.Type_Info : {
                if( m_AvartParent.activeSelf == false )                 m_AvartParent.SetActive( true );
            }
            break;
            case UserInfoTabType.Type_Stat : {
                if( m_AvartParent.activeSelf == true )                  m_AvartParent.SetActive( false );
            }
            break;
        }

        m_CurrentTabType = _type;
    }

    public void InfoButton() {
        TopButtonTab( UserInfoTabType.Type_Info );
    }

    public void EquipButton() {
        TopButtonTab( UserInfoTabType.Type_Equip );
    }

    public void StatButton() {
        TopButtonTab( UserInfoTabType.Type_Stat );
    }

    /// <summary>
    /// Entry point for showing a user. UserInfoInit must run first because it clears the stance
    /// array and buttons that the later steps set again. The constructor must be stored before the
    /// Set calls, since each of them reads m_AUserConstr.
    /// </summary>
    public void SetUserInfoData( SocialPopupType _tpye, AUserConstructor _constructor, PopupSocialListFunc _social, List<ACostumeItem> _costumeList ) {
        UserInfoInit();

        m_AUserConstr           = _constructor;

        m_OpenPopupType         = _tpye;
        // The social record is kept so SetASocialTitleNameData can check that a user is loaded.
        m_CurrentUserASocial    = _social.m_ListUserSocialData;

        SetAvatarSetting( _constructor, _costumeList );
        SetUserInfo( _social );
        SetEquipSetting();
        SetListUserStatData();
        SetTypeToSubData();

        // Compares the GetJHash values of the viewer's own UUID and the shown user's UUID. On a
        // match the profile is the viewer's own, so the action buttons and every top tab except
        // the first are hidden.
        if( JExtentionMethods.GetJHash( m_CharacterManager.m_MyClient.m_UserCon.UUID ) == JExtentionMethods.GetJHash( _constructor.UUID ) ) {
            if( m_PopupButtons.activeSelf == true ) m_PopupButtons.SetActive( false );

            for( int i = 1; i < m_TopButtonObject.Count; i++ ) {
                if( m_TopButtonObject[i].activeSelf == true ) {
                    m_TopButtonObject[i].SetActive( false );
                }
            }
        }

        // Always ends on the Info tab, switching only when another tab was left open.
        if( m_CurrentTabType != UserInfoTabType.Type_Info ) InfoButton();
        if( m_Object.activeSelf == false ) m_Object.SetActive( true );
    }

    /// <summary>
    /// Returns null when no avatar was built, for example when no model prefab matched the user.
    /// </summary>
    public AClient GetUserAvatar() {
        if( m_ClickUserModel == null )      return null;

        return m_ClickUserModel;
    }

    /// <summary>
    /// Refreshes only the text fields from a new social record; the avatar, slots and stats stay as
    /// they are.
    /// </summary>
    public void SetASocialInfoData( PopupSocialListFunc _social ) {
        m_CurrentUserASocial = _social.m_ListUserSocialData;

        SetUserInfo( _social );
    }

    public void SetASocialTitleNameData( string _name ) {
        if( m_CurrentUserASocial == null )      return;
    }

    /// <summary>
    /// Sets the shared right-hand button text and the guild-only buttons by list type; the block
    /// and lover cases change nothing here.
    /// </summary>
    public void SetTypeToSubData() {
        switch( m_OpenPopupType ) {
            case SocialPopupType.Type_Friend : {
                m_CommomRightLabel.text = ExtensionTools.MyLanguageString( "&1삭제&&2Delete&" );
            }
            break;

            case SocialPopupType.Type_Block : {

            }
            break;

            case SocialPopupType.Type_Guild : {
                m_CommomRightLabel.text = ExtensionTools.MyLanguageString( "&1승급&&2Rank Up&" );

                // The banish button appears only when GetAuthorityList grants the banish-member
                // authority, while the rank-down button appears for every guild view.
                if( m_PopupSocial.GetAuthorityList( GuildRankAuthorityType.GuildRankAuthorityType_BanishMember ) == true ) {
                    m_GuildMeberBanishButton.SetActive( true );
                }

                m_GuildRankDownButton.SetActive( true );
            }
            break;

            case SocialPopupType.Type_Lover : {

            }
            break;
        }
    }

    /// <summary>
    /// Writes the name, the flag, the guild title and the level and location lines. When
    /// NORMALTITLE is empty, a placeholder text replaces the guild name.
    /// </summary>
    private void SetUserInfo( PopupSocialListFunc _social ) {
        string level    = ExtensionTools.MyLanguageString( "&1레벨 : &&2Level : &" );
        string guild    = ExtensionTools.MyLanguageString( "&1길드 : &&2Guild : &" );
        string pos      = ExtensionTools.MyLanguageString( "&1위치 : &&2Location : &" );

        m_UserName.text = m_AUserConstr.NAME;

        ////
        //  유저 이름뒤에 국가표시 SET
        ////
        if( string.Equals( m_AUserConstr.COUNTRYCODE, string.Empty ) )
        {
            m_CountrySprite.gameObject.SetActive( false );
        }
        else
        {
            // The flag sits left of the name label's centre by half the label width plus 25. For a
            // 200-wide label: 200 × 0.5 = 100, so x = -(100 + 25) = -125.
            float nameLabelWidth = ( float )m_UserName.width * 0.5f;
            // The sprite name is the lowercased country code, so the atlas needs sprites under
            // those names.
            m_CountrySprite.spriteName                          = m_AUserConstr.COUNTRYCODE.ToLower();
            m_CountrySprite.transform.localPosition             = new Vector3( -( nameLabelWidth + 25.0f ), m_CountrySprite.transform.localPosition.y, 0f );

            if( m_CountrySprite.gameObject.activeSelf == false )
                m_CountrySprite.gameObject.SetActive( true );
        }

        if( m_AUserConstr.NORMALTITLE == string.Empty ) {
            m_UserGuildName.text        = ExtensionTools.MyLanguageString( "&1<가입된 길드 없음>&&2<No joined guilds>&" );
            m_UserGuildLabel.text       = guild + ExtensionTools.MyLanguageString( "&1<가입된 길드 없음>&&2<No joined guilds>&" );
        }
        else {
            m_UserGuildName.text        = m_AUserConstr.NORMALTITLE;
            m_UserGuildLabel.text       = guild + m_AUserConstr.NORMALTITLE;
        }

        m_UserLevelLabel.text           = level + m_AUserConstr.LEVEL.GetLeftValue();
        m_UserPosLabel.text             = pos + ExtensionTools.MyLanguageString( _social.m_ListUserPosData.NameA );
    }

    /// <summary>
    /// Replaces the previous avatar with a fresh instance of the user's model prefab, dressed in
    /// the given costume list. It returns early, leaving m_ClickUserModel null, when no prefab is
    /// found or instantiation fails.
    /// </summary>
    private void SetAvatarSetting( AUserConstructor _constructor, List<ACostumeItem> _costumeList ) {
        if( m_ClickUserModel != null ) {
            if( m_ClickUserModel.m_Avatar != null )         UnityEngine.Object.Destroy( m_ClickUserModel.m_Avatar );

            m_ClickUserModel = null;
        }

        GameObject filePredbs = m_CharacterManager.GetModelPrefabData( _constructor );

        if( filePredbs == null )    return;

        filePredbs = UnityEngine.Object.Instantiate( filePredbs ) as GameObject;

        if( filePredbs == null )    return;

        m_ClickUserModel    = new AClient();

        // Every renderer is moved to layer 5, Unity's default UI layer, so the model draws with
        // the popup's UI.
        Renderer[]  subs    = filePredbs.GetComponentsInChildren<Renderer>();
        for( int i = 0, size = subs.Length; i < size; i++ ) {
            subs[i].gameObject.layer = 5;
        }

        m_ClickUserModel.m_Avatar                               = filePredbs;
        m_ClickUserModel.m_Avatar.transform.parent              = m_AvartParent.transform;
        m_ClickUserModel.m_Avatar.transform.localPosition       = Vector3.zero;
        m_ClickUserModel.m_Avatar.transform.localScale          = Vector3.one;
        m_ClickUserModel.m_Avatar.transform.localRotation       = Quaternion.identity;

        // The display model gets a new constructor holding only race and gender, which is all that
        // is copied from the shown user.
        m_ClickUserModel.m_UserCon = AUserConstructor.NEW();
        m_ClickUserModel.m_UserCon.RACE                         = _constructor.RACE;
        m_ClickUserModel.m_UserCon.GENDER                       = _constructor.GENDER;

        m_ClickUserModel.m_CharPart                             = filePredbs.GetComponent<CharacterPart>();
        // Bones left from an earlier setup are cleared before SetBones fills them for this model.
        if( m_ClickUserModel.m_CharPart.m_AllBones.Count > 0 ) {
            m_ClickUserModel.m_CharPart.m_AllBones.Clear();
        }
        m_ClickUserModel.m_CharPart.SetBones( m_ClickUserModel );

        // The costume list is handed to CheckAppearance through m_ChangeEquips, which applies it
        // to the model.
        m_ClickUserModel.m_ChangeEquips = _costumeList;
        m_CharacterManager.CheckAppearance( m_ClickUserModel );

        if( !(bool)m_ClickUserModel.m_Avatar )                  m_ClickUserModel.m_Avatar.SetActive( true );
    }

    /// <summary>
    /// Turns the avatar about the Y axis against the drag direction, with each step clamped to ±30.
    /// For example, a delta.x of 50 is clamped to 30, which lowers the yaw by 30 degrees.
    /// </summary>
    private void OnDrag( Vector2 delta ) {
        if( m_ClickUserModel.m_Avatar != null ) {
            if( delta.x < -30f ) delta.x = -30f;
            if( delta.x > 30f ) delta.x = 30f;

            m_ClickUserModel.m_Avatar.transform.rotation = Quaternion.Euler( 0f, ( m_ClickUserModel.m_Avatar.transform.eulerAngles.y + (delta.x * -1f) ), 0f );
        }
    }

    /// <summary>
    /// The order matters: old items are cleared first, then the base slots are registered, then the
    /// class stance slots are added to the same dictionary.
    /// </summary>
    private void SetEquipSetting() {
        EquipSlotInit();
        SetEquipBaseSlot();
        SetClassToEquipSlot();
    }

    /// <summary>
    /// Removes items shown for the previous user and empties the slot map, so later registrations
    /// start fresh.
    /// </summary>
    private void EquipSlotInit() {
        if( m_EquipItemSlot.Count <= 0 )                return;

        foreach( KeyValuePair<int, GameUseItemInfo> obj in m_EquipItemSlot ) {
            if( obj.Value == null )                     continue;

            if( obj.Value.m_UseItem != null ) {
                obj.Value.DelItem();
            }
        }

        m_EquipItemSlot.Clear();
    }

    /// <summary>
    /// Dictionary.Add throws on a duplicate key, so each slot object, whether base or stance, must
    /// carry a distinct m_ItemType.
    /// </summary>
    private void SetEquipPosSave( GameObject obj ) {
        GameUseItemInfo info = obj.GetComponent<GameUseItemInfo>();
        if( info != null ) m_EquipItemSlot.Add( (int)info.m_ItemType, info );
    }

    private void SetEquipBaseSlot() {
        for( int i = 0; i < m_UseItemsPos.Length; i++ ) {
            if( m_UseItemsPos[i] == null )                  continue;

            SetEquipPosSave( m_UseItemsPos[i] );
        }
    }

    /// <summary>
    /// Picks the stance array for the user's class. Any class outside the six cases leaves
    /// m_CurrentMyStance null, and the method returns. A STANCE of 0 also returns before any stance
    /// slot is registered or stance label set.
    /// </summary>
    private void SetClassToEquipSlot() {
        switch( (Class)m_AUserConstr.ACLASS ) {
            case Class.Class_Warrior : {
                m_CurrentMyStance = m_WarriorInfo;
            }
            break;
            case Class.Class_Hunter : {
                m_CurrentMyStance = m_HunterInfo;
            }
            break;
            case Class.Class_Necromancer : {
                m_CurrentMyStance = m_WarlockInfo;
            }
            break;
            case Class.Class_Paladin : {
                m_CurrentMyStance = m_PaladinInfo;
            }
            break;
            case Class.Class_Rogue : {
                m_CurrentMyStance = m_RougeInfo;
            }
            break;
            case Class.Class_Mage : {
                m_CurrentMyStance = m_MageInfo;
            }
            break;
        }

        if( m_CurrentMyStance == null )         return;

        if( m_AUserConstr.STANCE == 0 )         return;

        m_LeftStanceOn.SetActive( false );
        m_RightStanceOn.SetActive( false );

        // Element 0 is turned on as the stance panel, and elements from 1 on are registered as
        // extra equipment slots.
        for( int i = 0; i < m_CurrentMyStance.Length; i++ ) {
            if( i == 0 ) m_CurrentMyStance[i].SetActive( true );
            else {
                if( m_CurrentMyStance[i] != null )          SetEquipPosSave( m_CurrentMyStance[i] );
            }
        }

        // m_CharacterStance holds two names per class, placed in class order. Class value c uses
        // entries 2(c−1) and 2(c−1)+1; for example, ACLASS 3 reads entries 4 and 5.
        for( int i = 0; i < m_TextData.m_CharacterStance.Length; i++ ) {
            if( ((int)m_AUserConstr.ACLASS - 1) == i ) {
                m_LeftStanceLabel.text  = ExtensionTools.MyLanguageString( m_TextData.m_CharacterStance[( i * 2 )] );
                m_RightStanceLabel.text = ExtensionTools.MyLanguageString( m_TextData.m_CharacterStance[( i * 2 ) + 1] );
                break;
            }
        }

        // STANCE 1 highlights the left stance and 2 the right; both highlights were switched off
        // above.
        if( m_AUserConstr.STANCE == 1 ) {
            m_LeftStanceOn.SetActive( true );
        }

        if( m_AUserConstr.STANCE == 2 ) {
            m_RightStanceOn.SetActive( true );
        }
    }

    /// <summary>
    /// Places each item into the slot whose key equals its StoragePos, replacing any item already
    /// there. Items with no matching slot are skipped. An empty list returns at once and leaves the
    /// score and rebirth labels unchanged.
    /// </summary>
    public void SetListUsetEquipSetting( List<AItem> data ) {
        if( data.Count <= 0 )                       return;

        GameUseItemInfo info = null;
        for( int i = 0; i < data.Count; i++ ) {
            if( m_EquipItemSlot.TryGetValue( data[i].StoragePos, out info ) == true ) {
                if( info.m_UseItem != null ) {
                    info.DelItem();
                }
                info.SetItem( data[i], StorageType.StorageType_Equipment, m_PopupManager.GetImageIdx( data[i] ) );
                SetNewOptionCheck( info, data[i] );
            }
        }

        GetEquipScore();
        SetEquipReBornCount();
    }

    /// <summary>
    /// Adds up GetEquipScore over every filled slot as a long. The label is left untouched when the
    /// total is negative or the label is missing.
    /// </summary>
    private void GetEquipScore() {
        if( m_EquipItemSlot.Count <= 0 )                    return;

        long equipRate  = 0;

        foreach( KeyValuePair<int, GameUseItemInfo> obj in m_EquipItemSlot ) {
            if( obj.Value == null )                         continue;

            if( obj.Value.m_UseItem == null )               continue;

            equipRate += (long)m_PopupManager.m_GamePopupStateFunc.GetEquipScore( obj.Value.m_UseItem );
        }

        if( equipRate < 0 )                                 return;

        if( m_EquipScore == null )                          return;

        m_EquipScore.text = equipRate.ToString();
    }

    private void SetEquipReBornCount() {
        if( m_EquipRebornCount == null )      return;

        m_EquipRebornCount.text = m_AUserConstr.REBORNCOUNT.ToString();
    }

    /// <summary>
    /// Only items whose MajorKind is the equip master type get the status call, always with
    /// highlighting on.
    /// </summary>
    private void SetNewOptionCheck( GameUseItemInfo _info, AItem _item ) {
        if( _info == null )                     return;

        if( _item.MajorKind != (int)ItemMasterType.ItemMasterType_Equip )               return;

        bool isHighlighted = true;
        _info.SetStatusInventoryItem( _item, isHighlighted );
    }

    /// <summary>
    /// Fills the top, left and right status panels and the PVP panel in turn, all from
    /// m_AUserConstr.
    /// </summary>
    private void SetListUserStatData() {
        SetUserInfoTop();
        SetUserInfoleft();
        SetUserInfoRight();
        SetUserPvpInfo();
    }


    private void SetUserInfoTop() {
        JInt tempJint = new JInt( 10000, true );

        //유저 상단 [ Status 정보 ]
        if( m_StateTopLabel[0] != null ) {
            // The class name is looked up in m_ClassString using ACLASS directly as the index.
            m_StateTopLabel[0].text = m_AUserConstr.LEVEL.GetLeftValue().ToString() + " " + ExtensionTools.MyLanguageString( m_TextData.m_ClassString[m_AUserConstr.ACLASS] );
        }

        if( m_StateTopLabel[1] != null ) {
            m_StateTopLabel[1].text = m_AUserConstr.HEALTH.AbsoluteValue.GetLeftValue().ToString() + "/" + m_AUserConstr.HEALTH.AbsoluteMax.GetLeftValue().ToString();
        }

        long nowExp = 0;
        // Progress is measured within the current level: the current level's table value is the
        // target, and the previous level's value is the floor, which stays 0 when that level is
        // missing. For example, with a floor of 1000, a target of 3000 and real EXP of 2000:
        // (2000−1000)/(3000−1000) = 0.5, shown as " (50.00)".
        if( m_GameData.m_Exp.TryGetValue( (int)m_AUserConstr.LEVEL.GetLeftValue(), out nowExp ) ) {
            long beForeExp = 0;
            m_GameData.m_Exp.TryGetValue( (int)m_AUserConstr.LEVEL.GetLeftValue() - 1, out beForeExp );

            float userNowExp        = ( (float)m_AUserConstr.EXP.GetRealValue() - beForeExp );
            float maxCompareExp     = ( (float)nowExp - beForeExp );
            float calcExpData       = ( userNowExp / maxCompareExp );

            if( m_StateTopLabel[2] != null )
            {
                // The shown target is the table value divided by 10000 with integer division,
                // placed after the left part of EXP.
                m_StateTopLabel[2].text = (int)(m_AUserConstr.EXP.GetLeftValue()) + "/" + ( nowExp / 10000 ) + string.Format(" ({0:f2})", calcExpData*100.0f);
            }
        }

        //데미지 감소 및 예상 데미지
        float expactDamageValue     = m_PopupManager.GetExpactDamage( m_AUserConstr );
        float diminishDamage        = m_PopupManager.GetDiminishDamage( m_AUserConstr );

        if( m_StateTopLabel[3] != null ) {
            m_StateTopLabel[3].text =  string.Format(" {0:f1}", expactDamageValue);
        }

        if( m_StateTopLabel[4] != null ) {
            m_StateTopLabel[4].text = string.Format(" {0:f1}",diminishDamage) + "%";
        }
    }

    private void SetUserInfoleft() {

        if( m_StateLeftLabel[0] != null ) {
            m_StateLeftLabel[0].text = GetPercent( m_AUserConstr.DMG );
        }

        if( m_StateLeftLabel[1] != null ) {
            m_StateLeftLabel[1].text = GetPercentTwo( m_AUserConstr.CRTRATING )+ "%";
        }

        if( m_StateLeftLabel[2] != null ) {
            m_StateLeftLabel[2].text = GetPercentTwo( m_AUserConstr.PVPPOWER )+ "%";
        }

        if( m_StateLeftLabel[3] != null ) {
            m_StateLeftLabel[3].text = GetPercentTwo( m_AUserConstr.ACCURACY )+ "%";
        }

        if( m_StateLeftLabel[4] != null ) {
            m_StateLeftLabel[4].text = GetPercentTwo( m_AUserConstr.HASTE )+ "%";
        }

        if( m_StateLeftLabel[5] != null ) {
            m_StateLeftLabel[5].text = GetPercentTwo( m_AUserConstr.CRTDAMAGE )+ "%";
        }

        if( m_StateLeftLabel[6] != null ) {
            m_StateLeftLabel[6].text = GetPercentTwo( m_AUserConstr.TENACITYRATING )+ "%";
        }

        if( m_StateLeftLabel[7] != null ) {
            m_StateLeftLabel[7].text = GetPercentTwo( m_AUserConstr.GOLD )+ "%";
        }

        if( m_StateLeftLabel[8] != null ) {
            m_StateLeftLabel[8].text = GetPercentTwo( m_AUserConstr.EXPERIENCE )+ "%";
        }

        //이속 처리
        DB_STATUS _tempStatus;
        // Run speed is shown as a percentage of the class base speed. For example, 6.6 over a base
        // of 6.0 gives 110.0%.
        if( m_GameData.m_Status.TryGetValue( m_AUserConstr.ACLASS, out _tempStatus ) ) {
            m_StandardSpeed = _tempStatus.RUNSPEED;
        }

        if( m_StateLeftLabel[9] != null ) {
            m_StateLeftLabel[9].text = string.Format( "{0:f1}", ( ( m_AUserConstr.RUNSPEED.GetFloat() / m_StandardSpeed ) * 100f ) ) + "%";
        }

        if( m_StateLeftLabel[10] != null ) {
            m_StateLeftLabel[10].text = GetPercent( m_AUserConstr.SUBDEF );
        }
    }

    private void SetUserInfoRight() {

        if( m_StateRightLabel[0] != null ) {
            m_StateRightLabel[0].text = GetPercent( m_AUserConstr.DEF );
        }

        if( m_StateRightLabel[1] != null ) {
            m_StateRightLabel[1].text = GetPercentTwo( m_AUserConstr.ELSRATING )+ "%";
        }

        if( m_StateRightLabel[2] != null ) {
            m_StateRightLabel[2].text = GetPercentTwo( m_AUserConstr.PVPRESILIENCE ) + "%";
        }

        if( m_StateRightLabel[3] != null ) {
            m_StateRightLabel[3].text = GetPercentTwo( m_AUserConstr.DODGE )+ "%";
        }

        if( m_StateRightLabel[4] != null ) {
            m_StateRightLabel[4].text = GetPercentTwo( m_AUserConstr.BLOCK )+ "%";
        }

        if( m_StateRightLabel[5] != null ) {
            m_StateRightLabel[5].text = GetPercentTwo( m_AUserConstr.PARRY )+ "%";
        }

        if( m_StateRightLabel[6] != null ) {
            m_StateRightLabel[6].text = GetPercentTwo( m_AUserConstr.REDUCEALLDMG )+ "%";
        }

        if( m_StateRightLabel[7] != null ) {
            m_StateRightLabel[7].text = GetPercent( m_AUserConstr.BASEHEALTH );
        }

        if( m_StateRightLabel[8] != null ) {
            m_StateRightLabel[8].text = GetPercentTwo( m_AUserConstr.HPPercent ) + "%";
        }

        if( m_StateRightLabel[9] != null ) {
            m_StateRightLabel[9].text = GetPercentTwo( m_AUserConstr.POTION )+ "%";
        }

        if( m_StateRightLabel[10] != null ) {
            m_StateRightLabel[10].text = GetPercentTwo( m_AUserConstr.ENHHP ) + "%";
        }

        if( m_StateRightLabel[11] != null ) {
            m_StateRightLabel[11].text = GetPercentTwo( m_AUserConstr.ENHSHIELDREDUCE ) + "%";
        }
    }

    private void SetUserPvpInfo() {
        // Labels 0 to 4 need a battle-point table row and stay unchanged without one, but the
        // arena points below are always written.
        DB_BattlePoint _battlepointDB = m_PopupManager.GetBattleInfo( m_AUserConstr.BattlePoint );
        if( _battlepointDB != null ) {
            if( m_StatePvpLabel[0] != null ) {
                m_StatePvpLabel[0].text = ExtensionTools.MyLanguageString( _battlepointDB.Info );
            }

            if( m_StatePvpLabel[1] != null ) {
                // As with experience, the table value is divided by 10000 before being shown as
                // the target, and GetBattleExp supplies the percentage.
                m_StatePvpLabel[1].text = m_AUserConstr.BattlePoint.GetLeftValue() + "/" + ( _battlepointDB.BattlePoint / 10000 ) + " (" + m_PopupManager.GetBattleExp( _battlepointDB, m_AUserConstr.BattlePoint ) + "%)";
            }

            if( m_StatePvpLabel[2] != null ) {
                m_StatePvpLabel[2].text = GetPercentTwo( new JInt( _battlepointDB.PvpPower, true ) ) + "%";
            }

            if( m_StatePvpLabel[3] != null ) {
                m_StatePvpLabel[3].text = GetPercentTwo( new JInt( _battlepointDB.PvpResilience, true ) ) + "%";
            }

            if( m_StatePvpLabel[4] != null ) {
                m_StatePvpLabel[4].text = m_AUserConstr.BattlePoint.GetLeftValue().ToString();
            }
        }

        if( m_StatePvpLabel[5] != null ) {
            m_StatePvpLabel[5].text = m_AUserConstr.ARENA1VS1POINT.ToString();
        }

        if( m_StatePvpLabel[6] != null ) {
            m_StatePvpLabel[6].text = m_AUserConstr.ARENA2VS2POINT.ToString();
        }

        if( m_StatePvpLabel[7] != null ) {
            m_StatePvpLabel[7].text = m_AUserConstr.ARENA3VS3POINT.ToString();
        }

        if( m_StatePvpLabel[8] != null ) {
            m_StatePvpLabel[8].text = m_AUserConstr.ARENA5VS5POINT.ToString();
        }

        if( m_StatePvpLabel[9] != null ) {
            m_StatePvpLabel[9].text = m_AUserConstr.ARENA10VS10POINT.ToString();
        }
    }

    /// <summary>
    /// Divides the real value by 100 and keeps one decimal; for example, 1234 becomes "12.3".
    /// Callers add the % sign.
    /// </summary>
    private string GetPercentTwo( JInt _value ) {
        return string.Format( "{0:f1}", ( _value.GetRealValue()/100.0f ));
    }

    /// <summary>
    /// Formats the float value with one decimal and no scaling or sign.
    /// </summary>
    private string GetPercent( JInt _value ) {
        return string.Format( "{0:f1}", _value.GetFloat() );
    }

    /// <summary>
    /// Makes sure the Status view is showing, flipping only when the view is currently PVP.
    /// </summary>
    public void CharacterInfoInit() {
        if( m_CharacterInfoType != CharacterInfoType.Type_Status ) CharacterInfoSwapButton();
    }

    public void CharacterInfoSwapButton() {
        if( m_CharacterInfoType == CharacterInfoType.Type_Status )      m_CharacterInfoType = CharacterInfoType.Type_Pvp;
        else                                                            m_CharacterInfoType = CharacterInfoType.Type_Status;

        CharacterInfoChange( m_CharacterInfoType );
    }

    /// <summary>
    /// Status shows both stat panels and hides the PVP panel and its button highlight; PVP does the
    /// reverse.
    /// </summary>
    private void CharacterInfoChange( CharacterInfoType _type ) {
        switch( m_CharacterInfoType ) {
            case CharacterInfoType.Type_Status : {
                if( m_LeftStatPopup.activeSelf == false ) m_LeftStatPopup.SetActive( true );
                if( m_RightStatPopup.activeSelf == false ) m_RightStatPopup.SetActive( true );
                if( m_PvpInfoPopup.activeSelf == true ) m_PvpInfoPopup.SetActive( false );
                if( m_PvpInfoButtonClick.activeSelf == true ) m_PvpInfoButtonClick.SetActive( false );
            }
            break;
            case CharacterInfoType.Type_Pvp : {
                if( m_LeftStatPopup.activeSelf == true ) m_LeftStatPopup.SetActive( false );
                if( m_RightStatPopup.activeSelf == true ) m_RightStatPopup.SetActive( false );
                if( m_PvpInfoPopup.activeSelf == false ) m_PvpInfoPopup.SetActive( true );
                if( m_PvpInfoButtonClick.activeSelf == false ) m_PvpInfoButtonClick.SetActive( true );
            }
            break;
        }
    }
}
