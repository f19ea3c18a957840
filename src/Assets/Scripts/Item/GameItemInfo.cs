/*
 * Draws one item slot from an AItem record. SetData runs private helpers in a fixed order:
 * identification check, icon and sub-icon layout, quality backing, tier, count and use mark.
 * SetInventoryItem then adds bag marks such as aging step, rebirth count, change sprite and lock.
 * The helpers mostly switch elements on and leave what an earlier item showed, so DelData is the
 * reset that blanks every element and the cooldown state. CooldownUpdate expects repeated calls
 * with the remaining time and animates the fill and label from per-slot fields.
 */
using UnityEngine;
using DynamicLoadingKit;
using SyncClient;

// 아이템 정보
public class GameItemInfo : MonoBehaviour 	
{
	public GameObject m_BackGroundImage;		// 백그라운드
	public GameObject m_ClickImage;				// 클릭 했을 때
	public GameObject m_QualityImage;			// 품질 이미지
	public GameObject m_IdentifiedImage;		// 미확인 이미지
	public GameObject m_PetTransformIcon;		// 펫/변신 보조 아이콘
	public GameObject m_ItemObject;				// 아이템 오브젝트
	public UISprite m_ItemSprite;				// 아이템 스프라이퍼 
	public UILabel m_CountLabel;				// 아이템 갯수 표시
	public GameObject m_CoolTime;				// 아이템 쿨타임 오브젝트
	public UISprite m_CoolDownSprite;			// 아이템 쿨타임 스프라이트F
	public UILabel m_CoolTimeLabel;				// 아이템 쿨타임 레벨
	public GameObject m_UseMark;				// 아이템 사용했는가
	public UILabel m_ItemName;					// 아이템 이름
	public GameObject m_NotUseBackGround;
	public UILabel m_TierLabel;					// 아이템 티어
	public UILabel m_AgingStepLabel;			// 숙련도 단계
	public GameObject m_ItemKindLable;			// 에이징 마크
	public UILabel m_ItemRebirthCountLabel;		// 재생 횟수
	public GameObject m_ItemChangeSprite;		// 스펙업 이미지
	public GameObject m_ItemLockedSprite;		// 아이템 자물쇠 이미지
	public GameObject m_TradeingMark;			// 판매중 마크
	public GameObject m_MyObejct;				// 내아이템
	/// <summary>
	/// Item currently shown; DelData clears it, and CooldownUpdate does nothing while it is null.
	/// </summary>
	public AItem m_MyData;
	public GameObject m_ExtractionSalesCheck;	// 판매금지
// ============================================================================
	private float m_CoolDownCount = 0f;
	/// <summary>
	/// Fill removed from m_CoolDownSprite per CooldownUpdate call, fixed when the countdown starts.
	/// </summary>
	private float m_MoveAmount = 0f;
	/// <summary>
	/// False until the first CooldownUpdate call sets up the countdown; only DelData sets it back
	/// to false.
	/// </summary>
	private bool m_CooldownEvent = false;
	public bool m_IsUse = false;
	// ============================================================================
	
	// 그냥 오브젝트 갖다 넣기
	public void SetGameOjbect( GameObject ob )
    {
		if( m_MyObejct != null )
			m_MyObejct = null;
		m_MyObejct = ob;
	}
	
	// 아이템 정보 셋
	public void SetData( AItem data, int _imageIndex ) 
    {
		if( m_MyData != null )
			m_MyData = null;
		m_MyData = data;
		
        // An Index of 0 stores the data but draws nothing.
        if (m_MyData.Index == 0)
        {
            return;
        }

		// Unidentified items show only the unidentified image; icon, quality, tier, count and use
		// mark are all skipped.
		if( !SetIdentified( m_MyData.Identified ) )
			return;
		
		// These helpers never hide elements left by an earlier item, so DelData must run before
		// the slot is reused.
		SetItemImage( _imageIndex );
		SetItemQuality( m_MyData.Quality );		
		SetItemTier();
		SetItemCount( m_MyData.Count );
		SetItemLock();		
		SetItemUseMark();
	}
	
	// 가방 아이템 정보 셋
	public void SetInventoryItem( AItem _item , bool _isUse ,  InventoryChangeItemType _isChange )
	{
		// Marks change only when their condition holds; AgingStep 3 shows "+3" and RebirthStep 2
		// shows "R2", while 0 leaves the label as it was.
		if( m_AgingStepLabel != null && _item.AgingStep != 0 )
			m_AgingStepLabel.text = "+"+_item.AgingStep;
		if( m_ItemKindLable != null && _item.ItemKind != 1 && m_ItemKindLable.activeSelf == false)
			m_ItemKindLable.SetActive( true );
		if( m_ItemRebirthCountLabel != null && _item.RebirthStep > 0 )
			m_ItemRebirthCountLabel.text = "R"+_item.RebirthStep;
		if( m_ItemChangeSprite != null )
		{
			// Change_Base tints gray and EquipScore or Total tint green; the attack, defence and
			// health cases keep the current color but still show the sprite.
			if( _isChange != InventoryChangeItemType.Change_None )
			{
				UISprite sprite = m_ItemChangeSprite.GetComponent<UISprite>();
				switch( _isChange )
				{
				case InventoryChangeItemType.Change_Base:
					sprite.color = new Color( 0.368f, 0.368f, 0.368f);
					break;
				case InventoryChangeItemType.Change_EquipScore:
				case InventoryChangeItemType.Change_Total:
                        sprite.color = Color.green;
					break;
				case InventoryChangeItemType.Change_AttackForce:
					break;
				case InventoryChangeItemType.Change_DefenceForce:
					break;
				case InventoryChangeItemType.Change_HealthForce:
					break;
				}
				if( m_ItemChangeSprite.activeSelf == false)
					m_ItemChangeSprite.SetActive( true );
			}
			else
			{
				if( m_ItemChangeSprite.activeSelf == true)
					m_ItemChangeSprite.SetActive( false );
			}
		}
		// An unusable item hides the change sprite even if just shown, grays the icon and turns
		// the tier red; a usable item does not undo these, DelData does.
		if( !_isUse )
		{
			if( m_ItemChangeSprite != null &&  m_ItemChangeSprite.activeSelf == true)
				m_ItemChangeSprite.SetActive( false );
			m_ItemSprite.GrayScale(true);
			m_TierLabel.color = Color.red;
		}
		m_IsUse = _isUse;
		if( m_ItemLockedSprite != null)
		{
			if( _item.Locked == 1 )
				m_ItemLockedSprite.SetActive( true );
			else
				m_ItemLockedSprite.SetActive( false );
		}
	}
	
	// 아이템 데이터 날리기.
	public void DelData()
	{
		if( m_IdentifiedImage != null )
			m_IdentifiedImage.SetActive( false );
		
		if( m_PetTransformIcon != null )
			m_PetTransformIcon.SetActive(false);
		
		// Undoes SetItemImage's position and alpha and SetInventoryItem's grayscale before hiding
		// the icon.
		if( m_ItemObject != null )
		{
			m_ItemObject.transform.localPosition = Vector3.zero;
			m_ItemSprite.alpha = 1.0f;
			m_ItemObject.SetActive( false );
			m_ItemSprite.GrayScale(false);
			m_ItemSprite.gameObject.SetActive( false );
		}
		if( m_QualityImage != null )
			m_QualityImage.SetActive( false );
		if( m_CoolTime != null )
			m_CoolTime.SetActive( false );
		if( m_CoolTimeLabel != null )
			m_CoolTimeLabel.text = string.Empty;
		if( m_UseMark != null )
			m_UseMark.SetActive( false );
		if( m_CountLabel != null )
			m_CountLabel.text = string.Empty;
		if( m_ItemName != null )
			m_ItemName.text = string.Empty;
		if( m_NotUseBackGround != null )
			m_NotUseBackGround.SetActive( false );
		if( m_TierLabel != null )
		{
			m_TierLabel.text = string.Empty;
			m_TierLabel.color = new Color( 1f , 0.819f , 0.435f );
		}
		if( m_AgingStepLabel != null )
			m_AgingStepLabel.text = string.Empty;
		if( m_ItemKindLable != null )
			m_ItemKindLable.SetActive( false );
		if( m_ItemRebirthCountLabel != null )
			m_ItemRebirthCountLabel.text = string.Empty;
		if( m_ItemChangeSprite != null )
			m_ItemChangeSprite.SetActive( false );
		if( m_ItemLockedSprite != null )
			m_ItemLockedSprite.SetActive( false );
		if( m_TradeingMark != null )
			m_TradeingMark.SetActive( false );
		if( m_ExtractionSalesCheck != null )
			m_ExtractionSalesCheck.SetActive( false );
		
		// Clearing the flag lets the next CooldownUpdate start a new countdown.
		m_CoolDownCount = 0f;
		m_MoveAmount = 0f;
		m_CooldownEvent = false;
		m_MyData = null;
	}
	
	// 확실치 않은 정보 셋팅
	private bool SetIdentified( int _ident )
	{
		if( _ident == (int)ItemIdentifyType.NotIndentify )
		{
			m_IdentifiedImage.SetActive( true );
			return false;
		}
		return true;
	}

	// 아이템 이미지 셋팅
	private void SetItemImage( int _index )
	{
		if( m_ItemObject == null )
			return;
		
        int imageIndex = _index;
        string subIconImageName = string.Empty;
		// Mounts, pets and transform pages get a sub-icon; pet and transform indices drop by 1000
		// and 2000, so a pet index 1005 uses "icon_5". Herb and ore boxes pick a sub-icon by
		// TierLevel, falling back to the last case for other tiers.
		switch( (ItemMinorType)m_MyData.MinorKind )
		{
            case ItemMinorType.ItemMinorType_Mount:
                subIconImageName = "petmount";
                break;
            case ItemMinorType.ItemMinorType_Pet:
                subIconImageName = "petheart";
                imageIndex = imageIndex - 1000;
                break;

            case ItemMinorType.ItemMinorType_TransformBookPage:
                subIconImageName = "petscroll";
                imageIndex = imageIndex - 2000;
                break;

            case ItemMinorType.ItemMinorType_HerbsBox:
                switch (m_MyData.TierLevel)
                {
                    case 1: subIconImageName = "43101"; break;
                    case 2: subIconImageName = "43102"; break;
                    case 3: subIconImageName = "43103"; break;
                    case 4: subIconImageName = "43104"; break;
                    case 5: subIconImageName = "43105"; break;
                    case 6: subIconImageName = "43106"; break;
                    default: subIconImageName = "43106"; break;
                }
                break;
            case ItemMinorType.ItemMinorType_OresBox:
                switch (m_MyData.TierLevel)
                {
                    case 1: subIconImageName = "41101"; break;
                    case 2: subIconImageName = "41102"; break;
                    case 3: subIconImageName = "41103"; break;
                    case 4: subIconImageName = "41104"; break;
                    case 5: subIconImageName = "41105"; break;
                    default: subIconImageName = "41105"; break;
                }
                break;
                    
            default:
			break;
		}

        // With a sub-icon the main icon shrinks to 60x60 and moves to (10, -5); without one it is
        // centered at 70x70.
        if (subIconImageName != string.Empty)
        {
            if (m_PetTransformIcon != null)
            {
                m_PetTransformIcon.GetComponent<UISprite>().spriteName = "icon_" + subIconImageName;
                m_PetTransformIcon.SetActive(true);
            }
            m_ItemObject.transform.localPosition = new Vector3(10, -5f);
            m_ItemSprite.width = 60;
            m_ItemSprite.height = 60;
        }
        else
        {
            if (m_PetTransformIcon != null)
                m_PetTransformIcon.SetActive(false);
            m_ItemObject.transform.localPosition = new Vector3(0f, 0f);
            m_ItemSprite.width = 70;
            m_ItemSprite.height = 70;
        }

        m_ItemSprite.spriteName = "icon_" + imageIndex;

		m_ItemSprite.gameObject.SetActive( true );
		
		// ItemKind above 1 draws the icon at 0.39 alpha; DelData resets it to 1.
		if( m_MyData.ItemKind > 1 )
		{
			m_ItemSprite.alpha = 0.39f;
		}
		m_ItemObject.SetActive( true );
	}
	
	// 아이템 품질
	private void SetItemQuality ( int _index ) 
	{
		if( m_QualityImage == null )
				return;
		// Values above 100 fold down by 100, so 103 acts like 3. Above Normal the sprite is
		// "ui_popup_iconbg" plus value minus 1, e.g. 3 gives "ui_popup_iconbg2".
		if( _index > 100 )
			_index -=100;
		// 일반이면 없음.
		if( _index <= (int)ItemQualityType.Normal )
				return;
		m_QualityImage.GetComponent<UISprite>().spriteName = "ui_popup_iconbg"+ (_index-1);
		m_QualityImage.SetActive( true );
	}
	
	// 아이템 티어
	private void SetItemTier()
	{
		if( m_TierLabel == null )
			return;
		// Tiers show only for equipment and for Use items that are herb, ore or random boxes;
		// every other kind returns without touching the label.
		switch( (ItemMajorType)m_MyData.MajorKind )
		{
		case ItemMajorType.ItemMajorType_Equip:
			break;
		case ItemMajorType.ItemMajorType_Use:
			switch((ItemMinorType)m_MyData.MinorKind)
			{
			case ItemMinorType.ItemMinorType_HerbsBox:
			case ItemMinorType.ItemMinorType_OresBox:
			case ItemMinorType.ItemMinorType_RandomBox:
				break;
			default:
				return;
			}
			break;
		default:
			return;
		}
		// A TierLevel of 0 or less leaves the label blank; 3 shows "T3".
		if( m_MyData.TierLevel > 0 )
			m_TierLabel.text = "T"+ m_MyData.TierLevel.ToString();
	}
	
	// 아이템 갯수
	public void SetItemCount( int _count )
	{
		if( m_CountLabel == null )
			return;
		// Counts of 1 or less show nothing; larger ones use n0 group separators, e.g. 12345 as
		// "12,345" where commas group.
		if( _count > 1)
            m_CountLabel.text = string.Empty + string.Format("{0:n0}", _count);
		else	
			m_CountLabel.text = string.Empty;
	}

// ============================================================================
	private void SetItemLock()
	{
	}
// ============================================================================
	
	// 쿨타임 끝이다
	public void CooldownEventEnd()
	{
		if( m_CoolTime.activeSelf )
			m_CoolTime.SetActive( false );
		m_CoolTimeLabel.text = string.Empty;
	}
	
	// 쿨타임 갱신이다
	public void CooldownUpdate(float _endTime)
	{
		if(m_MyData == null)
			return;
		// The first call only records the countdown and does not show the overlay. The fill starts
		// at the remaining share of the item's Cooldown and its step assumes 60 calls per second:
		// 2 s left of 4 s gives fill 0.5, minus 0.5/120 per call.
		if( !m_CooldownEvent )
		{
			m_CoolDownCount = _endTime ;
			float updatecount = _endTime * 60f;
			m_CoolDownSprite.fillAmount = _endTime / m_MyData.Cooldown.GetFloat();
			m_MoveAmount = m_CoolDownSprite.fillAmount / updatecount;
			m_CooldownEvent = true;
		}
		else 
		{
			// After the count runs out every later call ends the cooldown again, since
			// m_CooldownEvent stays true until DelData.
			if( m_CoolDownCount <= 0f )
			{
				CooldownEventEnd();
				return;
			}
			if( !m_CoolTime.activeSelf )
				m_CoolTime.SetActive( true );
			m_CoolDownSprite.fillAmount -= m_MoveAmount;
			m_CoolDownCount -= Time.deltaTime;
			
			string str = null;
			// Under one second the label shows one decimal, like 0.4; otherwise seconds are
			// truncated, so 1.7 shows "1".
			if( m_CoolDownCount < 1f )
                str = m_CoolDownCount.ToString("N1");
			else
                str = string.Empty+((int)m_CoolDownCount);
			
			m_CoolTimeLabel.text = str;
			
		}		
	}
	
	// 아이템 사용중인지 아닌지
	private void SetItemUseMark()
	{
		if( m_UseMark == null )
			return;
		
		// Only these two minor kinds use the mark, reading the in-use state from AgingStep; the
		// mark is never hidden here.
		if( m_MyData.MinorKind == (int)ItemMinorType.ItemMinorType_LovelyPocket ||
		    m_MyData.MinorKind == (int)ItemMinorType.ItemMinorType_LovelyPurse )
		{
			if( m_MyData.AgingStep == (int)ItemUseCheckType.Use )
					m_UseMark.SetActive( true );
		}
	}
	
	// 아이템 클릭 (on / off)
	public void SetItemClickOnOff(bool isbool)
	{
		if( m_ClickImage == null )
			return;
		m_ClickImage.SetActive( isbool );
	}

// ============================================================================
	
	// 이름 넣기
	public void SetName( string _name )
	{
		if( m_ItemName == null )
			return;
		
		m_ItemName.text = _name;
	}
	
	// 판매중 == 그 마크를 보이게 하기
	public void SetTradeMark( bool _onoff )
	{
		if( m_TradeingMark == null )
			return;
		m_TradeingMark.SetActive( _onoff );
	}
	
	// 판매금지 == 그 마크를 보이게 하기
	public void BlockTradeCheck( bool _isbool )
	{
		if( m_ExtractionSalesCheck == null )
			return;
		m_ExtractionSalesCheck.SetActive( _isbool );
	}
	
}
