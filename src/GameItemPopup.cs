/*
 * Fills and drives an NGUI item-detail popup. SetItemData clears the previous contents with
 * PopupInit, then stores the clicked item and the place the popup was opened from. It then lays
 * out the name, image, quality, tier, options, class and level limits, price, lock and action
 * buttons for that item. The stored open position (m_LastOpenPos) decides which extra panels
 * appear: the shop or trade quantity counter, the grind cost panel, and the disassemble, lock,
 * link, quick-slot and auto-potion buttons. DataInit should run first so the base positions used
 * for horizontal layout are captured, and the gold, class and material figures shown come from the
 * last SetNeedItemData call. While the counter is visible, the press handlers hooked in Start and
 * the FixedUpdate loop repeat a +1/-1 step while a button is held, and each step reprices the
 * item.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// References are set in the inspector. Optional widgets are skipped when null, but m_PopupManager,
/// m_ItemNameLabel, m_ItemTypeLabel, m_PopupCountObject and m_TextData are read directly and must
/// be assigned.
/// </summary>
public class GameItemPopup : MonoBehaviour
{
    [Header("Item Info Object")]
    [Tooltip("아이템 세부 정보")]
    public GamePopupManager m_PopupManager = null;                              // 자식통합매니저
    /// <summary>
    /// Root object shown or hidden by PopupActive.
    /// </summary>
    public GameObject       m_ThisObject   = null;                              // 부모오브젝트

    /// <summary>
    /// Player class cached by SetNeedItemData and compared in SetUseCharacterIcon. Until it is set
    /// it stays Class_None, which counts as a match there.
    /// </summary>
    private Class           m_MyClass      = Class.Class_None;                  // 직업정보
    public UISprite         m_PopupBackGround    = null;                        // 아이템 팝업 배경
    public UILabel          m_ItemNameLabel      = null;                        // 아이템 이름
    public GameObject       m_PetTransformIcon   = null;                        // 펫,마운트,변신 아이템 파스타

    public UISprite         m_ItemImage          = null;                        // 아이템 이미지
    public UILabel          m_ItemLevelLimit     = null;                        // 아이템 레벨 제한
    public UILabel          m_ItemQualityLabel   = null;                        // 아이템 품질
    public GameObject       m_ItemTypeLabel      = null;                        // 아이템 정보
    /// <summary>
    /// Horizontal gap added after the quality label's width when SetItemQuality places the item
    /// type label.
    /// </summary>
    public float            m_ItemTypeGap        = 0f;                          // 아이템 정보 간격
    /// <summary>
    /// Captured by DataInit; SetItemQuality offsets the type label's x from this position.
    /// </summary>
    private Vector3         m_ItemTypeBasePos;

// 아이템 능력치 정보
    public UILabel          m_ItemBaseOptionLabel     = null;                   // 아이템 기본 옵션
    public UILabel          m_ItemAddOptionLabel      = null;                   // 아이템 추가 옵션
    public UILabel          m_ItemIncreaseSkillLevel  = null;                   // 스킬 레벨 증가
    public UILabel          m_ItemSkillUseLevel       = null;                   // 타입별 스킬 레벨 증가
    public UILabel          m_ItemMagicInsertLabel    = null;                   // 아이템 마법 주입 정보
    public UILabel          m_ItemPropertiLabel       = null;                   // 아이템 추가 정보

// 아이템 강화 정보
    public UILabel          m_UpgradeMoneyLabel      = null;                    // 강화 비용 골드
    public UILabel          m_UpgradeMaterialLabel   = null;                    // 강화 비용 연마석
    public UILabel          m_UpgradeCountLabel      = null;                    // 강화 비용 연마 장비점수

    public UILabel          m_UpgradeMoneyMent       = null;                    // 강화 비용 골드 내용
    public UILabel          m_UpgradeMaterialMent    = null;                    // 강화 비용 연마석 내용
    public UILabel          m_UpgradeCountMent       = null;                    // 강화 비용 연마 장비점수 내용

    public UILabel          m_PriceLabel        = null;                         // 아이템 가격

    public GameObject       m_PopupItemQuality    = null;                        // 아이템 팝업 품질 아이콘
    public GameObject       m_LockedObject        = null;                        // 아이템 잠금 정보 오브젝트
    public UISprite         m_LockedInfoSprite    = null;                        // 아이템 잠금 정보 이미지
    public UILabel          m_LockedInfoLabel     = null;                        // 아이템 잠금 정보 텍스트

    public GameObject       m_PopupExitButton    = null;                        // 아이템 팝업 메인 버튼(팝업종료)
    public GameObject       m_PopupUpgradeButton  = null;                       // 연마 버튼
    public UISprite         m_PopupUpgradeSprite  = null;                       // 연마 버튼 이미지
    public UILabel          m_PopupUpgradeLabel   = null;                       // 연마 버튼 텍스트

    public GameObject       m_PopupUpgreadeLabelList = null;                    // 연마 정보 오브젝트
    public GameObject       m_PopupCountObject    = null;                       // 아이템 카운트 정보 오브젝트
    public UILabel          m_PopupCountLabel     = null;                       // 아이템 소모 갯수 텍스트
    public UILabel          m_ItemSpriteItemCount = null;                       // 아이템 소스 갯수
    public GameObject       m_PopupMainButton      = null;                      // 아이템 팝업 메인 버튼(적용버튼)
    public UILabel          m_UseButton            = null;                      // 메인 버튼 텍스트
    public UILabel          m_EquipImpossiblelabel = null;                      // 거래 불가 텍스트

    public GameObject       m_DisassembleButton     = null;                     // 아이템 분해 버튼
    public UILabel          m_EquipUseOption        = null;                     // 아이템 사용 제한 룬 정보
    public UILabel          m_EquipUseClass         = null;                     // 아이템 사용 제한 직업 정보

    public GameObject       m_UseEquipNextButton     = null;                    // 아이템 팝업 NEXT 버튼 (Pvp 보상 팝업에서만 사용)
    public GameObject       m_UseEquipPreviousButton = null;                    // 아이템 팝업 PREVIUOS 버튼 (Pvp 보상 팝업에서만 사용)

    public UILabel          m_PriceMentLabel        = null;                     // 아이템 가격 내용
    public UILabel          m_ItemBuyLabel          = null;                     // 아이템 사용 제한 레벨 및 PVP 랭크

    public GameObject       m_TierLabel          = null;                        // 아이템 등급
    public GameObject       m_AgingStepLabel     = null;                        // 아이템 연마 단계
    public GameObject       m_ItemKindLable      = null;                        // 아이템 종류
    public GameObject       m_ItemRebornLabel    = null;                        // 아이템 환생 단계
    public GameObject       m_ItemLockedSprite   = null;                        // 아웃포스트 카브 소유권

    public CSVGameData      m_GameData            = null;
    public GameTextData     m_TextData            = null;

    /// <summary>
    /// Set by SetButtonType only for a type other than None; it holds the action the main button
    /// currently stands for.
    /// </summary>
    public PopupEnumList       m_CurrentType       = PopupEnumList.None;        // 아이템   팝업 타입
    /// <summary>
    /// Points at the item passed to SetItemData rather than a copy. The quality reduction in
    /// SetItemData and the positive aging step written by SetItemName therefore land on that same
    /// object.
    /// </summary>
    public SyncClient.AItem    m_Clickitem         = null;                      // 아이템   클릭정보
    /// <summary>
    /// Caption last chosen by SetButtonType. It is null for types without a case, which shows as an
    /// empty label.
    /// </summary>
    public string              m_Font              = null;                      // 버튼     폰트값
    public StorageType         m_LastUsePos        = StorageType.StorageType_None;    // 아이템   사용위치
    /// <summary>
    /// Drives most branches here: the counter, grind panel, lock info, disassemble and link
    /// buttons, and the price multiplier.
    /// </summary>
    public InventoryOpenPos    m_LastOpenPos       = InventoryOpenPos.Open_None;      // 인벤에서 팝업 했을때 구매인지 판매인지 거래인지 인벤을 열었는지

    /// <summary>
    /// Quantity chosen in the counter. PopupInit resets it to 0, the first SetItemCountLabel(1)
    /// raises it to 1, and SetItemCountLabel never lets it fall below 1.
    /// </summary>
    public int              m_UseItemCount       = 0;                           // 아이템   사용 갯수
    /// <summary>
    /// Copied from the popup manager in SetNeedItemData and compared against the grind gold cost in
    /// SetPolishButton.
    /// </summary>
    public long             m_MyGold             = 0;                           // 내 정보에 골드 정보

    /// <summary>
    /// Its Count is the owned material shown against the gear score; a null item counts as 0.
    /// </summary>
    public SyncClient.AItem m_NeedMaterial      = null;                         // 아이템   필요 정보 (연마석)

    public GameObject       m_GoldSprite         = null;
    public GameObject       m_MaterialSprite     = null;
    /// <summary>
    /// Base positions captured by DataInit. Without a DataInit call they stay at the zero vector,
    /// and layout offsets start from the origin.
    /// </summary>
    public Vector3          m_GoldSpriteBasePos;
    public Vector3          m_MaterialSpriteBasePos;
    public Vector3          m_MaterialLabelBasePos;
    /// <summary>
    /// Gap between a caption's width and its value label in the grind panel layout.
    /// </summary>
    public float            m_SpriteGap              = 0f;

    public GameObject       m_CountLeftButton      = null;
    public GameObject       m_CountRightButton     = null;
    /// <summary>
    /// Hold direction read by CountButtonEvent; Type_None stops the repeating.
    /// </summary>
    public ItemCountType    m_CountType            = ItemCountType.Type_None;   // 아이템 카운드 타입
    /// <summary>
    /// Seconds a count button must be held before repeating starts. It is copied into
    /// m_PlusMinusEventDelay on every press and release.
    /// </summary>
    public float            m_PlusMinusBaseDelay   = 0f;                        // 아이템 카운드 딜레이 타임

    /// <summary>
    /// Time the current press has been held. CountButtonEvent advances it, and each new press
    /// resets it.
    /// </summary>
    private float           m_PlusMinusEventTime  = 0;
    private float           m_PlusMinusEventDelay = 0;

    public GameObject       m_KeyBoardButton     = null;                        // 아이템 키보드 버튼
    public GameObject       m_KeyboardListObject = null;                        // 아이템 키보드 오브젝트
    public List<GameKeyboardSlot> m_KeyboardList = new List<GameKeyboardSlot>();// 아이템 키보드 슬롯

    public GameObject       m_AutoPotionButton   = null;                        // 아이템 자동 물약 버튼
    public UISprite         m_AutoPotionQuality  = null;                        // 아이템 자동 물약 품질 이미지
    public UISprite         m_AutoPotionSprite   = null;                        // 아이템 자동 물약 이미지

    /// <summary>
    /// Upper bound applied to the computed level limit in SetItemRebirth.
    /// </summary>
    public int              m_ItemLevelMax       = 0;                           // 아이템 레벨 리미트 기본양
    /// <summary>
    /// Last computed level limit; PopupInit resets it to 0.
    /// </summary>
    public int              m_ItemlevelLimit     = 0;                           // 아이템 레벨 리미트 값

    public GameObject       m_ItemLinkButton       = null;                      // 아이템 링크 버튼


//  ##############################################################################
    #region  [- Awake Start Update -]
    private void Start()
    {
        // Hooks NGUI press callbacks, so each count button reports both the press (true) and the
        // release (false); either button may be absent.
        if (m_CountLeftButton != null)
        {
            UIEventListener.Get (m_CountLeftButton).onPress = LeftButtonOnPress;
        }

        if (m_CountRightButton != null)
        {
            UIEventListener.Get (m_CountRightButton).onPress = RightButtonOnPress;
        }
    }

    private void FixedUpdate ()
    {
        // The hold-to-repeat counter runs only while the quantity panel is shown.
        // m_PopupCountObject is read here on every fixed step.
        if (m_PopupCountObject.activeSelf == false)
        {
            return;
        }
        CountButtonEvent ();
    }
    #endregion


    // (FILE) DataInit () (E)
    public void DataInit ()
    {
        // Records the scene-authored local positions that later layout offsets from. Call it once
        // before any item is shown: SetPolishButton and SetItemQuality move these objects, so a
        // later call would capture the moved positions instead.
        if (m_GoldSprite != null)
        {
            m_GoldSpriteBasePos = m_GoldSprite.transform.localPosition;
        }

        if (m_MaterialSprite != null)
        {
            m_MaterialSpriteBasePos = m_MaterialSprite.transform.localPosition;
        }

        if (m_UpgradeMaterialLabel != null)
        {
            m_MaterialLabelBasePos = m_UpgradeMaterialLabel.transform.localPosition;
        }

        if (m_ItemTypeLabel != null)
        {
            m_ItemTypeBasePos = m_ItemTypeLabel.transform.localPosition;
        }
    }

    //  (FILE) SetNeedItemData () (E)
    public void SetNeedItemData (SyncClient.AItem _item)
    {
        // Without a connected client nothing is cached, and the popup keeps the previous gold,
        // class and material values.
        if (m_PopupManager.m_NetWorkManager.m_MyClient == null)
        {
            return;
        }
        m_MyGold = m_PopupManager.m_MyMoneyCount;
        if (m_MyClass != (Class)m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.ACLASS)
        {
            m_MyClass = (Class)m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.ACLASS;
        } 
        // May be null; SetPolishButton then treats the owned material as 0.
        m_NeedMaterial = _item; // 연마 아이템 데이터 
    }

    // 아이템 정보 팝업
    //  (FILE) SetItemData () (S)
    public void SetItemData (SyncClient.AItem _data, DB_GameItemData _dbdata, EventDelegate _button, PopupEnumList _type, StorageType _usepos, InventoryOpenPos _openPos)
    {
        // An item or database record with index 0 is rejected before PopupInit, so the popup keeps
        // whatever it showed before.
        if (_data.Index == 0 || _dbdata.Index == 0)
        {
            return;
        }

        // Clearing comes first because later steps only fill the labels that apply, relying on
        // everything else being blank or hidden.
        PopupInit (); // 초기화
        m_Clickitem = _data;          // 아이템 데이터 저장
        m_LastUsePos = _usepos;       // 아이템 팝업 오픈 위치
        m_LastOpenPos = _openPos;
        BackGroundAlphaValue (_openPos);
        SetPopUpButton (_button);     // 팝업 종료 버튼
        // Quality above 100 is brought back into range on the item object itself before any
        // colour, name or badge lookup uses it, e.g. 103 becomes 3.
        if (_data.Quality > 100)
        {
            _data.Quality -= 100;
        }

        // Text layout reads m_LastOpenPos and m_Clickitem, which is why both are stored above
        // first.
        SetItemTextSetting (_data, _dbdata, _data.Quality, _type);  // 텍스트 셋팅
        // The disassemble decision runs last with the storage place, after PopupInit has hidden
        // the button.
        SetDisassemble (_usepos);
    }
    // (FILE) SetItemData () (E)

    // 팝업 On/Off
    //  (FILE) PopupActive () (S)
    public void PopupActive (bool isbool)
    {
        // Shows or hides the whole popup object without touching its contents.
        m_ThisObject.SetActive (isbool);
    }
    
    //  (FILE) PopupInit () (S)
    private void PopupInit ()
    {
        // Returns every label and optional widget to its blank state so nothing from the previous
        // item shows through. Widgets left null are skipped.
        m_UseItemCount = 0; // // 아이템 카운드 초기화
        m_ItemlevelLimit = 0;
        m_ItemNameLabel.text = string.Empty;
        m_LastUsePos = StorageType.StorageType_None;
        m_LastOpenPos = InventoryOpenPos.Open_None;

        if (m_Clickitem != null)
        {
            m_Clickitem = null;
        }

        if (m_ItemQualityLabel != null)     m_ItemQualityLabel.text = string.Empty;
        if (m_ItemPropertiLabel != null)    m_ItemPropertiLabel.text = string.Empty;
        if (m_ItemBaseOptionLabel != null)  m_ItemBaseOptionLabel.text = string.Empty;
        if (m_ItemAddOptionLabel != null)   m_ItemAddOptionLabel.text = string.Empty;
        if (m_ItemIncreaseSkillLevel != null) m_ItemIncreaseSkillLevel.text = string.Empty;
        if (m_ItemSkillUseLevel != null)    m_ItemSkillUseLevel.text = string.Empty;
        if (m_ItemMagicInsertLabel != null) m_ItemMagicInsertLabel.text = string.Empty;
        if (m_UpgradeMoneyLabel != null)    m_UpgradeMoneyLabel.text = string.Empty;
        if (m_UpgradeMaterialLabel != null) m_UpgradeMaterialLabel.text = string.Empty;
        if (m_UpgradeCountLabel != null)    m_UpgradeCountLabel.text = string.Empty;
        if (m_PopupCountLabel != null)      m_PopupCountLabel.text = string.Empty;
        if (m_ItemSpriteItemCount != null)  m_ItemSpriteItemCount.text = string.Empty;

        if (m_DisassembleButton != null)    m_DisassembleButton.SetActive (false);

        if (m_ItemLevelLimit != null)       m_ItemLevelLimit.text = string.Empty;
        if (m_PetTransformIcon != null)     m_PetTransformIcon.SetActive (false);

        // SetItemImage dims the image for bound items, so full alpha is restored here for the next
        // one.
        if (m_ItemImage != null)            m_ItemImage.alpha = 1f;

        if (m_EquipUseOption != null)       
        {
            m_EquipUseOption.text = string.Empty;
            // Gray is the default for the ability line; SetEquipUseOption turns it white only when
            // the item's class matches the player's.
            m_EquipUseOption.color = Color.gray;
        }

        if (m_EquipUseClass != null)
        {
            m_EquipUseClass.text = string.Empty;
            // Same colour as the [BFB59A] tag used for the level limit text: 191, 181 and 154 are
            // BF, B5 and 9A.
            m_EquipUseClass.color = new Color (191/255f, 181/255f, 154/255f);
        }

        if (m_UseEquipNextButton != null)   m_UseEquipNextButton.SetActive (false);
        if (m_UseEquipPreviousButton != null)   m_UseEquipPreviousButton.SetActive (false);

        // The default caption is the sale price; SetButtonType replaces it for ItemBuy.
        if (m_PriceMentLabel != null)       m_PriceMentLabel.text = ExtensionTools.MyLanguageString ("&1판매가격&&2Sale Price&");
        if (m_ItemBuyLabel != null)         m_ItemBuyLabel.text = string.Empty;
        
        if (m_LockedObject != null)         m_LockedObject.SetActive (false);
        if (m_ItemLockedSprite != null)     m_ItemLockedSprite.SetActive (false);
        if (m_TierLabel != null)            
        {
            m_TierLabel.SetActive (false);
            // The tier colour is reset because SetTierAgingKind may paint it red for an unusable
            // tier.
            m_TierLabel.GetComponent<UILabel> ().color = new Color (255/255f, 209/255f, 111/255f);
        }
        if (m_AgingStepLabel != null)       m_AgingStepLabel.SetActive (false);
        if (m_ItemKindLable != null)        m_ItemKindLable.SetActive (false);
        if (m_ItemRebornLabel != null)      m_ItemRebornLabel.SetActive (false);

        if (m_UpgradeMaterialMent != null)   m_UpgradeMaterialMent.text = string.Empty;

        if (m_KeyBoardButton != null)        m_KeyBoardButton.SetActive (false);
        if (m_KeyboardListObject != null)    m_KeyboardListObject.SetActive (false);

        if (m_AutoPotionButton != null)      m_AutoPotionButton.SetActive (false);

        // The main button is re-enabled here because shop charms, book pages and non-tradable
        // items hide it.
        if (m_PopupMainButton != null)      m_PopupMainButton.SetActive (true);
        if (m_EquipImpossiblelabel != null) m_EquipImpossiblelabel.text = string.Empty;

        if (m_ItemLinkButton != null)       m_ItemLinkButton.SetActive (false);
    }
    //  (FILE) PopupInit () (E)

    // 팝업 배경 투명도 (장전 장비는 투명도를 뺀다)
    //  (FILE) BackGroundAlphaValue () (S)
    private void BackGroundAlphaValue (InventoryOpenPos _openPos)
    {
        // Quest rewards opened from an NPC get a fully opaque background (alpha 1). Every other
        // open position uses 180/255, about 0.71.
        if (m_PopupBackGround == null)
        {
            return;
        }
        switch (_openPos)
        {
            case InventoryOpenPos.Open_NpcQuestRewardItem:
                m_PopupBackGround.alpha = 1f;
                break;
            default:
                m_PopupBackGround.alpha = 180/255f;
                break;
        }
    }
    //  (FILE) BackGroundAlphaValue () (E)
    // 팝업 버튼
    //  (FILE) SetPopUpButton () (S)
    public void SetPopUpButton (EventDelegate button)
    {
        // A null delegate leaves both buttons without a handler from this call.
        if (button == null)
        {
            return;
        }

        if (m_PopupExitButton != null)
        {
            // The same delegate is added to both the exit button and the main button, so a click
            // on either runs it.
            EventDelegate.Add (m_PopupExitButton.GetComponent <UIButton> ().onClick, button);
        }

        if (m_PopupUpgradeButton != null && m_PopupUpgradeButton.activeSelf == false)
        {
            // This activation is temporary. SetItemTextSetting hides the grind button again right
            // afterwards, and only SetPolishButton can show it for good.
            m_PopupUpgradeButton.SetActive (true);
        }

        if (m_PopupMainButton != null)
        {
            EventDelegate.Add (m_PopupMainButton.GetComponent <UIButton> ().onClick, button);
        }
    }
    //  (FILE) SetPopUpButton () (E)

    // 해당 아이템 팝업
    //  (FILE) SetItemTextSetting () (S)
    private void SetItemTextSetting (SyncClient.AItem _data, DB_GameItemData _dbdata, int _quality, PopupEnumList _type)
    {
// 아이템 이미지
        SetItemImage ();
// 아이템 이름
        SetItemName (ExtensionTools.MyLanguageString(_dbdata.name), _data.AgingStep, _quality);
// 아이템 환생
        SetItemRebirth (_data.RebirthStep);
// 아이템 품질
        SetItemQuality (_data.MinorKind, _quality, _data.TierLevel);
// 아이템 정보
        SetTierAgingKind (_data);
// 아이템 기본 옵션
        SetItemOption (_data.BaseOption);
// 아이템 추가 옵션
        SetItemUserOption (_data.EnhanceOption, _data.SkillOption, _data.HitSkillOption);
// 아이템 마법 주입 정보
        SetitemMagicScrollOption (_data.EnchantOption);
// 아이템 추가 정보
        SetItemComment (_dbdata.comment);
// 아이템 착용 제한 사용 정보 정리
        SetEquipUseOption (_dbdata);
// 아이템 사용자 표시 아이콘 정리
        SetUseCharacterIcon ();

        // The display calls above run in an order that matters. SetItemUserOption fills the
        // skill-use label before SetitemMagicScrollOption reads it for placement, and the
        // magic-scroll text is set before SetItemComment reads it. Here the grind and counter
        // panels are hidden and the hold state cleared before the open-position switch decides
        // what to show.
        if (m_PopupUpgradeButton != null)
        {
            m_PopupUpgradeButton.SetActive (false);
        }
        if (m_PopupUpgreadeLabelList != null)
        {
            m_PopupUpgreadeLabelList.SetActive (false);
        }
        if (m_PopupCountObject != null)
        {
            m_CountType = ItemCountType.Type_None;
            m_PlusMinusEventTime = 0;
            m_PopupCountObject.SetActive (false);
        }

        // Example: equipment opened from the plain inventory falls to default, where
        // SetPolishButton may show the grind panel and the caller's button type is applied. In the
        // sell shop the counter is set up instead and the button reads Sell.
        switch (m_LastOpenPos)
        {
            case InventoryOpenPos.Open_ShopPopupSell:               // 판매 가능한 아이템
            case InventoryOpenPos.Open_ShopPopupBuy:                // 상점 판매 아이템
                SetItemCount (m_LastOpenPos);
                // Charms and illustrated book pages get no main button in either shop, and the
                // caption is left unchanged.
                if (_data.MinorKind == (int)ItemMinorType.ItemMinorType_Charm || _data.MinorKind == (int)ItemMinorType.ItemMinorType_IllustratedBookPage)
                {
                    if (m_PopupMainButton != null)
                    {
                        m_PopupMainButton.SetActive (false);
                    }
                }
                else
                {
                    if (m_LastOpenPos == InventoryOpenPos.Open_ShopPopupSell)
                    {
                        SetButtonType (PopupEnumList.ItemSell);
                    }
                    else
                    {
                        SetButtonType (PopupEnumList.ItemBuy);
                    }
                }
                break;
            case InventoryOpenPos.Open_TradePopup:                  // 거래 확인 팝업
            case InventoryOpenPos.Open_TradeUserPopup:              // 거래 상대 확인 팝업
                // Trade confirmation popups use the caller's type as given, with no counter and no
                // grind panel.
                SetButtonType (_type); 
                break;
            case InventoryOpenPos.Open_TradePopupInventory:         // 거래 인벤토리 팝업
                SetItemCount (m_LastOpenPos);
                // The trade inventory shows the counter, then either sets the button type or marks
                // the item as not tradable.
                TradePossibleCheck (_type);
                break;
            case InventoryOpenPos.Open_Chatting:                    // 채팅 아이템 팝업
                SetButtonType (_type); 
                break;
            default:
                SetPolishButton ();
                SetButtonType (_type); 
                break;
        }

        // The price always starts at one unit here, whatever the counter set.
        SetItemPrice (1);           // 아이템 가격
        SetItemLocked ();           // 아이템 잠금 정보 표시
        ItemLickButtonOnOff ();
    }
    //  (FILE) SetItemTextSetting () (E)

    // 아이템 이미지
    //  (FILE) SetItemImage () (S)
    private void SetItemImage ()
    {
        if (m_ItemImage == null)
        {
            return;
        }
        
        // The image index comes from the popup manager; some kinds shift it before use.
        int m_imgnum = m_PopupManager.GetImageIdx (m_Clickitem);
        string _petIcon = string.Empty;

        // Kinds that carry a small corner marker pick its sprite suffix here. Pets and transform
        // pages also subtract a fixed offset from the image index, e.g. a pet index of 1005
        // becomes sprite icon_5.
        switch ((ItemMinorType)m_Clickitem.MinorKind)
        {
            case ItemMinorType.ItemMinorType_Mount:
                _petIcon = "petmount";
                break;
            case ItemMinorType.ItemMinorType_Pet:
                _petIcon = "petheart";
                m_imgnum = m_imgnum - 1000;
                break;
            case ItemMinorType.ItemMinorType_TransformBookPage:
                _petIcon = "petscroll";
                m_imgnum = m_imgnum - 2000;
                break;
            case ItemMinorType.ItemMinorType_HerbsBox:
                // The box marker depends on tier; any tier outside the listed cases reuses the
                // last marker.
                switch (m_Clickitem.TierLevel)
                {
                    case 1:
                        _petIcon = "43101";
                        break;
                    case 2:
                        _petIcon = "43102";
                        break;
                    case 3:
                        _petIcon = "43103";
                        break;
                    case 4:
                        _petIcon = "43104";
                        break;
                    case 5:
                        _petIcon = "43105";
                        break;
                    case 6:
                        _petIcon = "43106";
                        break;
                    default:
                        _petIcon = "43106";
                        break;
                }
                break;
            case ItemMinorType.ItemMinorType_OresBox:
                switch (m_Clickitem.TierLevel)
                {
                    case 1:
                        _petIcon = "41101";
                        break;
                    case 2:
                        _petIcon = "41102";
                        break;
                    case 3:
                        _petIcon = "41103";
                        break;
                    case 4:
                        _petIcon = "41104";
                        break;
                    case 5:
                        _petIcon = "41105";
                        break;
                    default:
                        _petIcon = "41105";
                        break;
                }
                break;
            default:
                break;
        }

        // 펫,마운트,변신
        if (_petIcon != string.Empty)
        {
            // With a marker, the main image shrinks to 60x60 and shifts to make room; without one
            // it uses the 70x70 placement. The resize happens even when the marker object itself
            // is absent.
            if (m_PetTransformIcon != null)
            {
                m_PetTransformIcon.GetComponent<UISprite>().spriteName = "icon_" + _petIcon;
                m_PetTransformIcon.SetActive (true);
            }
            m_ItemImage.gameObject.transform.localPosition = new Vector3 (-134.5f, 165f, 0f); 
            m_ItemImage.width = 60;
            m_ItemImage.height = 60;
        }
        else
        {
            if (m_PetTransformIcon != null)
            {
                m_PetTransformIcon.SetActive (false);
            }
            m_ItemImage.gameObject.transform.localPosition = new Vector3 (-144.5f, 171f, 0f); 
            m_ItemImage.width = 70;
            m_ItemImage.height = 70;
        }

        // 이미지
        m_ItemImage.spriteName = "icon_" + m_imgnum;

        // Any binding kind other than BindingType_None dims the icon to 100/255 alpha; PopupInit
        // restores full alpha for the next item.
        if (m_Clickitem.ItemKind != (int)ItemKind.BindingType_None)
        {
            m_ItemImage.alpha = 100/255f;
        }
    }
    //  (FILE) SetItemImage () (E)

    // 아이템 이름
    //  (FILE) SetItemName () (S)
    private void SetItemName (string _name, int _agingStep, int _quality)
    {
        // The name colour follows quality, through the popup manager.
        if (_name == null || m_ItemNameLabel == null)
        {
            return;
        }
        m_ItemNameLabel.color = m_PopupManager.GetColor (_quality);
        // A negative aging step is shown as its absolute value and written back to the item, e.g.
        // -3 gives "Name +3" and AgingStep 3. SetTierAgingKind and SetPolishButton then read 3.
        if (_agingStep != 0)
        {
            if (_agingStep < 0)
            {
                _agingStep *= -1;
            }
            m_ItemNameLabel.text = string.Empty + _name + " +" + _agingStep;
            m_Clickitem.AgingStep = _agingStep; // 네트워크 아이템 데이터에도 +만 담아 둔다 다음 강화를 위해
        }
        else
        {
            m_ItemNameLabel.text = string.Empty + _name;
        } 
    }
    //  (FILE) SetItemName () (E)

    // 아이템 환생
    //  (FILE) SetItemRebirth () (S)
    private void SetItemRebirth (int _rebirth)
    {
        // Fills the level-limit label, and only for equipment; it needs a connected client for the
        // player's level.
        if (m_PopupManager.m_NetWorkManager.m_MyClient == null)
        {
            return;
        }

        if (m_ItemLevelLimit == null)
        {
            return;
        }

        if (m_Clickitem.MajorKind != (int)ItemMajorType.ItemMajorType_Equip)
        {
            return;
        }

// 레벨 제한 증가 값
        m_ItemlevelLimit = m_PopupManager.GetTierValue (m_Clickitem.TierLevel) + m_PopupManager.QualityLevelLimit (m_Clickitem.Quality);

        // The limit is the tier value plus the quality's extra levels, capped at m_ItemLevelMax.
        // For example, a tier value of 30 plus 5 with a cap of 40 gives 35.
        if (m_ItemlevelLimit > m_ItemLevelMax)
        {
            m_ItemlevelLimit = m_ItemLevelMax;
        }

        // The limit is red when it exceeds the player's level, otherwise the neutral BFB59A
        // colour. The bracketed hex and [-] pairs are NGUI colour tags.
        if (m_ItemlevelLimit > m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue ())
        {
            m_ItemLevelLimit.text = ExtensionTools.MyLanguageString("&1레벨 제한 : &&2Lv. Limit : &") + "[FF0000]" + m_ItemlevelLimit + "[-]";
        }
        else
        {
            m_ItemLevelLimit.text = ExtensionTools.MyLanguageString("&1레벨 제한 : &&2Lv. Limit : &") + "[BFB59A]" + m_ItemlevelLimit + "[-]";
        } 

    } 
    //  (FILE) SetItemRebirth () (E)

    // 아이템 품질 및 타입
    //  (FILE) SetItemQuality () (S)
    private void SetItemQuality (int _minorKind, int _quality, int _Tier)
    {
        // Quality names are read from m_TextData by quality number, so the quality must fall
        // within that table.
        if (m_ItemQualityLabel == null)
        {
            return;
        }

        string _typeName =  ExtensionTools.MyLanguageString(m_PopupManager.GetItemMinorKindName (_minorKind));  // 아이템 종류
        string _qualityName = ExtensionTools.MyLanguageString(m_TextData.m_QualityType [_quality]);             // 아이템 품질

        m_ItemQualityLabel.text = m_PopupManager.GetColorString (_quality) + _qualityName + "[-]";              // 아이템 품질
        
        // The type label sits right after the quality text. For example, base x 20, quality label
        // width 48 and gap 6 place it at x 74.
        m_ItemTypeLabel.transform.localPosition = new Vector3 (m_ItemTypeBasePos.x + (m_ItemQualityLabel.width + m_ItemTypeGap), m_ItemTypeLabel.transform.localPosition.y, 0f); // 아이템 종류

        // Tier 0 shows only the kind name; any other tier appends its number.
        if (_Tier != 0)
        {
            m_ItemTypeLabel.GetComponent<UILabel>().text = _typeName + ExtensionTools.MyLanguageString("&1   티어 &&2   Tier &") + _Tier;    // 아이템 종류
        }
        else
        {
            m_ItemTypeLabel.GetComponent<UILabel>().text = _typeName;                                          // 아이템 종류
        }
        // Common or lower quality gets no badge, and a badge left on from a previous item is
        // hidden.
        if (_quality <= (int)ItemQuality.ItemQuality_Common || m_PopupItemQuality == null)
        {
            if (m_PopupItemQuality != null && m_PopupItemQuality.activeSelf)
            {
                m_PopupItemQuality.SetActive(false);
            }
            return;    
        }
        // The badge sprite index is quality minus one, e.g. quality 3 uses ui_popup_iconbg2.
        m_PopupItemQuality.GetComponent<UISprite>().spriteName = "ui_popup_iconbg" + (_quality - 1);
        if (m_PopupItemQuality.activeSelf == false) 
        {
            m_PopupItemQuality.SetActive (true);
        }
    }
    //  (FILE) SetItemQuality () (E)

    // 아이템 티어 및 연마 등급
    //  (FILE) SetTierAgingKind () (S)
    private void SetTierAgingKind (SyncClient.AItem _item)
    {
// 아이템 티어
        if (m_TierLabel != null)
        {
            // Tiers are shown only for equipment and for random, herb and ore boxes, and only when
            // TierLevel is above 0.
            bool _tierCheck = false;
            switch ((ItemMajorType)_item.MajorKind)
            {
                case ItemMajorType.ItemMajorType_Equip:
                    _tierCheck = true;
                    break;
                case ItemMajorType.ItemMajorType_Use:
                    switch ((ItemMinorType)_item.MinorKind)
                    {
                        case ItemMinorType.ItemMinorType_RandomBox:
                        case ItemMinorType.ItemMinorType_HerbsBox:
                        case ItemMinorType.ItemMinorType_OresBox:
                            _tierCheck = true;
                            break;
                    }
                    break;
                default:
                    break;
            }

            if (_tierCheck && _item.TierLevel > 0)
            {
                bool _useableTier = true;
                // When the inventory helper finds no matching entry, the tier counts as usable and
                // keeps the colour set by PopupInit.
                GameItemInfo _useItem = m_PopupManager.m_InventoryFunc.GetTypeToItemFunc (_item);

                if (_useItem != null)
                {
                    _useableTier = _useItem.m_IsUse; 
                }
                
                if (_useableTier == false)
                {
                    m_TierLabel.GetComponent<UILabel> ().color = Color.red;                  // 사용할 수 없는 티어일 경우 색상 표시
                }    
                
                m_TierLabel.GetComponent <UILabel> ().text = "T" + _item.TierLevel.ToString ();
                if (m_TierLabel.activeSelf == false) 
                {
                    m_TierLabel.SetActive (true);
                }
            }
        }

// 연마 단계
        if (m_AgingStepLabel != null)
        {
            // The aging label appears only for positive steps; SetItemName has already turned
            // negative steps positive.
            if (_item.AgingStep > 0)
            {
                m_AgingStepLabel.GetComponent<UILabel> ().text = "+" + _item.AgingStep;   
                if (m_AgingStepLabel.activeSelf == false) 
                {
                    m_AgingStepLabel.SetActive (true);
                }
            }
        }

        if (m_ItemKindLable != null)
        {
            // The kind marker appears for any binding other than BindingType_None, matching the
            // dimmed icon in SetItemImage.
            if (_item.ItemKind != (int)ItemKind.BindingType_None)
            {
                if (m_ItemKindLable.activeSelf == false) 
                {
                    m_ItemKindLable.SetActive (true);
                }
            }
        }

        if (m_ItemRebornLabel != null)
        {
            if (_item.RebirthStep > 0)
            {
                m_ItemRebornLabel.GetComponent <UILabel> ().text = "R" + _item.RebirthStep.ToString ();
                if (m_ItemRebornLabel.activeSelf == false) 
                {
                    m_ItemRebornLabel.SetActive (true);
                }
            }
        }

        if (m_ItemLockedSprite != null)
        {
            // This sprite is switched on or off on every call, not only hidden by PopupInit.
            if (_item.Locked == (int)LockState.LockType_Open)
            {
                m_ItemLockedSprite.SetActive (true);
            }
            else
            {
                m_ItemLockedSprite.SetActive (false);
            }
        }
    }
    //  (FILE) SetTierAgingKind () (E)

    // 아이템 코맨트
    // (FILE) SetItemComment () (S)
    private void SetItemComment (string _info)
    {
        if (m_ItemPropertiLabel == null)
        {
            return;
        }
        Transform _commentTrans = m_ItemPropertiLabel.gameObject.transform;
        
        // The comment moves lower when the magic-scroll line has text, so SetitemMagicScrollOption
        // must have run first. It sits at y -35 without that line and -55 with it.
        if (m_ItemMagicInsertLabel.text == string.Empty)
        {
            _commentTrans.localPosition = new Vector3 (_commentTrans.localPosition.x, -35f, 0f);
        }
        else
        {
            _commentTrans.localPosition = new Vector3 (_commentTrans.localPosition.x, -55f, 0f);
        }
        m_ItemPropertiLabel.text = ExtensionTools.MyLanguageString(_info);
    }
    
    /// <summary>
    /// Writes the item's ability requirement text, and needs a connected client. The line stays
    /// gray unless the database class equals the player's class, in which case it turns white.
    /// Empty or null ability text clears the line.
    /// </summary>
    private void SetEquipUseOption (DB_GameItemData _dbData)
    {
        if (m_PopupManager.m_NetWorkManager.m_MyClient == null)
        {
            return;
        }

        if (m_EquipUseOption == null)
        {
            return;
        }

        if (_dbData.Ability == string.Empty || _dbData.Ability == null)
        {
            m_EquipUseOption.text = string.Empty;
            return;
        }

        if (m_PopupManager.m_NetWorkManager.m_MyClient.m_UserCon.ACLASS == _dbData.Class)
        {
            m_EquipUseOption.color = Color.white;
        }

        m_EquipUseOption.text = ExtensionTools.MyLanguageString(_dbData.Ability);
    }

    /// <summary>
    /// Lists the classes whose slot index on the item is non-zero, and colours the line by whether
    /// the player's class is among them.
    /// </summary>
    private void SetUseCharacterIcon ()
    {
        if (m_Clickitem == null)
        {
            return;
        }

        if (m_EquipUseClass == null)
        {
            return;
        }

        List<Class> _m_useClass = new List<Class> ();

        if (m_Clickitem.WarriorSlotIdx != 0)
        {
            _m_useClass.Add (Class.Class_Warrior);
        }

        if (m_Clickitem.HunterSlotIdx != 0)
        {
            _m_useClass.Add (Class.Class_Hunter);
        }

        if (m_Clickitem.NecromancerSlotIdx != 0)
        {
            _m_useClass.Add (Class.Class_Necromancer);
        }

        if (m_Clickitem.PaladinSlotIdx != 0)
        {
            _m_useClass.Add (Class.Class_Paladin);
        }

        if (m_Clickitem.RogueSlotIdx != 0)
        {
            _m_useClass.Add (Class.Class_Rogue);
        }

        if (m_Clickitem.MageSlotIdx != 0)
        {
            _m_useClass.Add (Class.Class_Mage);
        }

        // With no classes the line stays blank, in the colour PopupInit set.
        if (_m_useClass.Count == 0)
        {
            return;
        }

        string _useClassInfo = string.Empty;
        bool _equipColorCheck = false;

        // All six classes collapse into a single All entry, always shown in the normal colour.
        if (_m_useClass.Count >= 6)
        {
            _useClassInfo = ExtensionTools.MyLanguageString ("&1모두&&2All&");
            _equipColorCheck = true;
        }
        else
        {
            // Names are joined with commas, skipping classes whose localized name is null or
            // empty. For example, Warrior and Mage give "Warrior,Mage" followed by the wearable
            // suffix.
            for (int i = 0; i < _m_useClass.Count; i ++)
            {
                if (ExtensionTools.MyLanguageString (m_TextData.m_ClassString [(int)_m_useClass [i]]) == null)
                {
                    continue;
                }
                if (ExtensionTools.MyLanguageString (m_TextData.m_ClassString [(int)_m_useClass [i]]) == string.Empty)
                {
                    continue;
                }
                if (i != 0)
                {
                    _useClassInfo += ",";
                }

                _useClassInfo += ExtensionTools.MyLanguageString (m_TextData.m_ClassString [(int)_m_useClass [i]]);

                // An unknown player class (Class_None) counts as a match, so the line is not red
                // before SetNeedItemData has run.
                if (m_MyClass == Class.Class_None)
                {
                    _equipColorCheck = true;
                }

                if (m_MyClass == _m_useClass [i])
                {
                    _equipColorCheck = true;
                }
            }
        }

        // Red when the player's class is not listed, otherwise the same neutral colour PopupInit
        // uses.
        if (_equipColorCheck == false)
        {
            m_EquipUseClass.color = new Color (255/255f, 0/255f, 0/255f);
        }
        else
        {
            m_EquipUseClass.color = new Color (191/255f, 181/255f, 154/255f);
        }

        m_EquipUseClass.text = _useClassInfo = _useClassInfo + ExtensionTools.MyLanguageString ("&1 착용 가능&&2 Wearable&");
    }

    //  (FILE) SetItemComment () (E)

    // 아이템 옵션
    //  (FILE) SetItemOption () (S)
    private void SetItemOption (SyncClient.AItemOption _baseOption)
    {
        if (m_ItemBaseOptionLabel == null)
        {
            return;
        }

        // Types of 101 and above, and TOType_None, show nothing, leaving the label blank.
        if (_baseOption.Type >= 101 || _baseOption.Type == (int)TOType.TOType_None)
        {
            return;
        }

        // The GetToPercent result chooses the format. True prints the raw value with one decimal;
        // false multiplies by 100 and adds a percent sign, e.g. 0.125 becomes 12.5%.
        bool _type = m_PopupManager.GetToPercent ((TOType)_baseOption.Type);

        if (_type)
        {
            m_ItemBaseOptionLabel.text = ExtensionTools.MyLanguageString (m_TextData.m_TOTypeOption [(int)_baseOption.Type]) + string.Format ("{0:f1}", _baseOption.Value.GetFloat ());
        }
        else
        {
            m_ItemBaseOptionLabel.text = ExtensionTools.MyLanguageString (m_TextData.m_TOTypeOption [(int)_baseOption.Type]) + string.Format ("{0:f1}", _baseOption.Value.GetFloat () * 100f) + "%";
        }
    }

    /// <summary>
    /// Builds three lines: the enhancement options (sorted, one per line), a skill level bonus and
    /// a skill use bonus. Both arrays must be non-null, since their lengths are read directly.
    /// </summary>
    private void SetItemUserOption (SyncClient.AItemOption [] _userOption, SyncClient.AItemSkillOption [] _skillOption, SyncClient.AItemSkillOption _hitOption)
    {
        List<string> _userOptionList = new List<string> (); 
        string      _userOptionResult = string.Empty;
       
// 추가 옵션
        for (int i = 0; i < _userOption.Length; i ++)
        {
            // Same skip rule as the base option: type 101 or above, or None.
            if (_userOption [i].Type >= 101 || _userOption [i].Type == (int)TOType.TOType_None)
            {
                continue;
            }
            bool _type = m_PopupManager.GetToPercent ((TOType)_userOption [i].Type);

            if (_type)
            {
                _userOptionResult = ExtensionTools.MyLanguageString (m_TextData.m_TOTypeOption [(int)_userOption [i].Type]) + string.Format ("{0:f1}", _userOption [i].Value.GetFloat ());
            }
            else
            {
                // Values without the GetToPercent flag are scaled by 100 and printed with one
                // decimal, e.g. 0.05 gives 5.0.
                _userOptionResult = ExtensionTools.MyLanguageString (m_TextData.m_TOTypeOption [(int)_userOption [i].Type]) + string.Format ("{0:f1}", _userOption [i].Value.GetFloat () * 100f);
            }

            _userOptionList.Add (_userOptionResult);
        }          
//  스킬 레벨 증가
        if (_skillOption.Length != 0)
        {

            // Each skill option with a non-zero Idx is looked up by scanning every spell option
            // for a matching SpellKind. Every match overwrites the label, so the last matching
            // entry is the one shown.
            for (int j = 0; j < _skillOption.Length; j ++)
            {
                if (_skillOption [j].Idx == 0) 
                {
                    continue;
                }
                foreach (KeyValuePair<int, DB_SpellOption> _skillList in m_GameData.m_SpellOption)
                {
                    if (_skillList.Value.SpellKind == _skillOption [j].Idx)
                    {
                        _userOptionResult = ExtensionTools.MyLanguageString (_skillList.Value.BaseName) + " " + ExtensionTools.MyLanguageString ("&1 스킬 레벨 증가 +&&2 Increase Skill Level +&") + _skillOption [j].Count;
                        m_ItemIncreaseSkillLevel.text = _userOptionResult;
                        break;
                    }
                }
            }
        }
// 타입 스킬 레벨 증가
        if (_hitOption.Idx != 0)
        {
            // The hit option uses the same scan and fills the skill-use label, which
            // SetitemMagicScrollOption later reads for placement.
            foreach (KeyValuePair<int, DB_SpellOption> _typeSkill in m_GameData.m_SpellOption)
            {
                if (_typeSkill.Value.SpellKind == _hitOption.Idx)
                {
                    _userOptionResult = ExtensionTools.MyLanguageString (_typeSkill.Value.BaseName) + " " + ExtensionTools.MyLanguageString ("&1 스킬 사용 +&&2 Skill Use +&") + _hitOption.Count;
                    m_ItemSkillUseLevel.text = _userOptionResult;
                    break;
                }
            }
        }

        // 옵션 표시
        if (_userOptionList.Count == 0)
        {
            return;
        }
        // Reset because the variable still holds the last skill line. Sorting uses the default
        // string order, so options appear alphabetically by their localized text rather than in
        // array order.
        _userOptionResult = string.Empty;
        _userOptionList.Sort ();

        for (int i = 0; i < _userOptionList.Count; i ++)
        {
            if (_userOptionList [i] == string.Empty)
            {
                continue;
            }
            // A newline goes only between entries, so the last line has no trailing break.
            if (i == (_userOptionList.Count - 1))
            {
                _userOptionResult = _userOptionResult + _userOptionList [i];
            }
            else
            {
                _userOptionResult = _userOptionResult + _userOptionList [i] +"\n";
            }
        }

        m_ItemAddOptionLabel.text = _userOptionResult;
    }
    
    // 아이템 옵션
    //  (FILE) SetItemOption () (E)

    // 아이템 마법 주문서 옵션
    //  (FILE) SetitemMagicScrollOption () (S)
    private void SetitemMagicScrollOption (SyncClient.AItemOption _magicOption)
    {
        // Types above 18 and TOType_None are ignored, leaving the label blank.
        if (_magicOption.Type == (int)TOType.TOType_None || _magicOption.Type > 18)
        {
            return;
        }

        // The label sits higher when the skill-use line is empty: y -28 without it, -49 with it.
        if (m_ItemSkillUseLevel.text == string.Empty)
        {
            m_ItemMagicInsertLabel.transform.localPosition = new Vector2 (m_ItemMagicInsertLabel.transform.localPosition.x, -28f);

        }
        else
        {
            m_ItemMagicInsertLabel.transform.localPosition = new Vector2 (m_ItemMagicInsertLabel.transform.localPosition.x, -49f);
        }

        DB_ItemUpgradeEnchant _magicScrollInfo = null;

        // The option value, taken as an integer, keys the enchant table; an unknown key leaves the
        // label empty.
        if (m_GameData.m_ItemUpgradeEnchant.TryGetValue ((int)_magicOption.Value.GetRealValue (), out _magicScrollInfo))
        {
            m_ItemMagicInsertLabel.text = ExtensionTools.MyLanguageString  (_magicScrollInfo.Info);
        }
    }

    /// <summary>
    /// Returns the three characters after the first underscore of the enum name, e.g.
    /// TOType_AddSTATCON gives "Add"; TOType_None gives null. With no underscore the first three
    /// characters are taken, and Substring throws if fewer than three characters remain.
    /// </summary>
    private string GetToType (TOType _type)
    {
        if (_type == TOType.TOType_None)
        {
            return null;
        }

        string _typeString = string.Empty + _type;

        if (_typeString.Length > 0)
        {
            int _underIdx = _typeString.IndexOf ("_");
            return _typeString.Substring (_underIdx + 1, 3);
        }

        return null;
    }

    /// <summary>
    /// Returns false for the four AddSTAT types listed and true for every other type.
    /// </summary>
    private bool GetValueDivision (TOType _type)
    {
        if (_type == TOType.TOType_AddSTATCRTR ||  
            _type == TOType.TOType_AddSTATELS ||
            _type == TOType.TOType_AddSTATACC ||
            _type == TOType.TOType_AddSTATCON)
        {
            return false;
        }
        return true;
    }
    
    
    //  (FILE) SetitemMagicScrollOption () (E)

    // 아이템 팝업 버튼 정보
    //  (FILE) SetButtonType () (S)
    public void SetButtonType (PopupEnumList _type)
    {
        // None changes nothing, not even m_CurrentType.
        if (_type == PopupEnumList.None)
        {
            return;
        }

        if (m_UseButton == null)
        {
            return;
        }
        // Cleared so that a type without a case leaves an empty caption rather than the previous
        // one.
        m_Font = null;

        switch (_type)
        {
            case PopupEnumList.ItemBase :
                m_Font = ExtensionTools.MyLanguageString ("&1확인&&2Ok&"); 
                break;
            case PopupEnumList.ItemWear :
                m_Font = ExtensionTools.MyLanguageString ("&1착용&&2Equip&");
                break;
            case PopupEnumList.ItemClear :
                m_Font = ExtensionTools.MyLanguageString ("&1해제&&2Release&");
                break;
            case PopupEnumList.ItemUse :
                m_Font = ExtensionTools.MyLanguageString ("&1사용&&2Use&");
                break;
            case PopupEnumList.ItemEquipmentScroll :           // 무기, 방어구 연마 - 공백
                m_Font = ExtensionTools.MyLanguageString ("&1강화&&2Reinforce&");
                break;
            case PopupEnumList.ItemEnchantWeaponScroll :         // 무기 강화 주문서
            case PopupEnumList.ItemEnchantArmorScroll :         // 방어구 강화 주문서
            case PopupEnumList.ItemEnchantAccessoryScroll :         // 악세사리 강화 주문서
                m_Font = ExtensionTools.MyLanguageString ("&1마법 부여&&2Enchant&");
                break;
            case PopupEnumList.ItemBuy :
                // Buying is the only type that also changes the price caption.
                m_PriceMentLabel.text = ExtensionTools.MyLanguageString ("&1구매 가격&&2Buy Price&");
                m_Font = ExtensionTools.MyLanguageString ("&1구매&&2Buy&");
                break;
            case PopupEnumList.ItemSell :
                m_Font = ExtensionTools.MyLanguageString ("&1판매&&2Sell&");
                break;
            case PopupEnumList.TradeItemIn :
                m_Font = ExtensionTools.MyLanguageString ("&1거래&&2Trade&");
                break;
            case PopupEnumList.TradeItemOut :
                m_Font = ExtensionTools.MyLanguageString ("&1취소&&2Cancel&");
                break;
            case PopupEnumList.ItemRegister :
                m_Font = ExtensionTools.MyLanguageString ("&1등록&&2Register&");
                break;
        }
        // The type is stored even when no caption matched.
        m_CurrentType = _type;
        m_UseButton.text = string.Empty + m_Font;
    }
    //  (FILE) SetButtonType () (E)

    // 연마 버튼
    //  (FILE) SetPolishButton () (S)
    public void SetPolishButton ()
    {
        // Decides per item between the grind panel, the quick-slot button and the auto-potion
        // button. It first hides the grind parts, so only the outcome chosen below stays visible.
        if (m_PopupUpgradeButton == null)
        {
            return;
        }

        if (m_PopupUpgradeButton.activeSelf)
        {
            m_PopupUpgradeButton.SetActive (false);
        }
        if (m_PopupUpgreadeLabelList.activeSelf)
        {
            m_PopupUpgreadeLabelList.SetActive (false);
        }

        // These open positions never get the grind panel or the extra buttons.
        switch (m_LastOpenPos)
        {
            case InventoryOpenPos.Open_TargerStats:
            case InventoryOpenPos.Open_NpcQuestRewardItem:
            case InventoryOpenPos.Open_SocialUserStatus:
            case InventoryOpenPos.Open_Chatting:
            case InventoryOpenPos.Open_PopupQuestRewardItem:
                return;
        }

        // Non-equipment leaves here. Food, elixirs and flasks get the quick-slot button, potions
        // may get the auto-potion button, and every other kind shows nothing extra.
        if ((ItemMajorType)m_Clickitem.MajorKind != ItemMajorType.ItemMajorType_Equip)
        {
            switch ((ItemMinorType)m_Clickitem.MinorKind)
            {
                case ItemMinorType.ItemMinorType_Food:
                case ItemMinorType.ItemMinorType_Elixir:
                case ItemMinorType.ItemMinorType_Flask:
                    if (m_KeyBoardButton != null)
                    {
                        m_KeyBoardButton.SetActive (true);
                    }
                    break;
                case ItemMinorType.ItemMinorType_Potion:
                    AutoPotionSetting (m_Clickitem);
                    break;
            } 
            return;
        }

        // Aging steps above 99 get no grind panel, and the gold text is cleared.
        if (m_Clickitem.AgingStep > 99)
        {
            m_UpgradeMoneyLabel.text = string.Empty;
            return;
        }
        else
        {
            if (m_PopupUpgradeButton.activeSelf == false)
            {
                m_PopupUpgradeButton.SetActive (true);
            }
            if (m_PopupUpgreadeLabelList.activeSelf == false)
            {
                m_PopupUpgreadeLabelList.SetActive (true);
            }

            int _UpgradeMaterialCount = 0;
            // Grind costs come from the equipment score with its fraction dropped, e.g. 123.7
            // becomes 123.
            float _itemScore = (float)System.Math.Truncate (m_PopupManager.m_GamePopupStateFunc.GetEquipScore (m_Clickitem));

            if (m_PopupUpgradeLabel != null)
            {
                // Reaching the manager's rebirth count only switches the caption to Rebirth. The
                // gold cost is score times 100 in both cases, e.g. 12300 for a score of 123. If
                // m_PopupUpgradeLabel is null, the cost stays 0.
                if (m_Clickitem.AgingStep == m_PopupManager.m_ItemRebirthCount)  // 체크
                {
                    m_PopupUpgradeLabel.text = ExtensionTools.MyLanguageString ("&1환생&&2Rebirth&"); 
                    _UpgradeMaterialCount = (int)(_itemScore * 100);
                }
                else
                {
                    m_PopupUpgradeLabel.text = ExtensionTools.MyLanguageString ("&1연마&&2Grind&"); 
                    _UpgradeMaterialCount = (int)(_itemScore * 100);
                }
            }

            float widthValue = 0;

            if (m_UpgradeMoneyLabel != null)
            {
                // Red when the player's gold is below the cost. The text shows cost over owned
                // gold with group separators, e.g. 12,300 / 50,000.
                if (m_MyGold < _UpgradeMaterialCount)
                {
                    m_UpgradeMoneyLabel.color = Color.red;
                }
                else
                {
                    m_UpgradeMoneyLabel.color = Color.green;
                }

                string _money = string.Format ("{0:n0}", _UpgradeMaterialCount) + " / " + string.Format("{0:n0}" ,m_MyGold);
                m_UpgradeMoneyLabel.text = _money;

                m_UpgradeMoneyMent.text =  ExtensionTools.MyLanguageString ("&1연마비용&&2Gold&");

                // The gold value is placed at the sprite base x plus the caption width plus
                // m_SpriteGap. The coin sprite then goes 10 units past the value's right edge.
                widthValue = m_GoldSpriteBasePos.x + (m_UpgradeMoneyMent.width + m_SpriteGap);
                m_UpgradeMoneyLabel.gameObject.transform.localPosition = new Vector3 (widthValue, m_UpgradeMoneyLabel.gameObject.transform.localPosition.y, 0f);

                if (m_GoldSprite != null)
                {
                    widthValue = m_UpgradeMoneyLabel.gameObject.transform.localPosition.x + m_UpgradeMoneyLabel.width + 10f;
                    m_GoldSprite.transform.localPosition = new Vector3 (widthValue ,m_GoldSpriteBasePos.y, 0f);
                }
            }

            if (m_UpgradeMaterialLabel != null)
            {
                int _myMaterial = 0;
                if (m_NeedMaterial != null)
                {
                    _myMaterial = m_NeedMaterial.Count;
                }

                if (m_Clickitem.MajorKind == (int)ItemMajorType.ItemMajorType_Equip)    // 장비
                {
                    m_UpgradeMaterialMent.text = ExtensionTools.MyLanguageString ("&1연마석&&2GrindStone&"); 
                }
                else
                {
                    switch ((ItemMinorType)m_Clickitem.MinorKind)
                    {
                        case ItemMinorType.ItemMinorType_Mount:  // 탈것
                        case ItemMinorType.ItemMinorType_Pet:    // 펫은 우정의 돌을 우선
                            m_UpgradeMaterialMent.text = ExtensionTools.MyLanguageString ("&1야생의 정수&&2FriendStone&"); 
                            break;
                        default:
                            m_UpgradeMaterialMent.text = string.Empty;
                            break;
                    }
                }

                // The material need equals the truncated score itself, e.g. 123 stones against the
                // owned count, shown red when short.
                if (_myMaterial < _itemScore)
                {
                    m_UpgradeMaterialLabel.color = Color.red;   // 부족
                }
                else
                {
                    m_UpgradeMaterialLabel.color = Color.green; // 충분
                }

                string _materail = string.Format ("{0:n0}", _itemScore) + " / " + string.Format("{0:n0}", _myMaterial);
                m_UpgradeMaterialLabel.text = _materail;
                // The material value and icon are laid out from the captured base positions the
                // same way, with 12 extra units before the icon.
                m_UpgradeMaterialLabel.transform.localPosition = new Vector3 (m_MaterialLabelBasePos.x + (m_UpgradeMaterialMent.width + m_SpriteGap), m_MaterialLabelBasePos.y, 0f);

                if (m_MaterialSprite != null)
                {
                    widthValue = m_MaterialSpriteBasePos.x + (m_UpgradeMaterialLabel.width + m_UpgradeMaterialMent.width  + m_SpriteGap + 12);
                    m_MaterialSprite.transform.localPosition = new Vector3 (widthValue, m_MaterialSpriteBasePos.y, 0f);
                }

                m_UpgradeCountMent.text = ExtensionTools.MyLanguageString ("&1장비점수&&2GearScore&");

                // The gear score is shown as the truncated number, without separators.
                m_UpgradeCountLabel.text = _itemScore.ToString ();
                m_UpgradeCountLabel.gameObject.transform.localPosition = new Vector3 (m_MaterialLabelBasePos.x + (m_UpgradeCountMent.width + m_SpriteGap), m_UpgradeCountLabel.gameObject.transform.localPosition.y, 0f);
            }
        }
    }
    //  (FILE) SetPolishButton () (E)

    private int GetSquare (int _value, int _count)
    {
        // Raises _value to the power _count by repeated multiplication, e.g. (3, 4) gives 81. A
        // count of 1 or less returns _value unchanged, and large results wrap because int
        // arithmetic is unchecked by default.
        int _result = _value;
        for (int i = 1; i < _count; i ++)
        {
            _result *= _value;
        }
        return _result;
    }

    public float GetMaterial (int _rebirthStep)
    {
        // Uses the next step: (tier + (step+1)^2 + 2) * (quality + 1). For example, tier 2, step 3
        // and quality 1 give (2 + 16 + 2) * 2 = 40.
        int _aging = m_Clickitem.AgingStep + 1;
        int _tier = m_Clickitem.TierLevel;

        return (_tier + GetSquare (_aging,2) + 2) * (m_Clickitem.Quality + 1);
    }

    public int GetAgingGold (int _rebirthStep)
    {
        // Takes the next step to the fourth power, multiplies by 1 for rebirth 0 or by rebirth *
        // 1.5 otherwise, then by the manager's quality factor, and truncates to int. For example,
        // step 1 (2^4 = 16) with rebirth 2 gives 16 * 3 = 48 before the quality factor.
        int _aging = m_Clickitem.AgingStep + 1;
        
        return (int)( (_aging == 0 ? 1 : GetSquare (_aging, 4)) * (_rebirthStep == 0 ? 1 : _rebirthStep * 1.5f) * m_PopupManager.GetQualityValue (m_Clickitem.Quality));
    }

    public int GetMaxAgingValueByQuality (int _quality)
    {
        // Returns a cap per quality, falling from 23 for Common to 15 for Unique; any other value
        // gives 0.
        int _value = 0;

        switch ((ItemQuality)_quality)
        {
            case ItemQuality.ItemQuality_Common:
                _value = 23;
                break;
            case ItemQuality.ItemQuality_Uncommon:
                _value = 22;
                break;
            case ItemQuality.ItemQuality_Rare:
                _value = 20;
                break;
            case ItemQuality.ItemQuality_Epic:
                _value = 18;
                break;
            case ItemQuality.ItemQuality_Legendary:
                _value = 16;
                break;
            case ItemQuality.ItemQuality_Unique:
                _value = 15;
                break;
        }

        return _value;
    }

    private int GetSuccessValue (int _agingValue)
    {
        // Percentage by step: 100 up to step 3, then 10 less per step from 90 at step 4 to 40 at
        // step 9, and 30 for anything else, negatives included.
        int _value = 0;
        switch (_agingValue)
        {
            case 0:
            case 1:
            case 2:
            case 3:
                _value = 100;
                break;
            case 4:
                _value = 90;
                break;
            case 5:
                _value = 80;
                break;
            case 6:
                _value = 70;
                break;
            case 7:
                _value = 60;
                break;
            case 8:
                _value = 50;
                break;
            case 9:
                _value = 40;
                break;
            default:
                _value = 30;
                break;
        }
        return _value;
    }

    // 아이템 카운드
    private void SetItemCount (InventoryOpenPos _posType)
    {
        // Either prepares the quantity counter or fixes the quantity without showing it.
        if (m_PopupCountObject == null)
        {
            return;
        }
        switch (_posType)
        {
            case InventoryOpenPos.Open_ShopPopupSell:
            case InventoryOpenPos.Open_TradePopupInventory:
                // Selling or trading an item with a count of 1 or less uses that count directly
                // and keeps the counter hidden.
                if (m_Clickitem.Count > 1)
                {
                    break;
                }
                else
                {
                    m_UseItemCount = m_Clickitem.Count;
                    return;
                }
            case InventoryOpenPos.Open_ShopPopupBuy:
                // Equipment, charms and unclassified items are bought one at a time, with no
                // counter.
                switch ((ItemMajorType)m_Clickitem.MajorKind)
                {
                    case ItemMajorType.ItemMajorType_Equip:
                    case ItemMajorType.ItemMajorType_Charm:        // 부적
                    case ItemMajorType.ItemMajorType_None:
                        m_UseItemCount = 1;
                        return;
                    default:
                        break;
                }
                break;
        }

        if (m_PopupCountObject.activeSelf == false) 
        {
            m_PopupCountObject.SetActive (true);
        }

        // The owned count is shown with separators when it is non-zero.
        if (m_ItemSpriteItemCount != null && m_Clickitem.Count != 0)
        {
            m_ItemSpriteItemCount.text = string.Format ("{0:n0}", m_Clickitem.Count);
        }
        
        // m_UseItemCount is 0 after PopupInit, so this step sets the counter to 1 and prices one
        // unit.
        SetItemCountLabel (1);
    }

    // 아이템 카운드 좌 우 버튼
    public void LeftButtonOnPress (GameObject m_object, bool _isDown)
    {
        // A press steps once immediately and restarts the hold timer; CountButtonEvent starts
        // repeating only after m_PlusMinusBaseDelay seconds. A release clears the hold.
        m_PlusMinusEventDelay = m_PlusMinusBaseDelay;
        if (_isDown)
        {
            SetItemCountLabel (-1);
            m_PlusMinusEventTime = 0f;
            m_CountType = ItemCountType.Type_Minus;
        }
        else
        {
            m_CountType = ItemCountType.Type_None;
        }
    }

    /// <summary>
    /// Mirror of LeftButtonOnPress, stepping +1.
    /// </summary>
    public void RightButtonOnPress (GameObject m_object, bool _isDown)
    {
        m_PlusMinusEventDelay = m_PlusMinusBaseDelay;
        if (_isDown)
        {
            SetItemCountLabel (1);
            m_PlusMinusEventTime = 0f;
            m_CountType = ItemCountType.Type_Plus;
        }
        else
        {
            m_CountType = ItemCountType.Type_None;
        }
    } 

    /// <summary>
    /// Called from FixedUpdate, so Time.deltaTime here is the fixed step. Once the held time passes
    /// the delay, one step applies on every fixed update. With a delay of 0.5 and a 0.02 step,
    /// repeating starts on the 27th fixed update, then runs at about 50 steps a second.
    /// </summary>
    private void CountButtonEvent ()
    {
        if (m_CountType == ItemCountType.Type_None)
        {
            return;
        }

        if (m_PlusMinusEventTime > m_PlusMinusEventDelay)
        {
            if (m_CountType == ItemCountType.Type_Plus)
            {
                SetItemCountLabel (1);
            }
            else
            {
                SetItemCountLabel (-1);
            }
        }

        m_PlusMinusEventTime += Time.deltaTime;
    }

    private void SetItemCountLabel (int _count)
    {
        if (m_PopupCountLabel == null)
        {
            return;
        }

        // Clamps to at least 1; hitting this lower bound ends the hold.
        int _itemCount = m_UseItemCount + _count;

        if (_itemCount < 1)
        {
            _itemCount = 1;
            m_CountType = ItemCountType.Type_None;
        }

        // When selling or trading from the inventory, the count is also capped at the amount
        // owned. For example, owning 5 and pressing + at 5 keeps 5 and ends the hold.
        switch (m_LastOpenPos)
        {
            case InventoryOpenPos.Open_ShopPopupSell:
            case InventoryOpenPos.Open_TradePopupInventory:
                if (m_Clickitem.Count < _itemCount)
                {
                    _itemCount = m_Clickitem.Count;
                    m_CountType = ItemCountType.Type_None;
                }
                break;
        }
        m_PopupCountLabel.text = _itemCount.ToString ();
        m_UseItemCount = _itemCount;

        // Every change reprices the stack.
        SetItemPrice (m_UseItemCount);
    }

    public void SetItemPrice (int _count)
    {
        if (m_PriceLabel == null)
        {
            return;
        }

        string _priceLabel = string.Empty;

        // Shop purchases cost ten times the basis price per unit, e.g. basis 30 and quantity 4
        // give 1,200. Every other position shows basis times quantity, e.g. 120.
        if (m_LastOpenPos == InventoryOpenPos.Open_ShopPopupBuy)
        {
            _priceLabel = string.Format ("{0:n0}", m_Clickitem.BasisPrice.GetLeftValue () * _count * 10);
        }
        else
        {
            _priceLabel = string.Format ("{0:n0}", m_Clickitem.BasisPrice.GetLeftValue () * _count);
        }
        m_PriceLabel.text = _priceLabel;
    }

    // 아이템 잠금
    private void SetItemLocked ()
    {
        // All three lock widgets are needed; if any is missing, nothing is shown.
        if (m_LockedObject == null)
        {
            return;
        }
        
        if (m_LockedInfoSprite == null)
        {
            return;
        }

        if (m_LockedInfoLabel == null)
        {
            return;
        }

        // Lock info is offered only from the stats, making and post popups, and only for
        // equipment.
        switch (m_LastOpenPos)
        {
            case InventoryOpenPos.Open_StatsPopup:
            case InventoryOpenPos.Open_MakingPopup:
            case InventoryOpenPos.Open_PostPopup:
                break;
            default:
                return;
        }

        switch ((ItemMajorType)m_Clickitem.MajorKind)
        {
            case ItemMajorType.ItemMajorType_Equip:
                break;
            default:
                return;
        } 

        // A Locked value of 1 shows the wider unlock sprite and caption; any other value shows the
        // lock sprite and caption.
        if (m_Clickitem.Locked == 1)
        {
            m_LockedInfoSprite.spriteName = "ui_skilllock1";
            m_LockedInfoSprite.width = 59;
            m_LockedInfoLabel.text = ExtensionTools.MyLanguageString ("&1해제&&2Unlock&");
        }
        else
        {
            m_LockedInfoSprite.spriteName = "ui_skilllock";
            m_LockedInfoSprite.width = 38;
            m_LockedInfoLabel.text = ExtensionTools.MyLanguageString ("&1잠금&&2Lock&");
        }

        if (m_LockedObject.activeSelf == false)
        {
            m_LockedObject.SetActive (true);
        }
    }
    // 인벤을 통해 팝업 창을 열었을때 아이템 분해가능 위치
    private void SetDisassemble (StorageType _pos)
    {
        if (m_DisassembleButton == null)
        {
            return;
        }

        // Trade, buy and Open_None positions hide the button. Any other position shows it only for
        // equipment stored in the inventory.
        switch (m_LastOpenPos)
        {
            case InventoryOpenPos.Open_TradePopupInventory: // 거래 인벤토리에서 클릭했을 경우
            case InventoryOpenPos.Open_TradePopup:          // 거래 상대 아이템 팝업 
            case InventoryOpenPos.Open_TradeUserPopup:      // 거래자 인벤에서 클릭
            case InventoryOpenPos.Open_None:                // 장전 장비
            case InventoryOpenPos.Open_ShopPopupBuy:        // 구매 상점 팝업
                if (m_DisassembleButton.activeSelf)
                {
                    m_DisassembleButton.SetActive (false);
                }
                break;
            default:
               if (_pos == StorageType.StorageType_Inventory && m_Clickitem.MajorKind == (int)ItemMajorType.ItemMajorType_Equip)
               {
                    if (m_DisassembleButton.activeSelf == false)
                    {
                        m_DisassembleButton.SetActive (true);
                    }
               }
               break;
        }
    }

    // Next, Previous button 활성화 여부
    public void UseItemNextButton (bool _isView)
    {
        // Shows or hides the button; a null target is ignored.
        if (m_UseEquipNextButton == null)
        {
            return;
        }
        else
        {
            m_UseEquipNextButton.SetActive (_isView);
        }
    }

    public void UseItemPreviousButton (bool _isView)
    {
        
        if (m_UseEquipPreviousButton == null)
        {
            return;
        }
        else
        {
            m_UseEquipPreviousButton.SetActive (_isView);
        }
    }

    /// <summary>
    /// Writes the rank requirement only for the buy entry type. Other types leave the line as
    /// PopupInit cleared it.
    /// </summary>
    public void PvpItemBuyMent (int _typeIndex, string _rankName)
    {
        if (m_ItemBuyLabel == null)
        {
            return;
        }

        if (_typeIndex != (int)PvpItemType.PvpItemType_Buy)
        {
            return;
        }
        m_ItemBuyLabel.text = ExtensionTools.MyLanguageString (_rankName) + ExtensionTools.MyLanguageString ("&1 이상 구매 가능&&2Available&");
    }

    private void TradePossibleCheck (PopupEnumList _enumType)
    {
        if (m_LastOpenPos != InventoryOpenPos.Open_TradePopupInventory)
        {
            return;
        }
        // Items are tradable unless they are book pages, charms, enchant scrolls, or spell, aging
        // or friend stones.
        bool _isTrade = true; 
        switch ((ItemMajorType)m_Clickitem.MajorKind)
        {
            case ItemMajorType.ItemMajorType_IllustratedBookPage:
            case ItemMajorType.ItemMajorType_Charm:
                _isTrade = false;
                break;
            case ItemMajorType.ItemMajorType_Use:
                switch ((ItemMinorType)m_Clickitem.MinorKind)
                {
                    case ItemMinorType.ItemMinorType_EnchantWeaponScroll:
                    case ItemMinorType.ItemMinorType_EnchantArmorScroll:
                    case ItemMinorType.ItemMinorType_EnchantAccessoryScroll:
                        _isTrade = false;
                        break;
                }
                break;
            case ItemMajorType.ItemMajorType_EnhanceMaterial:
                switch ((ItemMinorType)m_Clickitem.MinorKind)
                {
                    case ItemMinorType.ItemMinorType_SpellStone:
                    case ItemMinorType.ItemMinorType_AgingStone:
                    case ItemMinorType.ItemMinorType_FriendStone:
                        _isTrade = false;
                        break;
                }
                break;
        }
        if (_isTrade)
        {
            SetButtonType (_enumType);
        }
        else
        {
            // A non-tradable item hides the main button and shows the notice; m_PopupMainButton
            // and m_EquipImpossiblelabel are used here without a check.
            m_PopupMainButton.SetActive (false);
            m_EquipImpossiblelabel.text = ExtensionTools.MyLanguageString ("&1거래 불가&&2Can not trade&");
        }
    }

    #region [- KeyBoard -]
    /********************************************************************/
    /********************************************************************/
    /************[- 아이템 키보드 설정 -].********************************/
    /********************************************************************/
    /********************************************************************/
    // (FILE) KeyBoardSlotSetting () (S)

    // 아이템 키보드 셋팅
    public void KeyBoardSlotSetting ()
    {
        // Clears each quick-slot view, then fills it from the UI manager's saved index for that
        // position. An index of 0, or no matching database entry, leaves the slot cleared.
        if (m_GameData == null)
        {
            return;
        }

        if (m_KeyboardList.Count == 0)
        {
            return;
        }

        for (int i = 0; i < m_KeyboardList.Count; i++)
        {
            if (m_KeyboardList[i] == null)
            {
                continue;
            }

            m_KeyboardList[i].SlotInit();

            int m_itemIndex = m_PopupManager.m_UIManager.GetKeyboardListIndex(i);

            if (m_itemIndex == 0)
            {
                continue;
            }

            DB_GamePropertyItemData m_DBKeyItem = m_PopupManager.m_UIManager.GetDBPropertyItemInfo(m_itemIndex);
            if (m_DBKeyItem == null)
            {
                continue;
            }
            SyncClient.AItem m_AKeyItem = m_PopupManager.m_UIManager.GetInventoryItem(m_DBKeyItem);
            if (m_KeyboardList[i] == null)
            {
                continue;
            }
            m_KeyboardList[i].SetSlotData(m_AKeyItem, m_DBKeyItem);
        }
    }

    // 아이템 키보드 버튼
    public void KeyBoardButton()
    {
        // Toggles the quick-slot list, rebuilding its slots only when opening.
        if (m_GameData == null)
        {
            return;
        }

        if (m_KeyboardListObject.activeSelf)
        {
            m_KeyboardListObject.SetActive(false);
        }
        else
        {
            KeyBoardSlotSetting();
            m_KeyboardListObject.SetActive(true);
        }
    }

    // (FILE) KeyBoardSlotSetting () (E)
    #endregion
    
    // 아이템 링크
    private void ItemLickButtonOnOff ()
    {
        // The link button appears only in the stats popup, and only for the equipment and Yams
        // major kinds.
        if (m_LastOpenPos != InventoryOpenPos.Open_StatsPopup)
        {
            return;
        }
        if (m_Clickitem.MajorKind != (int)ItemMajorType.ItemMajorType_Equip && m_Clickitem.MajorKind != (int)ItemMajorType.ItemMajorType_Yams)
        {
            return;
        }
        if (m_ItemLinkButton != null && m_ItemLinkButton.activeSelf == false)
        {
            m_ItemLinkButton.SetActive (true);
        }
    }

    #region [- Auto Potion Setting -]
    // 아이템 자동 물약 사용
    private void AutoPotionSetting (SyncClient.AItem _item)
    {
        if (_item == null)
        {
            return;
        }
        if (m_AutoPotionButton == null)
        {
            return;
        }
        // If this item is already the saved auto potion, the button stays hidden as PopupInit left
        // it.
        if (_item.Index == m_PopupManager.m_OptionManager.m_MyDataFile.AutoPotionIndex)
        {
            return;
        }
        // Common potions show no quality badge; others use the same iconbg sprite rule as
        // SetItemQuality, quality minus one.
        if (_item.Quality == (int)ItemQuality.ItemQuality_Common)
        {
            if (m_AutoPotionQuality.gameObject.activeSelf)
            {
                m_AutoPotionQuality.gameObject.SetActive (false);
            }
        }
        else
        {
            m_AutoPotionQuality.spriteName = "ui_popup_iconbg" + (_item.Quality - 1);
            if (m_AutoPotionQuality.gameObject.activeSelf == false)
            {
                m_AutoPotionQuality.gameObject.SetActive (true);
            }
        }
        int _imgNum = m_PopupManager.GetImageIdx (_item);
        m_AutoPotionSprite.spriteName = "icon_" + _imgNum;

        if (m_AutoPotionButton.activeSelf == false)
        {
            m_AutoPotionButton.SetActive (true);
        }
    }

    /// <summary>
    /// Does nothing unless the auto-potion button is showing and an item is set. Otherwise it hides
    /// the button and passes the item's index to the option manager to save.
    /// </summary>
    public void AutonPotionSaveButton ()
    {
        if (m_AutoPotionButton.activeSelf == false)
        {
            return;
        }

        if (m_Clickitem == null)
        {
            return;
        }
        if (m_AutoPotionButton.activeSelf)
        {
            m_AutoPotionButton.SetActive (false);
        }
        m_PopupManager.m_OptionManager.AutoPotionIndexSave (m_Clickitem.Index);
    }
    #endregion
}
