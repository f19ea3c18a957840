/*
 * Runs the character creation screen. Button callbacks pick a camp, race, class and gender, and
 * each change refreshes the description labels, the grayed-out class buttons and a 3D preview
 * model. The four m_Current selection fields are the shared state: AvatarSetting reads them to
 * build a fresh AClient, reuse or instantiate a model for the race and gender, and dress it with
 * the class's starting items from GetEquip. Start must run DataSetting before CreateInit, because
 * GetEquip writes the starting items into the slot list that DataSetting builds. Appearance
 * buttons cycle the hair, face and color counters on the preview's AClient. CreateCharacter checks
 * the nickname, picks a free slot and sends the selections and those counters to the server.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SyncClient;

//캐릭터 생성 매니저
public class GameCharacterCreateManager : MonoBehaviour
{
	//상위 매니저 링크
	public NetworkManager		m_NetWorkmanager;						//통신 매니저
	/// <summary>
	/// Supplies the equipment slot types, the model prefabs and the calls that apply costumes and
	/// hair or face customization to a preview model.
	/// </summary>
	public CharacterManager		m_CharManager;							//캐릭터 매니저
	public UIManager			m_UiManager;							//UI 링크

	//캐릭터 설정 버튼 리스트
	public List<GameObject>		m_blocButtons;							//블록 버튼 리스트
	/// <summary>
	/// Index 0, 1 and 2 stand for Human, Haroo and Turk, as mapped in SetTribeButtons.
	/// </summary>
	public List<GameObject>		m_TribeButtons;							//종족 버튼 리스트
	/// <summary>
	/// SetJobButtons maps index 0 to 5 to Warrior, Hunter, Necromancer, Paladin, Rogue and Mage,
	/// and the code elsewhere highlights a class at index class value minus one.
	/// </summary>
	public List<GameObject>		m_JobButtons;							//직업 버튼 리스트
	/// <summary>
	/// SetClassLimit grays these by index range, separately from the m_JobButtons objects.
	/// </summary>
	public List<UISprite>		m_JobButtonSprite;						//직업 이미지
	/// <summary>
	/// The button for a gender sits at index gender value minus one.
	/// </summary>
	public List<GameObject>		m_GenderButtons;						//성별 버튼 리스트
	public List<GameObject>		m_GenderNotButtons;						//성별 불가 버튼 리스트

	public UILabel				m_NickName;
	public UIInput				m_NickNameInput;						//닉네임 입력 UI
	public GameObject			m_CharacterAnchor;						//캐릭터 앵커

	
	/// <summary>
	/// SetCharacterInfo rewrites all of the class labels below, and RacialBonus writes
	/// m_RacialBonusInfo.
	/// </summary>
	public UILabel				m_ClassNameLabel;						//직업 이름 정보 표시 라벨
	public UILabel				m_ClassInfoLabel;						//직업 정보 표시 라벨
	public UILabel				m_FiretStance;
	public UILabel				m_FiretStanceInfo;
	public UILabel				m_SecondStance;
	public UILabel				m_SecondStanceInfo;
	public UILabel				m_UseItemMent;
	public UILabel				m_ClassUseItemInfo;
	public UILabel				m_ClassBonusInfo;						//직업 장비 보너스 정보 표시 라벨
	public UILabel				m_RacialBonusInfo;						//종족 보너스 정보 표시 라벨

	/// <summary>
	/// The preview model on screen, set by AvatarSetting. The appearance, zoom and create methods
	/// read it without a null check, so AvatarSetting must have run before they are called.
	/// </summary>
	private GameObject			m_CurrentAvatar;						//캐릭터 캐클릭터 종류

	/// <summary>
	/// Together with m_CharacterCreatePopup this forms the confirm dialog that is shown before a
	/// character is sent.
	/// </summary>
	public UILabel				m_CreateTextLabel;						//팝업창 다이얼로그 메시지
	public GameObject			m_CharacterCreatePopup;					//팝업창 오브젝트

	//기본 정보
	private CampType			m_CurrentBlock = CampType.CampType_Phemina;
	/// <summary>
	/// CreateInit overwrites this and the other selection defaults, so the starting selection shown
	/// to the player comes from there.
	/// </summary>
	private Race				m_CurrentRace = Race.Race_Haroo;
	private Class				m_CurrentClass = Class.Class_Warrior;
	private GENDER				m_CurrentGender = GENDER.GENDER_Female;
	
	//기본 장비
	private List<ACostumeItem>	m_CostumeItem = new List<ACostumeItem>();

	//제한 셋팅
	public bool					m_IsCharacterLimit = true;				//캐릭터 버튼 클릭 제한

	//아바타 리스트
	private Dictionary<AvatarType, GameObject> m_AvatarList = new Dictionary<AvatarType, GameObject>();

	
	void Start()
	{
		
		// DataSetting must come first. CreateInit ends in AvatarSetting, whose GetEquip fills the
		// slot entries DataSetting creates. With no entries GetEquip returns an empty list, and
		// AvatarSetting returns before activating the model.
		DataSetting();						//데이터 세팅
		CreateInit();						//초기화
	}

	//데이터 세팅
	private void DataSetting()
	{
		// Creates one item per equipment slot, once per component. StoragePos is the slot enum
		// value minus one, so a slot whose value is 3 is stored at position 2, the same offset
		// that GetEquip matches on.
		for (int i = 0; i < m_CharManager.m_EquipSlotTypes.Length; ++i)
		{
			ACostumeItem item = ACostumeItem.NEW();
			item.StoragePos = (int)m_CharManager.m_EquipSlotTypes[i] - 1;
			// 0 is also the value GetEquip writes to every slot that the class table leaves out.
			item.ItemIdx = 0;
            m_CostumeItem.Add(item);
		}
	}
	
	//초기화
	public void CreateInit()
	{
		// Resets the screen for a fresh creation: clears the nickname, closes the confirm popup
		// and restores the default camp, race, class and gender.
		m_NickNameInput.value = string.Empty;
		
		if (m_CharacterCreatePopup.activeSelf) m_CharacterCreatePopup.SetActive(false);

		m_CurrentBlock = CampType.CampType_Phemina;
		m_CurrentRace = Race.Race_Haroo;
		m_CurrentClass = Class.Class_Paladin;
		m_CurrentGender = GENDER.GENDER_Female;
        
        //하루투 종족, 종족 버튼 초기화
		SetActive(m_blocButtons, (int)m_CurrentBlock - 1);
		SetActive(m_TribeButtons, (int)m_CurrentRace);
		SetActive(m_JobButtons, (int)m_CurrentClass - 1);
        
        // The labels are filled for the default class and race, so the text matches the default
        // selection.
        SetCharacterInfo(Class.Class_Paladin);				//직업별 정보
        RacialBonus(m_CurrentRace);
		
		// With the limit on, the class buttons outside the default camp's range are grayed. With
		// it off, none is grayed here and SetJobButtons skips its camp checks.
		if(m_IsCharacterLimit) SetClassLimit(m_CurrentBlock);
		
        //성별, 성별 버튼 초기화
		SetActive(m_GenderButtons, (int)m_CurrentGender - 1);

        //아바타 초기화
		AvatarSetting();
	}

	//직업 버튼 비활성화
	private void SetClassLimitInit(bool _onOff, int _start, int _end)
	{
		// Turns grayscale on or off for the sprites in the half-open range [_start, _end). _end
		// must not exceed the sprite count.
		for (int i = _start; i < _end; ++i)
		{
			m_JobButtonSprite[i].GrayScale(_onOff);
		}
	}

	//직업 제한
	private void SetClassLimit(CampType _type)
	{
		// Every sprite is first returned to color, so only the current camp's range ends up gray.
		SetClassLimitInit(false, 0, m_JobButtonSprite.Count);			//초기화
		
		int start = 0;
		int end = 0;
		
		// Phemina grays index 3 up to the last sprite, and any other camp grays indices 0, 1 and
		// 2. With six sprites, Phemina leaves 0 to 2 in color and the other camps leave 3 to 5 in
		// color.
		if (_type == CampType.CampType_Phemina)
		{
			start = 3;
			end = m_JobButtonSprite.Count;
		}
		else
		{
			start = 0;
			end = 3;
		}
		
		SetClassLimitInit(true, start, end);							//종족에 해당되지 않는 직업 버튼 비활성화
	}
	
	
	//블록 버튼
	public void SetBlocButtons(GameObject _object)
	{
		// A button event calls this with the clicked object. A null object, or one not in the
		// list, changes nothing.
		if(_object == null) return;
		
		
		for (int i = 0; i < m_blocButtons.Count; ++i)
		{
			if (m_blocButtons[i] == _object)
			{
				// Clicking the camp that is already selected does nothing, so the preview is not
				// rebuilt.
				if ( (int)m_CurrentBlock == i + 1) break;

				SetActive(m_blocButtons, i);						//블록 버튼 isActive

				//블록당 설정
				m_CurrentBlock = (CampType)(i + 1);					//블럭 바
				// Gender is tied to the camp: index i sets both camp and gender to value i + 1, so
				// camp 1 pairs with gender 1. Through GetAvatarType, gender 1 selects the Birr
				// model variants.
				m_CurrentGender = (GENDER)(i + 1);					//성별

				if(m_IsCharacterLimit)
				{
					// The class is corrected before the buttons are grayed and before
					// AvatarSetting runs, so the preview is built with a class the new camp
					// allows.
					SerTypeToSetting();								//블록에 맞는 직업을 자동으로 선택해 준다
					SetClassLimit(m_CurrentBlock);					//바뀐 종족에따른 직업 제한
				}

				AvatarSetting();									//메쉬 처리
			}
		}
	}

	//종족 버튼
	public void SetTribeButtons(GameObject _object)
	{
		if(_object == null) return;  

		for (int i = 0; i < m_TribeButtons.Count; ++i)
		{
			if (m_TribeButtons[i] == _object)
			{
				// Only the first three buttons map to a race. A later index leaves Race_None, and
				// the click is ignored.
				Race race = Race.Race_None;
				switch (i)
				{
					case 0:
						race = Race.Race_Human;
						break;
					case 1:
						race = Race.Race_Haroo;
						break;
					case 2:
						race = Race.Race_Turk;
						break;
				}
				
				if (race == Race.Race_None) break;;
				
				//이미 체크된 버튼이면 넘어간다
				if (m_CurrentRace == race)	break;

				SetActive(m_TribeButtons, i);						//종족에 따른 버튼 활성화
				m_CurrentRace = race;								//종족 적용

				// Class restrictions depend only on the camp, so SerTypeToSetting changes nothing
				// here when the class already suits the camp.
				RacialBonus(race);									//종족 보너스 설명						

				if(m_IsCharacterLimit)	SerTypeToSetting();			//직업을 자동으로 선택해 준다

				AvatarSetting();									//메쉬 처리
			}
		}
	}


	//종족에 따른 보너스 정보
	private void RacialBonus(Race _race)
	{
		// Each text holds a Korean and an English version in one string, and MyLanguageString
		// turns it into the text the label displays.
		string ment = string.Empty;
		switch (_race)
		{
			case Race.Race_Human:
				ment = "&1저항력 +10%&&2Resistance +10%&";
				break;
			case Race.Race_Haroo:
				ment = "&1회피 +5%&&2Dodge +5%&";
				break;
			case Race.Race_Turk:
				ment = "&1생명력 +10%&&2Life +10%&";
				break;
		}
		m_RacialBonusInfo.text = ExtensionTools.MyLanguageString(ment);
	}
	
	//직업 버튼
	public void SetJobButtons(GameObject _object)
	{
		// Uses the same lookup as SetBlocButtons: the clicked object's index in m_JobButtons picks
		// the class.
		if(_object == null) return;  
		
		for (int i = 0; i < m_JobButtons.Count; ++i)
		{
			if (m_JobButtons[i] == _object)
			{
				Class t_class = Class.Class_None;
				switch (i)
				{
					case 0:
						t_class = Class.Class_Warrior;
						break;
					case 1:
						t_class = Class.Class_Hunter;
						break;
					case 2:
						t_class = Class.Class_Necromancer;
						break;
					case 3:
						t_class = Class.Class_Paladin;
						break;
					case 4:
						t_class = Class.Class_Rogue;
						break;
					case 5:
						t_class = Class.Class_Mage;
						break;
				}
				
				if (t_class == Class.Class_None) break;;
				
				//이미 체크된 버튼이면 넘어간다
				if (t_class == m_CurrentClass) break;

				// With the limit on, Birr refuses Paladin, Hunter and Mage, and Phemina refuses
				// Warrior, Rogue and Necromancer, each time with an error message. For any other
				// camp the click is dropped without a message. A refused click leaves the buttons,
				// labels and preview unchanged.
				if(m_IsCharacterLimit)
				{
					if(m_CurrentBlock == CampType.CampType_Birr)
					{
						if(t_class == Class.Class_Paladin || t_class == Class.Class_Hunter || t_class == Class.Class_Mage)
						{
							CreateErrorMent(CharacterCreateError.Error_NotChoceJob);
							break;
						}
					}
					else if(m_CurrentBlock == CampType.CampType_Phemina)
					{
						if(t_class == Class.Class_Warrior || t_class == Class.Class_Rogue || t_class == Class.Class_Necromancer)
						{
							CreateErrorMent(CharacterCreateError.Error_NotChoceJob);
							break;
						}
					}
					else
					{
						break;
					}
				}

				// The button is highlighted by class value minus one, so class value n must sit at
				// button index n - 1.
				SetActive(m_JobButtons, (int)t_class - 1);			//직업에 따른 버튼 활성화
				SetCharacterInfo(t_class);									//직업 정보 보너스 설명
				// m_CurrentClass is set before AvatarSetting, which reads it to choose the
				// starting equipment.
				m_CurrentClass = t_class;							//직업 적용

                AvatarSetting();
			}
		}
	}

	//선택된 직업에 따른 정보 기입
	private void SetCharacterInfo(Class _class)
	{
		// A class outside the six cases leaves every variable empty, and the labels are still
		// rewritten.
		string name	 = string.Empty;
		string info1 = string.Empty;
		string mnt1 = string.Empty;
		string info2 = string.Empty;
		string mnt2	 = string.Empty;
		string mnt3 = string.Empty;
		string mnt4 = string.Empty;
		string mnt5 = string.Empty;

		// Each case fills the same slots: the name, the description, two stance names with their
		// descriptions, the armor text and the class bonus. info2 describes the first stance and
		// mnt3 describes the second.
		switch (_class)
		{
			case Class.Class_Warrior:
				name = "&1전사&&2WARRIOR&";
				info1 = "&1적의 어떤 위협에도 굴하지 않고 자신과 파티를 보호하며 묵묵히 앞으로 전진하는 두려움을 모르는 용사입니다&&2It is a warrior who does not give in to any threat of the enemy and protects himself and the party and does not know fear to go forward silently&"; 
			
				mnt1 = "&1광폭 스탠스&&2Berserker Stance&"; 
				info2 = "&1양손무기를 착용하고 공격에 좀 더 치중하는 스탠스입니다&&2It is a stance that focuses more on attacking with both hands.&"; 
			
				mnt2 = "&1방어 스탠스&&2Defence Stance&"; 
				mnt3 = "&1한손무기와 방패를 착용하고 방어에 좀 더 치중하는 스탠스입니다&&2It is a stance that focuses more on defensive wearing one-handed weapons and shields.&"; 
			
				mnt4 = "&1판금 방어구를 착용합니다&&2Wear sheet metal armor&"; 
				mnt5 = "&1방어력 +10%&&2Armor +10%&"; 
				break;
			case Class.Class_Hunter:
				name = "&1사냥꾼&&2HUNTER&";
				info1 = "&1활을 이용하여 원거리에서 대상을 손쉽게 제압합니다 또한 각종 함정을 사용하며 적을 기만합니다&&2Use your bow to easily control your target from a distance. Also use various traps to deceive the enemy&"; 
			
				mnt1 = "&1저격 스탠스&&2Sniper Stance&"; 
				info2 = "&1활과 화살을 착용하며 대상을 사냥하는데 특화되어 있습니다&&2It is specialized in hunting objects with bow and arrows.&"; 
			
				mnt2 = "&1함정 스탠스&&2Trap Stance&"; 
				mnt3 = "&1한손무기를 착용하며 근접한 대상과 효율적으로 전투를 진행합니다&&2Wear one-handed weapons and fight efficiently with nearby targets&"; 
			
				mnt4 = "&1가죽 방어구를 착용합니다&&2Wear leather armor&"; 
			
				mnt5 = "&1가속도 +5%&&2Haste +5%&"; 
				break;
			case Class.Class_Necromancer:
				name = "&1강령술사&&2WARLOCK&";
				info1 = "&1악마의 계약에 따라 악마의 권능을 내려받았습니다 질병과 화염으로 대상을 서서히 파멸의 길로 인도합니다&&2According to the covenant of the devil, we have received the power of the devil. Sickness and fire lead the object slowly into the path of destruction&"; 
			
				mnt1 = "&1질병 스탠스&&2Disease Stance&"; 
				info2 = "&1마법봉과 마법구를 착용하며 강력한 질병으로 공격하며 대상은 공포에 질려 서서히 파멸합니다&&2Wielding wands and magic wounds, attacking with powerful disease, the object is destroyed by fear and is gradually destroyed&"; 
			
				mnt2 = "&1악령 스탠스&&2Demon Stance&"; 
				mnt3 = "&1양손무기를 착용하며 부여받은 악마의 권능으로 대상에게 순간적으로 강력한 화염 피해를 입힙니다&&2With the power of the devil wielding two-handed weapons, instantly inflicts powerful fire damage on the target&"; 
			
				mnt4 = "&1천 방어구를 착용합니다&&2Wear cloth armor&"; 
			
				mnt5 = "&1공격력 +5%&&2Attack +5%&"; 
				break;
			case Class.Class_Paladin:
				name = "&1성기사&&2PALADIN&";

				info1 = "&1신의 축복을 받은 성스러운 기사입니다 전투의 최전방에서 자신과 파티를 보호하고 사악한 무리들에게 징벌을 가합니다&&2A sacred knight with the blessing of God. Protecting yourself and your party at the forefront of the battle and punishing the evil crowd&"; 
			
				mnt1 = "&1구원 스탠스&&2Salvation Stance&"; 
				info2 = "&1한손무기와 방패를 착용하고 적의 공격에 잘 견디며 자신의 생명력을 회복합니다&&2Wear one-handed weapons and shields, endure enemy attacks and regain their vitality&"; 

				mnt2 = "&1징벌 스탠스&&2Punisher Stance&"; 
				mnt3 = "&1양손무기를 착용하고 사악한 무리들에게 신의 징벌을 내립니다&&2Wear two-handed weapons and punish the gods for the evil crowd&"; 
			
				mnt4 = "&1판금 방어구를 착용합니다&&2Wear sheet metal armor&"; 
			
				mnt5 = "&1방어력 +10%&&2Armor +10%&"; 
				break;
			case Class.Class_Rogue:
				name = "&1암살자&&2Assassin&";
				info1 = "&1자신의 몸을 숨기고 은밀하게 대상을 제거합니다 또한 독과 근접무기를 능숙하게 사용하는 전투의 달인입니다&&2Hide your body and remove your target in secret. Also a master of combat that skillfully uses poison and melee weapons&"; 
			
				mnt1 = "&1암살 스탠스&&2Assassin Stance&"; 
				info2 = "&1단검을 착용하며 순간적으로 대상에게 강력한 피해를 입힙니다&&2Worn daggers instantly inflict damage on the target&"; 
			
				mnt2 = "&1전투 스탠스&&2Battle Stance&"; 
				mnt3 = "&1장착무기를 착용하며 맹독을 사용하여 다수의 대상을 효과적으로 제압합니다&&2Use weapon attached and effectively defeat multiple targets using poison&"; 
			
				mnt4 = "&1가죽 방어구를 착용합니다&&2Wear leather armor&"; 
			
				mnt5 = "&1가속도 +5%&&2Haste +5%&"; 
				break;
			case Class.Class_Mage:
				name = "&1마법사&&2MAGE&";
				info1 = "&1신성마법학회에서 예로부터 전해내려오는 강력한 냉기 마법과 번개 마법을 사용합니다 강력한 마법으로 다수의 군중을 쉽게 제어합니다&&2The Noble Magician uses powerful chill magic and lightning magic from ancient times. Powerful magic controls multiple crowds easily.&"; 
			
				mnt1 = "&1냉기 스탠스&&2Frost Stance&"; 
				info2 = "&1신성한 깃털과 마법책을 착용하고 강력한 냉기마법을 사용하여 대상의 움직임을 제한합니다&&2Wear sacred feathers and magic books, and use powerful cold magic to limit movement of objects&"; 
			
				mnt2 = "&1번개 스탠스&&2Lightning Stance&"; 
				mnt3 = "&1양손무기를 착용하며 다수의 군중에게 번개의 강력한 마법을 선사합니다&&2Wearing both-handed weapons, it gives the powerful crowd a powerful magic of lightning&"; 
			
				mnt4 = "&1천 방어구를 착용합니다&&2Wear cloth armor&"; 
			
				mnt5 = "&1공격력 +5%&&2Attack +5%&"; 
				break;
		}

		m_ClassNameLabel.text = ExtensionTools.MyLanguageString(name);
		m_ClassInfoLabel.text = ExtensionTools.MyLanguageString(info1);
		m_FiretStance.text = ExtensionTools.MyLanguageString(mnt1);
		m_FiretStanceInfo.text = ExtensionTools.MyLanguageString(info2);

		m_SecondStance.text = ExtensionTools.MyLanguageString(mnt2);
		m_SecondStanceInfo.text = ExtensionTools.MyLanguageString(mnt3);

		// The heading for the armor line is the same for every class, so it is set once here and
		// not in each case.
		m_UseItemMent.text = ExtensionTools.MyLanguageString("&1착용 아이템&&2Wear items&");
		m_ClassUseItemInfo.text = ExtensionTools.MyLanguageString(mnt4);
		m_ClassBonusInfo.text = ExtensionTools.MyLanguageString(mnt5);
	}




	/// <summary>
	/// 머리 스타일 초기화
	/// </summary>
	public void ChangeAvatarInit()
	{
		// Sets the five customization counters on the preview's own AClient back to 1, reapplies
		// them and undoes any zoom.
		AClient client = m_CurrentAvatar.GetComponent<BasicPart>().m_AClient;

		client.m_UserCon.HairKind = 1;
		client.m_UserCon.HairColorKind = 1;
		client.m_UserCon.FaceKind = 1;
		client.m_UserCon.FaceColorKind = 1;
		client.m_UserCon.FeatureKind = 1;
		// CheckModelCostumizing must follow the counter changes so the model shows them.
		// CameraReset then restores scale 1 and height 0.
		m_CharManager.CheckModelCostumizing(client);
		CameraReset();
	}

	/// <summary>
	/// 머리 스타일
	/// </summary>
	public void ChangeAvatarHairStyle()
	{
		ChangeAvatar(ModelCostumizingType.Hair);
	}

	/// <summary>
	/// 얼굴 스타일
	/// </summary>
	public void ChangeAvatarFace()
	{
		ChangeAvatar(ModelCostumizingType.Face);
	}

	/// <summary>
	/// 머리 칼라 변경
	/// </summary>
	public void ChangeAvatarHairColor()
	{
		ChangeAvatar(ModelCostumizingType.HairColor);
	}

	/// <summary>
	/// 특징 스타일 변경
	/// </summary>
	public void ChangeAvatarFeature()
	{
	}

	/// <summary>
	/// Advances one customization counter on the preview's AClient and wraps it, using a count from
	/// game data for each race, gender and type.
	/// </summary>
	public void ChangeAvatar(ModelCostumizingType _type)
	{
		AClient client = m_CurrentAvatar.GetComponent<BasicPart>().m_AClient;
		// The key packs race, gender and type into one number by place value. For example, race
		// value 2, gender 1 and type 3 give 2,000,000 + 100,000 + 3,000 = 2,103,000.
		long dictKey = (int)m_CurrentRace * 1000000 + (int)m_CurrentGender * 100000 + (int)_type * 1000;
		int stealCount;
		// If no count is stored for that key, the click changes nothing.
		if (m_NetWorkmanager.m_GameData.m_CostumizeCount.TryGetValue(dictKey, out stealCount) == false)
			return;

		switch (_type)
		{
			case ModelCostumizingType.Hair:
				client.m_UserCon.HairKind += 1;
				if (client.m_UserCon.HairKind > stealCount - 1) client.m_UserCon.HairKind = 1;

				// The new list holds the same item objects as m_EquipsList. ACostumeItem fields
				// are changed through the foreach variable, which only compiles for a reference
				// type, so zeroing ItemIdx below also changes the entry in m_EquipsList.
				client.m_ChangeEquips = new List<ACostumeItem>();
				client.m_ChangeEquips.AddRange(client.m_EquipsList);
				foreach (ACostumeItem item in client.m_ChangeEquips)
				{
					// Clears the first item at storage position 0 whose ItemIdx is not already 0,
					// reapplies the appearance once, and stops the search.
					if (item.StoragePos == 0)
					{
						if (item.ItemIdx != 0)
						{
							item.ItemIdx = 0;
							m_CharManager.CheckAppearance(client);
							break;
						}
					}
				}
				break;
			case ModelCostumizingType.HairColor:
				client.m_UserCon.HairColorKind += 1;
				// Hair color and face both wrap once they pass the stored count. With a count of 3
				// the value goes 1, 2, 3, then back to 1.
				if (client.m_UserCon.HairColorKind > stealCount) client.m_UserCon.HairColorKind = 1;
				break;
			case ModelCostumizingType.Face:
				client.m_UserCon.FaceKind += 1;
				if (client.m_UserCon.FaceKind > stealCount) client.m_UserCon.FaceKind = 1;
				break;
			case ModelCostumizingType.FaceColor:
				break;
			case ModelCostumizingType.Feature:
				break;
		}

		// Runs for every type that had a count, including the cases that change nothing.
		m_CharManager.CheckModelCostumizing(client);
	}


	//블록을 변경하면 블록에 맞는 직업을 자동으로 선택해 준다
	private void SerTypeToSetting()
	{
		Race race = Race.Race_None;
		Class t_class = Class.Class_None;
		GENDER gender = GENDER.None;


		// Replaces the class only when the current camp forbids it. Birr swaps Paladin, Hunter or
		// Mage for Warrior, and Phemina swaps Warrior, Rogue or Necromancer for Paladin. An
		// allowed class is kept. The labels are refreshed at once.
		if (m_CurrentBlock == CampType.CampType_Birr)		//종족을 버르캄프로 변경하면 직업을 전사로 바꺼준다
		{
			if (m_CurrentClass == Class.Class_Paladin ||
				m_CurrentClass == Class.Class_Hunter ||
				m_CurrentClass == Class.Class_Mage)
			{
				t_class = Class.Class_Warrior;
				SetCharacterInfo(t_class);
			}
		}
		else if (m_CurrentBlock == CampType.CampType_Phemina)	//종족을 피미나로 변경하면 직업을 성기사로 바꾼다
		{
			if (m_CurrentClass == Class.Class_Warrior ||
				m_CurrentClass == Class.Class_Rogue ||
				m_CurrentClass == Class.Class_Necromancer)
			{
				t_class = Class.Class_Paladin;
				SetCharacterInfo(t_class);
			}
		}


		if (race != Race.Race_None)
		{
			int raceNum = -1;
			switch (race)
			{
				case Race.Race_Human:
					raceNum = 0;
					break;
				case Race.Race_Haroo:
					raceNum = 1;
					break;
				case Race.Race_Turk:
					raceNum = 2;
					break;
			}
			SetActive(m_TribeButtons, raceNum);				//종족에 따른 버튼 활성화
			m_CurrentRace = race;							//종족 적용
		}

		// The button and m_CurrentClass change only when a replacement was chosen above.
		if (t_class != Class.Class_None)
		{
			SetActive(m_JobButtons, (int)t_class - 1);		//직업에 따른 버튼 활성화
			m_CurrentClass = t_class;						//직업 적용
		}

	}


	//현재 자기 자신을 활성화 비활성화 시켜준다
	private void SetActive(List<GameObject> _list, int _idx)
	{
		// Deactivates every entry and then reactivates the one at _idx. An index outside the list,
		// such as -1, leaves them all inactive. Null entries are skipped.
		if (_list.Count == 0) return;
		
		for (int i = 0; i < _list.Count; ++i)
		{
			if (_list[i] == null) continue;

			_list[i].SetActive(false);
			if(i == _idx)	_list[i].SetActive(true);
		}
	}
	

	//캐릭터 생성 테스트
	public void CreateTest()
	{
		// Instantiates one model for each of the three listed race values and both genders, six in
		// all, and caches each one under its avatar type. m_CurrentAvatar ends as the last model
		// created.
		AClient client = new AClient();
		client.m_UserCon = AUserConstructor.NEW();
		client.m_UserCon.ACLASS = 1;

		int planetIdx = 1;
		for (int i = 0; i < 3; i++)
		{
			switch (i)
			{
				case 0:
					client.m_UserCon.RACE = 1;
					break;
				case 1:
					client.m_UserCon.RACE = 2;
					break;
				case 2:
					client.m_UserCon.RACE = 30;
					break;
			}
			for (int j = 0; j < 2; j++)
			{
				switch (j)
				{
					case 0:
						client.m_UserCon.GENDER = 1;
						break;
					case 1:
						client.m_UserCon.GENDER = 2;
						break;
				}
				
				
				GameObject SelectCharacterModel = m_CharManager.GetModelPrefabData(client.m_UserCon);
				m_CurrentAvatar = NGUITools.AddChild(m_CharacterAnchor, SelectCharacterModel);

				SetAvatarObject(client.m_UserCon.RACE, client.m_UserCon.GENDER, m_CurrentAvatar);
			}
			planetIdx++;
		}
	}

	/// <summary>
	/// 아바타 초기화
	/// </summary>
	private void AvatarSetting()
	{
		// Every cached model is hidden first, so at the end only the model for the new selection
		// is shown.
		SetAvatarActive();
		
		m_CurrentAvatar = null;

		//유저 컨스텐트 설정===========================================================
		AClient client = new AClient();
		// A fresh AClient is built on each call, so counters changed through ChangeAvatar start
		// again at 1 after any camp, race or class change.
		client.m_UserCon = AUserConstructor.NEW();
		client.m_UserCon.ACLASS = (int)m_CurrentClass;
		client.m_UserCon.GENDER = (int)m_CurrentGender;
		client.m_UserCon.RACE	= (int)m_CurrentRace;
		client.m_UserCon.PILOT = 1;
		client.m_UserCon.HairKind	= 1;
		client.m_UserCon.HairColorKind = 1;
		client.m_UserCon.FaceKind	= 1;
		client.m_UserCon.FaceColorKind = 1;
		client.m_UserCon.FeatureKind = 1;
		//===========================================================================


		GameObject selectCharacterModel = m_CharManager.GetModelPrefabData(client.m_UserCon);		//종족, 성별에 따른 
		// Models are cached by race and gender only, so a class change reuses the same model and
		// only redresses it. The prefab fetched on the line above is used only when no cached
		// model exists.
		m_CurrentAvatar = GetAvatar(client.m_UserCon.RACE, client.m_UserCon.GENDER);			
		if (m_CurrentAvatar == null)
		{
			m_CurrentAvatar = NGUITools.AddChild(m_CharacterAnchor, selectCharacterModel);			//아바타 오브젝트 동적 생성
			SetAvatarObject(client.m_UserCon.RACE, client.m_UserCon.GENDER, m_CurrentAvatar);
		}


		// Position and rotation are reset, so a reused model does not keep the drag rotation or
		// the zoom height from earlier.
		m_CurrentAvatar.transform.localPosition = Vector3.zero;
		m_CurrentAvatar.transform.localRotation = Quaternion.identity;

		Renderer[] rend = m_CurrentAvatar.GetComponentsInChildren<Renderer>();			//레이어 이펙트
		for (int i = 0, imax = rend.Length; i < imax; ++i)
		{
			rend[i].gameObject.layer = 5;
		}

		// The model's BasicPart points back to this client. ChangeAvatar and CreateCharacter later
		// find the customization counters through it.
		client.m_BasicPart = m_CurrentAvatar.GetComponent<BasicPart>();
		client.m_BasicPart.m_AClient = client;

		//본 셋팅
		CharacterPart charPart = m_CurrentAvatar.GetComponent<CharacterPart>();
	
		// The same model object is reused, so bones from the previous client are cleared before
		// SetBones fills them for the new one.
		if (charPart.m_AllBones.Count != 0) charPart.m_AllBones.Clear();
		client.m_CharPart = charPart;
		client.m_CharPart.SetBones(client);


		List<ACostumeItem> costumeItem = GetEquip();							//직업에 맞는 유니크 아이템을 얻는다

		// An empty list returns before the model is activated and before the background value is
		// set.
		if (costumeItem.Count == 0)	return;

		// The list handed over is m_CostumeItem itself, so the next GetEquip call rewrites the
		// items this client holds.
		client.m_ChangeEquips = costumeItem;									//캐릭터 클라이언트에 착용중인 장비
		m_CharManager.CheckAppearance(client);									//Mesh About

		m_CurrentAvatar.SetActive(true);

		// The title background follows the gender value, which is tied to the camp choice.
		m_NetWorkmanager.m_TitleBackground = (int)m_CurrentGender;				//성별에 따른 배경 변경
	}

	private AvatarType GetAvatarType(int _race, int _gender)
	{
		AvatarType avatarType = AvatarType.Type_None;
		switch ((Race)_race)
		{
			case Race.Race_Haroo:
				// Gender value 1 picks the Birr variant of each race, and any other value picks
				// the Female variant. A race outside the three cases yields Type_None.
				if (_gender == 1) avatarType = AvatarType.Type_HarooBirr;
				else avatarType = AvatarType.Type_HarooFemale;
				break;
			case Race.Race_Turk:
				if (_gender == 1) avatarType = AvatarType.Type_TurkBirr;
				else avatarType = AvatarType.Type_TurkFemale;
				break;
			case Race.Race_Human:
				if (_gender == 1) avatarType = AvatarType.Type_HumanBirr;
				else avatarType = AvatarType.Type_HumanFemale;
				break;
		}
		return avatarType;
	}

	/// <summary>
	/// 아바타 리스트에 아바타 설정
	/// </summary>
	/// <param name="_race"></param>
	/// <param name="_gender"></param>
	/// <param name="_avatar"></param>
	private void SetAvatarObject(int _race, int _gender, GameObject _avatar)
	{
		AvatarType avatarType = GetAvatarType(_race, _gender);
		
		// The first object stored for a type is kept, and a later one for the same type is not
		// cached.
		if(m_AvatarList.ContainsKey(avatarType)) return;

		m_AvatarList.Add(avatarType, _avatar);
	}

	/// <summary>
	/// 아바타 리스트에서 아버타를 읽어온다
	/// 아바타Type, 성별
	/// </summary>
	/// <param name="_race"></param>
	/// <param name="_gender"></param>
	/// <returns></returns>
	private GameObject GetAvatar(int _race, int _gender)
	{
		if(m_AvatarList.Count == 0) return null;

		AvatarType avatarType = GetAvatarType(_race, _gender);
		
		// Scans the cache by key and returns null when the type has no entry.
		foreach (KeyValuePair<AvatarType, GameObject> avatar in m_AvatarList)
		{
			if (avatarType == avatar.Key)
			{
				return avatar.Value;
			}
		}
		return null;
	}

	/// <summary>
	/// 아바타 활성화 비활성화 처리
	/// </summary>
	private void SetAvatarActive()
	{
		if(m_AvatarList.Count == 0)	return;

		foreach (KeyValuePair<AvatarType, GameObject> avatar in m_AvatarList)
		{
			// Only hides the models; the cache keeps them for reuse.
			if (avatar.Value.activeSelf)
			{
				avatar.Value.SetActive(false);
			}
		}
	}

	//리스트 지우기
	public void DeleteAvatarList()
	{
		if(m_AvatarList.Count == 0) return;

		foreach (KeyValuePair<AvatarType, GameObject> avatar in m_AvatarList)
		{
			if (avatar.Value != null)
			{
				// Destroys every cached model and empties the cache, so the next AvatarSetting
				// instantiates fresh models.
				UnityEngine.Object.Destroy(avatar.Value);
			}
		}
		m_AvatarList.Clear();
	}



	/// <summary>
	/// 기본장비 가져오기
	/// </summary>
	/// <returns></returns>
	public List<ACostumeItem> GetEquip()
	{
		if (m_CurrentClass == Class.Class_None) return null;

		// Starting item numbers for each class in the four listed slots. A 0 gives that slot the
		// same value as every slot the class does not list.
		Dictionary<EquipSlotType, int> itemData = new Dictionary<EquipSlotType, int>();
		switch (m_CurrentClass)
		{
			case Class.Class_Warrior:
				itemData.Add(EquipSlotType.EquipSlotType_Chest, 901);				//가슴
				itemData.Add(EquipSlotType.EquipSlotType_Shoulder, 801);				//어깨
				itemData.Add(EquipSlotType.EquipSlotType_RightHand, 401);			//오른손
				itemData.Add(EquipSlotType.EquipSlotType_LeftHand, 0);				//왼손
				break;
			case Class.Class_Hunter:
				itemData.Add(EquipSlotType.EquipSlotType_Chest, 2101);				//가슴
				itemData.Add(EquipSlotType.EquipSlotType_Shoulder, 2001);				//어깨
				itemData.Add(EquipSlotType.EquipSlotType_RightHand, 1601);			//오른손
				itemData.Add(EquipSlotType.EquipSlotType_LeftHand, 1701);				//왼손
				break;
			case Class.Class_Necromancer:
				itemData.Add(EquipSlotType.EquipSlotType_Chest, 3201);				//가슴
				itemData.Add(EquipSlotType.EquipSlotType_Shoulder, 3101);				//어깨
				itemData.Add(EquipSlotType.EquipSlotType_RightHand, 2701);			//오른손
				itemData.Add(EquipSlotType.EquipSlotType_LeftHand, 0);				//왼손
				break;
			case Class.Class_Paladin:
				itemData.Add(EquipSlotType.EquipSlotType_Chest, 1501);				//가슴
				itemData.Add(EquipSlotType.EquipSlotType_Shoulder, 1401);				//어깨
				itemData.Add(EquipSlotType.EquipSlotType_RightHand, 1101);			//오른손
				itemData.Add(EquipSlotType.EquipSlotType_LeftHand, 1201);				//왼손
				break;
			case Class.Class_Rogue:
				itemData.Add(EquipSlotType.EquipSlotType_Chest, 2601);				//가슴
				itemData.Add(EquipSlotType.EquipSlotType_Shoulder, 2501);				//어깨
				itemData.Add(EquipSlotType.EquipSlotType_RightHand, 2201);			//오른손
				itemData.Add(EquipSlotType.EquipSlotType_LeftHand, 2201);				//왼손
				break;
			case Class.Class_Mage:
				itemData.Add(EquipSlotType.EquipSlotType_Chest, 3801);				//가슴
				itemData.Add(EquipSlotType.EquipSlotType_Shoulder, 3701);				//어깨
				itemData.Add(EquipSlotType.EquipSlotType_RightHand, 3501);			//오른손
				itemData.Add(EquipSlotType.EquipSlotType_LeftHand, 0);				//왼손
				break;
		}	
		
		//장비세팅===========================================================================
		if (itemData.Count != 0)
		{
			// Every slot is reset to 0 first. It then gets the item whose slot enum value minus
			// one equals its StoragePos; for example, slot value 5 matches StoragePos 4. Because
			// the shared list is returned, earlier values are overwritten.
			for (int i = 0; i < m_CostumeItem.Count; ++i)
			{
				m_CostumeItem[i].ItemIdx = 0;
				foreach (KeyValuePair<EquipSlotType, int> item in itemData)
				{
					if (m_CostumeItem[i].StoragePos == (int)item.Key - 1)
					{
						m_CostumeItem[i].ItemIdx = item.Value;
					}
				}
			}
		}
		//===================================================================================
		return m_CostumeItem;
	}
	

	public void NickNameUIEnd()
	{
	}

	//닉네임 문구 체크
	public void NickNameUIInput()
	{
		// Empty or null input is left as it is. Otherwise the text is replaced by what
		// IsSpecialString returns.
		if(m_NickNameInput.value == string.Empty || m_NickNameInput.value == null) return;

		m_NickNameInput.value = m_NetWorkmanager.IsSpecialString(m_NickNameInput.value);
	}

	//캐릭터 생성
	public void CreateCharacter()
	{
		// The checks run in a fixed order and stop at the first failure: empty name, length,
		// allowed characters, emoji, then forbidden words. Each failure shows its own message and
		// closes the confirm popup.
		if (m_NickNameInput.value == string.Empty || m_NickNameInput.value == null)
		{
			m_UiManager.SystemMentClient(ClientLogType.Type_NotInNickName);
			CharacterCreateCancel();
			return;
		}
		else if (!m_NetWorkmanager.ArrayLengthCheck(m_NickNameInput.value))
		{
			m_UiManager.SystemMentClient(ClientLogType.Type_NickNameCharactersError);
			CharacterCreateCancel();
			return;
		}
		else if (!m_NetWorkmanager.CheckString(m_NickNameInput.value))
		{
			m_UiManager.SystemMentClient(ClientLogType.Type_OnlyAlphabetical);
			CharacterCreateCancel();
			return;
		}
		else if (!m_NetWorkmanager.GetNoEmojiString(m_NickNameInput.value))
		{
			m_UiManager.SystemMentClient(ClientLogType.Type_NotCharacterused);
			CharacterCreateCancel();
			return;
		}
		else if(!m_NetWorkmanager.LimitTextCheck(m_NickNameInput.value, true, true, true))		//금지 문자열 필터링
		{
			m_UiManager.SystemMentClient(ClientLogType.Type_NotCharacterused);
			CharacterCreateCancel();
			return;
		}

		SyncClient.ACharacterCreate msg = SyncClient.ACharacterCreate.NEW();



		//캐릭터 슬롯은 최대 슬롯 수 안에서 비어있는 번호를 사용한다
		int t_idx = GetCharacterSlotIdx();
		// A negative slot means no free slot was found, and the player is shown the restart
		// message.
		if (t_idx < 0)
		{
			CreateErrorMent(CharacterCreateError.Error_ReGame);
			CharacterCreateCancel();
			return;
		}

		// Camp, race, class and gender come from the selection fields. The customization counters
		// come from the preview's AClient, so m_CurrentAvatar must be set.
		msg.CharCampKind = (int)m_CurrentBlock;			//근거지
		msg.CharacterIdx = t_idx;						//슬롯 번호
		msg.CharRace = (int)m_CurrentRace;			//종족
		msg.CharClass = (int)m_CurrentClass;	//직업
		msg.CharGender = (int)m_CurrentGender;	//성별
		msg.Nick = m_NickNameInput.value;						//닉네임

		AClient	client = m_CurrentAvatar.GetComponent<BasicPart>().m_AClient;
		msg.HairKind = client.m_UserCon.HairKind;
		msg.HairColorKind = client.m_UserCon.HairColorKind;
		msg.FaceKind = client.m_UserCon.FaceKind;
		msg.FaceColorKind = client.m_UserCon.FaceColorKind;
		msg.FeatureKind = client.m_UserCon.FeatureKind;
		msg.COUNTRYCODE = m_NetWorkmanager.m_JavaManager.GetCountryCode();

		//캐릭터 생성 어드벡스 전송
		 IgaworksUnityAOS.IgaworksUnityPluginAOS.Adbrix.firstTimeExperience("Create Character");
		// An analytics event is recorded just before the request is sent. On success the popup is
		// left open here.
		m_NetWorkmanager.C2LCreateCharacter(msg);
	}


	//캐릭터 SLOT 번호 얻어오기
	//최대 슬롯 번호에 대해 캐릭터 리스트의 슬롯 번호와 비교한다
	//최대 슬롯이 12이고 
	//0,1,2,5번이 캐릭터 슬롯 번호로 활성화 되있다면
	//3번을 리턴한다
	public int GetCharacterSlotIdx()
	{
		//캐릭터 리스트가 없다
		if (m_NetWorkmanager.m_CharacterListFunc == null)
		{
			// Without a character list object, slot 0 is used.
			return 0;
		}

		//캐릭터 리스트가 없다
		if (m_NetWorkmanager.m_CharacterListFunc.m_CharacterList.Count == 0)
		{
			return -1;
		}

		List<int> sloteIdx = new List<int>();
		for (int i = 0; i < m_NetWorkmanager.m_CharacterListFunc.m_CharacterList.Count; ++i)
		{
			GameCharacterList charCell = m_NetWorkmanager.m_CharacterListFunc.m_CharacterList[i].GetComponent<GameCharacterList>();
			// Cells without data are skipped, so only filled slots count as taken.
			if (charCell.m_MyData == null) continue;

			sloteIdx.Add(charCell.m_MyData.CharacterIdx);
		}

		//캐릭터 리스트가 없다
		if (sloteIdx.Count == 0)
		{
			return 0;
		}

		bool check = false;
		// Returns the smallest index in [0, m_CharacterCountMax) that is not taken. For example,
		// with a max of 4 and slots 0, 1 and 3 taken the result is 2; with 0 to 3 all taken it is
		// -1.
		for (int i = 0; i < m_NetWorkmanager.m_CharacterListFunc.m_CharacterCountMax; ++i)
		{
			check = false;
			for (int j = 0; j < sloteIdx.Count; ++j)
			{
				if(i == sloteIdx[j])
				{
					check = true;
					break;
				}
			}
			if(!check)
			{
				return i;
			}
		}
		return -1;
	}


	//캐릭터 생성 오류메세지
	private void CreateErrorMent(CharacterCreateError _type)
	{
		ClientLogType logType = ClientLogType.Type_None;
		switch (_type)
		{
			case CharacterCreateError.Error_NotInputNickName:
				logType = ClientLogType.Type_NotInNickName;
				break;
			case CharacterCreateError.Error_NotChoceJob:
				logType = ClientLogType.Type_CampNotjob;
				break;
			case CharacterCreateError.Error_NotChoceGender:
				logType = ClientLogType.Type_CampNotjobGender;
				break;
			case CharacterCreateError.Error_NotService:
				logType = ClientLogType.Type_PreparationService;
				break;
			case CharacterCreateError.Error_ReGame:
				logType = ClientLogType.Type_RestartGame;
				break;
			case CharacterCreateError.Error_TextSizeOver:
				logType = ClientLogType.Type_NickNameCharactersError;
				break;
			case CharacterCreateError.Error_ErrorNickName:
				logType = ClientLogType.Type_NotCharacterused;
				break;
		}
		// An error with no mapping, and Type_None itself, shows no message.
		if (logType == ClientLogType.Type_None) return;

		m_UiManager.SystemMentClient(logType);
	}


	//캐릭터 회전
	void OnDrag(Vector2 delta)
	{
		// Drag deltas are clamped to ±30 before rotating, so a drag of 45 turns the model by 30
		// degrees, and dragging right lowers the yaw.
		if (m_CurrentAvatar != null)
		{
			//핑퐁 방지
			if (delta.x < -30)
			{
				delta.x = -30;
			}
			else if (delta.x > 30)
			{
				delta.x = 30;
			}
			
			 // The rotation is rebuilt from yaw alone, so any tilt on X or Z is cleared.
			 m_CurrentAvatar.transform.rotation = Quaternion.Euler(0, m_CurrentAvatar.transform.eulerAngles.y + (delta.x * -1), 0);
		}
	}

	/// <summary>
	/// 화면 확대
	/// </summary>
	public void CameraZooIn()
	{
		float height = 0;
		// Zooming doubles the model's scale and sets its height by race. An unknown race returns
		// before anything changes.
		switch (m_CurrentRace)
		{
			case Race.Race_Haroo:
				height = -1.3f;
				break;
			case Race.Race_Turk:
				height = -2.7f;
				break;
			case Race.Race_Human:
				height = -1.8f;
				break;
			default:
				return;
		}

		// Repeated calls set the same values, so zooming twice is no stronger than zooming once.
		m_CurrentAvatar.transform.localScale = Vector3.one * 2;
		
		Vector3 avatarPosition = m_CurrentAvatar.transform.localPosition;	
		avatarPosition.y = height;
		m_CurrentAvatar.transform.localPosition = avatarPosition;
	}

	/// <summary>
	/// 화면 확대 초기화
	/// </summary>
	public void CameraReset()
	{
		// Undoes CameraZooIn: scale goes back to 1 and height to 0, while x and z of the position
		// are kept.
		m_CurrentAvatar.transform.localScale = Vector3.one;

		Vector3 avatarPosition = m_CurrentAvatar.transform.localPosition;	
		avatarPosition.y = 0;
		m_CurrentAvatar.transform.localPosition = avatarPosition;
	}

	//캐럭터 생성하기 팝업
	public void CharecterCreatePopupOpen()
	{
		m_CreateTextLabel.text = ExtensionTools.MyLanguageString("&13개월간 접속이 없는 캐릭터는 삭제될 수 있습니다.\n현금 상점을 이용한 캐릭터는 접속이 없어도 삭제되지 않습니다.\n캐릭터를 생성하시겠습니까?&&2Characters that do not have a connection for three months can be deleted.\nA character using a cash store will not be deleted without access.\nCreate a character?&");
		// Only shows the popup. Nothing is sent until CharacterCreateOk runs CreateCharacter.
		if(!m_CharacterCreatePopup.activeSelf)	m_CharacterCreatePopup.SetActive(true);
	}

	//캐릭터 생성 팝어업(Y)
	public void CharacterCreateOk()
	{
		CreateCharacter();
	}

	//캐릭터 생성 팝업(N)
	public void CharacterCreateCancel()
	{
		// Each failed check in CreateCharacter also calls this.
		if(m_CharacterCreatePopup.activeSelf)		m_CharacterCreatePopup.SetActive(false);
	}
}
