/*
 * Moves the local player's character and updates every other networked character on each physics
 * step. FixedUpdate runs MyCharacterUpdate first, which covers movement, appearance, mount, pet,
 * flight, water and auto-attack. It then runs OtherClientsUpdate, which walks the network
 * manager's m_Tangibles and destroys, creates or steps each avatar. Update handles targeting and
 * trail cleanup, and LateUpdate places the overhead UI panels. Appearance is applied lazily:
 * pending fields such as m_ChangeEquips, m_ChangeMount or MODELIDX are compared with what is
 * applied, and meshes, mounts or pets are rebuilt only when they differ. Init must run first to
 * fetch the sibling managers and derive the gravity constants, and MyCharacterSelect builds the
 * player avatar and sets m_isWorldLoading, which gates most per-frame work. The remaining members
 * turn buttons and keys into network requests and keep a local tally of stat bonuses from VOT
 * entries, equipment, level and rebirth for the status popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using SyncClient;

public class CharacterManager : MonoBehaviour {
	
	/// <summary>
	/// Copies the sibling manager references from the controller and derives the movement
	/// constants. With m_Gravity at -19, m_StandardGravity is about -0.633 (one thirtieth of
	/// gravity), standardLimit about -1.9 and m_LengthLimitOnGravity 19. These feed
	/// GetCurrentGravity, CheckSwim, CheckJumpPossible and the move-packet check. It is a coroutine
	/// only in form: all the work happens before the yield break, so it completes as soon as it is
	/// started.
	/// </summary>
	public IEnumerator Init( GameController _controller ) {
		
		m_UIManager = _controller.m_UIManager;
		m_NetManager = _controller.m_NetworkManager;
		m_TalkManager = _controller.m_TalkManager;
		m_PopupManager = _controller.m_PopupManager;
		m_MapManager = _controller.m_MapManager;
		m_OptionManager = _controller.m_OptionManager;
		m_ChattingManager = _controller.m_ChatingManager;
		m_FontManager = _controller.m_FontManager;
			
		// The shadow is moved under the player on every move step in MyCharacterMove, and
		// ClearCurrentPlayData parks it at -10000 on X and Z.
		m_BlopShadow = m_OptionManager.m_BlobShadow.transform;
		
		m_StandardGravity = m_Gravity * 0.033333f;
		m_ApplyedGravity = m_StandardGravity;
		standardLimit = m_StandardGravity * 3f;
		
		m_LengthLimitOnGravity = -m_Gravity * 1f;
		
		// These are ratios from the real screen to a 1280x720 reference. StatusUIMove recomputes
		// them every frame, so these first values only matter until then. On a 1920x1080 screen
		// both are about 0.667.
		m_ScreenRateX = 1280f / Screen.width;
		m_ScreenRateY = 720f / Screen.height;

		// The range is stored squared so that TargetCheck can compare it with sqrMagnitude without
		// a square root; a range of 30 is stored as 900.
		m_RangeTargetLimitLengthX2 = m_NetManager.m_RangeTargetLimitLength * m_NetManager.m_RangeTargetLimitLength;
		
		yield break;
	}
	/// <summary>
	/// ClearCurrentPlayData replaces this with a new empty AClient rather than setting it to null.
	/// After a clear the reference is therefore still non-null, and the checks on m_Avatar and
	/// m_Cntl in MyCharacterUpdate are what keep an unloaded character idle.
	/// </summary>
	public AClient m_MyClient = new AClient();
	/// <summary>
	/// A second AClient that shows the player in the state popup. SetInventoryModel gives it a
	/// UI-layer copy of the model and the same m_UserCon as m_MyClient, and MyCharacterUpdate runs
	/// CheckAppearance and CheckModelCostumizing on it as well.
	/// </summary>
	public AClient m_InventoryModel = new AClient();
	/// <summary>
	/// Running stat totals keyed by option type. SetMyClientStatusChange keeps them by removing and
	/// re-adding entries as VOT entries are added or removed and as stances change.
	/// </summary>
	public Dictionary<TOType, JInt> m_MyClientStatus = new Dictionary<TOType, JInt>();
	/// <summary>
	/// The VOT entries whose traits are currently counted. SetVotTypeOptionAdd keeps one entry per
	/// key index by reversing and removing an older entry with the same key first.
	/// </summary>
	List<VotStatusValue> m_MyClientVotList = new List<VotStatusValue>();
	/// <summary>
	/// The equipped items whose bonus options count for the current stance; SetItemTypeOptionChange
	/// rebuilds this list.
	/// </summary>
	List<AItem> m_MyClientOptionItemList = new List<AItem>();
	AUserConstructor m_UiSaveConstructor = new AUserConstructor();

    /// <summary>
    /// UIPanelDepthSort sorts this list in place and gives each client's panel a draw depth from
    /// its position in it.
    /// </summary>
    public List<AClient> m_DistanceList = new List<AClient>();

    /// <summary>
    /// Skill trail objects created by CreateTrails. TrailCheck destroys each one and removes it
    /// from the list once it is inactive or already destroyed.
    /// </summary>
    [System.NonSerialized] public List<GameObject> m_Trails = new List<GameObject>();
    /// <summary>
    /// Minimum seconds between two avatar destructions, and between two avatar creations, in
    /// OtherClientsUpdate. With 0.1, at most one of each happens per 0.1 s however many clients are
    /// waiting.
    /// </summary>
    public float m_ModelDestroyLimit = 0.1f;
    public float m_ModelLoadingLimit = 0.1f;
    /// <summary>
    /// Accumulators for those two limits. OtherClientsUpdate advances them by fixedDeltaTime and
    /// resets one after each destruction or successful creation.
    /// </summary>
    float m_ModelDestroyTime = 0f;
    float m_ModelLoadingTime = 0f;

    /// <summary>
    /// Every avatar built by AvatarCreation, kept so that ClearCurrentPlayData can destroy all of
    /// them in one pass.
    /// </summary>
    List<GameObject> m_CreatedOtherAvatars = new List<GameObject>();


    // Management
    UIManager m_UIManager;
    NetworkManager m_NetManager;
    GameNpcTalktManager m_TalkManager;
    GamePopupManager m_PopupManager;
    GameMapManager m_MapManager;
    OptionManager m_OptionManager;
    ChattingManager m_ChattingManager;
    GameFontManager m_FontManager;
    
    
    [HeaderAttribute("GameObjects")]
	[TooltipAttribute( "캐릭터를 추적하는 카메라" )]
    public CmeraController m_Camera;
	/// <summary>
	/// Taken from the joystick by CheckCharming, which counts the main-UI idle time on it.
	/// </summary>
	[System.NonSerialized] public UIBackground m_UIBackground;
	
	/// <summary>
	/// The state popup. It supplies the equipped-item slots for SetItemTypeOptionChange and its own
	/// option values to GetOptionValueAll.
	/// </summary>
	public GamePopupState m_PopupStatus;
	/// <summary>
	/// Ground marker for the player. Movement keeps it under the avatar, and TargetCheck turns it
	/// toward the target or matches the avatar's heading.
	/// </summary>
	public GameObject m_MyClientMark;
    /// <summary>
    /// The skill slot last used by SkillButton. ChangeStance and MountButton reset it to Slot_None.
    /// </summary>
    public SkillSlot m_UseSlotType = SkillSlot.Slot_None;
    /// <summary>
    /// m_HideEffect is passed to every CopyMesh and BeHide call. m_WaterEffect is the ripple prefab
    /// that CheckWater instantiates.
    /// </summary>
    public GameObject m_HideEffect;
    public GameObject m_WaterEffect;

    [TooltipAttribute( "페미나 날개 메테리얼" )]
    public Material m_PheminaWing;
    [TooltipAttribute( "비르 날개 메테리얼" )]
    public Material m_BirrWing;

	// ContentExp
	public UISprite m_EXPbar;
	/// <summary>
	/// While true, SkillButton, MountButton and Setfishing refuse to act; ClearCurrentPlayData
	/// resets it to false.
	/// </summary>
	public bool	m_IsCasting;
	
	public UILabel m_NowDrapExpLabel;
	public TweenAlpha m_NowDrapExpTweenEvent;
	
	public UILabel m_NowDrapGoldLabel;
	public TweenAlpha m_NowDrapGoldTweenEvent;
	
	public UILabel m_EXPLabel;
	public UILabel m_MyGoldLabel;	
	Transform m_BlopShadow;
	AudioSource m_FootSound;
	public float m_ExpPercnet;
	/// <summary>
	/// Written by LevelRefresh. m_PreviousExp is the cumulative total at the previous level,
	/// m_CheckExp is the amount the current level spans, and EXPRefresh combines them into the bar
	/// fill; m_MaxEXP is the current total divided by 10,000.
	/// </summary>
	public long m_MaxEXP = 0;
	public long m_PreviousExp;
	public long m_CheckExp;


    // Skills
    bool m_isCoolTime = false;
    /// <summary>
    /// Global cooldown. SetCoolTimeReSet(true) starts it, and CoolTimeCheck adds fixedDeltaTime
    /// until m_CoolTime passes the UI manager's m_GlobalTime, then clears m_isCoolTime. While the
    /// flag is set, skills, mounting and mount flight are refused.
    /// </summary>
    public float m_CoolTime = 0;
    float m_ScreenRateX;
    float m_ScreenRateY;
    float m_RangeTargetLimitLengthX2;
    /// <summary>
    /// Scratch values shared by CheckWater, CheckMonsterCharming and CheckPetCharming. Each method
    /// writes them before reading them, so nothing carries over from one call to the next.
    /// </summary>
    float m_OthersWaterDeep;
    int m_CharmingIdx;
    float m_CharmingMove;
    float m_CharmingTrans;
    /// <summary>
    /// Recomputed at the start of every SetWeaponAndTrail call. It is true when the armed flag
    /// flipped or a forced change was asked for, and only then are weapons re-armed.
    /// </summary>
    bool m_ArmedChanged;
    /// <summary>
    /// Per-slot scratch for CheckAppearance, reset at the start of each slot iteration.
    /// </summary>
    ACostumeItem m_Eauipitem;
    string m_EquipitemName;
    int m_MeshEffectIdx;


    /// <summary>
    /// Cumulative experience thresholds filled by RequiredEXPDataRead; the list starts with a 0
    /// entry.
    /// </summary>
    private List<long> m_EXPList = new List<long>();


    // Constants
    public EquipSlotType[] m_EquipSlotTypes = 
        new EquipSlotType[] { EquipSlotType.EquipSlotType_Head, EquipSlotType.EquipSlotType_Chest,
                            EquipSlotType.EquipSlotType_Shoulder, EquipSlotType.EquipSlotType_RightHand,
                            EquipSlotType.EquipSlotType_LeftHand, EquipSlotType.EquipSlotType_Back };

    // Configurations 
    EmotionType m_CurrentEmotion = EmotionType.EmotionType_Hello;


    // states
	[NonSerialized] public bool m_WorkingOnMount;	
    /// <summary>
    /// A time stamp taken once at the start of each FixedUpdate. Every delta in that step (move
    /// times, idle-charm timers, last-move stamps) is measured against this single value, so all
    /// clients in one step share the same "now".
    /// </summary>
    double s_LastestFrameWorkTime;
    /// <summary>
    /// Scratch result of CheckPet's step toward the pet's destination.
    /// </summary>
    Vector3 m_CalculatedPetPos;
    /// <summary>
    /// True after a move packet was sent. It lets MyCharacterMove send exactly one Stop when both
    /// input and vertical motion end.
    /// </summary>
    public bool m_PostMoveState;

    // Water Setting
    public float m_WaterHeight = 175f;
    /// <summary>
    /// SetWaterHeight keeps this 0.1 above m_WaterHeight; ripple effects for players and pets are
    /// pinned to this height.
    /// </summary>
    float m_WaveHeight = 175.1f;
    public bool	m_IsTargeting;			// 타겟팅
    public bool	m_AutoAttack;			// 자동공격.//Auto-attack.
    /// <summary>
    /// CheckAutoAttack sets this when it fires the main skill, and AutoAttackedDelay clears it 1.5
    /// s later. This allows at most one auto-attack press per 1.5 s.
    /// </summary>
    public bool m_AutoAttacked;
    /// <summary>
    /// Indicator objects that the targeting, auto-attack and auto-run toggles switch on and off.
    /// </summary>
    public GameObject m_TargetTweenRotation;
    public GameObject m_AttacTweenRotation;
    public GameObject m_RunTweenRotation;
    /// <summary>
    /// Accumulates fixedDeltaTime so that CheckTerrainOver raycasts only once every 5 s.
    /// </summary>
    float m_OnTerrainCheckTime = 0f;

    // 타입변화시 초기 업적 체크타입
    public StanceType m_VotCheckStanceType;

    // Axis, Speed Variables
	[HeaderAttribute("Speed")]
	[TooltipAttribute( "상승하는 속도" )]
	public float m_UpSpeed = 9f * 0.5f;
	/// <summary>
	/// The Lift and Drop states set m_ApplyedGravity to plus m_UpSpeed or minus m_DownSpeed, so
	/// both act as fixed vertical speeds while flying; each defaults to 4.5.
	/// </summary>
	[TooltipAttribute( "하강하는 속도" )]
	public float m_DownSpeed = 9f * 0.5f;

	/// <summary>
	/// Jump adds m_JumpPower to the vertical speed and FlyUp adds m_MountJumpPower. From the
	/// standard -0.633 a jump starts at about 7.57 upward and, at -19 per second, peaks after about
	/// 0.4 s.
	/// </summary>
	[TooltipAttribute( "점프하는 힘" )]
	public float m_JumpPower = 8.2f;
	[TooltipAttribute( "탈것이 점프하는 힘" )]
	public float m_MountJumpPower = 20f;
	/// <summary>
	/// The acceleration per second that GetCurrentGravity integrates. Init derives the standard
	/// speed and limits from it, so a change only affects those constants if it is made before Init
	/// runs.
	/// </summary>
	[TooltipAttribute( "중력" )]
	public float m_Gravity = -19f;


    // Movement
    [System.NonSerialized] public TransState m_TransState = TransState.Land;
    [TooltipAttribute("캐릭터를 움직이기 위한 조이스틱")]
    public NGUI_Joystick m_Joystick;

    /// <summary>
    /// The status sent with each move packet (run, walk, swim or fly). m_RunorWalk remembers the
    /// player's run/walk choice so that landing, dying or ending flight can restore it.
    /// </summary>
    public MoveStatus m_MoveStatusSet = MoveStatus.MoveStatus_Run;
    [System.NonSerialized] public float m_IndependentSpeedRate = 1f;
    /// <summary>
    /// Current vertical speed, positive upward. Jumps add to it, GetCurrentGravity integrates
    /// gravity into it, Hover, Lift and Drop overwrite it, and swimming applies buoyancy to it.
    /// </summary>
    [System.NonSerialized] public float m_ApplyedGravity = 0f;
    float m_StandardGravity = 0f;
    /// <summary>
    /// True while the SetRandomFearDirection coroutine runs, so MyCharacterMove starts only one at
    /// a time.
    /// </summary>
    bool m_isFeared = false;

    /// <summary>
    /// Horizontal direction kept from take-off or from the start of a slide. During Jump it
    /// replaces joystick input unless it is zero.
    /// </summary>
    Vector2 m_Inertia = Vector2.zero;
    Vector2 m_FearDirection = new Vector2();

    float m_LastSlopeY;
    /// <summary>
    /// Angles in degrees against world up. When the input points downhill, ground steeper than
    /// m_SlopLimit starts a slide. When it points uphill, ground between m_SlopLimit and
    /// m_SlideLimit stops horizontal motion, and steeper ground slides. m_MinRuledAngle is the
    /// 90-degree split between the two cases.
    /// </summary>
    float m_SlideLimit = 55f;

    float m_SlopLimit = 45f;
    float m_MinRuledAngle = 90f;

    /// <summary>
    /// Horizontal input for the current step, taken from the joystick, auto-run, fear or zero.
    /// MyCharacterMove scales it by speed later in the step.
    /// </summary>
    Vector2 m_Axis;
    Vector3 m_MoveDirection = new Vector3();
    MoveStatus m_RunorWalk = MoveStatus.MoveStatus_Run;
    /// <summary>
    /// Extra length allowed for the move vector while not standing on ground (19 with default
    /// gravity), so vertical speed is not cut by the horizontal speed cap.
    /// </summary>
    float m_LengthLimitOnGravity;
    /// <summary>
    /// How far the water boundary is above the surface (positive) or below it (negative). CheckSwim
    /// refreshes it after each move.
    /// </summary>
    float m_WaterDeep;
    float standardLimit;

    public bool m_AutoRun;

    #region MonoBehaviors

    /// <summary>
    /// Takes one time stamp for the whole step, then updates the player before the other clients.
    /// Nothing past the time stamp runs until Init has set m_NetManager.
    /// </summary>
    void FixedUpdate()
    {
        s_LastestFrameWorkTime = JTimer.GetNowMeleeTime();

        if (m_NetManager == null)
            return;

        MyCharacterUpdate();

        OtherClientsUpdate();
        CoolTimeCheck();
    }

    /// <summary>
    /// Targeting and trail cleanup run once per rendered frame, not once per physics step.
    /// </summary>
    void Update()
    {
        TargetCheck();
        TrailCheck();
    }

    /// <summary>
    /// LateUpdate runs after every Update, so the panels are placed after avatars have moved in
    /// this frame.
    /// </summary>
    void LateUpdate()
    {
        StatusUIMove();
    }

    #endregion

    #region MyCharacter




    /// <summary>
    /// Runs only when the world is loaded and the player has both an avatar and a character
    /// controller. Movement comes first, so the water check and the status UI use this step's
    /// position. The inventory copy then gets its own appearance pass through the same
    /// pending-change fields.
    /// </summary>
    private void MyCharacterUpdate()
    {
        if (!m_NetManager.m_isWorldLoading)
            return;

        if (m_MyClient == null)
            return;

        if (m_MyClient.m_Avatar == null || m_MyClient.m_Cntl == null)
            return;


        // Required Update
        m_MyClient.CharacterScale();
        m_MyClient.CharacterCCAnim();

        MyCharacterMove();

        CheckWeaponAndTrail(m_MyClient);
        m_MyClient.CharacterSkillAnim();

        // Check Appearance, and etc
        CheckAppearance(m_MyClient);
        CheckModelCostumizing(m_MyClient);
        CheckMount(m_MyClient);

        CheckPet(m_MyClient);
        CheckFly(m_MyClient);
        CheckHide(m_MyClient);
        CheckWater(m_MyClient);

        CheckAppearance(m_InventoryModel);
        CheckModelCostumizing(m_InventoryModel);

        CheckRealFly();

        CheckAutoAttack();

        CheckTerrainOver();

        m_UIManager.MyClientHpUpdateAction();
        m_UIManager.TargetClientHpUpdateAction();
    }

    /// <summary>
    /// Builds the player's avatar once the network side has the client and its skill list, then
    /// wires it into the camera, UI, party, options and server requests. It polls each frame and
    /// stops if the order type falls back to None. On game-server connect or return from an
    /// instance it waits for world loading and sends Order_Game. On instance connect it waits for
    /// the map-loading coroutine and sends Order_Instance. Both paths end by setting
    /// m_isWorldLoading.
    /// </summary>
    public IEnumerator MyCharacterSelect()
    {
        while ( m_NetManager.m_MyClient == null || m_MyClient.m_SkillList1 == null )
        {
            yield return null;

            if ( m_NetManager.m_OrderType == ClientOrderType.None )
                yield break;

        }

        // Null when the model index has no entry or the prefab is missing; the coroutine then ends
        // without an avatar, and MyCharacterUpdate stays idle.
        GameObject characterData = GetModelPrefabData(m_MyClient.m_UserCon);

        if ( characterData == null )
            yield break;

        GameObject characterObject = Instantiate(characterData) as GameObject;
        SetCharacter ( characterObject, true );
		GateChecker gateChecker = characterObject.AddComponent<GateChecker>();
		gateChecker.m_Popupmanager = m_PopupManager;

        m_MyClient.SetAvatar(characterObject);
        m_MyClient.m_ChangedModel = m_MyClient.m_UserCon.MODELIDX;

        ReSizeTargetMark(m_MyClient, m_MyClient.m_TargetScale.x, m_MyClient.m_TargetScale.y);
        
        // A saved flying state is kept only when the stance is 3, the value MountFlyButton and
        // CheckRealFly require for flight. Otherwise flying is cleared both locally and on the
        // server.
        if (m_MyClient.m_UserCon.FLY == 1)
        {
            if (m_MyClient.m_UserCon.STANCE == 3)
            {
                m_MoveStatusSet = MoveStatus.MoveStatus_Fly;
                m_TransState = TransState.Hover;
            }
            else
            {
                m_MyClient.SetFly(false);
                m_NetManager.MyFly(false);
            }
        }

        // An idle watcher for the player that runs until the avatar goes away.
        StartCoroutine(CheckCharming(m_NetManager.m_MyClient));

        // isFirst forces the pet to be built even though m_UserCon.Pet already equals the index
        // being passed.
        PetRemoveOrCreate(m_MyClient, m_MyClient.m_UserCon.Pet, true);

        m_UIManager.m_PartyManager.SetPartyCoroutine(true);

        m_UIManager.SetUserToUiPanel( m_MyClient );
        m_UIManager.TargetUserUICreation( m_MyClient );
        m_UIManager.AClientUICheck();

        
        m_UIManager.SetMainUICharacterChange ((Race)m_MyClient.m_UserCon.RACE, (GENDER) m_MyClient.m_UserCon.GENDER  ); 
        
        m_UIManager.SkillUISetting( m_MyClient );

        m_UIManager.UpdateMyStatus(m_MyClient);

        m_UIManager.SetSectionOnOff(true);
        m_OptionManager.GetMyCharacterDataFile( m_MyClient );
        m_UIManager.SetKeyboardSetting();
        m_TalkManager.MonsterQuestCheck();
        

        m_OptionManager.SetCameraSight();      

        m_UIManager.m_PartyManager.SetMyClient( m_MyClient );

        m_OptionManager.CountrySetting();

        // Each toggle flips its flag, so calling it while the flag is set turns it off; a newly
        // selected character starts with targeting, auto-attack and auto-run off.
        if (m_IsTargeting)
            TargetingOnOff();
        
        if (m_AutoAttack)
            AutoAttackOnOff();

        if ( m_AutoRun )
            AutoRunOnOff();
            
        m_MyClient.SetStatusUpdate( m_MyClient.m_UserCon );

        m_PopupManager.m_GamePopupSkillFunc.SkillUISetting( m_MyClient );

        StartCoroutine( m_UIManager.AutoPotionIEnumerator );

        // The inventory copy is made from the same prefab, and the next MyCharacterUpdate applies
        // its appearance.
        SetInventoryModel ( characterData );

        m_UIManager.ChangeJobToHpbar( (Class)m_MyClient.m_UserCon.ACLASS );

        m_NetManager.m_SelectedGender = m_MyClient.m_UserCon.GENDER;
        m_PopupStatus.GameSetStance( m_MyClient.m_UserCon );
        m_NetManager.StorageList(1, m_MyClient.m_UserCon.UUID);
        m_NetManager.StorageList(2, m_MyClient.m_UserCon.UUID);
        m_NetManager.C2SFriendMemberInfo();
        m_NetManager.C2SBlockMemberInfo();

        m_NetManager.C2SGuildInfo();
        m_NetManager.C2SFamilyInfo();

        // Baseline for StanceChangeVotChange, which moves stance-specific VOT bonuses from this
        // stance to the new one.
        m_VotCheckStanceType = (StanceType)(byte)m_MyClient.m_UserCon.STANCE;


        // Game Server Connect에 대한 콜백 처리
        if (m_NetManager.m_OrderType == ClientOrderType.Order_GameServerConnect ||
            m_NetManager.m_OrderType == ClientOrderType.Order_GameServerReturnFromInstance)
        {
            m_MyClientMark.SetActive(true);
            m_MyClientMark.transform.position = m_MyClient.m_Position;

            // 게임 시작전 필요한 데이터 로딩을 기다리고 로드신을 연출한다.
            yield return StartCoroutine(m_NetManager.CheckWorldLoading(false));

            // Short pauses surround a manual pass over equipment, mount and fly state. That pass
            // is needed here because MyCharacterUpdate does nothing until m_isWorldLoading is set
            // further down.
            yield return new WaitForSeconds(0.1f);

            // 로딩에 시간을 쏟았을 경우, 굳이 기다리지 않아도 되지만 안전성을 더한다.

			CheckAppearance( m_MyClient );
			CheckMount( m_MyClient );
			CheckFly( m_MyClient );

			yield return new WaitForSeconds(0.1f);

			// Stage Entering Confirm
			m_NetManager.ClientOrder(ClientOrderType.Order_Game);

            m_UIManager.SetInfoPopupInit(MainQuestPartyType.Type_Quest);
            
            m_NetManager.m_LoadingFunc.SetLoadingActionEnd();

            m_UIManager.LoadingBarDisplay(false);
            
            yield return new WaitForSeconds(0.1f);

            // From here on, MyCharacterUpdate and avatar creation for other clients start running.
            m_NetManager.m_isWorldLoading = true;
        }
		
		else if (m_NetManager.m_OrderType == ClientOrderType.Order_Instance_Connect)
        {
            // Keeps world updates off until the map-loading coroutine exists, then waits for it to
            // finish before turning them back on.
            while (m_NetManager.m_LoadIngMaps == null)
            {
                m_NetManager.m_isWorldLoading = false;
                yield return null;
            }

            yield return m_NetManager.m_LoadIngMaps;

            yield return null;
            m_NetManager.m_isWorldLoading = true;
            m_NetManager.ClientOrder(ClientOrderType.Order_Instance);

            m_UIManager.SetInfoPopupInit(MainQuestPartyType.Type_Party);
        }
    }

    #endregion

    #region OtherCharacter

    /// <summary>
    /// For each networked entity, one of three things happens: a client marked m_Out is torn down,
    /// a client without an avatar gets one, or a live client is stepped and its pending changes
    /// applied. Teardown and creation are each rate-limited by a shared timer, so a burst of
    /// arrivals or departures is spread over several steps.
    /// </summary>
    private void OtherClientsUpdate()
    {
        m_ModelDestroyTime += Time.fixedDeltaTime;
        m_ModelLoadingTime += Time.fixedDeltaTime;

        foreach (KeyValuePair<int, AClient> iter in m_NetManager.m_Tangibles)
        {
            AClient AC = iter.Value;

            if (AC.m_Out)
            {
                // The timer is shared, so after one teardown the other departing clients wait for
                // the next interval.
                if (m_ModelDestroyTime < m_ModelDestroyLimit)
                    continue;

                // Losing the current target also cancels any trade and turns targeting off.
                if (AC == m_MyClient.m_Target)
                {
                    m_PopupManager.TradeCancel();
                    m_NetManager.DischargedTarget();

                    if (m_IsTargeting)
                        TargetingOnOff();
                }

                m_NetManager.DestroyModelNUI(AC);
                // The key is queued rather than removed, because changing m_Tangibles inside this
                // foreach would break the enumeration.
                m_NetManager.m_DestroyTarget.Enqueue(iter.Key);
                m_ModelDestroyTime = 0f;
            }
            else if (AC.m_Avatar == null)
            {
                if (m_NetManager.m_isWorldLoading == false)
                    continue;

                if (m_ModelLoadingTime < m_ModelLoadingLimit)
                    continue;

                // A creation that throws is skipped without resetting the load timer. The next
                // waiting client is then tried straight away, and this one again on a later step
                // if it still has no avatar.
                try
                {
                    AvatarCreation(AC);
                }
                catch (System.Exception)
                {
                    continue;
                }
                if (AC.m_Avatar == null)
                    continue;


                // An avatar that has character parts but no pending equipment list is set
                // inactive.
                if (AC.m_CharPart != null && AC.m_ChangeEquips == null)
                    AC.m_Avatar.SetActive(false);

                // Seeds the time stamps so that the first movement and idle-charm deltas start
                // from now and not from zero.
                AC.m_LastMoveTime = s_LastestFrameWorkTime;
                AC.m_LastestCharmingTime = s_LastestFrameWorkTime;
                AC.m_LastPetCharmTime = s_LastestFrameWorkTime;

                CheckAppearance(AC);
                CheckModelCostumizing(AC);
                CheckWeaponAndTrail(AC);
                CheckMount(AC);
                CheckFly(AC);
                CheckHide(AC);
                
                m_ModelLoadingTime = 0f;
            }
            else if ( ClientUpdatableCheck ( AC ) )
            {
                
                // Time since this client's previous update, stored for AClient.Update.
                AC.m_MoveDeltaTime = s_LastestFrameWorkTime - AC.m_LastMoveTime;

                CheckWeaponAndTrail(AC);
                AC.Update();

                CheckModelCostumizing(AC);
                CheckMount(AC);
                CheckPet(AC);
                CheckFly(AC);
                CheckHide(AC);
                CheckWater(AC);
                CheckMonsterCharming(AC);

                AC.m_LastMoveTime = s_LastestFrameWorkTime;
            }
        }
    }

    /// <summary>
    /// Returns false for gatherable and static world objects (herbs, ores, gift chests and shrines,
    /// flags, quest statues and collection objects). Once such an object has an avatar,
    /// OtherClientsUpdate never steps it.
    /// </summary>
    public bool ClientUpdatableCheck(AClient _client)
    {
        Race race = (Race)_client.m_UserCon.RACE;

        if (race == Race.Race_Herb || race == Race.Race_Ore ||
            race == Race.Race_GiftChest || race == Race.Race_GiftShrine ||
            race == Race.Race_Flag || race == Race.Race_QuestStoneStatue ||
            race == Race.Race_QuestCollectionObject)
            return false;

        return true;
    }

    /// <summary>
    /// Instantiates the client's model, falling back to Model/DefaultModel, and attaches it. It
    /// then builds the UI panel, party link, NPC quest markers, pet and name tag. Scale and
    /// target-mark size come from m_TargetScale.
    /// </summary>
    public void AvatarCreation(AClient _client)
    {
        if (_client == null)
            return;

        GameObject data = GetModelPrefabData(_client.m_UserCon);

        if (data == null)
            data = Resources.Load<GameObject>("Model/DefaultModel");

        data = Instantiate(data) as GameObject;

        _client.SetAvatar(data);
        _client.m_ChangedModel = _client.m_UserCon.MODELIDX;

        m_CreatedOtherAvatars.Add(data);

        m_UIManager.SetUserToUiPanel( _client );

        GamePartyList _list = m_UIManager.m_PartyManager.GetUIListToUser(_client.m_UserCon.UUID);

        if (_list != null)
            _list.m_MyData.m_Client = _client;
        
        // Quest markers are checked only for non-player entities (PILOT not 1) that the network
        // manager reports as NPCs, and only once the talk manager has its completed-quest list.
        if (_client.m_UserCon.PILOT != 1)
        {
            if (m_NetManager.CheckNpc(_client))
            {
                if (m_TalkManager.m_CompleteQuestList != null)
                    
                    m_TalkManager.SetNpcQuestCheck(_client);
            }
        }

        _client.m_Avatar.transform.localScale = _client.m_TargetScale;
        ReSizeTargetMark(_client, _client.m_TargetScale.x, _client.m_TargetScale.y);

        PetRemoveOrCreate(_client, _client.m_UserCon.Pet, true);

        // Target Name VisibleOn
        m_UIManager.TargetUserUICreation( _client );

        _client.SetStatusUpdate( _client.m_UserCon );
    }

    /// <summary>
    /// Sizes the ground target projectors and the overhead anchor from the m_ModelSize entry of the
    /// ridden mount, or of the current model when there is no mount. With a size entry x of 1.2 and
    /// _size 1, projectors get orthographicSize 1.7, or 1.4 for the player's own mark. farClipPlane
    /// is increased rather than set, by (_height - 1) times the center height, so repeated calls
    /// with _height other than 1 keep adding to it.
    /// </summary>
    public void ReSizeTargetMark(AClient _client, float _size, float _height = 1f)
    {
        int idx = 0;

        if (_client.m_MountChar == null)
            idx = _client.m_ChangedModel;

        else
            idx = _client.m_ChangeMount;

        Vector3 _value;
        if (!m_NetManager.m_GameData.m_ModelSize.TryGetValue(idx, out _value))
            return;

        if (_client.m_BasicPart != null)
        {
            if (_client.m_BasicPart.m_TargetMark != null)
            {
                Projector[] _target = _client.m_BasicPart.m_TargetMark.GetComponentsInChildren<Projector>();

                foreach (Projector _mark in _target)
                {
                    _mark.farClipPlane += (_height - 1f) * _client.m_BasicPart.m_Center.localPosition.y;
                    _mark.orthographicSize = _value.x * _size + 0.5f;
                }
            }

            Vector3 _overHead = _client.m_BasicPart.m_OverHead.localPosition;

            // Unmounted, the anchor height is set to the model height. Mounted, 70% of the mount
            // height is added to the rider's current anchor. Either way 0.5 / _size is added, so a
            // scale of 2 adds 0.25.
            if (_client.m_MountChar == null)
                _overHead.y = _value.y;
            else
                _overHead.y += _value.y * 0.7f;

            _overHead.y += 0.5f / _size;

            _client.m_BasicPart.m_OverHead.localPosition = _overHead;
        }

        if (m_MyClient == null)
            return;

        if (_client == m_MyClient)
        {
            Projector[] _myMarks = m_MyClientMark.GetComponentsInChildren<Projector>();

            foreach (Projector mark in _myMarks)
            {
                mark.farClipPlane += (_height - 1f) * _client.m_BasicPart.m_Center.localPosition.y;
                mark.orthographicSize = _value.x * _size + 0.2f;
            }
        }
    }

    /// <summary>
    /// Replaces the client's avatar with a new instance of the prefab named by its current
    /// MODELIDX, dismounting first. It carries over the parts and the Transport animator value.
    /// m_ChangeEquips is refilled from the equipped list so that CheckAppearance dresses the new
    /// body. The old avatar is destroyed last, after SetSpellAnimation.
    /// </summary>
    public void ChangeModel(AClient _client)
    {
        // Find Original and Change Model
        GameObject original = GetModelPrefabData(_client.m_UserCon);

        // Without a BasicPart on the prefab the swap is abandoned before anything has changed.
        if (original == null || original.GetComponent<BasicPart>() == null)
            return;

        _client.m_ChangedModel = _client.m_UserCon.MODELIDX;
       
        // 현재 상황에 따라 변경.
        _client.SetFly(false);

        // 탈것이라면 .. 내리고 탈것 지운다.
        if (_client.m_MountChar != null)
        {
            // When the player dismounts here, the last non-mount stance is requested again,
            // defaulting to the first stance.
            _client.SetRideOn( false, null );
            
            GameObject trash = _client.m_MountChar;
            Destroy(trash);
            _client.m_MountChar = null;

            // target Mark Resize
            Vector3 _mountScale = _client.m_Avatar.transform.lossyScale;
            ReSizeTargetMark(_client, _mountScale.x, 1f);

            if (_client == m_MyClient)
            {
                // defaultstance 설정..
                if (m_MyClient.m_LastStanceType == StanceType.StanceType_None)
                    m_MyClient.m_LastStanceType = StanceType.StanceType_First;

                ChangeStance(m_MyClient.m_LastStanceType);

            }
        }

        GameObject pole = _client.m_Avatar;

        GameObject data = Instantiate( original ) as GameObject;
        
        Animator anim = data.GetComponent<Animator>();
        
        if ( anim != null )
            anim.SetFloat( "Transport", _client.m_AC.m_Animator.GetFloat( "Transport" ) );
        
        BasicPart _part = data.GetComponent<BasicPart>();
        // Hands the parts over from the old BasicPart before SetAvatar replaces it.
        _part.SucceedingParts(_client.m_BasicPart);

        _client.SetAvatar(data);
        _client.m_ChangeEquips = _client.m_EquipsList;

        

        // 내 캐릭일경우 액션
        if (_client == m_MyClient)
        {
            SetCharacter(data, false);
            // The inventory copy is rebuilt from the new prefab and given the same equipment to
            // apply.
            SetInventoryModel(original);

            m_InventoryModel.m_ChangeEquips = _client.m_EquipsList;

            GateChecker gateChecker = data.AddComponent<GateChecker>();
            gateChecker.m_Popupmanager = m_PopupManager;

            // MountButton sets this when a transformed player asks to mount. After the model
            // reverts, the mount stance is requested here.
            if ( m_MyClient.m_State.m_MountOnTransform )
            {
                ChangeStance( StanceType.StanceType_Third );
                m_MyClient.m_State.m_MountOnTransform = false;
            }
        }

        // 다른이의 모습을 바꿔준다.
        else
            CheckAppearance(_client);

        // 종족 & 성별 변경시 스펠 애니메이션이 변경되지 않는 현상의 수정 ( 변경전 애니메이션으로 그대로 가지고 있음 )
        m_NetManager.SetSpellAnimation(_client);

        Destroy(pole);
    }

    /// <summary>
    /// Resets all per-character state when leaving the current character. It destroys the player,
    /// the inventory copy and every avatar built by AvatarCreation, replaces both AClient objects,
    /// clears the stat tallies and turns off any active toggle. Objects that must stay alive, such
    /// as the shadow and the player mark, are moved to (-10000, 0, -10000) instead of being
    /// destroyed.
    /// </summary>
    public void ClearCurrentPlayData()
    {
        m_MoveStatusSet = MoveStatus.MoveStatus_Run;
        m_VotCheckStanceType = StanceType.StanceType_None;
        m_ApplyedGravity = 0f;
        m_IndependentSpeedRate = 1f;
        m_Joystick.SerCharacterControllCancel();

        if (m_BlopShadow != null)
            m_BlopShadow.position = new Vector3(-10000, 0, -10000);

        if (m_MyClientMark != null)
        {
            m_MyClientMark.SetActive(false);
            m_MyClientMark.transform.position = new Vector3(-10000, 0, -10000);
        }

        m_MyClient.Destroyed( m_NetManager );
        
        if( m_MyClient.m_MyUIPanel != null )
        {
            m_UIManager.PollingDataDelete( m_MyClient );

            m_UIManager.m_TargetDisTance.text = string.Empty;
            
            m_MyClient.m_MyUIPanel = null;
        }

        if ( m_InventoryModel.m_Avatar != null )
            Destroy ( m_InventoryModel.m_Avatar );

        // Fresh objects rather than null, so a non-null reference alone does not show that a
        // character is loaded.
        m_MyClient = new AClient();
        m_InventoryModel = new AClient();
        m_MyClientStatus.Clear();
        m_MyClientVotList.Clear();
        m_UiSaveConstructor = AUserConstructor.NEW();
        m_MyClientOptionItemList.Clear();
        m_TransState = TransState.Land;
        m_ApplyedGravity = m_StandardGravity;

        SetCoolTimeReSet ( false );
        NowDrapExpGoldInit();
        m_IsCasting = false;
        
        // Each toggle flips its flag, so it is called only when the flag is on, which leaves all
        // three off.
        if( m_IsTargeting )
            TargetingOnOff();
            
        if( m_AutoAttack )
            AutoAttackOnOff();

        if ( m_AutoRun )
            AutoRunOnOff();

        m_MaxEXP = 0;
        SetSwitch3DNQuater();


        // Entries may already have been destroyed; Unity's overloaded null check skips them.
        for (int i = 0, iend = m_CreatedOtherAvatars.Count; i < iend;i++ )
        {
            if (m_CreatedOtherAvatars[i] != null)
                Destroy(m_CreatedOtherAvatars[i]);
        }


        m_CreatedOtherAvatars.Clear();
    }

    /// <summary>
    /// Applies a pending equipment list (m_ChangeEquips) to the visible meshes, then commits it as
    /// m_EquipsList and clears the pending field, so the work runs once per change. A client
    /// without character parts just drops the pending list. Each of the six slots takes the first
    /// item whose StoragePos + 1 equals the slot's enum value, and a slot with no item gets its
    /// default look.
    /// </summary>
    public void CheckAppearance(AClient _client)
    {
        if (_client == null)
            return;

        if (_client.m_ChangeEquips == null)
            return;

        
        if (_client.m_CharPart == null)
        {
            _client.m_ChangeEquips = null;
            return;
        }

        for (int i = 0; i < m_EquipSlotTypes.Length; i++)
        {
            m_Eauipitem = null;

            for (int j = 0; j < _client.m_ChangeEquips.Count; j++)
            {
                // Example: an item with StoragePos 3 fills the slot whose enum value is 4.
                if ((int)m_EquipSlotTypes[i] == _client.m_ChangeEquips[j].StoragePos + 1)
                {
                    m_Eauipitem = _client.m_ChangeEquips[j];
                    break;
                }
            }

            m_EquipitemName = null;
            m_MeshEffectIdx = 0;

            if (m_Eauipitem != null)
            {
                m_EquipitemName = GetItemPath(_client, m_Eauipitem.ItemIdx, m_EquipSlotTypes[i]);
                m_MeshEffectIdx = m_Eauipitem.EffectIdx;
            }

            else
                m_EquipitemName = GetItemPath(_client, 0, m_EquipSlotTypes[i]);

            ChangeAppearance(_client, m_EquipitemName, m_EquipSlotTypes[i], m_MeshEffectIdx);
        }

        // This is the size of the previous list. When that list was empty and WEAPONSTANCE is 0,
        // the weapon and trail are removed. Otherwise arming is reapplied as a forced change, so
        // newly equipped weapons are attached.
        int eqcount = _client.m_EquipsList.Count;
        _client.m_EquipsList = _client.m_ChangeEquips;
        _client.m_ChangeEquips = null;

        // 아이템을 모두 해제하였을 경우 무기 & 트레일을 없애줌
		if ( eqcount == 0 && _client.m_UserCon.WEAPONSTANCE == 0 )
            SetWeaponAndTrail(_client, false );

        // 아이템 목록 셋팅이 끝난 뒤 무기 & 트레일을 다시 셋팅함
        else
            SetWeaponAndTrail(_client, _client.m_State.m_isArmed, 0, true);
    }

    /// <summary>
    /// Turns a costume item index into a Resources path under Items/, using the race and gender
    /// column of the costume row. GENDER 2 picks the female column, and any unlisted race uses the
    /// Haroo male column. It returns null for index 0, an unknown item or an empty name, and
    /// ChangeAppearance replaces null with the slot default.
    /// </summary>
    private string GetItemPath(AClient _client,int _itemIndex, EquipSlotType _slot)
    {
        DB_ItemCostume _item;

        if (_itemIndex == 0 || !m_NetManager.m_GameData.m_CostumeData.TryGetValue(_itemIndex, out _item))
            return null;

        string itemName = null;

        switch ((Race)_client.m_UserCon.RACE)
        {
            case Race.Race_Haroo:
            case Race.Race_CorruptedHaroo:
                if (_client.m_UserCon.GENDER == 2)
                    itemName = _item.Haroo_FeMale;
                else
                    itemName = _item.Haroo_Male;
                break;

            case Race.Race_Turk:
            case Race.Race_CorruptedTurk:
                if (_client.m_UserCon.GENDER == 2)
                    itemName = _item.Turk_FeMale;
                else
                    itemName = _item.Turk_Male;
                break;

            case Race.Race_Human:
            case Race.Race_CorruptedHuman:
                if (_client.m_UserCon.GENDER == 2)
                    itemName = _item.Human_Female;
                else
                    itemName = _item.Human_Male;
                break;

            default:
                itemName = _item.Haroo_Male;
                break;
        }

        if (itemName == null || itemName == string.Empty )
            return null;

        // 양손무기 결정.
        if (itemName.Contains("/"))
        {
            if( _slot == EquipSlotType.EquipSlotType_RightHand)
                itemName = itemName.Split('/')[0];
            
            if (_slot == EquipSlotType.EquipSlotType_LeftHand)
                itemName = itemName.Split('/')[1];
        }

        return ExtensionTools.StringAppend("Items/", itemName);
    }

    /// <summary>
    /// Loads the item prefab, falling back to the slot default when the path is null or the load
    /// fails, and copies its skinned meshes onto the matching CharacterPart renderers. If the
    /// prefab has an Animator on a bone whose name matches one of the character's bones, its
    /// controller is copied onto that bone. On the wing root it also becomes the client's wing
    /// animator.
    /// </summary>
    private void ChangeAppearance(AClient _client, string itemName, EquipSlotType _slot, int _effectIdx)
    {
        if (itemName == null)
            itemName = GetDefaultItemPath(_client, _slot);

        GameObject item = Resources.Load<GameObject>(itemName);

        if (item == null)
        {
            itemName = GetDefaultItemPath(_client, _slot);
            item = Resources.Load<GameObject>(itemName);
        }

        SkinnedMeshRenderer[] _mesh = item.GetComponentsInChildren<SkinnedMeshRenderer>();

        CharacterPart _target = _client.m_CharPart;

        switch (_slot)
        {
            case EquipSlotType.EquipSlotType_Head:

                _client.CopyMesh( _target.m_Head, _mesh[0] , 0 , m_HideEffect );

                // The empty head item counts as no helmet, which lets CheckModelCostumizing show
                // the hair again.
                if ( itemName == "Items/equip_Empty" )
                    _client.m_CharPart.m_HeadEquiped = false;
                else
                    _client.m_CharPart.m_HeadEquiped = true;

                CheckModelCostumizing ( _client );

                break;

            case EquipSlotType.EquipSlotType_Chest:

                _client.CopyMesh( _target.m_Chest, _mesh[0], 0, m_HideEffect);
                break;

            case EquipSlotType.EquipSlotType_Shoulder:

                _client.CopyMesh( _target.m_Shoulder, _mesh[0], 0, m_HideEffect);
                break;

            case EquipSlotType.EquipSlotType_RightHand:

                // Copies as many meshes as both sides have. With two weapon renderers and a
                // one-mesh item, one mesh is copied and the second renderer is blanked with
                // equip_Empty by the loop below.
                int _mainWeponCount = _target.m_MainWeapon.Count > _mesh.Length ? _mesh.Length : _target.m_MainWeapon.Count;

                for (int i = 0; i < _mainWeponCount; i++)
                    _client.CopyMesh( _target.m_MainWeapon[i], _mesh[i], _effectIdx, m_HideEffect);

                // 적어진 스킨Mesh를 비워준다.
                for (int j = 0, jend = _target.m_MainWeapon.Count - _mainWeponCount; j < jend; j++)
                {
                    SkinnedMeshRenderer emptymesh = Resources.Load<SkinnedMeshRenderer>("Items/equip_Empty");
                    _client.CopyMesh( _target.m_MainWeapon[_mainWeponCount + j], emptymesh, 0, m_HideEffect);
                }

                break;

            case EquipSlotType.EquipSlotType_LeftHand:

                int _subWeponCount = _target.m_SubWeapon.Count > _mesh.Length ? _mesh.Length : _target.m_SubWeapon.Count;
                
                for (int i = 0; i <_subWeponCount; i++)
                    _client.CopyMesh( _target.m_SubWeapon[i], _mesh[i], _effectIdx, m_HideEffect);

                // 적어진 스킨Mesh를 비워준다.
                for (int j = 0, jend = _target.m_SubWeapon.Count - _subWeponCount; j < jend; j++)
                {
                    SkinnedMeshRenderer emptymesh = Resources.Load<SkinnedMeshRenderer>("Items/equip_Empty");
                    _client.CopyMesh( _target.m_SubWeapon[_subWeponCount + j], emptymesh, 0, m_HideEffect);
                }
                break;

            case EquipSlotType.EquipSlotType_Back:
                _client.CopyMesh( _target.m_Back, _mesh[0], 0, m_HideEffect);
                break;

            default:
                break;
        }

        Animator _wingAnim = item.GetComponentInChildren<Animator>();

		if ( _wingAnim == null )
			return;
		
        Transform _clientBone;

        // Bones are looked up by the hash of their name, so the item's animated bone must have the
        // same name as the character's bone.
        if (_target.m_AllBones.TryGetValue(_wingAnim.name.GetHashCode(), out _clientBone))
        {
            Animator _boneAnim = _clientBone.GetComponent<Animator>();

			if ( _boneAnim == null )
				_boneAnim = _clientBone.gameObject.AddComponent<Animator>();
            
			_boneAnim.runtimeAnimatorController = _wingAnim.runtimeAnimatorController;

			if ( _clientBone == _target.m_WingRoot )
				_client.m_AC.SetWingAnimator( _boneAnim );
		}
		
    }

    /// <summary>아이템 장착 초기화시 봉황이 들어가야하나 비어있으면 들어갈 봉황이 없으므로 원래 외형으로 돌림</summary>
    private string GetDefaultItemPath(AClient _client, EquipSlotType _slot)
    {
        // Only the chest has a race-and-gender default body; any other slot, race or gender gives
        // Items/equip_Empty. A Turk female, for example, gets Items/equip_tfBody, and a Human male
        // gets Items/equip_mmBody.
        string itemName = "Items/equip_";
        string OutwardPath = null;
        
        switch (_slot)
        { 
            case EquipSlotType.EquipSlotType_Chest://몸통
                OutwardPath = "Body";
                break;

            default:
                return "Items/equip_Empty";

        }
        
        switch (_client.m_UserCon.RACE)
        {
            case (int)Race.Race_Haroo:
            case (int)Race.Race_CorruptedHaroo:
                itemName += "h";
                break;
            case (int)Race.Race_Turk:
            case (int)Race.Race_CorruptedTurk:
                itemName += "t";
                break;
            case (int)Race.Race_Human:
            case (int)Race.Race_CorruptedHuman:
                itemName += "m";
                break;
            default:
                return "Items/equip_Empty";
        }

        switch (_client.m_UserCon.GENDER)
        {
            case (int)GENDER.GENDER_MALE:
                itemName += "m";
                break;
            case (int)GENDER.GENDER_FEMALE:
                itemName += "f";
                break;
            default:
                return "Items/equip_Empty";
        }

        return itemName + OutwardPath;
    }

    /// <summary>
    /// Arms or disarms the client's weapons and spawns skill trails. A client without character
    /// parts falls back to model-based trails in SetTrail. For each equipped item at StoragePos 3
    /// or 4 a trail chain is looked up for the skill, and the weapon is re-armed only when the
    /// armed flag changed or _forcedChange is set.
    /// </summary>
    public void SetWeaponAndTrail(AClient _client, bool _armed, int skillIdx = 0, bool _forcedChange = false )
    {
        if (_client.m_CharPart == null)
        {
            SetTrail(_client, skillIdx);
            return;
        }


        m_ArmedChanged = false;

        if (_client.m_State.m_isArmed != _armed || _forcedChange )
        {
            m_ArmedChanged = true;
            _client.m_State.m_isArmed = _armed;
        }
        
        Dictionary<int, DB_ItemCostume> data = m_NetManager.m_GameData.m_CostumeData;
        Dictionary<long, DB_TrailChain> chain = m_NetManager.m_GameData.m_TrailChain;

        // Example key: skill 3, race 2 and gender 1 give 3,000,000,210. An item 12 at StoragePos 3
        // then adds 120,000 and 1, so the lookup uses 3,000,120,211; at StoragePos 4 it ends in 2
        // instead.
        long chainKey = skillIdx * 1000000000L + _client.m_UserCon.RACE * 100 + _client.m_UserCon.GENDER * 10;

        ACostumeItem _item;
        
        for (int i = 0, iend = _client.m_EquipsList.Count; i<iend; i++)
        {
            _item = _client.m_EquipsList[i];

            if (_item.StoragePos == 3)
            {
                if (_item.ItemIdx == 0)
                    continue;

                DB_TrailChain _trailChain;

                if (skillIdx > 0 && chain.TryGetValue(chainKey + (_item.ItemIdx * 10000) + 1, out _trailChain))
                    CreateTrails(_trailChain, _client, _client.m_CharPart.m_RWeaponRoot);

                if (m_ArmedChanged == false)
                    continue;

                DB_ItemCostume _itemCos;

                if (!data.TryGetValue(_item.ItemIdx, out _itemCos))
                    continue;

                _client.ArmWeapon(_itemCos.Kind, _armed, true, _forcedChange);

            }
            else if (_item.StoragePos == 4)
            {
                if (_item.ItemIdx == 0)
                    continue;

                DB_TrailChain _trailChain;
                if (skillIdx > 0 && chain.TryGetValue(chainKey + (_item.ItemIdx * 10000) + 2, out _trailChain))
                    CreateTrails(_trailChain, _client, _client.m_CharPart.m_LWeaponRoot);

                if (m_ArmedChanged == false)
                    continue;

                DB_ItemCostume _itemCos;
                if (!data.TryGetValue(_item.ItemIdx, out _itemCos))
                    continue;

                _client.ArmWeapon(_itemCos.Kind, _armed, false, _forcedChange);
            }
        }

    }

    /// <summary>
    /// Model-based trails for entities without character parts. The key is skillIdx * 10,000,000 +
    /// MODELIDX * 10, plus 1 for the first trail root or 2 for the second; skill 3 on model 21
    /// looks up 30,000,211 and 30,000,212.
    /// </summary>
    void SetTrail(AClient _client, int skillIdx)
    {
        if (skillIdx == 0)
            return;

        if (_client.m_BasicPart == null)
            return;

        if (_client.m_BasicPart.m_TrailRoot1 == null && _client.m_BasicPart.m_TrailRoot2 == null)
            return;

        DB_TrailChain _trailChain;

        long chainKey = skillIdx * 10000000L + _client.m_UserCon.MODELIDX * 10;

        // trailchain 1
        if (m_NetManager.m_GameData.m_TrailChain.TryGetValue(chainKey + 1, out _trailChain))
            CreateTrails(_trailChain, _client, _client.m_BasicPart.m_TrailRoot1);

        // trailchain 2
        if (m_NetManager.m_GameData.m_TrailChain.TryGetValue(chainKey + 2, out _trailChain))
            CreateTrails(_trailChain, _client, _client.m_BasicPart.m_TrailRoot2);
    }

    /// <summary>
    /// Builds one trail per non-null setting: an object at StartPos under the hand, a child at
    /// EndPos, and an XWeaponTrail spanning the two. Start and end times are divided by 1 + HASTE,
    /// so with haste 0.25 a start time of 0.5 s becomes 0.4 s. Each object goes into m_Trails so
    /// that TrailCheck can clean it up.
    /// </summary>
    void CreateTrails(DB_TrailChain trailChain, AClient _client, Transform hand)
    {
        if (hand == null)
            return;

        for (int i = 0, iend = trailChain.TRAILs.Length; i < iend; i++)
        {
            DB_TrailSetting _trail = trailChain.TRAILs[i];

            if (_trail == null)
                continue;

            GameObject trailOBj = new GameObject();
            GameObject point = new GameObject();

            trailOBj.transform.parent = hand;
            trailOBj.transform.localPosition = _trail.StartPos;
            trailOBj.transform.localEulerAngles = Vector3.zero;

            point.transform.parent = trailOBj.transform;
            point.transform.localPosition = _trail.EndPos;


            Xft.XWeaponTrail weaponTrail = trailOBj.AddComponent<Xft.XWeaponTrail>();
            weaponTrail.SkillTrail = true;
            weaponTrail.MyColor = _trail.color;
            weaponTrail.StartTime = _trail.StartTime;
            weaponTrail.EndTime = _trail.EndTime;
            weaponTrail.MaxFrame = _trail.MaxFrame;
            weaponTrail.MyMaterial = _trail.material;
            weaponTrail.PointStart = trailOBj.transform;
            weaponTrail.PointEnd = point.transform;

            weaponTrail.StartTime = weaponTrail.StartTime / (1f + (float)_client.m_UserCon.HASTE.GetFloat() );
            weaponTrail.EndTime = weaponTrail.EndTime / ( 1f + (float)_client.m_UserCon.HASTE.GetFloat() );

            m_Trails.Add(trailOBj);
        }
    }

    /// <summary>
    /// The model is rebuilt only when the applied model index differs from the one in the user
    /// data.
    /// </summary>
    public void CheckModel(AClient _client)
    {
        if (_client.m_ChangedModel == _client.m_UserCon.MODELIDX)
            return;

        ChangeModel(_client);
    }

    /// <summary>
    /// Applies hair, and for player characters also hair colour, face, face colour and feature, but
    /// only when the value differs from what the parts last applied. A head item hides the hair by
    /// applying hair 0. Without a head item, non-player entities are forced to hair kind 1.
    /// </summary>
    public void CheckModelCostumizing(AClient _client)
    {

        if (_client.m_CharPart == null)
            return;

        if (_client.m_CharPart.m_HeadEquiped)
        {
            if (_client.m_CharPart.m_ChangedHair != 0)
            {
                _client.m_CharPart.m_ChangedHair = 0;
                ChangeModelCostumizing(_client, ModelCostumizingType.Hair, 0);
            }
        }
        else
        {
            if (_client.m_UserCon.PILOT != 1)
                _client.m_UserCon.HairKind = 1;
            
            if (_client.m_CharPart.m_ChangedHair != _client.m_UserCon.HairKind)
            {
                _client.m_CharPart.m_ChangedHair = _client.m_UserCon.HairKind;
                ChangeModelCostumizing(_client, ModelCostumizingType.Hair, _client.m_UserCon.HairKind);
            }
        }

        // The remaining customisation applies only to player characters (PILOT 1).
        if (_client.m_UserCon.PILOT != 1)
            return;

        if (_client.m_CharPart.m_ChangedHairColor != _client.m_UserCon.HairColorKind)
        {
            _client.m_CharPart.m_ChangedHairColor = _client.m_UserCon.HairColorKind;
            ChangeModelCostumizing(_client, ModelCostumizingType.HairColor, _client.m_UserCon.HairColorKind);
        }

        if (_client.m_CharPart.m_ChangedFace != _client.m_UserCon.FaceKind)
        {
            _client.m_CharPart.m_ChangedFace = _client.m_UserCon.FaceKind;
            ChangeModelCostumizing(_client, ModelCostumizingType.Face, _client.m_UserCon.FaceKind);
        }

        if (_client.m_CharPart.m_ChangedFaceColor != _client.m_UserCon.FaceColorKind)
        {
            _client.m_CharPart.m_ChangedFaceColor = _client.m_UserCon.FaceColorKind;
            ChangeModelCostumizing(_client, ModelCostumizingType.FaceColor, _client.m_UserCon.FaceColorKind);
        }

        if (_client.m_CharPart.m_ChangedFeature != _client.m_UserCon.FeatureKind)
        {
            _client.m_CharPart.m_ChangedFeature = _client.m_UserCon.FeatureKind;
            ChangeModelCostumizing(_client, ModelCostumizingType.Feature, _client.m_UserCon.FeatureKind);
        }
   }

    /// <summary>
    /// Looks up the resource for one customisation in m_Costumize with the key modelIdx * 100,000 +
    /// 1,000 * type + index. A MODELIDX of 0 is replaced by the base race/gender model. For model
    /// 21, a type whose value is 1 and index 3 the key is 2,101,003. Hair and face copy a mesh from
    /// Items/, hair colour parses the value as an HTML colour after a #, and face colour and
    /// feature do nothing here.
    /// </summary>
    public void ChangeModelCostumizing(AClient _client, ModelCostumizingType _type, int _idx)
    {
        int modelIdx = _client.m_UserCon.MODELIDX;

        if (modelIdx == 0)
            modelIdx = GetOriginalModelIndex(_client.m_UserCon);
        
        long costKey = modelIdx * 100000L + 1000 * (int)_type + _idx;
        string itemName;
        
        if ( m_NetManager.m_GameData.m_Costumize.TryGetValue(costKey, out itemName) )
        {
            switch (_type)
            {
                case ModelCostumizingType.Hair:
                    GameObject hair = Resources.Load<GameObject>("Items/" + itemName);
                    if (hair == null)
                        break;

                    SkinnedMeshRenderer hairmesh = hair.GetComponentInChildren<SkinnedMeshRenderer>();

                    _client.CopyMesh(_client.m_CharPart.m_Hair, hairmesh, 0, m_HideEffect);

                    // Reapplied after the mesh swap so that the new hair mesh takes the current
                    // colour.
                    _client.m_CharPart.ApplyHairColor();

                    break;

                case ModelCostumizingType.HairColor:

                    Color _hairColor;

                    if (!ColorUtility.TryParseHtmlString("#"+itemName , out _hairColor))
                        break;

                    _client.m_CharPart.m_TargetHairColor = _hairColor;

                    _client.m_CharPart.ApplyHairColor();

                    break;

                case ModelCostumizingType.Face:
                    GameObject correctedFace = Resources.Load<GameObject>("Items/" + itemName);
                    if (correctedFace == null)
                        break;

                    SkinnedMeshRenderer facemesh = correctedFace.GetComponentInChildren<SkinnedMeshRenderer>();
                    _client.CopyMesh(_client.m_CharPart.m_Face, facemesh, 0, m_HideEffect);
                    break;

                case ModelCostumizingType.FaceColor:

                    break;

                case ModelCostumizingType.Feature:

                    break;
            }
        }
    }

    /// <summary>
    /// Applies a pending mount change for player characters. m_ChangeMount below 0 means nothing is
    /// pending, 0 means dismount, and a positive value is a mount id. The field is reset to -1 at
    /// the end, but a failed lookup returns before that, so the attempt repeats on the next check.
    /// </summary>
    public void CheckMount(AClient _client)
    {
        if (_client == null)
            return;

        if (_client.m_UserCon.PILOT != 1)
            return;

        if (_client.m_ChangeMount < 0)
            return;

        if (_client.m_ChangeMount == 0)
        {
            if (_client.m_MountChar == null)
            {
                // mount clear
                _client.m_ChangeMount = -1;
                return;
            }
            _client.SetRideOn( false, null );

            GameObject trash = _client.m_MountChar;
            Destroy(trash);
            _client.m_MountChar = null;

            Vector3 _mountScale = _client.m_Avatar.transform.lossyScale;
            ReSizeTargetMark(_client, _mountScale.x, 1f);

        }
        else
        {
            if (_client.m_MountChar != null)
            {
                _client.SetRideOn( false, null );

                GameObject trash = _client.m_MountChar;
                Destroy(trash);
            }

            DB_MountData _data;
            // Mount ids are looked up with 1,000,000 added (mount 5 uses key 1,000,005), then
            // mapped through the model index to a prefab under Model/.
            if (!m_NetManager.m_GameData.m_MountData.TryGetValue(_client.m_ChangeMount + 1000000, out _data))
                return;

            DB_ModelData _newMounted;

            if (!m_NetManager.m_GameData.m_ModelNameData.TryGetValue(_data.m_ModelIdx, out _newMounted))
                return;

            GameObject newMount = GetModelPrefabData("Model/" + _newMounted.m_Name);

            if (newMount == null)
                return;

            newMount = Instantiate(newMount) as GameObject;
            
            //Mount UI Scale
            newMount.transform.localScale = new Vector3(_data.m_ScaleX, _data.m_ScaleY, _data.m_ScaleZ);

            _client.SetRideOn(true, newMount);

            _client.m_MountChar = newMount;

            // target Mark Resize
            ReSizeTargetMark(_client, _data.m_ScaleX, _data.m_ScaleY);

            MountPart _mountPart = _client.m_MountChar.GetComponent<MountPart>();

            if (_mountPart.m_MountWing != null)
            {
                // The wing material follows CAMPKIND: 2 uses the Phemina material, 1 uses the Birr
                // material, and any other value keeps the prefab's own.
                if (_client.m_UserCon.CAMPKIND == 2 && _mountPart.m_MountWing != null)
                    SetMountWingColor(_mountPart.m_MountWing, m_PheminaWing);
                else if (_client.m_UserCon.CAMPKIND == 1 && _mountPart.m_MountWing != null)
                    SetMountWingColor(_mountPart.m_MountWing, m_BirrWing);

                if (_client.m_State.m_IsFly)
                    _mountPart.m_MountWing.SetActive(true);
                
                Xft.XWeaponTrail[] _wTrail = _mountPart.m_MountWing.GetComponents<Xft.XWeaponTrail>();

                for (int i = _wTrail.Length - 1; i > -1; i--)
                    Destroy(_wTrail[i]);
            }

			// The player's mount is put on the same layer 9 that SetCharacter gives the player's
			// avatar.
			if ( _client == m_MyClient )
			{
				Transform[] _target = newMount.GetComponentsInChildren<Transform>();
				foreach ( Transform _phi in _target )
					_phi.gameObject.layer = 9;

				if ( m_MyClient.m_UserCon.FLY == 1 )
					m_MyClient.m_AC.SetTransport( Transport.Fly );
			}
        }

        _client.m_ChangeMount = -1;
    }

    /// <summary>
    /// Puts the material on the wing's skinned mesh and tints the wing's trails with the material's
    /// _TintColor.
    /// </summary>
    void SetMountWingColor(GameObject _wing, Material _material)
    {
        SkinnedMeshRenderer _wingMesh = _wing.GetComponentInChildren<SkinnedMeshRenderer>();

        _wingMesh.sharedMaterial = _material;

        Xft.XWeaponTrail[] _wTrail = _wing.GetComponents<Xft.XWeaponTrail>();

        Color _c = _material.GetColor("_TintColor");

        for (int i = 0; i < _wTrail.Length; i++)
            _wTrail[i].MyColor = _c;
    }

    /// <summary>
    /// Makes an active pet follow its owner. When the pet is more than 3 units away, its
    /// destination becomes a point 2 units to the owner's left. A zero destination means the pet is
    /// idle. On arrival the destination is cleared and Moving is set to 0.
    /// </summary>
    public void CheckPet(AClient _client)
    {
        if (_client == null)
            return;

        if (_client.m_UserCon.PILOT != 1)
            return;
        
        if (_client.m_Pet == null)
            return;

        if (_client.m_Pet.Char == null)
            return;

        if (!_client.m_Pet.Char.activeSelf)
            return;

        float _distance = Vector3.Distance(_client.m_Avatar.transform.position, _client.m_Pet.Char.transform.position);

        if (_distance > 3f)
        {
            _client.m_Pet.Destination = _client.m_Avatar.transform.position - (_client.m_Avatar.transform.right * 2f);

            // The destination is never lower than 0.3 below the water height.
            if (_client.m_Pet.Destination.y < m_WaterHeight - 0.3f)
                _client.m_Pet.Destination.y = m_WaterHeight - 0.3f;

            _client.m_Pet.AC.SetFloat("Moving", 1f);
        }

        if (_client.m_Pet.Destination == Vector3.zero)
        {
            CheckWater(_client.m_Pet);
            CheckPetCharming(_client);
            return;
        }

    
        if( _client == m_MyClient )
        {
            Vector2 currentXZ = new Vector2( _client.m_Pet.Char.transform.position.x, _client.m_Pet.Char.transform.position.z );
            Vector2 destXZ = new Vector2( _client.m_Pet.Destination.x, _client.m_Pet.Destination.z );
            // The player's pet moves only in X and Z, at the owner's velocity, and RefreshPetPos
            // then places it using the water height. Other clients' pets move straight toward the
            // destination in 3D.
            Vector2 resultXZ = Vector2.MoveTowards( currentXZ, destXZ, _client.m_Velocity * Time.fixedDeltaTime );
            
            m_CalculatedPetPos.x = resultXZ.x;
            m_CalculatedPetPos.y = _client.m_Pet.Destination.y;
            m_CalculatedPetPos.z = resultXZ.y;
            
            _client.RefreshPetPos( m_CalculatedPetPos , m_WaterHeight );
        }
        
        else
            m_CalculatedPetPos = Vector3.MoveTowards( _client.m_Pet.Char.transform.position, _client.m_Pet.Destination, _client.m_Velocity * Time.fixedDeltaTime );

        // Arrival is judged on X and Z only, because the player's pet takes its height directly
        // from the destination.
        if ( m_CalculatedPetPos.x == _client.m_Pet.Destination.x && m_CalculatedPetPos.z == _client.m_Pet.Destination.z )
        {
            if ( _client != m_MyClient )
                _client.RefreshPetPos( _client.m_Pet.Destination , m_WaterHeight );

            _client.m_Pet.Destination = Vector3.zero;
            _client.m_Pet.AC.SetFloat("Moving", 0f);
        }
        
        else
        {
            if ( _client != m_MyClient )
            {
                _client.m_Pet.Char.transform.position = m_CalculatedPetPos;
            }


            Vector3 fVector = _client.m_Pet.Destination - m_CalculatedPetPos;

            if (fVector.x != 0 || fVector.z != 0)
                _client.m_Pet.Char.transform.rotation = Quaternion.LookRotation(new Vector3(fVector.x, 0f, fVector.z));
        }

        CheckWater(_client.m_Pet);
        CheckPetCharming(_client);
    }

    /// <summary>
    /// For player characters, index 0 removes an existing pet. Otherwise a new pet is built when
    /// isFirst is set or the index differs from m_UserCon.Pet. Pet data is keyed as index +
    /// 2,000,000 (pet 4 uses key 2,000,004). The pet's collider is removed, and the pet starts
    /// hidden while the owner is flying.
    /// </summary>
    public void PetRemoveOrCreate(AClient _client, int _petIdx, bool isFirst = false)
    {
        if (_client.m_UserCon.PILOT != 1)
            return;

        if (_petIdx == 0 && _client.m_Pet.Char != null)
        {
            Destroy(_client.m_Pet.Char);
            _client.m_Pet.Char = null;
            _client.m_Pet.AC = null;
            _client.m_Pet.Destination = Vector3.zero;
        }

        else if (isFirst || _client.m_UserCon.Pet != _petIdx)
        {
            if (_client.m_Pet.Char != null)
            {
                Destroy(_client.m_Pet.Char);
            }

            DB_MountData _data;
            if (!m_NetManager.m_GameData.m_MountData.TryGetValue(_petIdx + 2000000, out _data))
                return;

            DB_ModelData _newmodel;

            if (!m_NetManager.m_GameData.m_ModelNameData.TryGetValue(_data.m_ModelIdx, out _newmodel))
                return;

            GameObject pet = GetModelPrefabData("Model/" + _newmodel.m_Name);

            if (pet == null)
                return;

            pet = Instantiate(pet) as GameObject;
            pet.transform.localScale = new Vector3(_data.m_ScaleX, _data.m_ScaleY, _data.m_ScaleZ);

            Destroy(pet.GetComponent<Collider>());

            _client.m_Pet.Char = pet;
            _client.m_Pet.AC = pet.GetComponent<Animator>();

            _client.ResetPetPos( m_WaterHeight );

            if ( _client.m_UserCon.FLY == 1 )
                pet.SetActive( false );
        }

        return;
    }

    /// <summary>
    /// BeHide is called only when the requested hide state differs from the current one.
    /// </summary>
    public void CheckHide(AClient _client)
    {
        if (_client.m_State.m_ChangeHide == _client.m_State.m_IsHide)
            return;

        _client.BeHide( _client.m_State.m_ChangeHide , m_HideEffect );
    }

    /// <summary>
    /// Shows a ripple effect while the client's position is more than 0.1 below the water height
    /// and pins the ripple to the wave height. When the client leaves the water, the particles are
    /// stopped and the effect is destroyed 3 s later.
    /// </summary>
    public void CheckWater(AClient _client)
    {
        m_OthersWaterDeep = _client.m_Position.y - m_WaterHeight;

        if (m_OthersWaterDeep > -0.1f)
        {
            if (_client.m_WaterEffect != null)
            {
                _client.m_WaterEffect.GetComponentInChildren<ParticleSystem>().Stop();
                Destroy(_client.m_WaterEffect.gameObject, 3f);
                _client.m_WaterEffect = null;
            }
        }
        else
        {
            if (_client.m_WaterEffect == null)
            {
                _client.m_WaterEffect = Instantiate<GameObject>(m_WaterEffect).transform;
                _client.m_WaterEffect.parent = _client.m_Avatar.transform;
                _client.m_WaterEffect.localPosition = Vector3.zero;
            }
            Vector3 _wavePosition = _client.m_WaterEffect.position;
            _wavePosition.y = m_WaveHeight;
            _client.m_WaterEffect.position = _wavePosition;
        }
    }

    /// <summary>
    /// Same rule as the client version, measured from the pet's own transform.
    /// </summary>
    public void CheckWater(PetPart _pet)
    {
        m_OthersWaterDeep = _pet.Char.transform.position.y - m_WaterHeight;

        if (m_OthersWaterDeep > -0.1f)
        {
            if (_pet.WaterEffect != null)
            {
                _pet.WaterEffect.GetComponentInChildren<ParticleSystem>().Stop();
                Destroy(_pet.WaterEffect.gameObject, 3f);
                _pet.WaterEffect = null;
            }
        }
        else
        {
            if (_pet.WaterEffect == null)
            {
                _pet.WaterEffect = Instantiate<GameObject>(m_WaterEffect).transform;
                _pet.WaterEffect.parent = _pet.Char.transform;
                _pet.WaterEffect.localPosition = Vector3.zero;
            }
            Vector3 _wavePosition = _pet.WaterEffect.position;
            _wavePosition.y = m_WaveHeight;
            _pet.WaterEffect.position = _wavePosition;
        }
    }

    /// <summary>
    /// Brings the local flight flag in line with m_UserCon.FLY and toggles the mount wing and pet
    /// through CleintFly. For the player it also switches the mount-jump button, and ending flight
    /// restores run/walk and land movement. Other clients only get their Transport animation
    /// changed.
    /// </summary>
    void CheckFly(AClient _client)
    {
        if (_client.m_UserCon.FLY == 1 && !_client.m_State.m_IsFly)
        {
            _client.m_State.m_IsFly = true;
            
            CleintFly( _client, true );

            if (_client == m_MyClient)
                m_UIManager.MountJumpButtonSetting( true );
            else
                _client.m_AC.SetTransport(Transport.Fly);
        }
        else if (_client.m_UserCon.FLY == 0 && _client.m_State.m_IsFly)
        {
            _client.m_State.m_IsFly = false;

            CleintFly(_client, false);

            if (_client == m_MyClient)
            {
                m_UIManager.MountJumpButtonSetting(false);
                
                m_MoveStatusSet = m_RunorWalk;
                m_TransState = TransState.Land;
            }
            else
                _client.m_AC.SetTransport(Transport.Walk);
        }
    }

    /// <summary>
    /// Acts only on a mounted client with a MountPart. It shows or hides the wing, raises or lowers
    /// the overhead anchor by 0.7, and hides the pet while flying. The anchor is shifted rather
    /// than set, so calls must alternate between true and false, which CheckFly's m_IsFly flag
    /// ensures.
    /// </summary>
    void CleintFly(AClient _client, bool isFly)
    {
        if (_client.m_MountChar == null)
            return;

        MountPart _part = _client.m_MountChar.GetComponent<MountPart>();

        if (_part == null)
            return;

        if (_part.m_MountWing != null)
            _part.m_MountWing.SetActive(isFly);


        if (_client.m_BasicPart != null)
        {
            Vector3 overheadpoint = _client.m_BasicPart.m_OverHead.localPosition;

            if (isFly)
                overheadpoint.y += 0.7f;
            else
                overheadpoint.y -= 0.7f;

            _client.m_BasicPart.m_OverHead.localPosition = overheadpoint;
        }

        if (_client.m_Pet.Char != null)
        {
            _client.m_Pet.Char.SetActive(!isFly);
            _client.ResetPetPos( m_WaterHeight );
        }
    }

    /// <summary>
    /// Every 5 s, casts a ray upward from the player against the ground mask. A hit means the
    /// avatar is below the ground surface, so it is moved to the hit point.
    /// </summary>
    void CheckTerrainOver()
    {
        m_OnTerrainCheckTime += Time.fixedDeltaTime;

        if (m_OnTerrainCheckTime < 5f)
            return;

        m_OnTerrainCheckTime = 0f;

        RaycastHit _rh;
        Vector3 _v3 = m_MyClient.m_Avatar.transform.position;

        if (!Physics.Raycast(_v3, Vector3.up, out _rh, 1000f, 1024)) // 1024, Ground
            return;

        // Vertical speed is reset so that the speed built up while under the ground does not carry
        // over.
        m_ApplyedGravity = m_StandardGravity;
        m_MyClient.ForceMove(_rh.point);
    }

    /// <summary>
    /// Runs for monsters only (PILOT 2 with an NPC index from 1 to 999,999), at most every 2 s.
    /// While the animator is idle (Index 100, not moving, Transport 0), an idle time grows from a
    /// random start of 0.1 to 10 s. Once it passes 30 s the animation is reset with ActType.None.
    /// From a start of 7 s, that happens after about 24 more idle seconds.
    /// </summary>
    public void CheckMonsterCharming(AClient _client)
    {
        if (_client.m_UserCon.PILOT != 2 || _client.m_NPCIdx >= 1000000 || _client.m_NPCIdx <= 0)
            return;

        if (s_LastestFrameWorkTime - _client.m_LastestCharmingTime < 2d)
            return;

        Animator _anim = _client.m_AC.m_Animator;

        m_CharmingIdx = _anim.GetInteger("Index");
        m_CharmingMove = _anim.GetFloat("Moving");
        m_CharmingTrans = _anim.GetFloat("Transport");

        if (m_CharmingIdx == 100 && m_CharmingMove == 0f && m_CharmingTrans == 0f)
        {
            if (_client.m_MonsterCharmTime == 0)
                _client.m_MonsterCharmTime = UnityEngine.Random.Range(0.1f, 10f);

            _client.m_MonsterCharmTime += s_LastestFrameWorkTime - _client.m_LastestCharmingTime;
        }
        else
        {
            _client.m_MonsterCharmTime = 0d;
        }

        if (_client.m_MonsterCharmTime > 30d)
        {
            _client.m_AC.SetAnim(ActType.None);
            _client.m_MonsterCharmTime = 0d;
        }

        _client.m_LastestCharmingTime = s_LastestFrameWorkTime;
    }

    /// <summary>
    /// The same idle timer for the pet, with its own time stamp. Once it passes 30 s, the pet
    /// animator is set to Index 9 and sIndex1 3.
    /// </summary>
    public void CheckPetCharming(AClient _client)
    {
        if (!_client.m_Pet.Char.activeSelf)
            return;

        if (s_LastestFrameWorkTime - _client.m_LastPetCharmTime < 2d)
            return;

        Animator _anim = _client.m_Pet.AC;

        m_CharmingIdx = _anim.GetInteger("Index");
        m_CharmingMove = _anim.GetFloat("Moving");

        if (m_CharmingIdx == 100 && m_CharmingMove == 0f)
        {
            if (_client.m_PetCharmTime == 0)
                _client.m_PetCharmTime = UnityEngine.Random.Range(0.1f, 10f);

            _client.m_PetCharmTime += s_LastestFrameWorkTime - _client.m_LastPetCharmTime;
        }
        else
        {
            _client.m_PetCharmTime = 0d;
        }

        if (_client.m_PetCharmTime > 30d)
        {
            _anim.SetInteger("Index", 9);
            _anim.SetInteger("sIndex1", 3);
            _client.m_PetCharmTime = 0d;
        }

        _client.m_LastPetCharmTime = s_LastestFrameWorkTime;
    }

    /// <summary>
    /// While a skill is active, its extra option decides the arming: 1 arms, 2 disarms and 3 flips
    /// the current state. A skill without an entry arms, and any other value does nothing.
    /// </summary>
    public void CheckWeaponAndTrail(AClient _client)
    {
        if (_client.m_CurrentSkillIdx > 0)
        {
            DB_SpellExtraOption _extraOption;

            if (m_NetManager.m_GameData.m_SpellExtraOption.TryGetValue(_client.m_CurrentSkillIdx, out _extraOption))
            {
                switch (_extraOption.Arme)
                {
                    case 1:
                        SetWeaponAndTrail(_client, true, _client.m_CurrentSkillIdx);
                        break;

                    case 2:
                        SetWeaponAndTrail(_client, false, _client.m_CurrentSkillIdx);
                        break;

                    case 3:
                        SetWeaponAndTrail(_client, !_client.m_State.m_isArmed, _client.m_CurrentSkillIdx);
                        break;
                }
            }
            else
                SetWeaponAndTrail(_client, true, _client.m_CurrentSkillIdx);
        }
    }

    /// <summary>
    /// Sets a client's velocity from its user data for the new move status. Walk and swim use
    /// WALKSPEED; run, forced return and fear use RUNSPEED; fly uses FLYSPEED; stop and sit leave
    /// it unchanged. Any status other than stop or sit cancels a work animation, and MOVESTATUS 9
    /// ends working unless the new status is sit.
    /// </summary>
    public void SwitchingSpeed(AClient _client, MoveStatus _status)
    {
        if (_client.m_UserCon.MOVESTATUS == 9 && _status != MoveStatus.MoveStatus_Sit)
            _client.Working(false, WorkType.ing);
        
        // Casting to object makes this a reference comparison that ignores any == overload on
        // AClient; only other clients get their Transport animation set here.
        if ((object)_client != (object)m_MyClient)
        {
            if (_status == MoveStatus.MoveStatus_Swim)
                _client.m_AC.SetTransport(Transport.Swim);
            else if ( _status == MoveStatus.MoveStatus_Walk || _status == MoveStatus.MoveStatus_Run)
                _client.m_AC.SetTransport(Transport.Walk);
        }
        if ( _status != MoveStatus.MoveStatus_Stop && _status != MoveStatus.MoveStatus_Sit )
            _client.m_AC.Cancel( AnimType.Work );
		switch (_status)
		{
			case MoveStatus.MoveStatus_Walk:
				
			case MoveStatus.MoveStatus_Swim:
			
				_client.m_Velocity = _client.m_UserCon.WALKSPEED.GetFloat();
				break;
				
			case MoveStatus.MoveStatus_Run:
				
			case MoveStatus.MoveStatus_ForceReturn:
			
			case MoveStatus.MoveStatus_Fear:
				
				_client.m_Velocity = _client.m_UserCon.RUNSPEED.GetFloat();
				break;
				
			case MoveStatus.MoveStatus_Fly:
				
				_client.m_Velocity = _client.m_UserCon.FLYSPEED.GetFloat();
				break;
				
		}
    }
    #endregion

    #region Script Api

    /// <summary>
    /// Reads EXP.csv from persistentDataPath and builds cumulative totals. The list starts at 0,
    /// and each line adds its fourth semicolon-separated field, so rows of 100 and 200 give 0, 100
    /// and 300. The last element after splitting on line breaks is skipped, which drops the empty
    /// piece after a trailing newline.
    /// </summary>
    IEnumerator RequiredEXPDataRead()
    {
        string path = Application.persistentDataPath + "/CSV/EXP.csv";
        long zeroValue = 0;
        m_EXPList.Add( zeroValue );

        string[] csvStrings = File.ReadAllText(path).Replace("\r", string.Empty).Split('\n');
        
        
        for ( int i = 0; i < csvStrings.Length - 1; i++ )
        {
            string[] splitData = csvStrings[i].Split( ';' );
            
            Debug.Log( string.Empty + splitData[1] + "," + splitData[3] );
            
            zeroValue += long.Parse( splitData[3] );
            m_EXPList.Add( zeroValue );
        }
        
        
        yield break;
    }
    #endregion

    /// <summary>
    /// Empties both gain labels and stops their fade tweens.
    /// </summary>
    public void NowDrapExpGoldInit()
    {
        m_NowDrapExpLabel.text = string.Empty;
        m_NowDrapExpTweenEvent.enabled = false;

        m_NowDrapGoldLabel.text = string.Empty;
        m_NowDrapGoldTweenEvent.enabled = false;
    }
    /// <summary>
    /// Shows a gain with group separators, such as +1,234, and restarts the fade tween from the
    /// beginning. A zero gain leaves the label as it is.
    /// </summary>
    public void NowDrapExp(long _exp)
    {
        if (_exp == 0)
            return;

        m_NowDrapExpLabel.text = ExtensionTools.StringAppend("+", string.Format("{0:n0}", _exp));
        m_NowDrapExpTweenEvent.ResetToBeginning();
        m_NowDrapExpTweenEvent.Play(true);
    }

    public void NowDrapGold(long _gold)
    {
        if (_gold == 0)
            return;

        m_NowDrapGoldLabel.text = ExtensionTools.StringAppend("+", string.Format("{0:n0}", _gold));
        m_NowDrapGoldTweenEvent.ResetToBeginning();
        m_NowDrapGoldTweenEvent.Play(true);
    }

    /// <summary>
    /// The fill shows progress within the current level. With m_PreviousExp 1,000, m_CheckExp 500
    /// and 1,250 experience, the bar is 0.5 and the label reads XP : 50.00%. Experience below the
    /// previous threshold is shown as 0.
    /// </summary>
    public void EXPRefresh()
    {
        long _curExp = m_MyClient.m_UserCon.EXP.GetRealValue();
        float Exp = ( _curExp - (float)m_PreviousExp ) / m_CheckExp;
        m_ExpPercnet = Exp * 100;

        if (m_ExpPercnet < 0f)
        {
            Exp = 0f;
            m_ExpPercnet = 0f;
        }

        m_EXPbar.fillAmount = Exp;

        m_EXPLabel.text = ExtensionTools.StringAppend( "XP : ", string.Format( "{0:f2}", m_ExpPercnet ), "%" );
	}
		
    
    /// <summary>
    /// Does nothing when no gold label is assigned.
    /// </summary>
    public void GoldReFresh(long _gold)
    {
        if (m_MyGoldLabel == null)
            return;
        
        m_MyGoldLabel.text = string.Format("{0:n0}",_gold);
    }

    /// <summary>
    /// Reads the cumulative thresholds for the previous and current level from m_Exp. m_PreviousExp
    /// is the previous one (0 if missing), m_CheckExp is the difference, and m_MaxEXP is the
    /// current total divided by 10,000 with integer division. Totals of 1,000 and 1,500 give
    /// m_CheckExp 500 and m_MaxEXP 0.
    /// </summary>
    public void LevelRefresh( int _level )
    {
        long _checkExp;
		
        if (m_NetManager.m_GameData.m_Exp.TryGetValue((int)(_level - 1), out _checkExp))
            m_PreviousExp = _checkExp;
        else
            m_PreviousExp = 0;
        
        _checkExp = 0;
        if (m_NetManager.m_GameData.m_Exp.TryGetValue((int)_level, out _checkExp))
        {
            m_CheckExp = _checkExp - m_PreviousExp;
            m_MaxEXP = _checkExp/ 10000;
        }
        else
        {
            m_CheckExp = 0;
            m_MaxEXP = 0;
        }
    }
		//퀵슬롯, 캐릭터명령(isCommand)
		public void CharacterManagerKeyCode()
		{
			// 캐릭터 명령
			// 채팅 입력창 enter
			if (m_ChattingManager.m_ChatTextUIInput.GetEnter())
				return;
			if (m_ChattingManager.m_WhisperUIInput.GetEnter())
				return;
			//팝업창 오픈시 명령차단
			if( m_PopupManager.m_OpenPopup != null )
				return;
			// Keys 1 to 5 fire the main skill and skills 1 to 4; because of the else-if chain, at
			// most one of them fires per call.
			if (Input.GetKeyDown(KeyCode.Alpha1))
			{
				SkillButton0();
			}
			else if (Input.GetKeyDown(KeyCode.Alpha2))
			{
				SkillButton1();
			}
			else if (Input.GetKeyDown(KeyCode.Alpha3))
			{
				SkillButton2();
			}
			else if (Input.GetKeyDown(KeyCode.Alpha4))
			{
				SkillButton3();
			}
			else if (Input.GetKeyDown(KeyCode.Alpha5))
			{
				SkillButton4();
			}

			if (Input.GetKeyDown(KeyCode.Mouse2))
			{
				AutoRunOnOff();
			}
			if (Input.GetKeyDown(KeyCode.Space))
			{
				JumpButton();
			}
			// F1 swaps between the first and second stance; any other stance, such as stance 3, is
			// left alone.
			if (Input.GetKeyDown(KeyCode.F1))
			{
				StanceType stance = (StanceType)m_MyClient.m_UserCon.STANCE;

				if (stance == StanceType.StanceType_First)
				{
					ChangeStance(StanceType.StanceType_Second);
				}
				else if (stance == StanceType.StanceType_Second)
				{
					ChangeStance(StanceType.StanceType_First);
				}
			}
			if (Input.GetKeyDown(KeyCode.F2))
			{
				MountButton();
			}
			// F3 and F4 act on both press and release. LiftButton and DropButton toggle against
			// Hover, so holding the key climbs or descends and releasing it returns to Hover.
			if (Input.GetKeyDown(KeyCode.F3))
			{
				LiftButton();
			}
			if (Input.GetKeyUp(KeyCode.F3))
			{
				LiftButton();
			}
			if (Input.GetKeyDown(KeyCode.F4))
			{
				DropButton();
			}
			if (Input.GetKeyUp(KeyCode.F4))
			{
				DropButton();
			}
			if (Input.GetKeyDown(KeyCode.F5))
			{
				MountFlyButton();
			}
		}

    #region Others
    public void SetCoolTimeReSet( bool _isBool )
    {
        m_CoolTime = 0;
        m_isCoolTime = _isBool;
    }

    /// <summary>
    /// Counts only while the cooldown flag is on, and only while a client object exists.
    /// </summary>
    void CoolTimeCheck()
    {
        if (m_MyClient == null)
            return;

        if( !m_isCoolTime )
            return;

        m_CoolTime += Time.fixedDeltaTime;

        if (m_CoolTime > m_UIManager.m_GlobalTime)
            m_isCoolTime = false;
    }

    /// <summary>
    /// Before sending the skill request, checks the global cooldown, casting, fishing mode,
    /// TypeToSpellObject for the slot (true shows a not-available message) and the button's own
    /// cooldown. The slot actually used is recorded in m_UseSlotType.
    /// </summary>
    public void SkillButton( SkillSlot _slotType )
    {
        if( m_isCoolTime )
            return;

        if ( m_IsCasting )
            return;

        if( m_UIManager.m_FishingOnOff )
        {
            m_UIManager.SystemMentClient( ClientLogType.Type_fishingModeMotAttack );
            return;
        }

        if ( m_UIManager.TypeToSpellObject( _slotType ) )
        {
            m_UIManager.SystemMentClient( ClientLogType.Type_NotYetAvailable );
            return;
        }

        GameSkillButtonEvent _button = m_UIManager.GetSpellButton( _slotType );

        if ( _button == null )
            return;

        if ( !_button.GetButtonCoolDownCheck() )
            return;
        
        m_UseSlotType = _slotType;
        m_NetManager.SkillButton( m_MyClient, ( byte )_slotType );
    }

    public void SkillButton0()
    {
        SkillButton( SkillSlot.Slot_Main );
    }

    public void SkillButton1()
    {
        SkillButton( SkillSlot.Slot_Skill_1 );
    }

    public void SkillButton2()
    {
        SkillButton( SkillSlot.Slot_Skill_2 );
    }

    public void SkillButton3()
    {
        SkillButton( SkillSlot.Slot_Skill_3 );
    }

    public void SkillButton4()
    {
        SkillButton( SkillSlot.Slot_Skill_4 );
    }

    /// <summary>
    /// Requests a stance change from the server unless the character is dead. The first and second
    /// stances are refused when TypeToSpellObject reports the stance slot, and the third when it
    /// reports the mount slot. Asking for the third stance turns auto-attack off before that check.
    /// </summary>
    public void ChangeStance( StanceType _type )
    {
        if ( m_MyClient == null )
            return;

        switch ( _type )
        {
            case StanceType.StanceType_First:
			
            case StanceType.StanceType_Second:
                if ( m_UIManager.TypeToSpellObject( SkillSlot.Slot_Stance ) )
                    return;

                break;
			
            case StanceType.StanceType_Third:
                m_AutoAttack = false;
            
                if ( m_UIManager.TypeToSpellObject( SkillSlot.Slot_Mount ) )
                    return;

                break;
        }

        m_UseSlotType = SkillSlot.Slot_None;

        // A dead character sends nothing, but a request for stance 3 has already cleared
        // m_AutoAttack by this point.
        if ( m_MyClient.Live != CharacterStatus.CharacterStatus_Dead )
            m_NetManager.ChangeClientStance( ( byte )_type );
    }

    /// <summary>
    /// Ignored while in stance 3, while flying, or when the character is already in the first
    /// stance.
    /// </summary>
    public void ChangeStanceFirst()
    {
        StanceType _nowStance = ( StanceType )( byte )m_MyClient.m_UserCon.STANCE;

        if( _nowStance == StanceType.StanceType_Third )
            return;

        if (m_MyClient.m_State.m_IsFly)
            return;

        if( _nowStance != StanceType.StanceType_First)
            ChangeStance(StanceType.StanceType_First);
    }
			
    /// <summary>
    /// Same rules as ChangeStanceFirst, for the second stance.
    /// </summary>
    public void ChangeStanceSecond()
    {
        StanceType _nowStance = ( StanceType )( byte )m_MyClient.m_UserCon.STANCE;

        if( _nowStance == StanceType.StanceType_Third )
            return;

        if (m_MyClient.m_State.m_IsFly)
            return;

        if( _nowStance != StanceType.StanceType_Second)
            ChangeStance(StanceType.StanceType_Second);
    }
    #endregion

    #region 0914
    /// <summary>
    /// Passes the flag to the joystick's SetIsCharacterControll, clears auto-run and auto-attack on
    /// death, and puts movement back on land at the saved run/walk setting.
    /// </summary>
    public void CharacterDie(bool _isDie)
    {
        m_Joystick.SetIsCharacterControll(_isDie);

        if (_isDie)
        {
            m_AutoRun = false;
            m_AutoAttack = false;
        }

        m_MoveStatusSet = m_RunorWalk;
        m_TransState = TransState.Land;

        // 애니메이션이 초기화 안되는 버그가 있어서 추가 해봅니다.
        m_MyClient.m_AC.SetTransport(Transport.Walk);

    }

    /// <summary>
    /// Sends the revive mode for the popup's left button: Type_NowPos sends 3, Type_StartPosition
    /// sends 1, and Type_WayPointIdx sends 2 with the return point. Type_QuitType leaves the party,
    /// but only inside an instance.
    /// </summary>
    public void RevivePopupLeftButton()		// Revive
    {
        if (m_MyClient == null || m_MyClient.m_Avatar == null)
            return;

        switch (m_UIManager.m_RevivePopup.m_LeftButtonType)
        {
            case ClientReviveType.Type_NowPos:
                m_NetManager.ClientRevive(3, 0);
                break;

            case ClientReviveType.Type_QuitType:
                
                if (m_NetManager.m_OrderType == ClientOrderType.Order_Instance)
                    m_NetManager.m_PartyManager.PartyQuit();

                break;

            case ClientReviveType.Type_StartPosition:
                m_NetManager.ClientRevive(1, 0);
                break;

            case ClientReviveType.Type_WayPointIdx:
                m_NetManager.ClientRevive(2, (int)m_MyClient.m_ReturnPointType);
                break;
        }
    }

    /// <summary>
    /// Same mapping as RevivePopupLeftButton, read from the popup's right button type.
    /// </summary>
    public void RevivePopupRightButton()
    {
        if (m_MyClient == null || m_MyClient.m_Avatar == null)
            return;

        switch (m_UIManager.m_RevivePopup.m_RightButtonType)
        {
            case ClientReviveType.Type_NowPos:
                m_NetManager.ClientRevive(3, 0);
                break;

            case ClientReviveType.Type_QuitType:
                if (m_NetManager.m_OrderType == ClientOrderType.Order_Instance)
                    m_NetManager.m_PartyManager.PartyQuit();

                break;

            case ClientReviveType.Type_StartPosition:
                m_NetManager.ClientRevive(1, 0);
                break;

            case ClientReviveType.Type_WayPointIdx:
                m_NetManager.ClientRevive(2, (int)m_MyClient.m_ReturnPointType);
                break;
        }
    }

    /// <summary>
    /// Blocked while flying in stance 3 and during automatic fishing; the remaining conditions are
    /// in CheckJumpPossible.
    /// </summary>
    public void JumpButton()
    {
        if (m_MyClient.m_UserCon.STANCE == 3 && m_MyClient.m_State.m_IsFly)
            return;

        if( m_UIManager.m_FishingOnOff )
        {
            if( m_PopupManager.m_FishingManage.m_IsAutoFishing )
            {
                m_UIManager.SystemMentClient( ClientLogType.Type_AutomaticFishing );
                return;
            }
        }

        Jump(m_JumpPower);
    }

    /// <summary>
    /// Mounting works only outside battle. A transformed player first sends a VOT cancel and
    /// reverts to the race/gender model locally; ChangeModel then sees m_MountOnTransform and
    /// requests the mount stance. An untransformed player requests stance 3 directly. Manual
    /// fishing is ended first, while automatic fishing, casting and the cooldown refuse the
    /// request.
    /// </summary>
    public void MountButton()
    {
        if (m_MyClient.m_UserCon.STANCE == 3 && m_MoveStatusSet == MoveStatus.MoveStatus_Fly)
            return;

        m_UseSlotType = SkillSlot.Slot_None;

		if (m_isCoolTime)
			return;


		if (m_IsCasting)
		{
			m_UIManager.SystemMentClient( ClientLogType.Type_NotBoard );
			return;
		}

		if( m_UIManager.m_FishingOnOff )
		{
			if( m_PopupManager.m_FishingManage.m_IsAutoFishing )
			{
				m_UIManager.SystemMentClient(ClientLogType.Type_FishingNotBoard );
				return;
			}
			else
			{
                if (!m_IsCasting)
                    m_PopupManager.SetFishingState(FishingState.FISHING_end);
			}
		}
		
		
		if (!m_MyClient.m_State.m_IsBattle)
		{
			if ( isTransFormed ( m_MyClient ) )
			{
				m_MyClient.m_State.m_MountOnTransform = true;
				m_NetManager.C2SVOTCancel( m_MyClient, 13000001 );
				// 서버에서 되돌아온다.
				m_MyClient.m_UserCon.MODELIDX = GetOriginalModelIndex( m_MyClient.m_UserCon );
				ChangeModel( m_MyClient );
			}
			
			else
				ChangeStance(StanceType.StanceType_Third);

            return;
        }
    }

    /// <summary>
    /// Toggles mounted flight. When already flying it lands through DropButton. Taking off needs
    /// stance 3, a mount with a MountPart, no cooldown, no instance, no battle, free movement and
    /// no vertical speed while swimming. Take-off then runs FlyUp and tells the server.
    /// </summary>
    public void MountFlyButton()
    {
        if (m_MyClient.m_UserCon.CSTATUS == 2)
            return;

        if (m_isCoolTime)
            return;

        if (m_MyClient.m_UserCon.STANCE != 3)
            return;

        #region Update Check
        if (m_MyClient.m_MountChar == null)
            return;

        MountPart _mount = m_MyClient.m_MountChar.GetComponent<MountPart>();
        if (_mount == null)
            return;

        if (m_NetManager.m_OrderType == ClientOrderType.Order_Instance)
            return;
        #endregion

        // 날고 있는 중이라면 착륙함
        if (m_MoveStatusSet == MoveStatus.MoveStatus_Fly)
        {
            DropButton();
            return;
        }


        // Fly Check
        if (m_MyClient.m_State.m_IsBattle)
            return;

        if (m_MyClient.m_State.CNmove)
            return;

        if (m_TransState == TransState.Swim && m_ApplyedGravity != 0)
            return;

        // Action
        m_MoveStatusSet = MoveStatus.MoveStatus_Fly;
        // m_MoveStatusSet is switched before FlyUp, so the move packets sent during the climb
        // already carry the fly status.
        StartCoroutine(FlyUp());
        m_NetManager.MyFly(true);

        // 이것때문에 나는 순간 무브 스테이트가 두번 전송됨 
        m_MyClient.m_IsFlyPacketSend = true;
    }

    /// <summary>
    /// State machine for descending. From Hover it starts a Drop that CheckFlyEnd watches; a press
    /// during Drop or the take-off Jump returns to Hover. From any other state except Lift, flight
    /// ends at once.
    /// </summary>
    public void DropButton()
    {
        if (m_MyClient.m_UserCon.STANCE != 3 || !m_MyClient.m_State.m_IsFly)
            return;

        // Fly Off Check
        if (m_TransState == TransState.Hover)
        {
            m_TransState = TransState.Drop;
            StartCoroutine(CheckFlyEnd());
        }
        else if (m_TransState == TransState.Drop || m_TransState == TransState.Jump)
        {
            m_TransState = TransState.Hover;
        }
        else
        {
            if (m_TransState == TransState.Lift)
                return;

            m_MoveStatusSet = m_RunorWalk;
            m_MyClient.m_AC.SetTransport(Transport.Walk);

            m_NetManager.MyFly(false);
        }
    }

    /// <summary>
    /// Toggles between Hover and Lift; any other state ignores the press.
    /// </summary>
    public void LiftButton()
    {
        if (m_MyClient.m_UserCon.STANCE != 3 || !m_MyClient.m_State.m_IsFly)
            return;

        if (m_TransState == TransState.Hover)
            m_TransState = TransState.Lift;
        else if (m_TransState == TransState.Lift)
            m_TransState = TransState.Hover;
    }

    /// <summary>
    /// Returns to Hover from climbing or descending.
    /// </summary>
    public void FlyCancelButton()
    {
        if (m_TransState == TransState.Lift || m_TransState == TransState.Drop)
            m_TransState = TransState.Hover;
    }

    /// <summary>
    /// Index of the base model for a race and gender: race 2 with gender 1 gives 21.
    /// GetModelPrefabData and ChangeModelCostumizing use it when MODELIDX is 0, and isTransFormed
    /// treats any other MODELIDX as a transformation.
    /// </summary>
    public int GetOriginalModelIndex( AUserConstructor _usercon )
    {
        return _usercon.RACE * 10 + _usercon.GENDER;
    }
    
    public bool isTransFormed(AClient _client)
    {
        int modelIndex = GetOriginalModelIndex(_client.m_UserCon);

        if ( _client.m_UserCon.MODELIDX == modelIndex)
            return false;

        return true;
    }

    /// <summary>
    /// Returns true only when the fishing request was sent. While in stance 3 it instead asks for
    /// the last ground stance, sets m_WorkingOnMount and returns false.
    /// </summary>
    public bool Setfishing()
    {
        if (m_MyClient == null)
            return false;

        if (m_IsCasting)
        {
            m_UIManager.SystemMentClient(ClientLogType.Type_NotFish);
            return false;
        }

        if (m_MyClient.m_UserCon.STANCE == 3)
        {
            if (m_MyClient.m_LastStanceType == StanceType.StanceType_None)
                m_MyClient.m_LastStanceType = StanceType.StanceType_First;

            ChangeStance(m_MyClient.m_LastStanceType);
            m_WorkingOnMount = true;
            return false;
        }

        m_NetManager.FishingSpell(m_MyClient, 10000006);
        return true;
    }

    /// <summary>
    /// Flips targeting and shows or hides its indicator to match.
    /// </summary>
    public void TargetingOnOff()
    {
        m_IsTargeting = !m_IsTargeting;

        if (m_IsTargeting)
            m_TargetTweenRotation.SetActive(true);
        else
            m_TargetTweenRotation.SetActive(false);
    }

    /// <summary>
    /// Without a loaded client it forces the flag and the indicator off. A dead character cannot
    /// toggle it.
    /// </summary>
    public void AutoRunOnOff()
    {
        if (m_MyClient == null || m_MyClient.m_UserCon == null)
        {
            m_AutoRun = false;
            m_RunTweenRotation.SetActive(false);
            return;
        }

        if (m_MyClient.Live == CharacterStatus.CharacterStatus_Dead)
            return;

        m_AutoRun = !m_AutoRun;

        if (m_AutoRun)
            m_RunTweenRotation.SetActive(true);
        else
            m_RunTweenRotation.SetActive(false);
    }

    /// <summary>
    /// Same rules as auto-run, and the toggle is also refused in stance 3.
    /// </summary>
    public void AutoAttackOnOff()
    {
        if (m_MyClient == null || m_MyClient.m_UserCon == null)
        {
            m_AutoAttack = false;
            m_AttacTweenRotation.SetActive(false);
            return;
        }

        if (m_MyClient.m_UserCon.STANCE == 3)
            return;

        if (m_MyClient.Live == CharacterStatus.CharacterStatus_Dead)
            return;

        m_AutoAttack = !m_AutoAttack;

        if (m_AutoAttack)
            m_AttacTweenRotation.SetActive(true);
        else
            m_AttacTweenRotation.SetActive(false);
    }

    /// <summary>
    /// Presses the main skill at most once per 1.5 s while auto-attack is on and the character is
    /// not in stance 3.
    /// </summary>
    void CheckAutoAttack()
    {
        if (m_AutoAttack)
        {
            if (m_MyClient.m_UserCon.STANCE == 3)
                return;

            if (m_AutoAttacked)
                return;

            m_AutoAttacked = true;

            SkillButton0();

            // The flag is cleared by name through Invoke, so AutoAttackedDelay must keep that
            // exact name.
            Invoke("AutoAttackedDelay", 1.5f);
        }
    }

    void AutoAttackedDelay()
    {
        m_AutoAttacked = false;
    }
    #endregion

    #region KeyBoards
    // 안녕 버튼
    public void SayHiButton()
    {
        SendEmotion(EmotionType.EmotionType_Hello);
    }

    // 앉기 버튼
    public void SitDownButton()
    {
        if (m_MyClient.m_UserCon.MOVESTATUS == (byte)MoveStatus.MoveStatus_Sit)
        {
            m_NetManager.ClientMove(MoveStatus.MoveStatus_Stop);
        }
        else SendEmotion(EmotionType.EmotionType_Sit);
    }

    // 대화 버튼
    public void TalkButton()
    {
        SendEmotion(EmotionType.EmotionType_Talking);
    }

    // 흥분 버튼
    public void CharmingButton()
    {
        SendEmotion(EmotionType.EmotionType_Lovely);
    }

    // 화남 버튼
    public void angerButton()
    {
        SendEmotion(EmotionType.EmotionType_Angry);
    }

    // 춤 버튼
    public void DanceButton()
    {
        SendEmotion(EmotionType.EmotionType_Dance);
    }

    /// <summary>
    /// The potion button is shown only outside stance 3.
    /// </summary>
    private void MainUIOn()
    {
        m_PopupManager.m_keyboardButton.SetActive(true);

        if (m_MyClient.m_UserCon.STANCE != 3)
            m_PopupManager.m_PotionButton.SetActive(true);
    }

    /// <summary>
    /// Nothing is sent without user data or when CSTATUS is 2, the same value that also blocks
    /// jumps and mount flight.
    /// </summary>
    public void SendEmotion(EmotionType _type)
    {
        if (m_MyClient == null)
            return;

        if (m_MyClient.m_UserCon == null)
            return;

        if (m_MyClient.m_UserCon.CSTATUS == 2)
            return;

        m_NetManager.C2SEmotion((int)_type);
    }

    /// <summary>
    /// Sends the current emotion and moves to the next enum value. It wraps to Hello at Charming or
    /// End and jumps from Sit to Talking, so taps never send Sit or Charming.
    /// </summary>
    public void MyCharacterTouch()
    {
        SendEmotion(m_CurrentEmotion);

        m_CurrentEmotion++;

        if (m_CurrentEmotion == EmotionType.EmotionType_Charming || m_CurrentEmotion == EmotionType.EmotionType_End)
            m_CurrentEmotion = EmotionType.EmotionType_Hello;

        else if (m_CurrentEmotion == EmotionType.EmotionType_Sit)
            m_CurrentEmotion = EmotionType.EmotionType_Talking;
    }

    /// <summary>
    /// Plays the animation for an emotion on a client: Sit starts the sit work state and Charming
    /// resets the animation to ActType.None.
    /// </summary>
    public void MoveAction(AClient _client, EmotionType _type)
    {
        if (_client == null)
            return;

        switch (_type)
        {
            case EmotionType.EmotionType_Hello:
                _client.m_AC.SetAnim(ActType.Hunting);
                break;

            case EmotionType.EmotionType_Sit:
                _client.Working(true, WorkType.sit);
                break;

            case EmotionType.EmotionType_Talking:
                _client.m_AC.SetAnim(ActType.Talking);
                break;

            case EmotionType.EmotionType_Lovely:
                _client.m_AC.SetAnim(ActType.Flirtation);
                break;

            case EmotionType.EmotionType_Angry:
                _client.m_AC.SetAnim(ActType.Angry);
                break;

            case EmotionType.EmotionType_Dance:
                _client.m_AC.SetAnim(ActType.Dance);
                break;

            case EmotionType.EmotionType_Charming:
                _client.m_AC.SetAnim(ActType.None);
                break;
        }
    }
	
	/// <summary>
	/// Every 0.5 s while the avatar exists, idle time grows if the animator is idle and the player
	/// is not swimming. After more than 20 s it sends the Charming emotion and draws a new limit of
	/// 20 to 30 s. It also counts m_MainOffTime on the joystick's UIBackground while the player is
	/// idle, or in the Index 9 pose with Value1 between 2.5 and 3.5. That count advances only with
	/// the main UI on, no popup, no fishing and no full-screen chat; otherwise it is reset, and it
	/// is also reset once it passes 20.
	/// </summary>
	public IEnumerator CheckCharming( AClient _client )
	{
		float charmingTime = 0f;
		float charmingTimeLimit = 20f;
		float timeScale = 0.5f;
        float UITImeLimit = 20f;

        m_UIBackground = m_Joystick.m_UIBackground;

		while ( true )
		{
			GameObject avatar = _client.m_Avatar;
			
			if ( avatar == null )
				break;
			
			Animator anim = _client.m_AC.m_Animator;
			int idx = anim.GetInteger ( "Index" );
			float moving = anim.GetFloat ( "Moving" );
			float trans = anim.GetFloat ( "Transport" );
            float value1 = anim.GetFloat("Value1");

			if ( idx == 100 && moving == 0f && trans == 0f && m_MoveStatusSet != MoveStatus.MoveStatus_Swim )
			{
                charmingTime += timeScale;

                if (m_UIBackground.m_MainOnOff && m_PopupManager.m_OpenPopup == null && m_UIManager.m_FishingOnOff == false && m_ChattingManager.ChatModeType != ChattingModeType.Type_FullMode)
                    m_UIBackground.m_MainOffTime += timeScale;
                else
                    m_UIBackground.m_MainOffTime = 0f;
			}
			else
			{
				charmingTime = 0f;

                if (moving == 0f && trans == 0f && idx == 9 && value1 > 2.5f && value1 < 3.5f)
                {
                    if (m_UIBackground.m_MainOnOff && m_PopupManager.m_OpenPopup == null && m_UIManager.m_FishingOnOff == false && m_ChattingManager.ChatModeType != ChattingModeType.Type_FullMode)
                        m_UIBackground.m_MainOffTime += timeScale;
                    else
                        m_UIBackground.m_MainOffTime = 0f;
                }
                else
                    m_UIBackground.m_MainOffTime = 0f;
			}

			if ( charmingTime > charmingTimeLimit )
			{
				SendEmotion( EmotionType.EmotionType_Charming );
			
				charmingTime = 0.0f;
				charmingTimeLimit = UnityEngine.Random.Range( 20f, 30f );
			}

            if (m_UIBackground.m_MainOffTime > UITImeLimit)
                m_UIBackground.m_MainOffTime = 0f;

            yield return new WaitForSeconds(timeScale);
		}
		
		yield break;
	}

    /// <summary>
    /// Toggles between run and walk, but only while running or walking, and remembers the choice in
    /// m_RunorWalk for later restores.
    /// </summary>
    public void ChangeSteps()
    {
        if (m_MoveStatusSet == MoveStatus.MoveStatus_Run)
        {
            m_MoveStatusSet = MoveStatus.MoveStatus_Walk;
            m_RunorWalk = MoveStatus.MoveStatus_Walk;
        }
        else if (m_MoveStatusSet == MoveStatus.MoveStatus_Walk)
        {
            m_MoveStatusSet = MoveStatus.MoveStatus_Run;
            m_RunorWalk = MoveStatus.MoveStatus_Run;
        }
    }
    #endregion
    #region MusicScales

    /// <summary>
    /// The note buttons C to B send PlayMusic(1, 1) through (1, 7), and ScaleTypeC2 sends (2, 1).
    /// </summary>
    public void ScaleTypeC()
    {
        m_NetManager.PlayMusic(1, 1);
    }

    public void ScaleTypeD()
    {
        m_NetManager.PlayMusic(1, 2);
    }

    public void ScaleTypeE()
    {
        m_NetManager.PlayMusic(1, 3);

    }

    public void ScaleTypeF()
    {
        m_NetManager.PlayMusic(1, 4);

    }

    public void ScaleTypeG()
    {
        m_NetManager.PlayMusic(1, 5);
    }

    public void ScaleTypeA()
    {
        m_NetManager.PlayMusic(1, 6);
    }

    public void ScaleTypeB()
    {
        m_NetManager.PlayMusic(1, 7);
    }

    public void ScaleTypeC2()
    {
        m_NetManager.PlayMusic(2, 1);
    }
    #endregion
    #region Camera Setting

    /// <summary>
    /// Restores the camera mode saved in the options.
    /// </summary>
    void SetSwitch3DNQuater()
    {
        m_Camera.Switch3DNQuater(m_OptionManager.m_CameraSight);
    }

    public void Switch3DNQuater(CameraFixFree _type)
    {
        m_Camera.Switch3DNQuater(_type);
    }
    #endregion

    #region Targeting

    /// <summary>
    /// Without a target, the player mark follows the avatar's heading; with one, the mark turns
    /// toward it. The target is dropped when it has left, when its CSTATUS is 2, or when it is out
    /// of range and not in the player's party. With a range of 30, a target 31 units away (961
    /// squared) is dropped unless it is a party member.
    /// </summary>
    void TargetCheck()
    {
        if (m_MyClient == null)
            return;

        if (m_MyClient.m_Target == null)
        {
            if (m_MyClient.m_Avatar != null)
                m_MyClientMark.transform.eulerAngles = m_MyClient.m_Avatar.transform.eulerAngles;

            return;
        }

        if (m_MyClient.m_Target.m_Out || m_MyClient.m_Target.m_UserCon.CSTATUS == 2)
        {
            m_NetManager.DischargedTarget();
            return;
        }

        Vector3 _dir = m_MyClient.m_Target.m_Position - m_MyClient.m_Position;

        if ( m_RangeTargetLimitLengthX2 < _dir.sqrMagnitude )
        {
            AParty _party = m_UIManager.m_PartyManager.GetPartyUser( m_MyClient.m_Target.m_UserCon.UUID );
            bool _isAlone = true;

            if( m_UIManager.m_PartyManager.m_MyInParty == null )
            {
                
            }
            else if( _party != null && _party.Idx == m_UIManager.m_PartyManager.m_MyInParty.Idx )
            {
                _isAlone = false;
            }


            if ( _isAlone )
            {
                m_NetManager.DischargedTarget();
                return;
            }
        }

        _dir.y = 0;

        if ( _dir.sqrMagnitude > 0 )
            m_MyClientMark.transform.rotation = Quaternion.LookRotation ( _dir );
    }

    /// <summary>
    /// Removes destroyed or inactive trails. After each removal, i and the end index are both
    /// stepped back, so no entry is skipped.
    /// </summary>
    public void TrailCheck()
    {
        for (int i = 0, iend = m_Trails.Count; i < iend; i++)
        {
            GameObject trail = m_Trails[i];

            if (trail == null || trail.activeSelf == false)
            {
                m_Trails.RemoveAt(i);
                Destroy(trail);
                i--;
                iend--;
                continue;
            }
        }
    }

    #endregion
    #region Etc
    /// <summary>
    /// Points the camera at the model's Center child, puts every child on layer 9 and stamps the
    /// move time. When CSTATUS is 2 it passes true to the joystick's SetIsCharacterControll, as
    /// CharacterDie does on death.
    /// </summary>
    public void SetCharacter( GameObject _character, bool _cameraSetting = true )
    {
        if ( _character == null )
            return;


        if ( _cameraSetting )
            m_Camera.SetTaget( _character.transform.Find("Center") );
        
        m_MyClient.m_LastMoveTime = JTimer.GetNowMeleeTime ();

        Transform[] target = _character.GetComponentsInChildren<Transform>();

        foreach ( Transform p in target ) 
            p.gameObject.layer = 9;

        if ( m_MyClient.m_UserCon.CSTATUS == 2 )
            m_Joystick.SetIsCharacterControll( true );
    }

    #endregion

    #region Inventory

    /// <summary>
    /// Builds the popup copy of the player. The new instance has every renderer's object on layer 5
    /// and is parented with zero offset and unit scale to the popup anchor. It shares m_UserCon
    /// with m_MyClient, sets its bones through CharacterPart and has its CharacterController
    /// destroyed.
    /// </summary>
    void SetInventoryModel(GameObject _model)
    {
        if (m_InventoryModel.m_Avatar != null)
            Destroy(m_InventoryModel.m_Avatar);

        GameObject temp = Instantiate(_model) as GameObject;

        Renderer[] _renders = temp.GetComponentsInChildren<Renderer>();

        for (int i = 0, iend = _renders.Length; i < iend; i++)
        {
            _renders[i].gameObject.layer = 5;
        }

        m_PopupManager.m_GamePopupStateFunc.m_MyCharacter = temp;

        SetZeroDistanceParent(temp.transform, m_PopupManager.m_GamePopupStateFunc.m_CharaterAnchor);
        temp.transform.localScale = Vector3.one;

        m_InventoryModel.m_Avatar = temp;
        m_InventoryModel.m_UserCon = m_MyClient.m_UserCon;
        m_InventoryModel.m_Cntl = temp.GetComponent<CharacterController>();
        m_InventoryModel.m_CharPart = temp.GetComponent<CharacterPart>();

        if (m_InventoryModel.m_CharPart != null)
            m_InventoryModel.m_CharPart.SetBones(m_InventoryModel);

        if (m_InventoryModel.m_Cntl != null)
            Destroy(m_InventoryModel.m_Cntl);
    }

    /// <summary>
    /// While fear stays active (entry 3 of m_CCBoolArray is false), picks a new normalized random
    /// direction every 1 to 3 s; a zero pair is redrawn at once. m_isFeared stays true for as long
    /// as the coroutine runs.
    /// </summary>
    IEnumerator SetRandomFearDirection()
    {
        m_isFeared = true;

        while (!m_MyClient.m_State.m_CCBoolArray[3])
        {
            float _x = UnityEngine.Random.Range(-1f, 1f);
            float _y = UnityEngine.Random.Range(-1f, 1f);

            if (_x == 0f && _y == 0f)
                continue;

            m_FearDirection = new Vector2(_x, _y).normalized;

            float _time = UnityEngine.Random.Range(1f, 3f);

            yield return new WaitForSeconds(_time);
        }

        // loop out
        m_isFeared = false;
        yield break;
    }

    /// <summary>
    /// Keeps the wave height 0.1 above the water and the camera's water check 1 above it.
    /// </summary>
    public void SetWaterHeight(float _height)
    {
        m_WaterHeight = _height;
        m_WaveHeight = _height + 0.1f;
        m_Camera.m_WaterCheckHeight = _height + 1f;
    }

    private void SetZeroDistanceParent(Transform _trans1, Transform _trans2)
    {
        _trans1.parent = _trans2;
        _trans1.localPosition = Vector3.zero;
        _trans1.localRotation = Quaternion.identity;
    }

    /// <summary>Origin캐릭터 모델을 전직에 맞춰서 변경해준다.</summary>
    public GameObject GetModelPrefabData(AUserConstructor _usercon)
    {
        // A MODELIDX of 0 stands for the base race/gender model. The chosen index is mapped to a
        // name through m_ModelNameData and loaded from Model/; an unknown index returns null.
        string returnString = null;

        int modelIndex = _usercon.MODELIDX;

        if (modelIndex == 0)
            modelIndex = GetOriginalModelIndex(_usercon);

        DB_ModelData _model;

        if (!m_NetManager.m_GameData.m_ModelNameData.TryGetValue(modelIndex, out _model))
            return null;

        returnString = _model.m_Name;
        returnString = ExtensionTools.StringAppend( "Model/", returnString );

        return GetModelPrefabData(returnString);
    }

    /// <summary>
    /// Resources.Load returns null for a path it cannot find, and the callers check for that.
    /// </summary>
    public GameObject GetModelPrefabData(string _modelName)
    {
        return Resources.Load<GameObject>(_modelName);
    }
    #endregion

    #region OptionVot

    /// <summary>
    /// Clears the stat tallies, the VOT list and the option items, and resets the saved
    /// constructor.
    /// </summary>
    public void SetMyClientBaseStatus( AUserConstructor _constructor )
    {
        m_MyClientStatus.Clear();
        m_MyClientVotList.Clear();
        m_UiSaveConstructor = AUserConstructor.NEW();
        m_MyClientOptionItemList.Clear();
    }
	
	/// <summary>
	/// Returns three ids: two chosen by class and a shared third. An unlisted class leaves the
	/// first two at 0.
	/// </summary>
	int[] GetMyClassStanceIdx()
	{
		if ( m_MyClient == null )
			return null;

		int[] idx = new int[3];

		switch ( (Class)m_MyClient.m_UserCon.ACLASS )
		{
			case Class.Class_Warrior:
				idx[0] = 1000001;
				idx[1] = 1000003;
				break;
			case Class.Class_Hunter:
				idx[0] = 1000007;
				idx[1] = 1000008;
				break;
			case Class.Class_Necromancer:
				idx[0] = 1000013;
				idx[1] = 1000015;
				break;
			case Class.Class_Paladin:
				idx[0] = 1000022;
				idx[1] = 1000024;
				break;
			case Class.Class_Rogue:
				idx[0] = 1100002;
				idx[1] = 1000031;
				break;
			case Class.Class_Mage:
				idx[0] = 1000035;
				idx[1] = 1000037;
				break;
		}

		idx[2] = 1300000;

		return idx;
	}


    /// <summary>
    /// Subtracts the traits of every stance-specific VOT entry from the tallies; common entries and
    /// entries without a stance are left counted.
    /// </summary>
    public void StanceVotInit()
    {
        
        if (m_MyClientVotList.Count == 0)
            return;

        for (int i = 0; i < m_MyClientVotList.Count; i++)
        {
            if ( m_MyClientVotList[i].m_Stance == StanceType.StanceType_Common || m_MyClientVotList[i].m_Stance == StanceType.StanceType_None )
                continue;

            if (m_MyClientVotList[i].m_TraitType1 != 0)
            {
                SetMyClientStatusChange(false, false, m_MyClientVotList[i].m_TraitType1, m_MyClientVotList[i].m_TraitValue1, true);
            }

            if (m_MyClientVotList[i].m_TraitType2 != 0)
                SetMyClientStatusChange(false, false, m_MyClientVotList[i].m_TraitType2, m_MyClientVotList[i].m_TraitValue2, true);
        }
    }

    /// <summary>
    /// Moves stance-specific VOT bonuses on a stance change: entries of the stance held in
    /// m_VotCheckStanceType are subtracted, entries of the current STANCE are added, and the new
    /// stance is recorded. Without a stance change, the same entries are subtracted and added back,
    /// so the totals stay as they were.
    /// </summary>
    public void StanceChangeVotChange()
    {
        for (int i = 0; i < m_MyClientVotList.Count; i++)
        {
            if (m_MyClientVotList[i].m_Stance == StanceType.StanceType_Common || m_MyClientVotList[i].m_Stance == StanceType.StanceType_None )
                continue;

            if ( m_VotCheckStanceType == m_MyClientVotList[i].m_Stance )
            {
                if (m_MyClientVotList[i].m_TraitType1 != 0)
                {
                    SetMyClientStatusChange(false, false, m_MyClientVotList[i].m_TraitType1, m_MyClientVotList[i].m_TraitValue1, true);
                }

                if (m_MyClientVotList[i].m_TraitType2 != 0)
                    SetMyClientStatusChange(false, false, m_MyClientVotList[i].m_TraitType2, m_MyClientVotList[i].m_TraitValue2, true);
            }

            if (m_MyClient.m_UserCon.STANCE == (int)m_MyClientVotList[i].m_Stance)
            {
                if (m_MyClientVotList[i].m_TraitType1 != 0)
                    SetMyClientStatusChange(true, false, m_MyClientVotList[i].m_TraitType1, m_MyClientVotList[i].m_TraitValue1, true);

                if (m_MyClientVotList[i].m_TraitType2 != 0)
                    SetMyClientStatusChange(true, false, m_MyClientVotList[i].m_TraitType2, m_MyClientVotList[i].m_TraitValue2, true);
            }


        }

        m_VotCheckStanceType = (StanceType)(byte)m_MyClient.m_UserCon.STANCE;
    }
	
	/// <summary>
	/// Rebuilds the list of equipped items whose bonus options count. Hand slots (slot = key + 1)
	/// count only when the bonus's stance matches the current stance, or the last stance while in
	/// stance 3. Other slots, and items without a bonus option, are always added.
	/// </summary>
	public void SetItemTypeOptionChange()
	{
		if ( m_PopupStatus == null )
			return;

		if ( m_PopupStatus.m_EquipItemSlot.Count == 0 )
			return;

		SetItemTypeOptionDelete();

		foreach(KeyValuePair<int ,GameUseItemInfo> _value in m_PopupStatus.m_EquipItemSlot)
		{
			if ( _value.Value == null )
				continue;

			if ( _value.Value.m_UseItem == null )
				continue;



            DB_Equip_Bonus_Option _dboption = m_PopupManager.GetEquipBonusOption(_value.Value.m_UseItem);

            if (_dboption != null)
            {
                // Equip slot numbers are one above the dictionary key.
                int _slot = _value.Key + 1;
                bool _isAction = true;

                switch ((EquipSlotType)_slot)
                {
                    case EquipSlotType.EquipSlotType_RightHand:
                    case EquipSlotType.EquipSlotType_LeftHand:

                    case EquipSlotType.EquipSlotType_SecRightHand:
                    case EquipSlotType.EquipSlotType_SecLeftHand:

                    case EquipSlotType.EquipSlotTyp_StanceOneCommonHand:
                    case EquipSlotType.EquipSlotTyp_StanceTwoCommonHand:

                        if ((byte)m_MyClient.m_UserCon.STANCE == 3)
                        {
                            if ((byte)m_MyClient.m_LastStanceType != _dboption.StanceKind)
                                _isAction = false;
                        }

                        else if (m_MyClient.m_UserCon.STANCE != _dboption.StanceKind)
                            _isAction = false;

                        break;
                }

                if (!_isAction)
                    continue;
            }

            m_MyClientOptionItemList.Add(_value.Value.m_UseItem);
		}
	}
	
	/// <summary>
	/// Clears the option item list, except that it returns without clearing when any entry is null.
	/// </summary>
	void SetItemTypeOptionDelete()
	{
		if ( m_MyClientOptionItemList == null || m_MyClientOptionItemList.Count == 0 )
			return;

		for ( int i = 0; i < m_MyClientOptionItemList.Count; i++ )
		{
			if ( m_MyClientOptionItemList[i] == null )
				return;
		}
		
		m_MyClientOptionItemList.Clear();
	}


	
    /// <summary>
    /// Registers a VOT entry and applies its one or two traits to the tallies, first reversing and
    /// removing any entry with the same key. The entry's stance comes from m_VOTData. A positive
    /// value is added and a negative one subtracted, because SetMyClientStatusChange uses only the
    /// magnitude: a value of -300 lowers the total by 300.
    /// </summary>
    public void SetVotTypeOptionAdd(long _keyIndex, int _votIndex, int _votTrait1, JInt _votValue1, int _votTrait2, JInt _votValue2)
    {
        if (m_NetManager.m_MyClient == null)
			return;

        if (GetVotList(_keyIndex) != null)
        {
            SetVotTypeOptionDelete(_keyIndex);
           
        }
        VotStatusValue _votTypeOption = new VotStatusValue();

        _votTypeOption.m_KeyIdex = _keyIndex;
        _votTypeOption.m_Index = _votIndex;

        DB_VOTData _votTypeData = null;

        if (m_NetManager.m_GameData.m_VOTData.TryGetValue(_votIndex, out _votTypeData))
        {
            _votTypeOption.m_Stance = (StanceType)_votTypeData.StanceKind;
        }

        bool _isAction = true;

        if (_votTrait1 != 0)
        {
            if (_votValue1.GetRealValue() < 0)
                _isAction = false;

            // The last argument tells whether the entry's stance is the current one or common.
            SetMyClientStatusChange( _isAction, false, _votTrait1, _votValue1, ((int)_votTypeOption.m_Stance == m_NetManager.m_MyClient.m_UserCon.STANCE || _votTypeOption.m_Stance == StanceType.StanceType_Common));

            _votTypeOption.m_TraitType1 = _votTrait1;
            _votTypeOption.m_TraitValue1 = _votValue1;
        }

        if (_votTrait2 != 0)
        {
            _isAction = true;

            if ( _votValue2.GetRealValue()  < 0)
                _isAction = false;

            SetMyClientStatusChange( _isAction, false, _votTrait2, _votValue2, ((int)_votTypeOption.m_Stance == m_NetManager.m_MyClient.m_UserCon.STANCE || _votTypeOption.m_Stance == StanceType.StanceType_Common ));

            _votTypeOption.m_TraitType2 = _votTrait2;
            _votTypeOption.m_TraitValue2 = _votValue2;
        }

        m_MyClientVotList.Add(_votTypeOption);
	}
	
	/// <summary>
	/// Reverses an entry's traits, subtracting positive values and adding negative ones back, then
	/// removes the first entry with that key.
	/// </summary>
	public void SetVotTypeOptionDelete(long _keyIndex)
	{
		if ( m_NetManager.m_MyClient == null )
			return;

        if (m_MyClientVotList.Count == 0)
            return;

        for (int i = 0; i < m_MyClientVotList.Count; i++)
		{          
			if ( m_MyClientVotList[i].m_KeyIdex == _keyIndex )
			{
                bool _isAction = false;

				if (m_MyClientVotList[i].m_TraitType1 != 0)
				{
					if (m_MyClientVotList[i].m_TraitValue1.GetRealValue() < 0)
                        _isAction = true;

					SetMyClientStatusChange( _isAction, false, m_MyClientVotList[i].m_TraitType1 , m_MyClientVotList[i].m_TraitValue1, 
						( (int)m_MyClientVotList[i].m_Stance == m_NetManager.m_MyClient.m_UserCon.STANCE || m_MyClientVotList[i].m_Stance == StanceType.StanceType_Common));

				}
				if (m_MyClientVotList[i].m_TraitType2 != 0)
				{
                    _isAction = false;

					if (m_MyClientVotList[i].m_TraitValue2.GetRealValue() < 0)
					    _isAction = true;

                    SetMyClientStatusChange(_isAction, false, m_MyClientVotList[i].m_TraitType2, m_MyClientVotList[i].m_TraitValue2, 
						( (int)m_MyClientVotList[i].m_Stance == m_NetManager.m_MyClient.m_UserCon.STANCE || m_MyClientVotList[i].m_Stance == StanceType.StanceType_Common ));

				}
				
				// Only the first matching entry is removed, after which the loop ends.
				m_MyClientVotList.Remove(m_MyClientVotList[i]);
				break;
			}
		}
	}

    /// <summary>
    /// Returns the first entry with the key, or null when there is none.
    /// </summary>
    private VotStatusValue GetVotList(long _keyIndex)
    {
        if (m_MyClientVotList.Count == 0)
            return null;

        for (int i = 0; i < m_MyClientVotList.Count; i++)
        {
            if (m_MyClientVotList[i].m_KeyIdex == _keyIndex)
            {
                return m_MyClientVotList[i];
            }
        }

        return null;
    }

    /// <summary>
    /// Per-level class bonus: the class's BaseStats value for the stat times LEVEL.GetLeftValue(),
    /// so 12 per level with a left value of 10 gives 120. Only DMG, DEF and BASEHEALTH are covered;
    /// other stats and unknown classes give an empty JInt.
    /// </summary>
    public JInt GetMyLevelStatusBonus(LevelUpRebornStats _type)
    {
        JInt _rt = new JInt();

        DB_LevelUpStatus _levelUp;

        if (m_NetManager.m_GameData.m_LevelUpStatus.TryGetValue((int)m_MyClient.m_UserCon.ACLASS, out _levelUp))
        {
            switch (_type)
            {
                case LevelUpRebornStats.DMG:
                    _rt = new JInt(_levelUp.BaseStats[(byte)LevelUpRebornStats.DMG] * (m_MyClient.m_UserCon.LEVEL.GetLeftValue() ), true );
                    break;
                    
                case LevelUpRebornStats.DEF:
                    _rt = new JInt(_levelUp.BaseStats[(byte)LevelUpRebornStats.DEF] * (m_MyClient.m_UserCon.LEVEL.GetLeftValue() ), true );
                    break;
                
                case LevelUpRebornStats.BASEHEALTH:
                    _rt = new JInt(_levelUp.BaseStats[(byte)LevelUpRebornStats.BASEHEALTH] * (m_MyClient.m_UserCon.LEVEL.GetLeftValue() ), true );
                    break;
            }
        }

        return _rt;
    }

    /// <summary>
    /// Same as the level bonus, multiplied by REBORNCOUNT.
    /// </summary>
    public JInt GetMyRebornCountBonus(LevelUpRebornStats _type)
    {
        JInt _rt = new JInt();

        DB_RebornStatus _reborn;

        if (m_NetManager.m_GameData.m_RebornStatus.TryGetValue((int)m_MyClient.m_UserCon.ACLASS, out _reborn))
        {
            switch (_type)
            {
                case LevelUpRebornStats.DMG:
                    _rt = new JInt(_reborn.BaseStats[(byte)LevelUpRebornStats.DMG] * m_MyClient.m_UserCon.REBORNCOUNT, true);
                    break;

                case LevelUpRebornStats.DEF:
                    _rt = new JInt(_reborn.BaseStats[(byte)LevelUpRebornStats.DEF] * m_MyClient.m_UserCon.REBORNCOUNT , true);
                    break;

                case LevelUpRebornStats.BASEHEALTH:
                    _rt = new JInt(_reborn.BaseStats[(byte)LevelUpRebornStats.BASEHEALTH] * m_MyClient.m_UserCon.REBORNCOUNT , true);
                    break;
            }
        }

        return _rt;
    }

    /// <summary>
    /// Additional work - 버프등 중..혹시 뒤늦게 넣을 일이 있을 경우 사용 할수 있도록 따로 빼둔 공간
    /// </summary>
    public void SetMyClientStatusChange(bool _isPlus, bool _isStance, int _traitType, JInt _traitValue, bool _isNowChange)
    {
        // The entry is removed and later re-added with the new value rather than changed in place.
        JInt status = null;

        if ( m_MyClientStatus.TryGetValue( ( TOType )_traitType, out status ) )
            m_MyClientStatus.Remove( ( TOType )_traitType );
        else
            status = new JInt();

        // Only the magnitude is used and the direction comes from _isPlus; callers turn a negative
        // value into a subtraction by passing false.
        if(_traitValue.GetRealValue() < 0)
        {
            long _value = _traitValue.GetRealValue();
            _traitValue = new JInt( _value * -1, true );
        }

        // _isStance replaces the total with the value instead of adding to it.
        if ( _isPlus )
        {
            if ( _isStance )
                status = _traitValue;
            else
                status += _traitValue;
        }
        else
            status -= _traitValue;

        m_MyClientStatus.Add( ( TOType )_traitType, status );
    }
    
	/// <summary>
	/// A missing type gives a new empty JInt.
	/// </summary>
	JInt GetStatusTypeValue(TOType _type)
	{
        JInt _value = new JInt();

        if (m_MyClientStatus.TryGetValue(_type, out _value))
            return _value;

        _value = new JInt();
        return _value;
	}

	/// <summary>
	/// Raises a value by the tally of _percnetType, dividing both by 100 before multiplying: 5,000
	/// with an entry of 2,000 gives 5,000 + 50 * 20 = 6,000. An empty entry returns the value
	/// unchanged.
	/// </summary>
	JInt GetStatusValuePercent(JInt _value, TOType _percnetType)
	{
        JInt _perValue = GetStatusTypeValue(_percnetType);

        if (_perValue == new JInt())
			return _value;
		
        float value = _value.GetRealValue() * 0.01f;
        float perValue = _perValue.GetRealValue() * 0.01f;

        JInt _rt = _value + new JInt( (long)( value * perValue ) , true );
		
		return _rt;
	}

    /// <summary>
    /// Sum of the user data, level and rebirth bonuses, VOT entries and the state popup's own
    /// option values.
    /// </summary>
    public JInt GetOptionValueAll(TOType _TOType)
	{
        JInt _rt = new JInt();

		_rt += GetOptionValue(_TOType);
		
		_rt += m_PopupStatus.GetOptionValue(_TOType);
		
		return _rt;
	}

	/// <summary>
	/// User data with level and rebirth bonuses, plus the VOT entries for the current stance.
	/// </summary>
	public JInt GetOptionValue(TOType _TOType)
	{
        JInt _rt = new JInt();


		_rt += GetOptionValueByUserCon ( _TOType );
		_rt += GetOptionValueByVOTList ( _TOType );
		
		return _rt;
	}

    /// <summary>
    /// Maps an option type to its column in the level and rebirth tables. Unmapped types give None,
    /// and MP, MP recovery, energy and rage all share BASEPRICE.
    /// </summary>
    private LevelUpRebornStats GetStatusPopupValueByTOType(TOType _TOType)
    {
        switch (_TOType)
        {
            #region DMG_TYPE
            case TOType.TOType_AddDMG:
                return LevelUpRebornStats.DMG;
            #endregion

            #region DEF_TYPE
            case TOType.TOType_AddDEF:
                return LevelUpRebornStats.DEF;
            #endregion

            #region HASTE_TYPE
            case TOType.TOType_AddHASTE:
                return LevelUpRebornStats.HASTE;
            #endregion

            #region RUNSPEED_TYPE
            case TOType.TOType_AddMOVESPEED:
                return LevelUpRebornStats.RUNSPEED;
            #endregion

            #region PARRY_TYPE
            case TOType.TOType_AddPARRY:
                return LevelUpRebornStats.PARRY;
            #endregion

            #region BLOCK_TYPE
            case TOType.TOType_AddBLOCK:
                return LevelUpRebornStats.BLOCK;
            #endregion

            #region DODGE_TYPE
            case TOType.TOType_AddDODGE:
                return LevelUpRebornStats.DODGE;
            #endregion

            #region ACCURACY_TYPE
            case TOType.TOType_AddACCURACY:
                return LevelUpRebornStats.ACCURACY;
            #endregion

            #region CRTRATING_TYPE
            case TOType.TOType_AddCRTRATING:
                return LevelUpRebornStats.CRTRATING;
            #endregion

            #region CRTDAMAGE_TYPE
            case TOType.TOType_AddCRTDAMAGE:
                return LevelUpRebornStats.CRTDAMAGE;
            #endregion

            #region ELSRATING_TYPE
            case TOType.TOType_AddELSRATING:
                return LevelUpRebornStats.ELSRATING;
            #endregion

            #region REDUCECOOLDOWN_TYPE
            case TOType.TOType_AddReduceCooldown:
                return LevelUpRebornStats.REDUCECOOLDOWN;
            #endregion

            #region PVPRESILIENCE_TYPE
            case TOType.TOType_AddPVPResilience:
                return LevelUpRebornStats.PVPRESILIENCE;
            #endregion

            #region PVPPOWER_TYPE
            case TOType.TOType_AddPVPPower:
                return LevelUpRebornStats.PVPPOWER;
            #endregion

            #region EXPERIENCE_TYPE
            case TOType.TOType_AddExperience:
                return LevelUpRebornStats.EXPERIENCE;
            #endregion

            #region TENACITYRATING_TYPE
            case TOType.TOType_AddTenacityRating:
                return LevelUpRebornStats.TENACITYRATING;
            #endregion

            #region BASEHEALTH_TYPE
            case TOType.TOType_AddHP:
                return LevelUpRebornStats.BASEHEALTH;
            #endregion

            #region BASEPRICE_TYPE
            case TOType.TOType_AddMP:
                return LevelUpRebornStats.BASEPRICE;
            #endregion

            #region HPABSOLUTE_TYPE
            case TOType.TOType_AddHPRecoveryAbsolute:
                return LevelUpRebornStats.HPAbsolute;
            #endregion

            #region HPPERCENT_TYPE
            case TOType.TOType_EnhHPRecoveryPercent:
                return LevelUpRebornStats.HPPERCENT;
            #endregion

            #region MPABSOLUTE_TYPE
            case TOType.TOType_AddMPRecoveryAbsolute:
                return LevelUpRebornStats.BASEPRICE;
            #endregion

            #region ENERGY_TYPE
            case TOType.TOType_AddEnergy:
                return LevelUpRebornStats.BASEPRICE;
            #endregion

            #region RAGE_TYPE
            case TOType.TOType_AddRage:
                return LevelUpRebornStats.BASEPRICE;
            #endregion

            #region MPPERCENT_TYPE
            case TOType.TOType_EnhMPRecoveryPercent:
                return LevelUpRebornStats.MPPercent;
            #endregion
        }

        return LevelUpRebornStats.None;
    }

    /// <summary>
    /// Value from the user data for the option type. Types not listed start from an empty JInt, and
    /// energy and rage read BASEPRICE, as MP does.
    /// </summary>
    private JInt GetOptionValueByUserCon(TOType _TOType)
    {
        JInt _rt = new JInt();

        switch (_TOType)
        {
            #region DMG_TYPE
            case TOType.TOType_AddDMG:
                _rt = m_MyClient.m_UserCon.DMG;
                break;
            #endregion

            #region DEF_TYPE
            case TOType.TOType_AddDEF:
                _rt = m_MyClient.m_UserCon.DEF;
                break;
            #endregion

            #region HASTE_TYPE
            case TOType.TOType_AddHASTE:
                _rt = m_MyClient.m_UserCon.HASTE;
                break;
            #endregion

            #region RUNSPEED_TYPE
            case TOType.TOType_AddMOVESPEED:
                _rt = m_MyClient.m_UserCon.RUNSPEED;
                break;
            #endregion

            #region PARRY_TYPE
            case TOType.TOType_AddPARRY:
                _rt = m_MyClient.m_UserCon.PARRY;
                break;
            #endregion

            #region BLOCK_TYPE
            case TOType.TOType_AddBLOCK:
                _rt = m_MyClient.m_UserCon.BLOCK;
                break;
            #endregion

            #region DODGE_TYPE
            case TOType.TOType_AddDODGE:
                _rt = m_MyClient.m_UserCon.DODGE;
                break;
            #endregion

            #region ACCURACY_TYPE
            case TOType.TOType_AddACCURACY:
                _rt = m_MyClient.m_UserCon.ACCURACY;
                break;
            #endregion

            #region CRTRATING_TYPE
            case TOType.TOType_AddCRTRATING:
                _rt = m_MyClient.m_UserCon.CRTRATING;
                break;

            case TOType.TOType_AddSTATCRTR:
                _rt = m_MyClient.m_UserCon.AddSTATCRTR;
                break;
            #endregion

            #region CRTDAMAGE_TYPE
            case TOType.TOType_AddCRTDAMAGE:
                _rt = m_MyClient.m_UserCon.CRTDAMAGE;
                break;
            #endregion

            #region ELSRATING_TYPE
            case TOType.TOType_AddELSRATING:
                _rt = m_MyClient.m_UserCon.ELSRATING;
                break;

            case TOType.TOType_AddSTATELS:
                _rt = m_MyClient.m_UserCon.AddSTATELS;
                break;
            #endregion

            #region REDUCECOOLDOWN_TYPE
            case TOType.TOType_AddReduceCooldown:
                _rt = m_MyClient.m_UserCon.REDUCECOOLDOWN;
                break;
            #endregion

            #region PVPRESILIENCE_TYPE
            case TOType.TOType_AddPVPResilience:
                _rt = m_MyClient.m_UserCon.PVPRESILIENCE;
                break;
            #endregion

            #region PVPPOWER_TYPE
            case TOType.TOType_AddPVPPower:
                _rt = m_MyClient.m_UserCon.PVPPOWER;
                break;
            #endregion

            #region EXPERIENCE_TYPE
            case TOType.TOType_AddExperience:
                _rt = m_MyClient.m_UserCon.EXPERIENCE;
                break;

            case TOType.TOType_AddGold:
                _rt = m_MyClient.m_UserCon.GOLD;
                break;

            case TOType.TOType_AddPotionRecovery:
                _rt = m_MyClient.m_UserCon.POTION;
                break;

            case TOType.TOType_AddReduceAllDamage:
                _rt = m_MyClient.m_UserCon.REDUCEALLDMG;
                break;
            #endregion

            #region TENACITYRATING_TYPE
            case TOType.TOType_AddTenacityRating:
                _rt = m_MyClient.m_UserCon.TENACITYRATING;
                break;

            case TOType.TOType_AddSTATCON:
                _rt = m_MyClient.m_UserCon.AddSTATCON;
                break;
            #endregion

            #region BASEHEALTH_TYPE
            case TOType.TOType_AddHP:
                _rt = m_MyClient.m_UserCon.BASEHEALTH;
                break;
            #endregion

            #region BASEPRICE_TYPE
            case TOType.TOType_AddMP:
                _rt = m_MyClient.m_UserCon.BASEPRICE;
                break;
            #endregion

            #region HPABSOLUTE_TYPE
            case TOType.TOType_AddHPRecoveryAbsolute:
                _rt = m_MyClient.m_UserCon.HPAbsolute;
                break;

            case TOType.TOType_EnhHPRecoveryPercent:
                _rt = m_MyClient.m_UserCon.HPPercent;
                break;
            #endregion

            #region MPABSOLUTE_TYPE
            case TOType.TOType_AddMPRecoveryAbsolute:
                _rt = m_MyClient.m_UserCon.MPAbsolute;
                break;
            #endregion

            #region ENERGY_TYPE
            case TOType.TOType_AddEnergy:
                _rt = m_MyClient.m_UserCon.BASEPRICE;
                break;
            #endregion

            #region RAGE_TYPE
            case TOType.TOType_AddRage:
                _rt = m_MyClient.m_UserCon.BASEPRICE;
                break;
            #endregion

            #region MPPERCENT_TYPE
            case TOType.TOType_EnhMPRecoveryPercent:
                _rt = m_MyClient.m_UserCon.MPPercent;
                break;

            case TOType.TOType_EnhHP:
                _rt = m_MyClient.m_UserCon.ENHHP;
                break;

            case TOType.TOType_SubDEF:
                _rt = m_MyClient.m_UserCon.SUBDEF;
                break;

            case TOType.TOType_EnhShieldReduceDamage:
                _rt = m_MyClient.m_UserCon.ENHSHIELDREDUCE;
                break;
            #endregion
        }



        // Level and rebirth bonuses are found through GetStatusPopupValueByTOType; an unmapped
        // type gives None and adds an empty JInt.
        _rt += GetMyLevelStatusBonus(GetStatusPopupValueByTOType(_TOType)) + GetMyRebornCountBonus(GetStatusPopupValueByTOType(_TOType));


        return _rt;
    }

    /// <summary>
    /// Adds each VOT entry's contribution for the current stance, skipping null entries.
    /// </summary>
    private JInt GetOptionValueByVOTList(TOType _TOType)
    {
        JInt _rt = new JInt();

        // *10000 appear value
        foreach (VotStatusValue _status in m_MyClientVotList)
        {
            if (_status == null)
                continue;

            _rt += _status.GetOptionValue(_TOType, (StanceType)(byte)m_MyClient.m_UserCon.STANCE);
        }

        return _rt;
    }

	/// <summary>
	/// Final values for the status popup, built from GetOptionValueAll. DMG, HASTE, RUNSPEED and
	/// DEF get the enhancement from MyChracterStatusEnhValue. Caps are 10,000 for crit rating and
	/// haste; 7,500 for tenacity, PvP resilience, block, parry and shield reduction; 5,000 for ELS
	/// rating, dodge and reduce-all-damage; and 5,000,000 for DEF. Gold, experience and potion
	/// start from a base of 10,000.
	/// </summary>
	public JInt StatusTypeValeu(StatusPopupValue _type)
	{
        JInt _rt = new JInt();

		switch ( _type )
		{
		case StatusPopupValue.TypeValue_DMG:
			// 기본값 + 강화값 제외한다.
            _rt = MyChracterStatusEnhValue(GetOptionValueAll(TOType.TOType_AddDMG), GetOptionValueAll(TOType.TOType_EnhDMG));
			break;
			
		case StatusPopupValue.TypeValue_CRTRATING:
            _rt = GetOptionValueAll(TOType.TOType_AddCRTRATING) + GetOptionValueAll(TOType.TOType_AddSTATCRTR);

            JInt _max = new JInt(10000, true);

            if (_rt > _max)
                _rt = _max;
			
			break;
			
		case StatusPopupValue.TypeValue_PVPPOWER:
			_rt = GetOptionValueAll( TOType.TOType_AddPVPPower );
			break;
			
		case StatusPopupValue.TypeValue_ACCURACY:
            _rt = GetOptionValueAll(TOType.TOType_AddACCURACY) + GetOptionValueAll(TOType.TOType_AddSTATACC);
			break;
			
		case StatusPopupValue.TypeValue_HASTE:
            _rt = MyChracterStatusEnhValue(GetOptionValueAll(TOType.TOType_AddHASTE), GetOptionValueAll(TOType.TOType_EnhHASTE));

            _max = new JInt(10000, true);

            if (_rt > _max)
                _rt = _max;

			break;
			
		case StatusPopupValue.TypeValue_CRTDAMAGE:
			_rt = GetOptionValueAll( TOType.TOType_AddCRTDAMAGE );
			
			break;
			
		case StatusPopupValue.TypeValue_TENACITYRATING:
			_rt = GetOptionValueAll(TOType.TOType_AddTenacityRating);

            _max = new JInt(7500, true); 

            if( _rt > _max )
                _rt = _max;
			
			break;
			
		case StatusPopupValue.TypeValue_GOLD:
            _rt = new JInt(10000, true) + GetOptionValueAll(TOType.TOType_AddGold);
			break;
			
		case StatusPopupValue.TypeValue_EXPERIENCE:
            _rt = new JInt(10000, true) + GetOptionValueAll(TOType.TOType_AddExperience);
			break;
			
		case StatusPopupValue.TypeValue_RUNSPEED:
            _rt = MyChracterStatusEnhValue(GetOptionValueAll(TOType.TOType_AddMOVESPEED), GetOptionValueAll(TOType.TOType_EnhMOVESPEED));
			
			break;
        
        case StatusPopupValue.TypeValue_SUBDEF:
            _rt = GetOptionValueAll(TOType.TOType_SubDEF);
            break;

        case StatusPopupValue.TypeValue_DEF:
            _rt = MyChracterStatusEnhValue(GetOptionValueAll(TOType.TOType_AddDEF), GetOptionValueAll(TOType.TOType_EnhDEF));

            _max = new JInt(5000000, true);

            if (_rt > _max)
            {
                _rt = _max;
            }

            break;
			
		case StatusPopupValue.TypeValue_ELSRATING:
            _rt = GetOptionValueAll(TOType.TOType_AddELSRATING) + GetOptionValueAll(TOType.TOType_AddSTATELS);
			
            _max = new JInt(5000, true);

            if( _rt > _max )
                _rt = _max;
            
            break;
			
		case StatusPopupValue.TypeValue_PVPRESILIENCE:
			_rt = GetOptionValueAll(TOType.TOType_AddPVPResilience);
			
            _max = new JInt(7500, true);

            if (_rt > _max)
                _rt = _max;
			
			break;
			
		case StatusPopupValue.TypeValue_DODGE:
			_rt = GetOptionValueAll(TOType.TOType_AddDODGE);
			
            _max = new JInt(5000, true);

            if( _rt > _max)
				_rt = _max;
			
			break;
			
		case StatusPopupValue.TypeValue_BLOCK:
			_rt = GetOptionValueAll(TOType.TOType_AddBLOCK);
			
            _max = new JInt(7500, true);

            if( _rt > _max)
				_rt = _max;
			
			break;
			
		case StatusPopupValue.TypeValue_PARRY:
			_rt = GetOptionValueAll(TOType.TOType_AddPARRY);
			
            _max = new JInt(7500, true);

            if (_rt > _max)
				_rt = _max;
			
			break;
			
		case StatusPopupValue.TypeValue_REDUCEALLDMG:
			_rt = GetOptionValueAll(TOType.TOType_AddReduceAllDamage);
			
            _max = new JInt(5000, true);

            if (_rt > _max)
				_rt = _max;
			
			break;
			
		// Base health shows the CON stat plus the class's StatCon from m_PropertyStat.
		case StatusPopupValue.TypeValue_BASEHEALTH:
            _rt = GetOptionValueAll(TOType.TOType_AddSTATCON);

            DB_Property_Stat _bonus;

            if (m_NetManager.m_GameData.m_PropertyStat.TryGetValue(m_MyClient.m_UserCon.ACLASS, out _bonus))
                _rt += new JInt( _bonus.StatCon, true);

            break;
            
        // Subtracts the user-data part (with its level and rebirth bonuses), so only the VOT and
        // popup contributions remain.
        case StatusPopupValue.TypeValue_HPPERCENT:
            _rt = GetOptionValueAll(TOType.TOType_EnhHPRecoveryPercent) - GetOptionValueByUserCon(TOType.TOType_EnhHPRecoveryPercent);
            break;

        case StatusPopupValue.TypeValue_POTION:
			_rt = new JInt(10000, true) + GetOptionValueAll(TOType.TOType_AddPotionRecovery);
			break;

        case StatusPopupValue.TypeValue_ENHHP:
            _rt = GetOptionValueAll(TOType.TOType_EnhHP);
            break;

        case StatusPopupValue.TypeValue_ENHSHIELDREDUCE:
            _rt = new JInt(3000, true) + GetOptionValueAll(TOType.TOType_EnhShieldReduceDamage);

            _max = new JInt(7500, true);

            if (_rt > _max)
                _rt = _max;

            break;
		}
        
        return _rt;
	}
    
    /// <summary>강화값 계산.</summary>
    public JInt MyChracterStatusEnhValue(JInt _value1, JInt _value2)
	{
        // An empty enhancement returns the base unchanged. Otherwise both values are divided by
        // 100 with integer division before multiplying: base 5,000 with enhancement 2,000 gives
        // 5,000 + 50 * 20 = 6,000, and a base of 150 counts only as 1.
        if (_value2 == new JInt())
		    return _value1;

        JInt total = new JInt( _value1.GetRealValue() / 100, true );
        JInt percent = new JInt(_value2.GetRealValue() / 100, true); 

        JInt _rt =  _value1 + new JInt( (total.GetRealValue() * percent.GetRealValue() ), true );

        return _rt;
	}
    #endregion

    #region Movement
    /// <summary>
    /// One movement step for the player. Horizontal input comes from the joystick, auto-run, the
    /// fear direction, or nothing under crowd control, and the vertical part comes from the current
    /// TransState. The result is clamped, scaled by elapsed time and passed to
    /// CharacterController.Move. Swim state, marks, facing and the move or stop packet are then
    /// updated.
    /// </summary>
    void MyCharacterMove()
    {
        m_MyClient.m_MoveDeltaTime = s_LastestFrameWorkTime - m_MyClient.m_LastMoveTime;

        // Outside a jump, steps shorter than about 1/60 s are skipped and elapsed time is capped
        // at 0.5 s. A skipped step leaves m_LastMoveTime alone, so the next step covers the whole
        // gap; with 0.01 s physics steps, every other step runs with about 0.02 s.
        if (m_TransState != TransState.Jump && m_MyClient.m_MoveDeltaTime < 0.01666)
            return;

        if (m_MyClient.m_MoveDeltaTime > 0.5)
            m_MyClient.m_MoveDeltaTime = 0.5;

        m_MyClient.m_LastMoveTime = s_LastestFrameWorkTime;

        m_NetManager.m_MyClientMoveTime += m_MyClient.m_MoveDeltaTime;

        float deltaTime = (float)m_MyClient.m_MoveDeltaTime;

        if (deltaTime > 0.5f)
            deltaTime = 0.5f;

        CharacterState _state = m_MyClient.m_State;
        
        bool _isAction = true;
        
        // A false entry marks an active effect, and the break below means only the first one
        // counts. Knock-back, stun and sleep stop input; fear replaces it with the random fear
        // direction; freeze and restrict stop it; any other effect leaves input enabled.
        for (int i = 0; i < _state.m_CCBoolArray.Length; i++)
        {
            if (!_state.m_CCBoolArray[i])
            {
                switch ((CCIndex)i)
                {
                    case CCIndex.KnockBack:
                    case CCIndex.Stun:
                    case CCIndex.Sleep:
                        m_isFeared = false;
                        _isAction = false;
                        break;

                    case CCIndex.Fear:

                        if (m_isFeared == false)
                            StartCoroutine(SetRandomFearDirection());

                        m_Axis = m_FearDirection;

                        _isAction = false;
                        break;

                    case CCIndex.Freeze:
                    case CCIndex.Restrict:
                        _isAction = false;
                        break;

                    default:
                        break;
                }
                
                break;
            }
        }
        

        if ( _isAction )
        {
            m_Axis = m_Joystick.axis;

            // Auto-run with a centred stick moves toward the avatar's current facing.
            if( m_AutoRun && m_Axis.sqrMagnitude == 0 )
            {
                Vector3 dir = m_MyClient.m_Avatar.transform.forward;
                m_Axis = new Vector2( dir.x, dir.z );
            }
        } else if (m_isFeared)
        {
            m_Axis = m_FearDirection;
        }
        else
            m_Axis = new Vector2();


        float _velocity = m_MyClient.m_Velocity;
        float _standardSpeedLimit;

        // Speed caps: 9 outside stance 3, 30 while hovering, lifting or dropping, and 15 otherwise
        // in stance 3.
        if (m_MyClient.m_UserCon.STANCE != 3)
        {
            _standardSpeedLimit = 9f;

            if ( _velocity > _standardSpeedLimit )
                _velocity = _standardSpeedLimit;
        }
        else if (m_TransState == TransState.Hover || m_TransState == TransState.Lift || m_TransState == TransState.Drop)
        {
            _standardSpeedLimit = 30f;

            if ( _velocity > _standardSpeedLimit)
                _velocity = _standardSpeedLimit;
        }
        else
        {
            _standardSpeedLimit = 15f;

            if ( _velocity > _standardSpeedLimit)
                _velocity = 15f;
        }

        float getVelocity = _velocity;



        // Vertical speed per state. Land and SlideLine integrate gravity and handle slopes, Jump
        // uses gravity plus the kept inertia, Slide moves down the slope, Hover, Lift and Drop set
        // fixed speeds, Jammed waits for walkable ground, and Swim applies buoyancy. Several cases
        // jump to another with goto after changing the state.
        switch (m_TransState)
        { 
            case TransState.Land:
            case TransState.SlideLine:    // when walking on a slope
			
                m_TransState = TransState.Land;

                if (m_MyClient.m_Cntl.isGrounded)
                {
                    float curGravity = GetCurrentGravity(Time.fixedDeltaTime);

                    // Landing faster than 20 downward reports fall damage with the speed as the
                    // amount, so a speed of -25 reports 25.
                    if (m_ApplyedGravity < -20f)
                        m_NetManager.CharacterFallDamage( -m_ApplyedGravity );

                    // Grounded characters keep a small constant downward speed, so the controller
                    // keeps pressing into the ground and isGrounded stays true on the next step.
                    m_ApplyedGravity = m_StandardGravity;
                    m_MoveDirection.y = curGravity;


                    // 경사지형
                    RaycastHit _ch;

                    if ( GetCurrentWay( out _ch ))
                    {
                        Vector3 _normal = _ch.normal;
                        float _slope = Vector3.Angle(Vector3.up, _normal);
                        // Angle between the input direction and the ground normal; 90 or less
                        // means the input points downhill.
                        float _moveDir = Vector3.Angle(new Vector3(m_Axis.x, 0f, m_Axis.y), _normal);

                        if (_moveDir <= m_MinRuledAngle)
                        {
                            if (_slope > m_SlopLimit)
                            {
                                m_Inertia = m_Axis;
                                m_TransState = TransState.Slide;
                                goto case TransState.Slide;
                            }

                            // Adds downward speed so the character follows the slope. With speed 9
                            // and input 80 degrees from the normal, that is -9 * tan(10 degrees),
                            // about -1.59.
                            m_MoveDirection.y += -getVelocity * Mathf.Tan(( m_MinRuledAngle - _moveDir ) * Mathf.Deg2Rad );
                        } else
                        {
                            if (_slope > m_SlideLimit)
                            {
                                m_Inertia = m_Axis;
                                m_TransState = TransState.Slide;
                                goto case TransState.Slide;
                            }

                            if (_slope > m_SlopLimit)
                            {
                                // Too steep to climb but not steep enough to slide: horizontal
                                // motion stops and the state becomes SlideLine.
                                m_MoveDirection.x = 0;
                                m_MoveDirection.z = 0;
                                m_TransState = TransState.SlideLine;
                            }
                        }
                    }
                }
                else
                {
                    m_MoveDirection.y = GetCurrentGravity(Time.fixedDeltaTime);
                }

                break;

            case TransState.Jump:
                
                m_MoveDirection.y = GetCurrentGravity(Time.fixedDeltaTime);
                Vector2 _horizonAxis = (m_Inertia.sqrMagnitude > 0f ? m_Inertia : m_Axis);
                _horizonAxis *= getVelocity;

                m_MoveDirection.x = _horizonAxis.x;
                m_MoveDirection.z = _horizonAxis.y;
                break;

            case TransState.Slide:
                
                RaycastHit rh;

                if( GetCurrentWay( out rh ) )
                {
                    Vector3 normal = rh.normal;
                    float slope = Vector3.Angle(Vector3.up, normal);
                
                    if (slope <= m_SlopLimit)
                    {
                        m_LastSlopeY = 0f;
                        m_TransState = TransState.Land;
                        goto case TransState.Land;
                    }

                    // Crossing the normal with up gives a horizontal line along the slope;
                    // crossing the normal with that line gives the downhill direction along the
                    // surface.
                    Vector3 rightDirection = Vector3.Cross(normal, Vector3.up);

                    m_MoveDirection = Vector3.Cross(normal, rightDirection).normalized;

                    float slidingGravity = GetCurrentGravity(Time.fixedDeltaTime);
                    // slidingGravity is negative, so the slide speeds up as gravity builds.
                    m_MoveDirection *= getVelocity - slidingGravity;

                    // This direction is used only for facing and for the move-packet check below,
                    // since Slide keeps its own m_MoveDirection.
                    m_Axis = m_Inertia.sqrMagnitude > 0f ? m_Inertia : new Vector2(m_MyClient.m_Direction.x, m_MyClient.m_Direction.z);
                    m_LastSlopeY = m_MyClient.m_Avatar.transform.position.y;
                }
                else
                {
                    m_LastSlopeY = 0f;
                    m_TransState = TransState.Land;
                    goto case TransState.Land;
                }
                break;

            case TransState.Hover:
                m_ApplyedGravity = 0f;
                m_MoveDirection.y = m_ApplyedGravity;
                break;

            case TransState.Lift:
                m_ApplyedGravity = m_UpSpeed;
                m_MoveDirection.y = m_ApplyedGravity;
                break;

            case TransState.Drop:
                m_ApplyedGravity = -m_DownSpeed;
                m_MoveDirection.y = m_ApplyedGravity;
                break;

            case TransState.Jammed:
                
                m_ApplyedGravity = m_StandardGravity;
                m_MoveDirection.y = m_ApplyedGravity;

                RaycastHit _rh;

                if( GetCurrentWay( out _rh ) )
                {
                    Vector3 normal = _rh.normal;
                    float slope = Vector3.Angle(Vector3.up, normal);

                    if (slope <= m_SlopLimit)
                    {
                        m_LastSlopeY = 0f;
                        m_TransState = TransState.Land;
                        goto case TransState.Land;
                    }
                }
                else
                {
                    m_TransState = TransState.Land;
                    goto case TransState.Land;
                }
                break;

            case TransState.Swim:

                #region Check Water Deep

                // Positive depth means the boundary is above the water, so swimming ends.
                if (m_WaterDeep > 0f)
                {
                    m_TransState = TransState.Land;
                    goto case TransState.Land;
                }

                // If this step's upward movement would be more than the remaining depth, the
                // avatar is placed at the surface and vertical motion stops.
                if (m_ApplyedGravity * Time.fixedDeltaTime > -m_WaterDeep)
                {
                    Vector3 fakePosition = m_MyClient.m_Avatar.transform.position;
                    fakePosition.y -= m_WaterDeep;
                    m_MyClient.m_Avatar.transform.position = fakePosition;
                    m_ApplyedGravity = 0f;
                }
                else if( !( m_ApplyedGravity == 0f && m_WaterDeep == 0f ) )
                {
                    // Buoyancy: a speed below about 1.9 (minus standardLimit) gains 19 per second,
                    // and a higher one is set to that value, so a swimmer rises at most about 1.9
                    // per second.
                    if (m_ApplyedGravity < -standardLimit)
                    {
                        m_ApplyedGravity -= m_Gravity * Time.fixedDeltaTime;

                        if (m_ApplyedGravity == 0f)
                            m_ApplyedGravity = 0.01f;

                        if (m_MyClient.m_Cntl.isGrounded)
                        {
                            if (m_ApplyedGravity < -20f)
                                m_NetManager.CharacterFallDamage( -m_ApplyedGravity );

                            // Touching the bottom reports fall damage for hard impacts and damps
                            // the speed to 30%.
                            m_ApplyedGravity *= 0.3f;
                        }
                    }
                    else
                        m_ApplyedGravity = -standardLimit;
                }

                #endregion

                m_MoveDirection.y = m_ApplyedGravity;

                break;
        }



        _state.m_Move = m_Axis.x != 0f || m_Axis.y != 0f;
        m_MyClient.SetAnimMoving(_state.m_Move);

        float verticalMoveAxis = m_MoveDirection.y;

        // States that set their own horizontal motion keep it; all other states use the input
        // scaled by speed.
        if (m_TransState != TransState.Slide && 
            m_TransState != TransState.SlideLine && 
            m_TransState != TransState.Jump && 
            m_TransState != TransState.Jammed)
        {
            m_Axis *= getVelocity;

            m_MoveDirection.x = m_Axis.x;
            m_MoveDirection.z = m_Axis.y;
        }

        // In the air, or in any state other than Land, the cap grows by m_LengthLimitOnGravity (19
        // by default), so falling is not limited to walking speed; a speed of 9 becomes 28.
        if (m_TransState != TransState.Land || !m_MyClient.m_Cntl.isGrounded)
        {
            _velocity += m_LengthLimitOnGravity;
        }

        m_MoveDirection = Vector3.ClampMagnitude(m_MoveDirection, _velocity);
        // Speeds are per second, so multiplying by the step time gives this step's displacement.
        m_MoveDirection *= deltaTime;

        //------------  Moveing ---------
        m_MyClient.m_Cntl.Move( m_MoveDirection );
        //-------------------------------

        CheckSwim();

        // Position is read back after Move because collisions can stop the controller short.
        m_MyClient.m_Position = m_MyClient.m_Avatar.transform.position;
        
        m_MyClientMark.transform.position = m_MyClient.m_Position;
        m_BlopShadow.position = m_MyClient.m_Position;

        // The avatar faces the input direction while moving and alive; with forward-fix on the
        // joystick it faces the stick's forward direction instead.
        if (_state.m_Move && m_MyClient.Live != CharacterStatus.CharacterStatus_Dead && m_Axis.sqrMagnitude > 0)
        {
            m_MyClient.m_Direction = new Vector3(m_Axis.x, 0f, m_Axis.y);
            m_MyClient.m_Avatar.transform.rotation = Quaternion.LookRotation(m_MyClient.m_Direction);

        }
        else if (m_Joystick.m_ForwardFix)
        {
            Vector2 _axis2 = m_Joystick.GetStick(new Vector2(0, 1));
            m_MyClient.m_Direction = new Vector3(_axis2.x, 0f, _axis2.y);

            m_MyClient.m_Avatar.transform.rotation = Quaternion.LookRotation(m_MyClient.m_Direction);
        }

        // A move packet is sent while there is input, while falling faster than standardLimit
        // (about -1.9), while rising above 0.01, or during a jump. Otherwise a single Stop follows
        // the end of movement, so standing still at the standard speed of about -0.63 sends
        // nothing.
        if (m_Axis.sqrMagnitude > 0f || 
            verticalMoveAxis < standardLimit || 
            verticalMoveAxis > 0.01f || 
            m_TransState == TransState.Jump)
        {
            if (m_MyClient.m_UserCon.CSTATUS == 3 )
                m_MyClient.m_AC.Cancel( AnimType.Attack );

            m_NetManager.ClientMove(m_MoveStatusSet);
            
            m_PostMoveState = true;
        }
        else
        {
            if (m_PostMoveState)
            {
                m_NetManager.ClientMove(MoveStatus.MoveStatus_Stop);
                m_PostMoveState = false;
            }
        }
    }

    /// <summary>
    /// Ground probe: a 1-unit ray straight down from the avatar's position.
    /// </summary>
    bool GetCurrentWay(out RaycastHit _rh)
    {
        Vector3 SemiCharacterHeight = m_MyClient.m_Avatar.transform.position;
        bool result = Physics.Raycast(SemiCharacterHeight, Vector3.down, out _rh, 1f);

        return result;
    }

    /// <summary>적용할 중력치를 계산하고 계산된 중력값을 반하는 함수</summary>
    float GetCurrentGravity(float _deltaTime)
    {
        // Returns the speed at mid-step (the old speed plus half this step's change) and stores
        // the end-of-step speed. From -0.633 with a 0.02 s step, the change is -0.38, the returned
        // value -0.823 and the stored value -1.013. Only the returned value is floored at -20.
        float applyingGravity = m_Gravity * _deltaTime;
        float returnValue = m_ApplyedGravity + applyingGravity * 0.5f;
        m_ApplyedGravity += applyingGravity;

        if (returnValue < -20)
            returnValue = -20;

        return returnValue;
    }

    /// <summary>수영상태 체크</summary>
    public void CheckSwim()
    {
        // Depth is measured from the water-boundary transform if there is one, otherwise from the
        // body center; a negative value means below the surface.
        if (m_MyClient.m_BasicPart.m_WaterBoundary != null)
            m_WaterDeep = m_MyClient.m_BasicPart.m_WaterBoundary.position.y - m_WaterHeight;

        else
            m_WaterDeep = m_MyClient.m_BasicPart.m_Center.position.y - m_WaterHeight;

        // Entering water damps vertical speed to 30%. If the speed is then above standardLimit
        // (falling slower than about 1.9), the avatar is lifted to the surface and stops. The Swim
        // state and animation start here, and MyCharacterMove's Swim case leaves that state again.
        if (m_TransState != TransState.Swim && m_WaterDeep <= 0f)
        {
            m_ApplyedGravity *= 0.3f;

            if (m_ApplyedGravity > standardLimit)
            {
                Vector3 fakePosition = m_MyClient.m_Avatar.transform.position;
                fakePosition.y -= m_WaterDeep;
                m_MyClient.m_Avatar.transform.position = fakePosition;
                m_ApplyedGravity = 0f;
            }

            m_TransState = TransState.Swim;
            m_MoveStatusSet = MoveStatus.MoveStatus_Swim;

            m_MyClient.m_AC.SetTransport(Transport.Swim);
            m_MyClient.m_AC.Cancel(AnimType.Defense);
        }
        else if (m_WaterDeep > 0.1f && m_MoveStatusSet == MoveStatus.MoveStatus_Swim)
        {
            // More than 0.1 above the surface the sent status goes back to run, while TransState
            // switches to Land in the next Swim step.
            m_MoveStatusSet = MoveStatus.MoveStatus_Run;
            m_MyClient.m_AC.SetTransport(Transport.Walk);
        }
    }
    #endregion

    #region NickNames
    /// <summary>
    /// Every frame, refreshes the screen ratios and places the overhead UI for the player and for
    /// each entity within m_UIViewDistance. Panels farther away are hidden and their extra mark
    /// destroyed. The current target also gets its distance and HP display updated.
    /// </summary>
    void StatusUIMove()
    { 
        if(m_MyClient == null)
            return;
        

        if( m_MyClient.m_BasicPart == null)
        {
            return;
        }

        m_ScreenRateX = 1280f / Screen.width;
        m_ScreenRateY = 720f / Screen.height;
        
        UpdateStatusUI( m_MyClient );

        // Filter Out Other Clients
        foreach (KeyValuePair<int, AClient> _iter in m_NetManager.m_Tangibles)
        {
            if ( _iter.Value.m_BasicPart == null )
                continue;
            float dis = Vector3.Distance( _iter.Value.m_Position, m_MyClient.m_Position );

            if( m_MyClient.m_Target == _iter.Value )
                m_UIManager.TargetDistanceView( _iter.Value, dis );

            if ( dis > m_UIManager.m_UIViewDistance )
            {
                if (_iter.Value.m_MyUIPanel == null)
                    continue;

                if (_iter.Value.m_MyUIPanel.m_ThisObject.activeSelf)
                {
                    if (_iter.Value.m_MyUIPanel.m_AddMarkSave != null)
                    {
                        Destroy(_iter.Value.m_MyUIPanel.m_AddMarkSave);
                    }

                    _iter.Value.m_MyUIPanel.m_ThisObject.SetActive(false);
                }

                continue;
            }

            if( m_MyClient.m_Target == _iter.Value )
                m_UIManager.TargetClientHpUpdate ( _iter.Value );

            if (_iter.Value.m_MyUIPanel != null && !_iter.Value.m_MyUIPanel.m_ThisObject.activeSelf)
            {
                m_UIManager.MyAttackuserBuffListTimeCheck(_iter.Value);
            }

            UpdateStatusUI( _iter.Value );
            
        }
    }

    /// <summary>
    /// Projects the overhead anchor, or the position if there is none, onto the screen; a negative
    /// z means behind the camera, so the panel is hidden. Coordinates are scaled to the 1280x720
    /// reference, so x 960 on a 1920-wide screen becomes 640. The current target's panel is then
    /// clamped to y between 56 and 605 and placed again.
    /// </summary>
    private void UpdateStatusUI(AClient _client)
    {
        Vector3 _findPosition = Vector3.zero;

        if (_client.m_BasicPart.m_OverHead != null)
        {
            _findPosition = _client.m_BasicPart.m_OverHead.position;
        }
        else
        {
            _findPosition = _client.m_Position;
        }

        Vector3 _screenPos = m_Camera.camera.WorldToScreenPoint( _findPosition );

        if (_screenPos.z < 0f)
        {
            if (_client.m_MyUIPanel == null)
                return;

            if (_client.m_MyUIPanel.m_ThisObject.activeSelf)
                _client.m_MyUIPanel.m_ThisObject.SetActive(false);

            return;
        }

        _screenPos.x *= m_ScreenRateX;
        _screenPos.y *= m_ScreenRateY;
        
        _client.UpdateUIPanel(_screenPos);

        if (m_MyClient.m_Target != null && JExtentionMethods.GetJHash(m_MyClient.m_Target.m_UserCon.UUID) == JExtentionMethods.GetJHash(_client.m_UserCon.UUID))
        {
            if (_screenPos.y > 605)
                _screenPos.y = 605;

            if (_screenPos.y < 56)
                _screenPos.y = 56;

            _client.UpdateUIPanel(_screenPos);
        }

        _client.HpBarOnOff();
        _client.UpdateStatusHpBarAction();
    }

    /// <summary>
    /// Orders panels by local z and gives them depths counting down from -100 + count. With three
    /// panels, the smallest z gets -97, then -98 and -99.
    /// </summary>
    void UIPanelDepthSort()
    {
        if (m_DistanceList.Count == 0)
            return;

        m_DistanceList.Sort(

            ( AClient i, AClient r ) =>
            {
                if ( i == null)
                    return -1;

                if ( i.m_MyUIPanel == null )
					return -1;

                return i.m_MyUIPanel.transform.localPosition.z.CompareTo(r.m_MyUIPanel.transform.localPosition.z);
            }
        );

        for (int i = 0; i < m_DistanceList.Count; i++)
        {
            if (m_DistanceList[i].m_MyUIPanel == null)
                continue;

            if (m_DistanceList[i].m_MyUIPanel.m_ThisPanel == null)
                continue;

            m_DistanceList[i].m_MyUIPanel.m_ThisPanel.depth = -100;
            m_DistanceList[i].m_MyUIPanel.m_ThisPanel.depth += m_DistanceList.Count - i;
        }
            
    }

    #endregion
    #region Action

    /// <summary>
    /// Keeps the normalized input as inertia for the jump, adds the jump power to the vertical
    /// speed, tells the avatar and the server, and starts CheckJumpEnd to detect landing.
    /// </summary>
    public void Jump(float _jumpPower)
    {
        if (!CheckJumpPossible())
            return;

        m_Inertia = m_Axis.normalized;

        m_ApplyedGravity += _jumpPower;

        m_MyClient.Jump();
        m_NetManager.ClientJump();

        m_TransState = TransState.Jump;

        StartCoroutine(CheckJumpEnd());
    }

    /// <summary>
    /// Take-off: a boost of m_MountJumpPower in the Jump state, then a wait, frame by frame, until
    /// gravity brings the vertical speed down to 0, after which the state becomes Hover. From 20 at
    /// -19 per second that takes about 1.05 s. Leaving stance 3 during the climb ends flight
    /// instead.
    /// </summary>
    IEnumerator FlyUp()
    {
        m_Inertia = Vector2.zero;
        m_ApplyedGravity += m_MountJumpPower;

        m_TransState = TransState.Jump;

        m_MyClient.m_AC.SetTransport(Transport.Fly);

        while ( m_ApplyedGravity > 0f )
        {
            yield return null;

            if (m_MyClient.m_UserCon.STANCE != 3 )
            {
                m_ApplyedGravity = 0f;
                break;
            }
        }

        if ( m_MyClient.m_UserCon.STANCE != 3 )
        {
            ForceToFlyEnd();
        }
        else if ( m_TransState == TransState.Jump )
            m_TransState = TransState.Hover;
    }

    /// <summary>
    /// The first check waits one physics step, so the grounded state of the take-off step cannot
    /// end the jump at once. Landing on ground above water switches to Land, or to Slide on a slope
    /// steeper than m_SlopLimit; entering water is handled by CheckSwim.
    /// </summary>
    IEnumerator CheckJumpEnd()
    {
        yield return new WaitForFixedUpdate();

        while ( m_TransState == TransState.Jump )
        {
            if ( m_MyClient == null )
                yield break;

            if ( m_MyClient.m_Cntl == null)
                yield break;

            if (m_MyClient.m_Cntl.isGrounded && m_WaterDeep > 0f)
            {
                m_TransState = TransState.Land;
                m_MyClient.m_AC.Cancel ( AnimType.Defense );

                RaycastHit _rh;

                if (GetCurrentWay(out _rh))
                {
                    Vector3 normal = _rh.normal;
                    float slope = Vector3.Angle(Vector3.up, normal);

                    if (slope > m_SlopLimit)
                    {
                        m_Inertia = new Vector2( m_MyClient.m_Direction.x, m_MyClient.m_Direction.z );
                        m_TransState = TransState.Slide;
                    }
                }
                
                yield break;
            }

            yield return new WaitForFixedUpdate();
        }
    }

    /// <summary>
    /// Checks each frame during Drop; touching the ground ends flight locally and on the server. If
    /// Drop is left for any state other than Hover or Lift, the server is told that flight has
    /// ended too.
    /// </summary>
    IEnumerator CheckFlyEnd()
    {
        while (m_TransState == TransState.Drop)
        {
            if( m_MyClient.m_Cntl.isGrounded)
            {
                m_TransState = TransState.Land;

				m_MoveStatusSet = m_RunorWalk;

				m_MyClient.m_AC.SetTransport(Transport.Walk);
				m_NetManager.MyFly(false);

				yield break;
			}

            yield return null;
        }

		if( m_TransState != TransState.Hover && m_TransState != TransState.Lift )
			m_NetManager.MyFly(false);
    }

    /// <summary>
    /// Ends flight when, in a flying state, the character has left stance 3 or lost its mount.
    /// </summary>
    void CheckRealFly()
    {
        if (m_TransState == TransState.Hover || m_TransState == TransState.Lift || m_TransState == TransState.Drop)
        {
            if (m_MyClient.m_UserCon.STANCE != 3 || m_MyClient.m_MountChar == null)
            {
                ForceToFlyEnd();
            }
        }
    }

    /// <summary>
    /// Resets all local flight state, clears FLY in the user data, and tells the server.
    /// </summary>
    public void ForceToFlyEnd()
    {
        m_UIManager.MountJumpButtonSetting(false);
        m_TransState = TransState.Land;

        m_MoveStatusSet = m_RunorWalk;

        m_MyClient.m_AC.SetTransport(Transport.Walk);
        m_MyClient.SetFly(false);
        m_MyClient.m_UserCon.FLY = 0;

        m_NetManager.MyFly(false);
    }

    /// <summary>
    /// A jump needs free movement and a ground state (Land, SlideLine, Jammed or Swim). Vertical
    /// speed must be above three times the standard speed, about -1.9, so a fast fall cannot be cut
    /// short. Swimming also needs zero vertical speed, and CSTATUS must not be 2.
    /// </summary>
    public bool CheckJumpPossible()
    {
        if( m_MyClient.m_State.CNmove )
            return false;

        if (m_TransState != TransState.Land && m_TransState != TransState.SlideLine && m_TransState != TransState.Jammed && m_TransState != TransState.Swim)
        {
            return false;
        }

        if (m_ApplyedGravity <= m_StandardGravity * 3)
        {
            return false;
        }
        
        if (m_TransState == TransState.Swim && m_ApplyedGravity != 0)
            return false;

        if (m_MyClient.m_UserCon.CSTATUS == 2)
        {
            return false;
        }
        
        return true;
    }
    #endregion
}
