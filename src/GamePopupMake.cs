using System;
using System.Collections.Generic;
using UnityEngine;
using SyncClient;

public class GamePopupMake : MonoBehaviour
{
	public GameObject m_OverViewPopup;								// 기술정보
	public GameObject m_RecipePopup;									// 레시피
	
	public List<UILabel> m_ProfessionsListNames;						// 기술정보 창 표시 직업
	public List<UILabel> m_ProfessionsListLevels;						// 기술정보 창 직업 레벨
	public List<UILabel> m_ProfessionsListBonus;						// 기술정보 창 직업 패시브
	public List<UILabel> m_ProfessionsListExpLabels;					// 기술정보 창 현재 경험치 표시
	public List<UISprite> m_ProfessionsListExpSprite;					// 기술정보 창 경험치 바

	public UILabel m_ProfessionsTotalExp;							// 기술정보 창 총 경험치

	[Header("Tab Buttons")]
	public List<GameObject> m_TabButtons;								// 대분류 탭 버튼
	public List<GameObject> m_TabSprite;								// 대분류 탭 버튼 스프라이트

	public List<UILabel> m_TabLabel;									// 대분류 탭 버튼 라벨
	public makeType m_CurrentTabType;								// 대분류 탭 버튼 타입

	public List<GameObject> m_TabSubButtons;							// 소분류 탭 버튼
	public List<GameObject> m_TabSubSprite;							// 소분류 탭 버튼 스프라이트
	public List<UILabel> m_TabSubLabel;								// 소분류 탭 버튼 라벨
	public makeQualityType m_CurrentQualityType = makeQualityType.Type_Low; // 소분류 탭 버튼 타입 (기본 하급)

	[Header("ScrollView")]
	public UIScrollView m_ScrollView;									// 레시피 스크롤뷰
	public UIGrid m_Grid;												// 레시피 그리드
	public GameObject m_ListItemPos;									// 객체 포지션	
	public GameObject m_ListItem;										// 객체

	[Header("Popup Manager")]
	public GamePopupManager m_PopupManager;							// 메인 매니저


	[Header("Recipe Popup")]
	public GamePopupMakePopup m_MakeInfoPopup;						// 레시피 팝업

	[Header("Master Popup")]
	public GameItemPopup m_ItemPopup;									// 아이템 팝업
	[Header("Item Popup")]

	public GamePopupMasterInfoPopup m_MasterInfoPopup;					// 마스터 팝업

	private CSVGameData m_GameData;									// 게임 연동 데이터

	private GameTextData m_TextData;									// 언어

	private GamePopupInventory m_InventoryFunc;						// 인벤토리 함수

	public GameObject m_CurrentRecipe;								// 선택한 레시피

	private Professions m_Professions = new Professions();			// 전문 기술 정보

	public List<AProfessionsInfo> m_MyMasterData = new List<AProfessionsInfo>();	// 내 전문 기술 정보

	private List<GamePopupMakeInfo> m_RecipeListSlot = new List<GamePopupMakeInfo>();		// 레시피 슬롯 정보

	private List<GamePopupMakeInfo> m_CurrentRecipeList = new List<GamePopupMakeInfo>();	// 현재 탭에 해당하는 레시피만 들어가있는 슬롯 정보

	[Header("Making Object")]
	public GameObject m_MakingObject;									// 제조중 애니메이션 오브젝트

	public bool m_IsAutoMake = false;					// 자동제조 체크
	public int m_IsAutoMakeIndex = 0;					// 자동제조 목록 인덱스
	public float m_IsAutoMakeDelay;					// 자동제조 시간
	public int m_TotalMakeCount = 0;					// 제조 수량
	public int m_CurrentMakeCount = 0;				// 현재 제조 수량

	public UILabel m_RecipeInventoryCountLabel;		// 레시피 인벤토리 수 표시(텍스트)


	//============================================================================================


	// 제조팝업 정보
	public void MakePopupinit()
	{
		RecipeScrollInit();
		RecipeClickInit();

		AutoMakeDataInit();
	}
	
	// 레시피 인벤토리 초기화
	public void RecipeScrollInit()
	{
		// The grid is laid out before the scroll position is reset, so the reset uses the new
		// content bounds.
		m_Grid.Reposition();
		m_ScrollView.ResetPosition();
	
		m_CurrentRecipe = null;

		if(m_CurrentTabType == makeType.Type_Cooking)
		{
			if(m_PopupManager.m_InventoryFunc.gameObject.activeSelf)
				m_PopupManager.m_InventoryFunc.gameObject.SetActive(false);
		}
	}

	// 클릭|선택한 레시피 초기화
	public void RecipeClickInit()
	{
		DataInit();
		m_CurrentRecipe = null;
	}

	// 제조팝업 탭 정보
	public void MakePopupTabInit()
	{		
		// Every tab except Cooking is sent back to the first tab.
		if(m_CurrentTabType != makeType.Type_Cooking)
		{
			TopButtons(m_TabButtons[0]);
		}
	}

	// 상단 대분류 탭 버튼
	public void TopButtons(GameObject _obj)
	{
		if(_obj == null)
			return;

		// Changing tabs is refused during auto-make, and the player gets a system message instead.
		if(m_IsAutoMake)
		{
			m_PopupManager.m_UIManager.SystemMentClient(ClientLogType.Type_AllProduction);
			return;
		}

		for(int i = 0; i < m_TabButtons.Count; i++)
		{
			if(m_TabButtons[i] == _obj)
			{
				if(m_MakeInfoPopup.gameObject.activeInHierarchy)
				{
					m_MakeInfoPopup.gameObject.SetActive(false);
					m_CurrentRecipe = null;
				}

				TabButtonSetting(i);
				// The button index is cast straight to makeType. m_TabButtons must be ordered like
				// makeType, which is also compared with recipe m_ProfessionsKind and used as a
				// profession kind.
				m_CurrentTabType = (makeType)i;

				// 선택한 탭 변경되면 서브탭 하급으로 초기화
				if(m_CurrentQualityType != makeQualityType.Type_Low)
				{
					m_CurrentQualityType = makeQualityType.Type_Low;
					SubTabButtonSetting((int)m_CurrentQualityType-1);
				}
				SetTypeToList();
				break;
			}
		}
	}

	private void TabButtonSetting(int _index)
	{
		for(int i = 0; i < m_TabButtons.Count; i++)
		{
			if(i == _index)
			{
				m_TabLabel[i].color = new Color(251f/255f, 1f, 218f/255f);
				m_TabSprite[i].SetActive(true);
			}
			else
			{
				m_TabLabel[i].color = Color.white;
				m_TabSprite[i].SetActive(false);
			}
		}
	}

	// 하단 소분류 탭 버튼
	public void TypeToSubButton(GameObject _obj)
	{
		if(_obj == null)
			return;

		if(m_IsAutoMake)
		{
			m_PopupManager.m_UIManager.SystemMentClient(ClientLogType.Type_AllProduction);
			return;
		}

		for(int i = 0; i < m_TabSubButtons.Count; i++)
		{
			if(m_TabSubButtons[i] == _obj)
			{
				if(m_MakeInfoPopup.gameObject.activeInHierarchy)
				{
					m_MakeInfoPopup.gameObject.SetActive(false);
					m_CurrentRecipe = null;
				}

				// Sub-tab button i maps to quality i + 1, so quality values start at 1. The "- 1"
				// at the other SubTabButtonSetting calls converts back to a button index.
				m_CurrentQualityType = (makeQualityType)i + 1;

				SubTabButtonSetting(i);
				SetTypeToList();
				break;
			}
		}
	}

	private void SubTabButtonSetting(int _index)
	{
		string strLan = string.Empty;

		for(int i = 0; i < m_TabSubButtons.Count; i++)
		{	
			// Cooking and Alchemy use the normal quality names, and Blacksmithing uses the item
			// quality names. Any other tab type leaves strLan as it was.
			switch(m_CurrentTabType)
			{
			case makeType.Type_Cooking:
			case makeType.Type_Alchemy:
				strLan = m_TextData.m_ProfessionsNormalQuality[i].MyLanguageString();
				break;

			case makeType.Type_Blacksmithing:
				strLan = m_TextData.m_ProfessionsItemQuality[i].MyLanguageString();
				break;
			}

			m_TabSubLabel[i].text = strLan;

			if(i == _index)
			{
				m_TabSubLabel[i].color = Color.white;
				m_TabSubSprite[i].SetActive(true);
			}
			else
			{
				m_TabSubLabel[i].color = Color.gray;
				m_TabSubSprite[i].SetActive(false);
			}
		}
	}

	// 탭 정보창 온오프
	public void CenterPopupOnoff(bool _isbool)
	{
		// 마스터 정보 팝업
		if(_isbool)
		{
			MasterInfoPopup((int)m_CurrentTabType);
		}
		else
		{
			if(m_MasterInfoPopup.gameObject.activeInHierarchy)
				m_MasterInfoPopup.gameObject.SetActive(false);
		}

		// 정보창 냅두고 데이터 초기화
		if(m_MakeInfoPopup.gameObject.activeInHierarchy)
		{
			DataInit();
			m_MakeInfoPopup.gameObject.SetActive(false);
		}
	}

	// 레시피 인벤토리 생성
	private void RecipeInventoryCreate(int _count)
	{
		for(int i = 0; i < _count; i++)
		{
			// NGUITools.AddChild creates the slot under m_ListItemPos. The slot starts hidden
			// until RecipeInventoryActiveCheck shows it.
			GameObject obj = NGUITools.AddChild(m_ListItemPos, m_ListItem);
			GamePopupMakeInfo makeinfo = obj.GetComponent<GamePopupMakeInfo>();
			SetButtonSetting(obj, "RecipeButton");

			makeinfo.RecipeDataInit();

			obj.SetActive(false);

			m_RecipeListSlot.Add(makeinfo);
		}
	}

	// 레시피 인벤토리에 하나씩 가져오기
	private GamePopupMakeInfo GetRecipeInventory()
	{
		for(int i = 0; i < m_RecipeListSlot.Count; i++)
		{
			// A slot with m_MyRecipe set counts as taken. Only slots without a recipe are handed
			// out.
			if(m_RecipeListSlot[i].m_MyRecipe != null)
				continue;

			return m_RecipeListSlot[i];
		}

		return null;
	}

	// 레시피 인벤토리 활성화 체크
	private int RecipeInventoryActiveCheck()
	{
		int inventory = 0;

		int activeInventory = 1;
		// Below 20 recipes, 20 slots are always shown, with the spares left empty.
		if(m_CurrentRecipeList.Count < 20)
		{
			inventory = 20;
		}
		else
		{
			// From 20 recipes on, this takes the smallest multiple of 4 strictly above the recipe
			// count, capped at the pool size. 21 recipes give 24 slots, and 24 recipes give 28.
			while(true)
			{
				inventory = 4 * activeInventory;

				if(inventory > m_RecipeListSlot.Count)
				{
					inventory = m_RecipeListSlot.Count;
					break;
				}

				if(m_CurrentRecipeList.Count < inventory)
					break;

				activeInventory++;
			}
		}

		// Slots outside the computed range are hidden, so slots left from a longer list do not
		// stay visible.
		for(int j = 0; j < m_RecipeListSlot.Count; j++)
		{
			if(j < inventory)
				m_RecipeListSlot[j].gameObject.SetActive(true);
			else
				m_RecipeListSlot[j].gameObject.SetActive(false);
		}

		return inventory;
	}

	// 메인에서 전달된 데이터 가져오기
	public bool SetDBDate(CSVGameData _info, GameTextData _TextData, GamePopupInventory _inventInfo)
	{
		if(_info == null || _TextData == null || _inventInfo == null)
			return false;

		m_GameData = _info;
		m_TextData = _TextData;
		m_InventoryFunc = _inventInfo;

		// This adds 100 pooled slots on every successful call.
		RecipeInventoryCreate(100);
		return true;
	}

	// 전문 기술 정보 리스트 가져오기 *** 말이 전문 기술 정보지 사실 DB정보는 Get에서 가져온다. ***
	public void SetMasterData(List<AProfessionsInfo> _professionsList)
	{
		if(_professionsList == null)
			return;

		if(m_MyMasterData.Count != 0)
			m_MyMasterData.Clear();

		// The caller's list is kept by reference, so later UpdateMasterData writes also change it.
		m_MyMasterData = _professionsList;
	}

	// 전문 기술 정보 변동 적용 *** 변동 시 호출 ***
	public void UpdateMasterData(AProfessionsInfo _professionsInfo)
	{
		if(_professionsInfo == null)
			return;

		for(int i = 0; i < m_MyMasterData.Count; i++)
		{
			// Only an existing entry of the same kind is replaced. An unknown kind is not added,
			// but the list is still refreshed.
			if(m_MyMasterData[i].ProfessionsKind == _professionsInfo.ProfessionsKind)
			{
				m_MyMasterData[i] = _professionsInfo;
				break;
			}
		}

		CurrentRecipeListUpdate();
	}

	// 제조작업 로그 전달 시 선택한 레시피 정보 팝업 갱신
	public void LogMakeData()
	{
		// The popup is refreshed only while it is open and a recipe is selected.
		if(m_MakeInfoPopup.gameObject.activeInHierarchy && m_CurrentRecipe != null)
			RecipePopupOpen(m_CurrentRecipe.GetComponent<GamePopupMakeInfo>());
	}

	// DB에 있는 DB_MakeRecipe로 데이터 리스트 가져오기
	private List<DB_MakeRecipe> GetDBRecipeDataList()
	{
		List<DB_MakeRecipe> returnList = new List<DB_MakeRecipe>();
		
		foreach(KeyValuePair<int, DB_MakeRecipe> _db in m_GameData.m_MakeRecipe)
		{
			if(_db.Value.m_ProfessionsKind != (byte)m_CurrentTabType)
				continue;

			if(_db.Value.m_QualityType != (int)m_CurrentQualityType)
				continue;

			returnList.Add(_db.Value);
		}
		return returnList;
	}

	// DB에 있는 DB_MakeRecipe로 레시피 인덱스를 이용하여 데이터 가져오기
	public DB_MakeRecipe GetDBRecipeData(int _index)
	{
		DB_MakeRecipe returnInfo = new DB_MakeRecipe();

		if(m_GameData.m_MakeRecipe.TryGetValue(_index, out returnInfo))
		{
			return returnInfo;
		}
		
		return returnInfo;
	}

	// DB에 있는 DB_Professions로 전문 기술 인덱스를 이용하여 데이터 가져오기
	private DB_Professions GetDBMasterData(int _kind)
	{
		DB_Professions returnInfo = new DB_Professions();

		if(m_GameData.m_Professions.TryGetValue(_kind, out returnInfo))
		{
			return returnInfo;
		}

		return returnInfo;
	}

	// 전문 기술 종류에 해당하는 현재 정보 보여주기
	public AProfessionsInfo GetProfessionsData(int _kind)
	{
		if(m_MyMasterData.Count != 0)
		{
			for(int i = 0; i < m_MyMasterData.Count; i++)
			{
				// 전문 기술 정보에서 전문기술 종류와 전달된 종류를 비교
				if(m_MyMasterData[i].ProfessionsKind == _kind)
				{
					return m_MyMasterData[i];
				}
			}
		}

		return null;
	}

	// 전문 기술 패시브 정보 가져오기
	public string GetProfessionsPassiveInfo(int _kind, int _level)
	{
		string returnStr = string.Empty;

		// 현재 레벨이 1레벨일 때에는 0으로 보여준다.
		if(_level == 1)
		{
			switch((ProfessionsType)_kind)
			{
			case ProfessionsType.ProfessionsType_Cooking:
				returnStr = "&1적중 +0%&&2Hit +0%&&".MyLanguageString();
				break;

			case ProfessionsType.ProfessionsType_Blacksmithing:
				returnStr =  "&1치명타 +0%&&2Critical +0%&".MyLanguageString();
				break;

			case ProfessionsType.ProfessionsType_Alchemy:
				returnStr =  "&1가속도 +0%&&2Haste +0%&".MyLanguageString();
				break;

			case ProfessionsType.ProfessionsType_Herbalism:
				returnStr =  "&1생명력 +0%&&2Life +0%&".MyLanguageString();
				break;
				
			case ProfessionsType.ProfessionsType_Mining:
				returnStr =  "&1모든피해 증가 +0%&&2AllDamage +0%&".MyLanguageString();
				break;

			case ProfessionsType.ProfessionsType_Fishing:
				returnStr =  "&1이동속도 +0%&&2Speed +0%&".MyLanguageString();
				break;
			}
		}
		else
		{
			// 전문 기술 종류와 레벨을 통해서 패시브 정보 DB에서 검색
			foreach(KeyValuePair<int, DB_PASSIVE_PROFESSIONS> _db in m_GameData.m_Passive_Professions)
			{
				if(_db.Value.ProfessionType != _kind)
					continue;

				if(_db.Value.ProfessionLevel != _level)
					continue;

				DB_VOTData tempVOT = null;
				if(m_GameData.m_VOTData.TryGetValue(_db.Value.PassiveVOT, out tempVOT))
				{
					// 패시브 VOT 번호를 통해서 VOT DB 검색.
					returnStr = m_TextData.m_TOTypeOption[tempVOT.Trait1].MyLanguageString() + tempVOT.TraitValue1*0.01f + "%";
					break;
				}
			}
		}

		return returnStr;
	}

	//============================================================================================


	// 기술정보 팝업 오픈
	public void OverViewPopupOpen()
	{
		long exp = 0;
		for(int i = 0; i < m_MyMasterData.Count; i++)
		{
			// Profession kinds start at 1, so UI row i shows kind i + 1. A kind with no data
			// leaves its row untouched.
			AProfessionsInfo masterInfo = GetProfessionsData(i+1);

			if(masterInfo == null)
				continue;

			m_ProfessionsListNames[i].text = m_TextData.m_ProfessionsType[i+1].MyLanguageString();

			DB_Professions dbMasterInfo = GetDBMasterData(masterInfo.ProfessionsKind);

			int maxExp = m_Professions.GetMaxExp(dbMasterInfo, masterInfo.Level);

			string strEXP = m_Professions.GetMyExpStr(dbMasterInfo, masterInfo);
			float amount = m_Professions.GetAmount(dbMasterInfo, masterInfo, maxExp);

			string passive = GetProfessionsPassiveInfo(masterInfo.ProfessionsKind, masterInfo.Level);
			
			m_ProfessionsListLevels[i].text = "&1현재 숙련 : 레벨 &&2Now Mastery : Level &".MyLanguageString() + masterInfo.Level;
			m_ProfessionsListBonus[i].text =  "&1보너스 : &&2Bonus : &".MyLanguageString() + passive;
			m_ProfessionsListExpLabels[i].text = strEXP;
			m_ProfessionsListExpSprite[i].fillAmount = amount;

			// The sum is kept in a long and printed with group separators.
			exp += masterInfo.ProfessionsExp.GetLeftValue();
		}

		m_ProfessionsTotalExp.text = "&1전문 기술 경험치 : &&2Job Skill Exp : &".MyLanguageString() +
			string.Format("{0:n0}",exp);

		m_OverViewPopup.SetActive(true);
		m_RecipePopup.SetActive(false);
	}

	// 종류에 맞는 레시피 표시
	public void SetTypeToList()
	{
		// The Cooking tab shows the overview instead of a recipe list and hides the inventory.
		if(m_CurrentTabType == makeType.Type_Cooking)
		{
			OverViewPopupOpen();
			if(m_PopupManager.m_InventoryFunc.gameObject.activeSelf)
				m_PopupManager.m_InventoryFunc.gameObject.SetActive(false);
			return;
		}

		List<DB_MakeRecipe> tempList = GetDBRecipeDataList();

		// 만들수 있는 조건이 아니면 리턴
		if(tempList.Count == 0)
			return;

		// 이전에 표시된 데이터들 초기화
		SubTabButtonSetting((int)m_CurrentQualityType-1);
		// This must run before the fill loop, so m_CurrentRecipeList holds only this tab's slots
		// and their slots can be reused.
		DataDelete();
		PopupDataInit();
		AutoMakeDataInit();

		// 표시할 레시피 만큼 슬롯에 보여주자
		for(int i = 0; i < tempList.Count; i++)
		{
			DB_GameItemData itemInfo = m_InventoryFunc.InventoryDBItemInfo(m_PopupManager.GetImageIdx(tempList[i].m_ProductIdx));

			// When the product has no item data, a placeholder with Index 0 is built and named
			// from the recipe's m_Info.
			if(itemInfo == null)
			{
				itemInfo = new DB_GameItemData();
				itemInfo.Index = 0;
				itemInfo.name = tempList[i].m_Info;
			}

			DB_GamePropertyItemData tempPropertyItemInfo = null;
			// 연동정보의 아이템정보를 가져와서 티어 확인
			if(!m_PopupManager.m_NetWorkManager.m_GameData.m_PropertyItamData.TryGetValue(tempList[i].m_ProductIdx, out tempPropertyItemInfo))
				continue;

			// 티어 레벨이 12보다 높은 것은 레시피에서 보이지 않도록 처리.
			if(tempPropertyItemInfo.TierLevel > 12)
				continue;

			// 조건이 현재 충족 가능한 조건인지 확인
			IsCanMakeType recipeType = isCanRecipe(tempList[i]);

			// 레시피 인벤토리 가져오기
			GamePopupMakeInfo inventory = GetRecipeInventory();
			if(inventory == null)
			{
				// 반환할 슬롯이 없을 경우 한개 추가 생성 후 다시 반환
				RecipeInventoryCreate(1);
				inventory = GetRecipeInventory();
			}
			inventory.SetRecipeData(tempList[i], tempPropertyItemInfo, itemInfo, recipeType);
			inventory.SetRecipePossibleMakeCount(SetMakeCountCheck(tempList[i].m_Index));
			m_CurrentRecipeList.Add(inventory); // 슬롯 정보를 해당 인벤토리에 사용해본 슬롯리스트에 저장
		}

		int activeCount = RecipeInventoryActiveCheck(); // 활성화 인벤토리 체크

		m_RecipeInventoryCountLabel.text = tempList.Count + " / " + activeCount;

		m_OverViewPopup.SetActive(false);
		m_RecipePopup.SetActive(true);

		if(!m_PopupManager.m_InventoryFunc.gameObject.activeSelf)
			m_PopupManager.m_InventoryFunc.gameObject.SetActive(true);

		MasterInfoPopup((int)m_CurrentTabType);

		// This runs last, so the grid lays out the slots activated above before the scroll view is
		// reset.
		RecipeScrollInit(); // 초기화
	}

	// 현재 목록에 있는 레시피 슬롯 상태 업데이트
	// 현재의 전문 기술 상태가 변경되었을 때 체크한다
	public void CurrentRecipeListUpdate()
	{
		if(m_CurrentRecipeList.Count == 0)
			return;
		for(int i = 0; i < m_CurrentRecipeList.Count; i++)
		{
			if(m_CurrentRecipeList[i] == null)
				continue;
			
			IsCanMakeType status = isCanRecipe(m_CurrentRecipeList[i].m_MyRecipe);
			switch(status)
			{
			case IsCanMakeType.Type_CanMake:
				break;

			default:
				// A slot that can no longer be made loses its selection highlight.
				if(m_CurrentRecipeList[i].m_ClickSprite.activeSelf)
					m_CurrentRecipeList[i].m_ClickSprite.SetActive(false);
				break;
			}

			m_CurrentRecipeList[i].IsCanRecipe(status);
			m_CurrentRecipeList[i].SetRecipePossibleMakeCount(SetMakeCountCheck(m_CurrentRecipeList[i].m_MyRecipe.m_Index));
		}
	}
	
	// 제조 상태 체크
	private IsCanMakeType isCanRecipe(DB_MakeRecipe _recipe)
	{
		bool isCountCheck = true;		// 아이템 체크
		bool isLevelCheck = true;		// 제조법 체크

		// 아이템 수량 체크
		for(int j = 0; j < _recipe.m_Items.Length; j++)
		{
			// A material id of 0 marks an unused material slot.
			if(_recipe.m_Items[j] == 0)
				continue;
			
			// 내가 가진 아이템 정보
			AItem item = m_InventoryFunc.GetTypeToItem(_recipe.m_Items[j]);

			// 아이템이 없다면 실패
			if(item == null)
			{
				isCountCheck = false;
				break;
			}
			
			// 아이템 수량 체크
			if(item.Count < _recipe.m_ItemsCount[j])
			{
				isCountCheck = false;
				break;
			}
		}

		// 레벨 체크
		AProfessionsInfo masterInfo = GetProfessionsData((int)m_CurrentTabType);

		if(masterInfo == null)
		{
			isLevelCheck = false;
		}
		else if(masterInfo.Level < _recipe.m_CanMakeLevel)
		{
			isLevelCheck = false;
		}

		IsCanMakeType returnInfo = IsCanMakeType.Type_None;
		// The two checks combine into four results. Only both passing gives Type_CanMake.
		if(!isCountCheck && isLevelCheck)
		{
			// 재료 부족
			returnInfo = IsCanMakeType.Type_ItemScarcity;
		}
		else if(isCountCheck && !isLevelCheck)
		{
			// 레벨 부족
			returnInfo = IsCanMakeType.Type_LevelScarcity;
		}
		else if(!isCountCheck && !isLevelCheck)
		{
			// 재료 레벨 부족
			returnInfo = IsCanMakeType.Type_TotalScarcity;
		}
		else
		{
			// 제조가능
			returnInfo = IsCanMakeType.Type_CanMake;
		}

		return returnInfo;
	}

	// 현재 아이템 수량 반환
	private int[] GetMyItemCount(int[] _needItems)
	{
		int[] count = new int[_needItems.Length];
		
		for(int i = 0; i < _needItems.Length; i++)
		{
			if(_needItems[i] == 0)
				continue;
			
			// 내가 가진 아이템 정보
			AItem item = m_InventoryFunc.GetTypeToItem(_needItems[i]);
			
			// 아이템이 없다면 0개
			if(item == null)
			{
				count[i] = 0;
			}
			else
			{
				count[i] = item.Count;
			}
		}

		return count;
	}
	
	// 버튼 설정 함수
	private void SetButtonSetting(GameObject _ob, string _fnucName)
	{
		if(_ob == null)
			return;
		
		// The delegate is bound by name on m_PopupManager with this button as its single argument.
		// m_PopupManager must provide a method with this name that takes one GameObject.
		EventDelegate temp = new EventDelegate(m_PopupManager, _fnucName);
		EventDelegate.Parameter parm = new EventDelegate.Parameter();
		parm.obj = _ob;
		parm.expectedType = typeof(GameObject);
		temp.parameters[0] = parm;
		EventDelegate.Add((_ob.GetComponent<UIButton>()).onClick, temp);
	}
	
	// 레시피 선택시 이벤트
	public void RecipeButton(GameObject _obj)
	{
		if(_obj == null)
			return;
		
		// Clicking the recipe already selected does nothing.
		if(m_CurrentRecipe == _obj)
			return;

		GamePopupMakeInfo getClass = _obj.GetComponent<GamePopupMakeInfo>();

		if(getClass == null)
			return;

		if(getClass.m_MyRecipe == null)
			return;

		m_TotalMakeCount = 0;

		// Selecting another recipe stops a running auto-make.
		if(m_IsAutoMake)
			AutoMakeCancel(false);

		// 이전 현재 선택된 버튼 해제
		DataInit();

		// 이전 팝업이 켜져있을 경우 해제
		if(m_ItemPopup.gameObject.activeInHierarchy)
			m_ItemPopup.gameObject.SetActive(false);

		// 이전 팝업이 켜져있을 경우 해제
		if(m_MasterInfoPopup.gameObject.activeInHierarchy)
			m_MasterInfoPopup.gameObject.SetActive(false);

		RecipePopupOpen(getClass);

		// This is set only after the popup is filled, because LogMakeData uses it to refresh the
		// popup.
		m_CurrentRecipe = _obj;

		getClass.m_ClickSprite.SetActive(true);
	}

	// 제조법 선택시 해당 제조에 들어가는 필요 아이템 클릭 이벤트
	public void RecipeNeedItemButton(GameObject _obj)
	{
		if(_obj == null)
			return;

		GamePopupMakeItem getClass = _obj.GetComponent<GamePopupMakeItem>();

		if(getClass.m_MyItem == null)
			return;

		// 팝업 아이템 정보 오픈
		if(m_MakeInfoPopup.gameObject.activeInHierarchy)
		{
			// 팝업 잠시 끄기
			m_MakeInfoPopup.gameObject.SetActive(false);

			// 오픈 닫을 때 이벤트
			EventDelegate closeNext = new EventDelegate(GetComponent<GamePopupMake>(), "RecipeNeedItemPopupClose");
			// 팝업창에 선택한 객체 정보 전달
			// 오픈시 전문기술 제조법 이름 그대로.
			m_ItemPopup.SetItemData(getClass.m_MyItem, m_InventoryFunc.InventoryDBItemInfo(getClass.m_MyItem.Index),
			                        closeNext, PopupEnumList.ItemBase,
			                        StorageType.StorageType_None,
			                        InventoryOpenPos.Open_MakingPopup);
			m_ItemPopup.PopupActive(true);
		}
	}
	
	// 팝업 끌때 이벤트
	public void RecipeNeedItemPopupClose()
	{
		// A close arriving after the make popup was hidden is ignored.
		if(!gameObject.activeInHierarchy)
			return;

		// 전문 기술 제조법 팝업 다시 열기
		if(!m_MakeInfoPopup.gameObject.activeInHierarchy && m_CurrentRecipe != null)
		{
			GamePopupMakeInfo getClass = m_CurrentRecipe.GetComponent<GamePopupMakeInfo>();
			if(getClass != null)
			{
				getClass.m_ClickSprite.SetActive(true);
			}

			m_MakeInfoPopup.gameObject.SetActive(true);
		}

		// 전문 기술 정보 팝업 닫기
		if(m_MasterInfoPopup.gameObject.activeInHierarchy)
			m_MasterInfoPopup.gameObject.SetActive(false);

		// 전문 기술 제조법 팝업 닫기
		if(m_ItemPopup.gameObject.activeInHierarchy)
			m_ItemPopup.gameObject.SetActive(false);
	}
	
	// 레시피 선택시 정보 팝업창
	private void RecipePopupOpen(GamePopupMakeInfo _info)
	{
		// 보유 아이템 수량
		int[] myItems = GetMyItemCount(_info.m_MyRecipe.m_Items);

		string tempItemName = GetNeedItemString(myItems, _info.m_MyRecipe.m_Items, _info.m_MyRecipe.m_ItemsCount, _info.m_MyRecipe.m_Gold);

		// 팝업에 데이터 전달
		m_MakeInfoPopup.SetData(_info, tempItemName, _info.m_MyRecipe.m_Items, myItems);
	}

	// 필요 아이템 조각 정보
	private string GetNeedItemString(int[] _myItems, int[] _needItems, int[] _needItemsCount, long _needGold)
	{
		// Starts as null. Appending to null gives plain text, but with no materials and no gold,
		// null is returned.
		string returnStr = null;
		
		// 재료 정보
		// 아이템이 부족하면 빨간색이고, 충분하면 기본색
		for(int i = 0; i < _needItems.Length; i++)
		{
			string temp = string.Empty;
			if(_needItems[i] == 0)
				continue;

			// 현재 보유 아이템이 필요수량 이상이면 기본색으로 표시
			// 부족하면 빨간색으로 표시
			if(_needItemsCount[i] <= _myItems[i])
				temp += "[B2A595]" + m_InventoryFunc.InventoryDBItemInfo(_needItems[i]).name.MyLanguageString() + " x" + _needItemsCount[i] + "[-]";
			else
				temp += "[FF0000]" + m_InventoryFunc.InventoryDBItemInfo(_needItems[i]).name.MyLanguageString() + " x" + _needItemsCount[i] + "[-]";

			// A comma is added only if the next material slot is used. Ids [a, b, 0] give "a, b".
			if(i + 1 < _needItems.Length)
				if(_needItems[i+1] != 0)
					temp += ", ";

			returnStr += temp;
		}

		// 골드 정보
		if(_needGold != 0)
			returnStr += "&1골드 : &&2Gold : &".MyLanguageString() + _needGold/10000;

		return returnStr;
	}

	// 전문 기술 정보
	private void MasterInfoPopup(int _index)
	{
		// 현재
		// 전문기술 정보가 null이면 팝업 끝내기
		AProfessionsInfo myMasterInfo = GetProfessionsData(_index);
		if(myMasterInfo == null)
			return;
		
		// DB
		DB_Professions tempInfo = GetDBMasterData(myMasterInfo.ProfessionsKind);
		
		// 코스트 목록 가져오기
		int maxExp = m_Professions.GetMaxExp(tempInfo, myMasterInfo.Level);
		
		// 경험치 표시 문구 가져오기(문구로 처리)
		string strEXP = m_Professions.GetMyExpStr(tempInfo, myMasterInfo);
		// 경험치 퍼센트 가져오기
		float amount = m_Professions.GetAmount(tempInfo, myMasterInfo, maxExp);
		
		// 패시브 이름 가져오기
		string passive = GetProfessionsPassiveInfo(myMasterInfo.ProfessionsKind, myMasterInfo.Level);
		
		// 종류 | 이름 | 레벨 | 경험치 바 퍼센트 | 경험치 표시 바 텍스트 | 패시브 설명
		if(m_MasterInfoPopup.SetTopData(m_TextData.m_ProfessionsType[_index].MyLanguageString(), strEXP,
		                                myMasterInfo.Level, amount, passive))
		{	
			// 현재
			myMasterInfo = GetProfessionsData(7 - _index);
			
			// DB
			tempInfo = GetDBMasterData(myMasterInfo.ProfessionsKind);
			
			// 코스트 목록 가져오기
			maxExp = m_Professions.GetMaxExp(tempInfo, myMasterInfo.Level);
			
			// 경험치 표시 문구 가져오기(문구로 처리)
			strEXP = m_Professions.GetMyExpStr(tempInfo, myMasterInfo);
			// 경험치 퍼센트 가져오기
			amount = m_Professions.GetAmount(tempInfo, myMasterInfo, maxExp);
			
			// 패시브 이름 가져오기
			passive = GetProfessionsPassiveInfo(myMasterInfo.ProfessionsKind, myMasterInfo.Level);
			
			// 종류 | 이름 | 레벨 | 경험치 바 퍼센트 | 경험치 표시 바 텍스트 | 패시브 설명
			m_MasterInfoPopup.SetDownData(m_TextData.m_ProfessionsType[7 - _index].MyLanguageString(), strEXP,
			                              myMasterInfo.Level, amount, passive);
		}

		if(!m_MasterInfoPopup.gameObject.activeInHierarchy)
			m_MasterInfoPopup.gameObject.SetActive(true);
	}

	//============================================================================================

	// 전체 제조법에 정보 초기화
	private void DataDelete()
	{
		for(int i = 0; i < m_CurrentRecipeList.Count; i++)
		{
			if(m_CurrentRecipeList[i] != null)
				m_CurrentRecipeList[i].RecipeDataInit();
		}
		m_CurrentRecipeList.Clear();
	}

	// 전체 제조법에 클릭 정보 초기화
	public void DataInit()
	{
		for(int i = 0; i < m_CurrentRecipeList.Count; i++)
		{
			if(m_CurrentRecipeList[i].m_ClickSprite.activeInHierarchy)
				m_CurrentRecipeList[i].m_ClickSprite.SetActive(false);
		}
	}

	// 자동 제조 데이터 초기화
	public void AutoMakeDataInit()
	{
		m_CurrentMakeCount = 0;
		// Total starts at 1, and the current count starts at 0.
		m_TotalMakeCount = 1;
	}

	// 정보팝업과 아이템 팝업, 선택 레시피 초기화
	public void PopupDataInit()
	{
		DataInit();

		if(m_MakeInfoPopup.gameObject.activeInHierarchy)
		{
			m_MakeInfoPopup.gameObject.SetActive(false);
		}

		if(m_ItemPopup.gameObject.activeInHierarchy)
		{
			m_ItemPopup.gameObject.SetActive(false);
		}

		m_CurrentRecipe = null;
	}


//=============================================================================//

	// 현재 재료랑 필요한 제조수량을 이용하여 제조가 가능한 수량 전달
	public int SetMakeCountCheck(int _makeIdx)
	{
		if(_makeIdx == 0)
			return 0;

		// 해당 레시피 정보 가져오기
		DB_MakeRecipe recipe = GetDBRecipeData(_makeIdx);

		// 레시피 없으면 리턴
		if(recipe.m_Index == 0)
			return 0;

		List<int> itemCounts = new List<int>(); // 최대 제작 개수들을 리스트에 추가하기 위한 임시 변수
		int returnMakeCount = 0;

		for(int j = 0; j < recipe.m_Items.Length; j++)
		{
			if(recipe.m_Items[j] == 0)
				continue;
			
			// 현재 유저 보유 아이템 가져오기
			AItem item = m_InventoryFunc.GetTypeToItem(recipe.m_Items[j]);

			// 재료가 가진 아이템이 아예 없을 경우 제조가능 수량 0으로 리턴
			if(item == null)
			{
				// One missing material means nothing can be made, whatever the other materials
				// allow.
				itemCounts.Clear();
				return 0;
			}
			
			// Both operands are ints, so this is already integer division and Truncate changes
			// nothing. Holding 7 with 3 needed gives 2 crafts.
			double temp = item.Count / recipe.m_ItemsCount[j];
			itemCounts.Add((int)Math.Truncate(temp));
		}

		// A recipe whose material ids are all 0 also reports 0.
		if(itemCounts.Count == 0)
			return 0;


		// 최대 수량 오름순으로 정렬
		itemCounts.Sort();

		// 최대로 만들 수 있는 개수 번째 값 받아오기
		// 오름차순으로 정렬을 해서 가장 작은 값 가져오기
		if(itemCounts[0] != 0)
			returnMakeCount = itemCounts[0];

		return returnMakeCount;
	}

	// 자동 제조 정지
	public void AutoMakeCancel(bool _isEnd)
	{
		// When auto-make is not running, this sends no message.
		if(!m_IsAutoMake)
			return;

		// 전체 제작 완료가 되었으면..
		if(_isEnd)
		{
			m_PopupManager.m_UIManager.SystemMentClient(ClientLogType.Type_MakeAndComplete);
		}
		else
		{
			m_PopupManager.m_UIManager.SystemMentClient(ClientLogType.Type_MakeAndCancel);
		}

		m_IsAutoMake = false;
	}

	// 자동 제조 진행 중 -> 매번 결과오면 호출 필요
	public void AutoMakeUpdate()
	{
		m_CurrentMakeCount++;

		// 만들어야하는 수량만큼 만들었으면 자동제조 취소
		if(m_CurrentMakeCount == m_TotalMakeCount)
		{
			AutoMakeCancel(true);
		}
	}
}
