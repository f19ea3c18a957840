/*
 * Runs the in-game HUD from one MonoBehaviour that shares its GameObject with the network, popup,
 * character, party, chat and option managers. SetManagers fetches those components and wires the
 * eight skill buttons and the revive popup. Many entry points call it first, so they work even
 * before Start. Update counts down the timed messages every frame, and forwards hotkey polling
 * only when the world is loaded and the player is in a game or instance. The remaining parts run
 * when callers invoke them: HP bars, pooled name plates, buff icons, skill and keyboard slots, the
 * auto-potion coroutine and fishing mode.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SyncClient;

// 메인 HUD : 시스템 메시지, 로딩바, 메인 UI 켜고 끄기, 스킬/키보드 슬롯, 물약과 자동 물약, 낚시,
// 부활 팝업, 캐릭터 이름표(UIPanelPoll), 버프. Update 에서 단축키 입력을 돌린다.
public class UIManager : MonoBehaviour
{
	// 매니저 (같은 게임오브젝트에서 찾는다)
	NetworkManager m_NetworkManager;
	GamePopupManager m_PopupManager;
	/// <summary>
	/// These public manager fields are overwritten with GetComponent results the first time
	/// SetManagers runs, so values set in the Inspector are replaced.
	/// </summary>
	public CharacterManager m_CharacterManager;
	public GamePartyManager m_PartyManager;
	public ChattingManager m_ChatManager;
	public OptionManager m_OptionManager;

	[Header("System Ment")]
	public UILabel m_SystemMentLabel;
	public float m_SystemMentTime = 3f;				// 보이는 시간
	/// <summary>
	/// Seconds left before the system message hides; zero or below means it is hidden.
	/// </summary>
	float m_SystemMentCheck = 0f;

	public UILabel m_QuestDoingMentLabel;
	/// <summary>
	/// The same kind of countdown for the quest progress message, which also uses m_SystemMentTime
	/// as its duration.
	/// </summary>
	float m_QuestDoingMentCheck = 0f;

	[Header("Loading")]
	public UISprite m_LoadingBarSprite;
	public UILabel m_LoadingBarLabel;

	[Header("Main UI")]
	public GameObject m_MainUI;
	public bool m_MainUIOnOff = true;
	public GameObject m_SectionObject;
	public GameObject m_MainQuestInfoObject;
	public GameObject m_MainPartyInfoObject;
	public UILabel m_MainQuestCountLabel;
	public UILabel m_MainPartyCountLabel;

	[Header("My Status")]
	public UILabel m_MyNameLabel;
	public UILabel m_MyLevelLabel;
	public UILabel m_MyStanceLabel;
	public UISprite m_MyFaceSprite;
	public UISprite m_MyClassSprite;
	public UISprite m_MyHpBar;
	public UILabel m_MyHpLabel;

	[Header("Target")]
	public GameObject m_TargetInfoObject;
	public UILabel m_TargetNameLabel;
	public UISprite m_TargetHpBar;
	public UILabel m_TargetHpLabel;
	public UILabel m_TargetDisTance;
	public float m_UIViewDistance = 40f;			// 이름표를 보이는 거리

	[Header("Skill")]
	public float m_GlobalTime = 0.5f;				// 스킬 공통 대기 시간
	public GameObject m_SkillButtonsObject;
	public GameSkillButtonEvent m_MainButton;
	public GameSkillButtonEvent m_SkillButton1;
	public GameSkillButtonEvent m_SkillButton2;
	public GameSkillButtonEvent m_SkillButton3;
	public GameSkillButtonEvent m_SkillButton4;
	public GameSkillButtonEvent m_PotionButton;
	public GameSkillButtonEvent m_MountButton;
	public GameSkillButtonEvent m_StanceButton;
	public GameObject m_JumpButton;
	public GameObject m_MountJumpButton;
	public GameCasting m_Casting;
	public MonsterCastingBar m_MonsterCastingBar;	// 타겟의 시전 바
	public GameUIMonsterSpell m_MonsterSpell;		// 타겟 스펠의 경보와 쿨타임

	[Header("Buff")]
	public GameUIBuffInfo m_BuffObject;				// 버프 한 칸 (프리팹)
	public UIGrid m_MyBuffGrid;						// 내 버프 줄

	[Header("Item")]
	public UIAtlas[] m_ItemAtlas = new UIAtlas[4];	// 아틀라스 번호 순서
	/// <summary>
	/// Slot i reads its item from Keyboard(i+1) in the saved character data; GetKeyboardListIndex
	/// maps only eight slots.
	/// </summary>
	public GameKeyboardSlot[] m_KeyboardSlots = new GameKeyboardSlot[8];
	public UISprite m_PotionSprite;
	public UILabel m_PotionCountLabel;
	public UISprite m_AutoPotionSprite;
	public float m_AutoPotionCheckTime = 1f;
	/// <summary>
	/// Incremented each time AutoPotionIEnumerator is read; a running check loop stops once its
	/// captured number no longer matches.
	/// </summary>
	int m_AutoPotionVersion = 0;

	[Header("Fishing")]
	public bool m_FishingOnOff = false;
	public GameObject m_FishingObject;

	[Header("Revive")]
	public GamePopupDie m_RevivePopup;

	[Header("Name Plate")]
	public GameObject m_UserToPanel;				// 이름표 부모
	public UIPanelPoll m_UIPanelPrefab;
	/// <summary>
	/// Plates are reused rather than destroyed: m_IsUse marks a plate as taken, and each plate's
	/// m_MyIndex equals its position here.
	/// </summary>
	List<UIPanelPoll> m_PanelPool = new List<UIPanelPoll>();

	/// <summary>
	/// The target's HP fraction from the last TargetClientHpUpdate call, reapplied each frame by
	/// TargetClientHpUpdateAction.
	/// </summary>
	float m_TargetHpPercent = 0f;

	void Start()
	{
		SetManagers();

		// The templates are hidden so that only clones made with AddChild appear.
		if (m_UIPanelPrefab != null && m_UIPanelPrefab.gameObject.activeSelf)
			m_UIPanelPrefab.gameObject.SetActive(false);
		if (m_BuffObject != null && m_BuffObject.gameObject.activeSelf)
			m_BuffObject.gameObject.SetActive(false);

		// A message shown before Start keeps its countdown; otherwise both labels start hidden.
		SetWidgetOnOff(m_SystemMentLabel, m_SystemMentCheck > 0f);
		SetWidgetOnOff(m_QuestDoingMentLabel, m_QuestDoingMentCheck > 0f);
	}

	// 같은 오브젝트의 매니저를 잡고, 하위 UI 에 연결한다
	private void SetManagers()
	{
		// m_NetworkManager works as the already-wired flag, so if that component is missing, the
		// wiring runs again on every call.
		if (m_NetworkManager != null)
			return;

		m_NetworkManager = GetComponent<NetworkManager>();
		m_PopupManager = GetComponent<GamePopupManager>();
		m_CharacterManager = GetComponent<CharacterManager>();
		m_PartyManager = GetComponent<GamePartyManager>();
		m_ChatManager = GetComponent<ChattingManager>();
		m_OptionManager = GetComponent<OptionManager>();

		// buttons and slots are parallel arrays in the same order as GetSpellButtons, so index i
		// pairs a button with its slot; reordering one without the other breaks the pairing.
		GameSkillButtonEvent[] buttons = GetSpellButtons();
		SkillSlot[] slots = new SkillSlot[] { SkillSlot.Slot_Main, SkillSlot.Slot_Skill_1, SkillSlot.Slot_Skill_2, SkillSlot.Slot_Skill_3,
			SkillSlot.Slot_Skill_4, SkillSlot.Slot_Potion, SkillSlot.Slot_Mount, SkillSlot.Slot_Stance };

		for (int i = 0; i < buttons.Length; i++)
		{
			if (buttons[i] == null)
				continue;

			buttons[i].m_UiManager = this;
			buttons[i].m_CharacterManage = m_CharacterManager;
			buttons[i].m_SlotPos = slots[i];
		}

		if (m_RevivePopup != null)
		{
			m_RevivePopup.m_NetworkManager = m_NetworkManager;
			m_RevivePopup.m_CharacterManager = m_CharacterManager;
		}
	}

	void Update()
	{
		// The message timers run even outside a game, so a message that is already shown still
		// expires.
		SystemMentTimeCheck();

		// Uses the managers found by Start; Update itself does not call SetManagers.
		if (m_NetworkManager == null || m_CharacterManager == null || m_PopupManager == null)
			return;

		if (!IsInGame())
			return;

		// 단축키 : 캐릭터 명령, 팝업
		m_CharacterManager.CharacterManagerKeyCode();
		m_PopupManager.PopupManagerKeyCode();
	}

	private bool IsInGame()
	{
		// Requires the world-loading flag, a local client with user data, and the Game or Instance
		// order type.
		if (!m_NetworkManager.m_isWorldLoading)
			return false;

		if (m_NetworkManager.m_MyClient == null || m_NetworkManager.m_MyClient.m_UserCon == null)
			return false;

		return m_NetworkManager.m_OrderType == ClientOrderType.Order_Game || m_NetworkManager.m_OrderType == ClientOrderType.Order_Instance;
	}

	private CSVGameData GetGameData()
	{
		SetManagers();

		if (m_NetworkManager == null)
			return null;

		return m_NetworkManager.m_GameData;
	}

	private AClient GetMyClient()
	{
		SetManagers();

		if (m_NetworkManager == null)
			return null;

		return m_NetworkManager.m_MyClient;
	}

	#region 시스템 메시지
	// 클라이언트 로그 표(CSVGameData.m_DataClientLog)의 문구
	public void SystemMentClient(ClientLogType _type)
	{
		SystemMentClient(GetClientLogMessage(_type));
	}

	public string GetClientLogMessage(ClientLogType _type)
	{
		CSVGameData gameData = GetGameData();
		// The enum value is the key into the client log table; if the table or the row is missing,
		// the enum name is shown instead.
		int logIndex = (int)_type;

		if (gameData != null)
		{
			DB_DATA_LOG_CLIENT log;
			if (gameData.m_DataClientLog.TryGetValue(logIndex, out log))
				return ExtensionTools.MyLanguageString(log.LogMessage);
		}

		return _type.ToString();
	}

	public void SystemMentClient(string _message)
	{
		// Null is ignored, but an empty string still shows the label and restarts the timer.
		if (_message == null)
			return;

		if (m_SystemMentLabel != null)
			m_SystemMentLabel.text = _message;

		SetWidgetOnOff(m_SystemMentLabel, true);

		// Each new message restarts the full countdown (for example 3 s) and replaces any earlier
		// text.
		m_SystemMentCheck = m_SystemMentTime;
	}

	// 서버 로그 (LogType, LogIdx) : 서버 로그 표(m_DataLog)의 문구, {0} 자리에 서버가 보낸 문자열
	public void SystemMent(int _logType, int _logIdx, string _logMessage)
	{
		string message = null;
		CSVGameData gameData = GetGameData();

		if (gameData != null)
		{
			// The pair is compared with row fields, not with the dictionary key, so every row may
			// be scanned; the first match wins.
			foreach (KeyValuePair<int, DB_DATA_LOG> pair in gameData.m_DataLog)
			{
				if (pair.Value.LogType == _logType && pair.Value.LogIdx == _logIdx)
				{
					message = ExtensionTools.MyLanguageString(pair.Value.LogMessage);
					break;
				}
			}
		}

		if (message == null)
		{
			// With no matching row, the server string is shown, or a placeholder such as "[3 :
			// 12]" when that string is empty.
			message = string.IsNullOrEmpty(_logMessage) ? "[" + _logType + " : " + _logIdx + "]" : ExtensionTools.MyLanguageString(_logMessage);
		}
		else if (!string.IsNullOrEmpty(_logMessage) && message.Contains("{0}"))
		{
			// Replaces every {0}; a template without {0} drops the server string.
			message = message.Replace("{0}", ExtensionTools.MyLanguageString(_logMessage));
		}

		SystemMentClient(message);
	}

	public void SetQuestDoingMent(string _ment)
	{
		if (m_QuestDoingMentLabel != null)
			m_QuestDoingMentLabel.text = _ment;

		SetWidgetOnOff(m_QuestDoingMentLabel, true);

		// Shares the system message duration; unlike SystemMentClient, null text is not filtered
		// out here.
		m_QuestDoingMentCheck = m_SystemMentTime;
	}

	private void SystemMentTimeCheck()
	{
		if (m_SystemMentCheck > 0f)
		{
			// Example: with 3 s at 60 fps, the label hides after about 180 frames, on the frame
			// the counter crosses zero.
			m_SystemMentCheck -= Time.deltaTime;
			if (m_SystemMentCheck <= 0f)
				SetWidgetOnOff(m_SystemMentLabel, false);
		}

		if (m_QuestDoingMentCheck > 0f)
		{
			m_QuestDoingMentCheck -= Time.deltaTime;
			if (m_QuestDoingMentCheck <= 0f)
				SetWidgetOnOff(m_QuestDoingMentLabel, false);
		}
	}

	private void SetWidgetOnOff(Component _widget, bool _onoff)
	{
		if (_widget != null && _widget.gameObject.activeSelf != _onoff)
			_widget.gameObject.SetActive(_onoff);
	}
	#endregion

	#region 로딩바
	public void LoadingBarDisplay(bool _onoff)
	{
		SetWidgetOnOff(m_LoadingBarSprite, _onoff);
		SetWidgetOnOff(m_LoadingBarLabel, _onoff);

		// Turning the bar on resets it to 0%; turning it off leaves the last fill value in place.
		if (_onoff)
			LoadingBarProgress(0f);
	}

	public void LoadingBarProgress(float _progress)
	{
		_progress = Mathf.Clamp01(_progress);

		// Any progress update forces both widgets visible, even after LoadingBarDisplay(false).
		SetWidgetOnOff(m_LoadingBarSprite, true);
		SetWidgetOnOff(m_LoadingBarLabel, true);

		if (m_LoadingBarSprite != null)
			m_LoadingBarSprite.fillAmount = _progress;

		// The percentage is truncated: 0.999 shows 99%, and only exactly 1 shows 100%.
		if (m_LoadingBarLabel != null)
			m_LoadingBarLabel.text = ((int)(_progress * 100f)).ToString() + "%";
	}
	#endregion

	#region 메인 UI
	public void TurnOnMain()
	{
		m_MainUIOnOff = true;

		if (m_MainUI != null && !m_MainUI.activeSelf)
			m_MainUI.SetActive(true);

		// 파티 창 (나가기 버튼과 그 글) 도 지금 있는 곳 (필드, 인던) 에 맞춘다
		if (m_PartyManager != null)
			m_PartyManager.SetMainViewCheck();
	}

	public void TurnOffMain()
	{
		m_MainUIOnOff = false;

		if (m_MainUI != null && m_MainUI.activeSelf)
			m_MainUI.SetActive(false);
	}

	// 팝업이나 대화가 끝났을 때 메인 UI 를 돌려 놓는다 (ClosePopup 은 m_OpenPopup 을 비우기 전에 부른다)
	public void UpdateFuncCheck()
	{
		SetManagers();

		// While fishing, the forced-off flag is kept; TurnOnMain runs either way.
		if (m_CharacterManager != null && m_CharacterManager.m_UIBackground != null && m_CharacterManager.m_UIBackground.m_ForcedMainOff && !m_FishingOnOff)
			m_CharacterManager.m_UIBackground.m_ForcedMainOff = false;

		TurnOnMain();
	}

	// 자동 달리기 / 자동 공격을 끈다
	public void ButtonsAutoEnd()
	{
		if (m_CharacterManager == null)
			return;

		if (m_CharacterManager.m_AutoRun)
			m_CharacterManager.AutoRunOnOff();

		if (m_CharacterManager.m_AutoAttack)
			m_CharacterManager.AutoAttackOnOff();
	}

	public void SetSectionOnOff(bool _onoff)
	{
		if (m_SectionObject != null && m_SectionObject.activeSelf != _onoff)
			m_SectionObject.SetActive(_onoff);
	}

	public void SetSubjugationSectionEvent(bool _onoff, string _autoSubName)
	{
		// 시작 / 끝 알림은 구역 이벤트가 띄운다
		SectionEventManager section = GetComponent<SectionEventManager>();
		if (section != null)
			section.SetSubjugationEvent(_onoff, _autoSubName);
	}

	public void SetInfoPopupInit(MainQuestPartyType _type)
	{
		bool isQuest = _type == MainQuestPartyType.Type_Quest;

		if (m_MainQuestInfoObject != null && m_MainQuestInfoObject.activeSelf != isQuest)
			m_MainQuestInfoObject.SetActive(isQuest);

		// The party panel is the opposite of the quest panel, so activeSelf == isQuest means it is
		// in the wrong state.
		if (m_MainPartyInfoObject != null && m_MainPartyInfoObject.activeSelf == isQuest)
			m_MainPartyInfoObject.SetActive(!isQuest);
	}

	public void MainQuestPartyInfoCountUpdate(MainQuestPartyType _type, int _count)
	{
		// Any type other than Type_Quest updates the party count label.
		UILabel label = _type == MainQuestPartyType.Type_Quest ? m_MainQuestCountLabel : m_MainPartyCountLabel;

		if (label != null)
			label.text = _count.ToString();
	}

	// 탈것 비행 중에는 점프 대신 탈것 점프(상승) 버튼
	public void MountJumpButtonSetting(bool _isMount)
	{
		// The jump button mirrors the mount jump button: it is active exactly when _isMount is
		// false.
		if (m_JumpButton != null && m_JumpButton.activeSelf == _isMount)
			m_JumpButton.SetActive(!_isMount);

		if (m_MountJumpButton != null && m_MountJumpButton.activeSelf != _isMount)
			m_MountJumpButton.SetActive(_isMount);
	}
	#endregion

	#region 내 캐릭터 / 타겟
	public void SetMainUICharacterChange(Race _race, GENDER _gender)
	{
		if (m_MyFaceSprite == null)
			return;

		// Face sprite number: Human is 2, Turk is 4, any other race is 0, plus 1 for female; for
		// example, a female Human uses ui_main_characterface3.
		int raceNum = 0;
		switch (_race)
		{
		case Race.Race_Turk:
			raceNum = 4;
			break;
		case Race.Race_Human:
			raceNum = 2;
			break;
		}

		if (_gender == GENDER.GENDER_Female)
			raceNum = raceNum + 1;

		m_MyFaceSprite.spriteName = "ui_main_characterface" + raceNum;
	}

	public void ChangeJobToHpbar(Class _class)
	{
		if (m_MyClassSprite != null)
			m_MyClassSprite.spriteName = "ui_main_class" + (int)_class;
	}

	public void UpdateMyStatus(AClient _client)
	{
		if (_client == null || _client.m_UserCon == null)
			return;

		if (m_MyNameLabel != null)
			m_MyNameLabel.text = _client.m_UserCon.NAME;

		if (m_MyLevelLabel != null)
			m_MyLevelLabel.text = "Lv." + _client.m_UserCon.LEVEL.GetLeftValue();

		SetHpBar(_client.m_UserCon, m_MyHpBar, m_MyHpLabel);
		// The stance label always reads the local client through GetMyClient, whichever _client
		// was passed in.
		CurrentStanceName();
	}

	// 언어가 바뀌면 이름/자세 문구를 다시
	public void LanguageChangeUserName()
	{
		AClient myClient = GetMyClient();
		if (myClient == null || myClient.m_UserCon == null)
			return;

		UpdateMyStatus(myClient);

		// Also refreshes the player's overhead plate so its text follows the new language.
		if (myClient.m_StatusUI != null)
			myClient.m_StatusUI.SetUserStatus(myClient.m_UserCon);
	}

	public void CurrentStanceName()
	{
		AClient myClient = GetMyClient();
		// Order matters: myClient is null whenever m_NetworkManager is, so m_TextData is reached
		// only when a manager exists.
		if (m_MyStanceLabel == null || myClient == null || myClient.m_UserCon == null || m_NetworkManager.m_TextData == null)
			return;

		string[] stances = m_NetworkManager.m_TextData.m_CharacterStance;
		int stance = myClient.m_UserCon.STANCE;
		// The text table holds two stances per class, then one shared third-stance entry at the
		// end; for example, ACLASS 2 with stance 1 gives index 2, and stance 2 gives 3.
		int idx = stance == (int)StanceType.StanceType_Third ? stances.Length - 1 : (myClient.m_UserCon.ACLASS - 1) * 2 + stance - 1;

		// An index outside the table clears the label instead of throwing.
		if (idx < 0 || idx >= stances.Length)
		{
			m_MyStanceLabel.text = string.Empty;
			return;
		}

		m_MyStanceLabel.text = ExtensionTools.MyLanguageString(stances[idx]);
	}

	private float SetHpBar(AUserConstructor _userCon, UISprite _bar, UILabel _label)
	{
		long max = _userCon.HEALTH.AbsoluteMax.GetRealValue();
		long now = _userCon.HEALTH.AbsoluteValue.GetRealValue();
		float percent = max <= 0 ? 0f : Mathf.Clamp01((float)now / (float)max);

		if (_bar != null)
			_bar.fillAmount = percent;

		if (_label != null)
			_label.text = _userCon.HEALTH.AbsoluteValue.GetLeftValue() + " / " + _userCon.HEALTH.AbsoluteMax.GetLeftValue();

		// Returns the fraction so that callers can cache it, as TargetClientHpUpdate does.
		return percent;
	}

	// 매 프레임 : 내 HP
	public void MyClientHpUpdateAction()
	{
		AClient myClient = GetMyClient();
		if (myClient == null || myClient.m_UserCon == null)
			return;

		SetHpBar(myClient.m_UserCon, m_MyHpBar, m_MyHpLabel);
		// Then advances the trailing bar on the player's own overhead plate.
		myClient.UpdateStatusHpBarAction();
	}

	// 매 프레임 : 타겟 창
	public void TargetClientHpUpdateAction()
	{
		AClient myClient = GetMyClient();
		bool hasTarget = myClient != null && myClient.m_Target != null && myClient.m_Target.m_UserCon != null;

		if (m_TargetInfoObject != null && m_TargetInfoObject.activeSelf != hasTarget)
			m_TargetInfoObject.SetActive(hasTarget);

		// With no target, the distance text is cleared, and only written when it is not already
		// empty.
		if (!hasTarget)
		{
			if (m_TargetDisTance != null && m_TargetDisTance.text != string.Empty)
				m_TargetDisTance.text = string.Empty;
			return;
		}

		// Reapplies the cached fraction rather than rereading HP; new values arrive only through
		// TargetClientHpUpdate.
		if (m_TargetHpBar != null && m_TargetHpBar.fillAmount != m_TargetHpPercent)
			m_TargetHpBar.fillAmount = m_TargetHpPercent;

		myClient.m_Target.UpdateStatusHpBarAction();
	}

	public void TargetClientHpUpdate(AClient _target)
	{
		if (_target == null || _target.m_UserCon == null)
			return;

		if (m_TargetNameLabel != null)
			m_TargetNameLabel.text = "Lv." + _target.m_UserCon.LEVEL.GetLeftValue() + " " + ExtensionTools.MyLanguageString(_target.m_UserCon.NAME);

		m_TargetHpPercent = SetHpBar(_target.m_UserCon, m_TargetHpBar, m_TargetHpLabel);
	}

	public void TargetDistanceView(AClient _target, float _distance)
	{
		if (m_TargetDisTance == null)
			return;

		// One decimal place, so 12.345 becomes "12.3m"; a null target clears the text.
		m_TargetDisTance.text = _target == null ? string.Empty : string.Format("{0:0.0}m", _distance);
	}
	#endregion

	#region 이름표 (UIPanelPoll)
	// 캐릭터에 이름표 하나를 붙인다 (풀에서 꺼내거나 새로 만든다)
	public void SetUserToUiPanel(AClient _client)
	{
		if (_client == null)
			return;

		// Reuses the client's existing plate if it has one, so repeated calls do not take a second
		// plate from the pool.
		UIPanelPoll panel = _client.m_MyUIPanel;

		if (panel == null)
		{
			panel = GetFreePanel();
			// GetFreePanel returns null only when there is no prefab or the clone has no
			// UIPanelPoll; the client is then left without a plate.
			if (panel == null)
				return;
		}

		panel.m_IsUse = true;
		panel.m_UseClient = _client;
		panel.useName = _client.m_UserCon != null ? _client.m_UserCon.NAME : string.Empty;
		_client.m_MyUIPanel = panel;

		// If the plate has no m_StatusUI, the client's previous m_StatusUI value is kept.
		if (panel.m_StatusUI != null)
			_client.m_StatusUI = panel.m_StatusUI.GetComponent<GameCharacterHpbar>();

		if (_client.m_StatusUI != null && _client.m_UserCon != null)
			_client.m_StatusUI.SetUserStatus(_client.m_UserCon);
	}

	private UIPanelPoll GetFreePanel()
	{
		// The first unused plate from index 0 wins; the pool never shrinks.
		for (int i = 0; i < m_PanelPool.Count; i++)
		{
			if (m_PanelPool[i] != null && !m_PanelPool[i].m_IsUse)
				return m_PanelPool[i];
		}

		if (m_UIPanelPrefab == null)
			return null;

		// Falls back to this GameObject as the parent when m_UserToPanel is not set.
		GameObject parent = m_UserToPanel != null ? m_UserToPanel : gameObject;
		GameObject obj = NGUITools.AddChild(parent, m_UIPanelPrefab.gameObject);
		// Start keeps the prefab inactive, so each clone has to be activated here.
		obj.SetActive(true);

		UIPanelPoll panel = obj.GetComponent<UIPanelPoll>();
		if (panel == null)
			return null;

		if (panel.m_ThisObject == null)
			panel.m_ThisObject = obj;

		// The index equals the pool position, so the fourth plate created is named UIPanelPoll3.
		panel.m_MyIndex = m_PanelPool.Count;
		obj.name = "UIPanelPoll" + panel.m_MyIndex;
		m_PanelPool.Add(panel);
		return panel;
	}

	// 이름표를 풀로 돌려준다
	public void PollingDataDelete(AClient _client)
	{
		if (_client == null || _client.m_MyUIPanel == null)
			return;

		UIPanelPoll panel = _client.m_MyUIPanel;

		// Buff icons are destroyed rather than pooled; only the plate object itself is reused.
		for (int i = 0; i < panel.m_BuffList.Count; i++)
		{
			if (panel.m_BuffList[i] != null)
				Destroy(panel.m_BuffList[i].gameObject);
		}
		panel.m_BuffList.Clear();

		if (panel.m_AddMarkSave != null)
			Destroy(panel.m_AddMarkSave);

		// Clearing these fields lets GetFreePanel hand the plate out again.
		panel.m_IsUse = false;
		panel.m_UseClient = null;
		panel.useName = string.Empty;

		if (panel.m_ThisObject != null && panel.m_ThisObject.activeSelf)
			panel.m_ThisObject.SetActive(false);

		// _client.m_MyUIPanel stays set, so SetUserToUiPanel would give this client the same plate
		// again.
		_client.m_StatusUI = null;
	}

	// 타겟/주변 캐릭터 이름표 색
	public void TargetUserUICreation(AClient _client)
	{
		if (_client == null || _client.m_UserCon == null)
			return;

		if (_client.m_MyUIPanel == null)
			SetUserToUiPanel(_client);

		if (_client.m_StatusUI == null)
			return;

		_client.m_StatusUI.SetUserStatus(_client.m_UserCon);

		AClient myClient = GetMyClient();
		// Counts as friendly when the player's own data is missing, when it is the player, or when
		// CAMPKIND matches; a different camp gets a red name and the enemy HP color.
		bool isFriend = myClient == null || myClient.m_UserCon == null || myClient == _client
			|| myClient.m_UserCon.CAMPKIND == _client.m_UserCon.CAMPKIND;

		_client.m_StatusUI.SetUserNickColor(isFriend ? Color.white : Color.red);
		_client.m_StatusUI.SetHpBarColor(isFriend);
	}

	// 파티/길드에서 빠진 캐릭터 : 이름표를 기본으로
	public void UserUICreate(bool _isGuild, AClient _client)
	{
		if (_client == null)
			return;

		// Resets the target type to Targer_Etc, then recolors the plate by camp.
		_client.m_TargerType = UserTargerType.Targer_Etc;
		TargetUserUICreation(_client);
	}

	// 파티창 (GamePartyManager 의 줄 버튼) : 누른 파티원을 타겟으로
	public void GetMyPartyUserTarger(GameObject _obj)
	{
		// Expects the clicked object to carry GamePartyList; any other object is ignored.
		GamePartyList list = _obj == null ? null : _obj.GetComponent<GamePartyList>();
		if (list != null && list.m_MyData != null)
			m_NetworkManager.SetTarget(list.m_MyData.m_Client);
	}

	public void GetEnemyPartyuserTarger(GameObject _obj)
	{
		// Enemy party rows use the same lookup and targeting.
		GetMyPartyUserTarger(_obj);
	}

	// 보이는 캐릭터 모두에 이름표
	public void AClientUICheck()
	{
		SetManagers();

		if (m_NetworkManager == null || m_NetworkManager.m_Tangibles == null)
			return;

		foreach (KeyValuePair<int, AClient> pair in m_NetworkManager.m_Tangibles)
		{
			// Skips clients without an avatar or with a plate already, so repeated calls do not
			// create duplicate plates.
			if (pair.Value == null || pair.Value.m_Avatar == null || pair.Value.m_MyUIPanel != null)
				continue;

			SetUserToUiPanel(pair.Value);
		}
	}
	#endregion

	#region 버프
	// 시간이 끝난 버프 제거
	public void BuffAutoDelete(AClient _client, GameUIBuffInfo _buff)
	{
		if (_buff == null)
			return;

		if (_client != null)
		{
			// Removes the icon from every list it could be in, because the caller may not know
			// which one holds it.
			_client.m_BuffList.Remove(_buff);
			_client.m_DebuffList.Remove(_buff);
			_client.m_AttackDebuffList.Remove(_buff);
			_client.m_MyCharacterbuffList.Remove(_buff);

			if (_client.m_MyUIPanel != null)
				_client.m_MyUIPanel.m_BuffList.Remove(_buff);
		}

		// The icon is destroyed even when _client is null.
		Destroy(_buff.gameObject);
	}

	// 버프 시작 (S2CVOTStart) : 내 것은 HUD 줄에, 남의 것은 이름표에 한 칸. 시간이 없으면 끝날 때까지
	public void BuffCreate(AClient _client, long _keyIndex, int _votIndex, int _buffType, float _time)
	{
		// Clearing any buff with the same key first keeps one icon per key, so a repeated start
		// replaces the icon rather than adding a second one.
		BuffDelete(_client, _keyIndex);

		bool isMyClient = _client == GetMyClient();
		// The player's own buffs go to the HUD grid and other clients' buffs to their plate's buff
		// panel; a client without a plate gets no icon.
		GameObject parent = isMyClient ? m_MyBuffGrid.gameObject : _client.m_MyUIPanel != null ? _client.m_MyUIPanel.m_BuffListPanel : null;
		if (m_BuffObject == null || parent == null)
			return;

		DB_VOTData vot;
		DB_VotResource resource;
		// An unknown VOT index defaults to a plain buff; a missing resource means no atlas, no
		// image and empty info text.
		BuffAttachType attach = GetGameData().m_VOTData.TryGetValue(_votIndex, out vot) ? (BuffAttachType)vot.AttachKind : BuffAttachType.BUFF_Buff;
		bool hasResource = GetGameData().m_VotResource.TryGetValue(_votIndex, out resource);

		GameObject obj = NGUITools.AddChild(parent, m_BuffObject.gameObject);
		obj.SetActive(true);
		GameUIBuffInfo buff = obj.GetComponent<GameUIBuffInfo>();
		buff.SetBuffData(this, isMyClient, _client, _keyIndex, _votIndex, (BuffType)_buffType, attach, hasResource ? GetItemAtlase(resource.m_AtlasKind) : null,
			_time > 0f ? _time : -1f, hasResource ? resource.m_IamgeName : null, hasResource ? resource.m_Info : string.Empty, _time <= 0f);

		if (isMyClient)
		{
			_client.m_MyCharacterbuffList.Add(buff);
			// Reposition lays out the grid again after the new child is added.
			m_MyBuffGrid.Reposition();
			return;
		}
		// Other clients' icons are kept in two lists: the plate list, cleared by
		// PollingDataDelete, and the buff or debuff list chosen by attach kind, which is used for
		// timing.
		_client.m_MyUIPanel.m_BuffList.Add(buff);
		(attach == BuffAttachType.BUFF_DeBuff ? _client.m_DebuffList : _client.m_BuffList).Add(buff);
	}

	// 버프 끝 (S2CVOTEnd)
	public void BuffDelete(AClient _client, long _keyIndex)
	{
		// Searches the own, buff and debuff lists; BuffAutoDelete removes a found icon from all
		// lists, so the later lists no longer see it.
		foreach (List<GameUIBuffInfo> list in new List<GameUIBuffInfo>[] { _client.m_MyCharacterbuffList, _client.m_BuffList, _client.m_DebuffList })
		{
			GameUIBuffInfo buff = list.Find(b => b != null && b.m_MyKeyIndex == _keyIndex);
			if (buff != null)
				BuffAutoDelete(_client, buff);
		}
	}

	// 이름표가 꺼져 있는 캐릭터 : 버프 시간만 흘려 끝난 것을 지운다
	public void MyAttackuserBuffListTimeCheck(AClient _client)
	{
		if (_client == null)
			return;

		BuffListTimeCheck(_client, _client.m_BuffList);
		BuffListTimeCheck(_client, _client.m_DebuffList);
		BuffListTimeCheck(_client, _client.m_AttackDebuffList);
	}

	private void BuffListTimeCheck(AClient _client, List<GameUIBuffInfo> _list)
	{
		// Walks backwards because BuffAutoDelete removes entries from this same list while the
		// loop runs.
		for (int i = _list.Count - 1; i >= 0; i--)
		{
			GameUIBuffInfo buff = _list[i];
			if (buff == null)
			{
				_list.RemoveAt(i);
				continue;
			}

			// Non-positive totals are skipped, so such buffs never expire here.
			if (buff.m_TotalBuffTime <= 0f)
				continue;

			// Example: started at 10 s with a total of 5 s, the buff is removed on the first check
			// after 15 s.
			if (Time.time - buff.m_BuffStartTime > buff.m_TotalBuffTime)
				BuffAutoDelete(_client, buff);
		}
	}
	#endregion

	#region 스킬
	private GameSkillButtonEvent[] GetSpellButtons()
	{
		return new GameSkillButtonEvent[] { m_MainButton, m_SkillButton1, m_SkillButton2, m_SkillButton3, m_SkillButton4, m_PotionButton, m_MountButton, m_StanceButton };
	}

	public GameSkillButtonEvent GetSpellButton(SkillSlot _slot)
	{
		switch (_slot)
		{
		case SkillSlot.Slot_Main:		return m_MainButton;
		case SkillSlot.Slot_Skill_1:	return m_SkillButton1;
		case SkillSlot.Slot_Skill_2:	return m_SkillButton2;
		case SkillSlot.Slot_Skill_3:	return m_SkillButton3;
		case SkillSlot.Slot_Skill_4:	return m_SkillButton4;
		case SkillSlot.Slot_Potion:		return m_PotionButton;
		case SkillSlot.Slot_Mount:		return m_MountButton;
		case SkillSlot.Slot_Stance:		return m_StanceButton;
		}
		// Any slot not listed above has no button.
		return null;
	}

	// 잠긴(아직 배우지 않은) 슬롯인가
	public bool TypeToSpellObject(SkillSlot _slot)
	{
		GameSkillButtonEvent button = GetSpellButton(_slot);
		// A slot without a button counts as locked.
		if (button == null)
			return true;

		return button.m_IsSpellLocked;
	}

	// 지금 자세의 스킬 목록으로 버튼 그림
	public void SkillUISetting(AClient _client)
	{
		CSVGameData gameData = GetGameData();
		if (_client == null || _client.m_UserCon == null || gameData == null)
			return;

		// 스킬 키가 쓰는 자세의 목록 (1~4)
		List<ASpellSlot> spells = m_NetworkManager.GetStanceSkillList(_client);
		if (spells == null)
			return;

		// Only the five attack buttons are filled, matched by index with the stance list; the
		// potion, mount and stance buttons are left alone.
		GameSkillButtonEvent[] buttons = new GameSkillButtonEvent[] { m_MainButton, m_SkillButton1, m_SkillButton2, m_SkillButton3, m_SkillButton4 };

		// If the spell list is shorter, the remaining buttons keep whatever they showed before.
		for (int i = 0; i < buttons.Length && i < spells.Count; i++)
		{
			if (buttons[i] == null || spells[i] == null)
				continue;

			DB_SpellOption option = m_PopupManager.m_GamePopupSkillFunc.GetSpellBaseOptionKind(spells[i].SpellIdx);
			if (option == null)
				continue;

			buttons[i].SpellSpriteChange(false, option, 0);

			if (buttons[i].m_ItemSprite != null)
				buttons[i].m_ItemSprite.atlas = GetItemAtlase(option.AtlasKind);
		}
	}

	// 타겟(몬스터)의 스펠 : 시전 시간이 있으면 시전 바, 아이콘이 있으면 경보와 쿨타임
	public void MonsterSkillUse(AClient _client, int _skillIdx, JInt _castingTime)
	{
		DB_SpellData spell;
		AClient myClient = GetMyClient();
		// Only spells cast by the current target are shown, and an unknown spell index is ignored.
		if (myClient == null || myClient.m_Target != _client || !GetGameData().m_SpellData.TryGetValue(_skillIdx, out spell))
			return;

		// A null casting time is treated as an instant spell, so no casting bar is shown.
		float castingTime = _castingTime != null ? _castingTime.GetFloat() : 0f;
		if (castingTime > 0f && m_MonsterCastingBar != null)
		{
			m_MonsterCastingBar.gameObject.SetActive(true);
			m_MonsterCastingBar.MonsterCastingData(_client, _skillIdx, ExtensionTools.MyLanguageString(spell.Name), castingTime);
		}

		DB_SpellOption option = m_PopupManager.m_GamePopupSkillFunc.GetSpellBaseOptionKind(_skillIdx);
		if (option == null || spell.CastedCooldown <= 0 || m_MonsterSpell == null)
			return;

		MonsterSpellData data = new MonsterSpellData();
		data.m_IsUpdate = true;
		// CastedCooldown is in milliseconds, so 4500 becomes 4.5 s.
		data.m_Cooldown = spell.CastedCooldown / 1000f;
		data.m_EventStartTime = Time.time;
		data.m_UiManager = this;
		data.m_SpellOptionData = option;
		m_MonsterSpell.SpellData(data);
	}

	// 타겟의 시전이 끝나거나 취소됐다
	public void MonsterCastingEnd(AClient _client, SkillUseType _type)
	{
		// Ends the bar only if it is running for this client, so a cancel from an earlier target
		// cannot close a newer cast.
		if (m_MonsterCastingBar != null && m_MonsterCastingBar.m_Update && m_MonsterCastingBar.m_UseClient == _client)
			m_MonsterCastingBar.MonsterCastingEnd(_type);
	}

	// 낚시 등에서 돌아올 때 스킬 버튼을 다시
	public void SkillCheck()
	{
		if (m_SkillButtonsObject != null && !m_SkillButtonsObject.activeSelf)
			m_SkillButtonsObject.SetActive(true);

		// Redraws the attack buttons from the current stance after they are shown again.
		SkillUISetting(GetMyClient());
	}

	public void SetSpellDelayEndCheck()
	{
		if (m_CharacterManager == null)
			return;

		m_CharacterManager.m_IsCasting = false;
	}

	public void GetCastingCancel()
	{
		if (m_Casting == null)
			return;

		m_Casting.CastingCancelEnd(SkillUseType.SkillUse_Cancel, true);
	}

	public UIAtlas GetItemAtlase(int _atlasKind)
	{
		if (m_ItemAtlas == null || _atlasKind < 0 || _atlasKind >= m_ItemAtlas.Length)
			return null;

		return m_ItemAtlas[_atlasKind];
	}
	#endregion

	#region 아이템 / 키보드 / 물약
	// 저장된 단축키 슬롯의 아이템 번호
	public int GetKeyboardListIndex(int _slot)
	{
		if (m_OptionManager == null || m_OptionManager.m_MyDataFile == null)
			return 0;

		CharactersData data = m_OptionManager.m_MyDataFile;
		// Slot numbers start at zero while the fields start at one, so slot 0 reads Keyboard1; any
		// other slot, or missing saved data, gives 0.
		switch (_slot)
		{
		case 0:	return data.Keyboard1;
		case 1:	return data.Keyboard2;
		case 2:	return data.Keyboard3;
		case 3:	return data.Keyboard4;
		case 4:	return data.Keyboard5;
		case 5:	return data.Keyboard6;
		case 6:	return data.Keyboard7;
		case 7:	return data.Keyboard8;
		}
		return 0;
	}

	public DB_GamePropertyItemData GetDBPropertyItemInfo(int _itemIndex)
	{
		CSVGameData gameData = GetGameData();
		// Index 0 means an empty slot and returns null without a lookup.
		if (gameData == null || _itemIndex == 0)
			return null;

		DB_GamePropertyItemData data;
		if (gameData.m_PropertyItamData.TryGetValue(_itemIndex, out data))
			return data;

		return null;
	}

	// 인벤토리에 있는 그 아이템
	public AItem GetInventoryItem(DB_GamePropertyItemData _dbItem)
	{
		SetManagers();

		if (_dbItem == null || m_PopupManager == null || m_PopupManager.m_InventoryFunc == null)
			return null;

		// Matches the inventory by the table row's Index field.
		return m_PopupManager.m_InventoryFunc.GetTypeToItem(_dbItem.Index);
	}

	// 메인 UI 키보드 슬롯
	public void SetKeyboardSetting()
	{
		for (int i = 0; i < m_KeyboardSlots.Length; i++)
		{
			if (m_KeyboardSlots[i] == null)
				continue;

			// Each slot is reset first, so a slot without a saved item ends up empty instead of
			// keeping old data.
			m_KeyboardSlots[i].SlotInit();

			DB_GamePropertyItemData dbItem = GetDBPropertyItemInfo(GetKeyboardListIndex(i));
			if (dbItem == null)
				continue;

			m_KeyboardSlots[i].SetSlotData(GetInventoryItem(dbItem), dbItem);
		}
	}

	// 자동 물약으로 쓸 아이템 그림
	public void AutoPotionSprite(int _itemIndex)
	{
		DB_GamePropertyItemData dbItem = GetDBPropertyItemInfo(_itemIndex);

		if (m_AutoPotionSprite != null)
			m_AutoPotionSprite.spriteName = dbItem == null ? string.Empty : "icon_" + dbItem.InfoIdx;

		// SetPotionInfo reads the saved AutoPotionIndex, not _itemIndex, so the potion button
		// follows the saved settings.
		SetPotionInfo();
	}

	// 물약 버튼 : 자동 물약 아이템 그림과 개수
	public void SetPotionInfo()
	{
		int itemIndex = m_OptionManager != null && m_OptionManager.m_MyDataFile != null ? m_OptionManager.m_MyDataFile.AutoPotionIndex : 0;
		DB_GamePropertyItemData dbItem = GetDBPropertyItemInfo(itemIndex);
		AItem item = GetInventoryItem(dbItem);

		if (m_PotionSprite != null)
			m_PotionSprite.spriteName = dbItem == null ? string.Empty : "icon_" + dbItem.InfoIdx;

		if (m_PotionCountLabel != null)
			m_PotionCountLabel.text = item == null ? "0" : string.Format("{0:n0}", item.Count);
	}

	// 투기장/전장에서는 물약을 못 쓴다
	public bool PotionNotUseMap()
	{
		SetManagers();

		// Only instances are restricted; outside an instance, potions are always allowed.
		if (m_NetworkManager == null || m_NetworkManager.m_OrderType != ClientOrderType.Order_Instance)
			return false;

		switch (m_NetworkManager.m_InstanceType)
		{
		case GameRoomMinorType.GameRoomMinorType_Arena1:
		case GameRoomMinorType.GameRoomMinorType_Arena2:
		case GameRoomMinorType.GameRoomMinorType_Arena3:
		case GameRoomMinorType.GameRoomMinorType_Arena5:
		case GameRoomMinorType.GameRoomMinorType_Arena10:
		case GameRoomMinorType.GameRoomMinorType_FlagDomination:
			// The listed arena sizes and flag domination block potions; any other instance type
			// allows them.
			return true;
		}
		return false;
	}

	// 자동 물약 : 매번 새로 꺼내면 이전 것은 멈춘다
	public IEnumerator AutoPotionIEnumerator
	{
		get
		{
			// Each read returns a new loop and stops any earlier one: the second read sets the
			// version to 2, and the version 1 loop exits after its current wait.
			m_AutoPotionVersion++;
			return AutoPotionCheck(m_AutoPotionVersion);
		}
	}

	private IEnumerator AutoPotionCheck(int _version)
	{
		while (_version == m_AutoPotionVersion)
		{
			// The interval is read on each pass, so a change to m_AutoPotionCheckTime applies from
			// the next wait.
			yield return new WaitForSeconds(m_AutoPotionCheckTime);

			// Checked again after the wait, because a newer loop may have started while this one
			// was waiting.
			if (_version != m_AutoPotionVersion)
				yield break;

			AutoPotionUse();
		}
	}

	private void AutoPotionUse()
	{
		if (m_OptionManager == null || m_OptionManager.m_MyDataFile == null)
			return;

		float limit = 0f;
		// Auto70, Auto50 and Auto30 set the HP fraction below which a potion is used; any other
		// setting returns without acting.
		switch (m_OptionManager.m_AutoPotion)
		{
		case AutoPotion.Auto70:	limit = 0.7f;	break;
		case AutoPotion.Auto50:	limit = 0.5f;	break;
		case AutoPotion.Auto30:	limit = 0.3f;	break;
		default:
			return;
		}

		AClient myClient = GetMyClient();
		if (myClient == null || myClient.m_UserCon == null || myClient.Live == CharacterStatus.CharacterStatus_Dead)
			return;

		long max = myClient.m_UserCon.HEALTH.AbsoluteMax.GetRealValue();
		long now = myClient.m_UserCon.HEALTH.AbsoluteValue.GetRealValue();
		// Example: 650 of 1000 is 0.65, which is below 0.7 and triggers a use; exactly 0.7 does
		// not.
		if (max <= 0 || (float)now / (float)max >= limit)
			return;

		if (PotionNotUseMap())
			return;

		// Continues only when GetButtonCoolDownCheck returns true; a missing button does not block
		// the use.
		if (m_PotionButton != null && !m_PotionButton.GetButtonCoolDownCheck())
			return;

		AItem item = GetInventoryItem(GetDBPropertyItemInfo(m_OptionManager.m_MyDataFile.AutoPotionIndex));
		if (item == null || item.Count <= 0)
			return;

		// Sends a use request by the item's storage position, narrowed to short.
		m_NetworkManager.ItemUse(ProficsItemUse.ITEM_USE_STORAGE, (short)item.StoragePos);
	}
	#endregion

	#region 낚시
	public void FishingStart()
	{
		m_FishingOnOff = true;

		if (m_SkillButtonsObject != null && m_SkillButtonsObject.activeSelf)
			m_SkillButtonsObject.SetActive(false);

		if (m_FishingObject != null && !m_FishingObject.activeSelf)
			m_FishingObject.SetActive(true);

		// Hides the skill buttons and the main UI together; FishingEnd brings both back.
		TurnOffMain();
	}

	public void FishingEnd()
	{
		m_FishingOnOff = false;

		if (m_FishingObject != null && m_FishingObject.activeSelf)
			m_FishingObject.SetActive(false);

		if (m_SkillButtonsObject != null && !m_SkillButtonsObject.activeSelf)
			m_SkillButtonsObject.SetActive(true);

		SetManagers();
		// Clears the forced-off flag in every case, whereas UpdateFuncCheck keeps it while
		// fishing.
		if (m_CharacterManager != null && m_CharacterManager.m_UIBackground != null)
			m_CharacterManager.m_UIBackground.m_ForcedMainOff = false;

		TurnOnMain();
	}
	#endregion
}
