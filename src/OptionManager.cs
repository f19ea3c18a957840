/*
 * Runs the in-game options window and keeps the player's saved settings. Init loads the settings
 * file, the email, macro and chat files and the per-character list, in that order, and
 * DataFileSetting applies each stored value through its Set method. Each Set method changes the
 * engine, sound or UI state, shows its selection sprite, and on a changed value saves the whole
 * settings record through DataFileUpdate. The button handlers step an option to its next value.
 * The per-character record in m_MyDataFile is written back through UpdateCharacterData after each
 * change.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 옵션 창 스크립트입니다.
/// </summary>
public class OptionManager : MonoBehaviour
{
  /// <summary>
  /// Each selection array is indexed by the option's byte value: SetActiveOnly turns on only the
  /// element at that index, so the Inspector order must follow the enum order.
  /// </summary>
  [HeaderAttribute("Active Sprite of Buttons")]
  [TooltipAttribute("선택된 시야 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject[] m_SightList = new GameObject[3];

  [TooltipAttribute("선택된 디테일 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject[] m_DetailList = new GameObject[3];

  [TooltipAttribute("선택된 그림자 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject[] m_ShadowList = new GameObject[2];

  [TooltipAttribute("선택된 물 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject[] m_WaterList = new GameObject[2];

  [TooltipAttribute("선택된 프레임 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject[] m_FPSList = new GameObject[3];

  [TooltipAttribute("선택된 품질 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject[] m_QualityList = new GameObject[2];

  [TooltipAttribute("선택된 모드을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject[] m_ModeList = new GameObject[3];

  [TooltipAttribute("선택된 이펙트품질을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject[] m_EffectQualityList = new GameObject[3];

  [TooltipAttribute("선택된 화면해상도를 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject[] m_ScreenResolutionList = new GameObject[2];

  [TooltipAttribute("선택된 시간변화속도를 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject[] m_TODspeedList = new GameObject[3];

  /// <summary>
  /// The single-object toggles are shown or hidden as a whole through the bool overload of
  /// SetActiveOnly, instead of one sprite per value.
  /// </summary>
  [TooltipAttribute("선택된 배경음악 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject m_BGMtList;

  [TooltipAttribute("선택된 효과음 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject m_EffectList;

  [TooltipAttribute("선택된 진동 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject m_VibrationtList;

  [TooltipAttribute("선택된 파티허용 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject m_ParttList;

  [TooltipAttribute("선택된 대전허용 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject m_PvptList;

  [TooltipAttribute("선택된 초대허용 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject m_InvitetList;

  [TooltipAttribute("선택된 커플허용 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject m_CoupleList;

  [TooltipAttribute("선택된 전투허용 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject m_BattleList;

  [TooltipAttribute("선택된 중간 맵 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject m_MiddleMapList;

  [TooltipAttribute("선택된 자동 물약 옵션을 나타내는 이미지")]
  public GameObject m_AutoPotionList;

  [TooltipAttribute("선택된 카메라 시점 옵션을 나타내는 이미지")]
  public GameObject m_CameraViewList;

  [TooltipAttribute("선택된 중간 맵 옵션을 나타내는 이미지. 왼쪽으로부터의 순서와 같음")]
  public GameObject m_TradeList;

  public GameObject m_SubjugationPushList;

  public GameObject m_GamePushList;

  /// <summary>
  /// Taken from the GameController in Init; SetSubjugationPush depends on it, so it must be set
  /// before the saved settings are applied.
  /// </summary>
  private GamePopupSubjugation m_GamePopupSubjugation;

  // Localization data
  public UILabel m_BackSoundTextLabel;

  public UILabel m_EffectSoundTextLabel;

  public UILabel m_TraderRequestTextLabel;

  public UILabel m_PartyRequestTextLabel;

  public UILabel m_DuelRequestTextLabel;

  public UILabel m_GuildRequestTextLabel;

  public UILabel m_CoupleRequestTextLabel;

  public UILabel m_MiddleMapTextLabel;

  public UILabel m_AutoPotionTextLabel;

  public UILabel m_CameraFixTextLabel;

  public UILabel m_SubjugationPushTextLabel;

  public UILabel m_GamePushTextLabel;

  public UILabel m_LanguageChangeTextLabel;

  // common popop title
  public List<GameObject> m_OptionList;

  public List<UILabel> m_OptionListLabel;

  public GameObject m_GameSetupObjects;

  public GameObject m_GraphicSetupObjects;

  public GameObject m_AccountObjects;

  /// <summary>
  /// Starting values only; DataFileSetting replaces them with the saved ones during Init.
  /// </summary>
  public SightOption m_Sight = SightOption.High;

  private ShadowOption m_Shadow = ShadowOption.Low;

  private WaterOption m_Water = WaterOption.High;

  private FrameOption m_FPS = FrameOption.High;

  private OptionMode m_Mode = OptionMode.None;

  private TODspeed m_TODspeed = TODspeed.Stop;

  private DetailDistanceOption m_Detail;

  private BackSoundOption m_BGM;

  private EffectSoundOption m_Effect;

  private VibrationOption m_Vibration;

  public PartOption m_Part;

  public PvpOption m_Pvp;

  public InviteOption m_Invite;

  public CoupleOption m_Couple;

  public BattleOption m_Battle;

  public QuestGuideLineOption m_GuideLine;

  public MiniMapOpenType m_MiniMapType;

  public CameraFixFree m_CameraSight;

  private TradeOption m_Trade;

  public AutoPotion m_AutoPotion;

  public EffectQuality m_EffectQuality;

  public SubjugationPush m_SubjugationPush;

  public GamePush m_GamePush;

  /// <summary>
  /// These per-layer cull distances, one entry per camera layer, are rebuilt in Init, so the sizes
  /// given here are placeholders until Init runs.
  /// </summary>
  private float[] m_CullDistancesLow = new float[32];

  private float[] m_CullDistancesMid = new float[32];

  private float[] m_CullDistancesHigh = new float[32];

  /// <summary>
  /// 현재 캠에 대한 설정
  /// </summary>
  [HeaderAttribute("GameObjects")]

  [TooltipAttribute("캐릭터를 추적하는 메인 카메라")]
  public Camera m_Camera;

  public ColorCorrectionCurves m_ColorCurves;

  [TooltipAttribute("캐릭터 발밑에 동그란 그림자.")]
  public GameObject m_BlobShadow;

  [TooltipAttribute("시간흐름 오브젝트")]
  public uSkyManager m_PlayTOD;

  public UISprite m_CountrySprite;

  public LoginEmail m_UserEmailType;

  public CSVGameData m_CSVGameData;

  public bool m_CamaraColor = true;

  /// <summary>
  /// 현재 옵션에 대한 설정
  /// </summary>
  // 세이브 데이터 초기화
  private GameData m_GameData = new GameData();

  // 시스템 옵션에 대한 데이터를 가리킨다.
  public SystemData m_DataStruct;

  // 이메일 데이타
  public SystemEmailInfo m_UserEmail;

  // 메크로 데이타
  public List<string> m_MacroData = new List<string>();

  // 채팅창 셋업 데이타
  public Dictionary<int, List<int>> m_ChatSetup = new Dictionary<int, List<int>>();
  
  // 캐릭마다의 데이터 리스트
  public CharactersDataList m_CharacterListDataFile = new CharactersDataList();

  // 내 캐릭데이터
  public CharactersData m_MyDataFile = new CharactersData();

  /// <summary>
  /// File names passed to GameData. The settings, email, macro, chat setup and character list each
  /// have their own name field.
  /// </summary>
  private string m_FileName = "Data1.bin";

  private string m_EmailFileName = "Data2.bin";

  private string m_MacroFileName = "Data3.bin";

  private string m_ChatSetupFileName = "Data4.bin";

  private string m_ConcealmentMapFileName = "Data5.bin";

  private string m_CharacterListDataFileName = "Data5.bin";

  /// <summary>
  /// The suffix passed with a character hash to ReadCharactersData in GetCharactersData.
  /// </summary>
  private string m_CharacterFileName = ".bin";

  private int m_Key = 99843;
  public string m_UserGoogleEmail = string.Empty;
  public string m_UserGoogleId = string.Empty;
  public LanguageOption m_Language = LanguageOption.Korean;

  /// <summary>
  /// True only while the vibration option is On; every other value reads as false.
  /// </summary>
  public bool Vibration
  {
    get
    {
      return m_Vibration == VibrationOption.On;
    }
  }

  public UIManager m_UiManager;

  public NetworkManager m_NetWorkManager;

  private SoundManager m_SoundManager;

  public GameLoadingPopup m_LoadingFunc;

  /// <summary>
  /// This coroutine's order matters. The cull arrays and m_SoundManager must exist before
  /// DataFileSetting applies Sight and BGM, and DataFile must fill m_DataStruct before
  /// DataFileSetting reads it. Each file step is awaited, so every step finishes before the next
  /// starts.
  /// </summary>
  public IEnumerator Init(GameController _controller)
  {
    m_GamePopupSubjugation = _controller.m_GamePopupSubjugation;

    // Each preset starts with the same distance on all 32 layers: 75, 100 or 125.
    m_CullDistancesLow = Enumerable.Repeat(75f, 32).ToArray(); // 32 for layers
    m_CullDistancesMid = Enumerable.Repeat(100f, 32).ToArray(); // 32 for layers
    m_CullDistancesHigh = Enumerable.Repeat(125f, 32).ToArray(); // 32 for layers

    // Layers 4, 10 and 11 are held at 300 in all three presets, so these layers reach further than
    // the rest whatever the sight level is.
    m_CullDistancesLow[4] = 300f;
    m_CullDistancesMid[4] = 300f;
    m_CullDistancesHigh[4] = 300f;

    m_CullDistancesLow[10] = 300f;
    m_CullDistancesMid[10] = 300f;
    m_CullDistancesHigh[10] = 300f;

    m_CullDistancesLow[11] = 300f;
    m_CullDistancesMid[11] = 300f;
    m_CullDistancesHigh[11] = 300f;

    // The same pixel error goes to the scene loader and to every terrain that is active now, so
    // new and loaded terrain use one value.
    DynamicLoadingKit.CustomBaseSceneLoader.pixelErrorValue = 30.0f;

    Terrain[] terrains = Terrain.activeTerrains;

    foreach (Terrain terrain in terrains)
    {
      terrain.heightmapPixelError = 30.0f;
    }

    m_SoundManager = GetComponent<SoundManager>();

    yield return StartCoroutine(DataFile());

    yield return StartCoroutine(DataFileSetting());

    yield return StartCoroutine(EmailDataFile());

    yield return StartCoroutine(MessageMacroDataFile());

    yield return StartCoroutine(ChatSetupDataFile());

    GetCharacterDataList();

    yield return null;
  }

  public void SetPopupInit()
  {
    // Opens the first tab; m_OptionList must hold at least one entry.
    ListButton(m_OptionList[0]);
  }

  /// <summary>
  /// Only one tab is visible at a time. Each tab is turned off and its label greyed, and then the
  /// tab that matches _obj is turned back on, coloured white, and its panel opened. If _obj is not
  /// in the list, every tab is left off.
  /// </summary>
  public void ListButton(GameObject _obj)
  {
    if (_obj == null)
    {
      return;
    }

    for (int i = 0; i < m_OptionList.Count; i++ )
    {
      m_OptionList[i].SetActive(false);
      m_OptionListLabel[i].color = new Color(0.749f, 0.7098f, 0.6039f);

      if (m_OptionList[i] == _obj)
      {
        m_OptionList[i].SetActive(true);
        m_OptionListLabel[i].color = Color.white;
        // The list index doubles as the popup type, so tab order must match OptionPopupType: index
        // 1 opens Type_GraphicSetup only if that enum value is 1.
        ListTypeToPopupOpen((OptionPopupType)i);
      }
    }
  }

  /// <summary>
  /// Shows exactly one of the three panel groups. Any other popup type changes nothing.
  /// </summary>
  private void ListTypeToPopupOpen(OptionPopupType _type)
  {
    switch (_type)
    {
      case OptionPopupType.Type_GameSetup:
        m_GameSetupObjects.SetActive(true);
        m_GraphicSetupObjects.SetActive(false);
        m_AccountObjects.SetActive(false);
        break;

      case OptionPopupType.Type_GraphicSetup:
        m_GameSetupObjects.SetActive(false);
        m_GraphicSetupObjects.SetActive(true);
        m_AccountObjects.SetActive(false);
        break;

      case OptionPopupType.Type_Account:
        m_GameSetupObjects.SetActive(false);
        m_GraphicSetupObjects.SetActive(false);
        m_AccountObjects.SetActive(true);
        break;
    }
  }

  /// <summary>
  /// Each level sets a far clip of 300, a fog band and a cull preset. For example, Medium gives fog
  /// from 100 to 200 and culls most layers at 100. The file is saved only when the level differs
  /// from the stored one, so applying the loaded value at startup does not rewrite it.
  /// </summary>
  public void SetSight(SightOption _sight)
  {
    switch (_sight)
    {
      case SightOption.Low:
        SetSight(300f, 50f, 100f);
        m_Camera.layerCullDistances = m_CullDistancesLow;
        break;

      case SightOption.Medium:
        SetSight(300f, 100f, 200f);
        m_Camera.layerCullDistances = m_CullDistancesMid;
        break;

      case SightOption.High:
        SetSight(300f, 150f, 300f);
        m_Camera.layerCullDistances = m_CullDistancesHigh;
        break;
    }

    m_Sight = _sight;

    SetActiveOnly(m_SightList, (byte)_sight);
    if (m_DataStruct.Sight != (int)_sight)
    {
      DataFileUpdate(DataGather.Sight, (byte)_sight);
    }
  }

  /// <summary>
  /// Applies the far clip and the global fog start and end distances, all in world units.
  /// </summary>
  private void SetSight(float far, float fogstart, float fogend)
  {
    m_Camera.farClipPlane = far;
    RenderSettings.fogStartDistance = fogstart;
    RenderSettings.fogEndDistance = fogend;
  }

  /// <summary>
  /// Short, Middle and Long map to 50, 75 and 100. A value outside these three leaves the distance
  /// at 0. Like the pixel error in Init, the distance goes both to the scene loader and to every
  /// active terrain.
  /// </summary>
  private void SetDetailDistance(DetailDistanceOption _detail)
  {
    m_Detail = _detail;

    float distance = 0.0f;

    if (_detail == DetailDistanceOption.Short)
    {
      distance = 50.0f;
    }
    else if (_detail == DetailDistanceOption.Middle)
    {
      distance = 75.0f;
    }
    else if (_detail == DetailDistanceOption.Long)
    {
      distance = 100.0f;
    }

    DynamicLoadingKit.CustomBaseSceneLoader.detailObjectDistance = distance;

    Terrain[] terrains = Terrain.activeTerrains;

    foreach (Terrain terrain in terrains)
    {
      terrain.detailObjectDistance = distance;
    }

    SetActiveOnly(m_DetailList, (byte)_detail);
    if (m_DataStruct.Detail != (int)_detail)
    {
      DataFileUpdate(DataGather.Detail, (byte)_detail);
    }
  }

  /// <summary>
  /// The Off level turns on the blob shadow under the character and sets the shadow distance to 0.
  /// Low and High hide the blob and draw real shadows out to 30 or 60.
  /// </summary>
  private void SetShadow(ShadowOption _shadow)
  {
    if (_shadow == ShadowOption.Off)
    {
      m_BlobShadow.SetActive(true);
      QualitySettings.shadowDistance = 0.0f;
    }
    else if (_shadow == ShadowOption.Low)
    {
      m_BlobShadow.SetActive(false);
      QualitySettings.shadowDistance = 30.0f;
    }
    else if (_shadow == ShadowOption.High)
    {
      m_BlobShadow.SetActive(false);
      QualitySettings.shadowDistance = 60.0f;
    }

    m_Shadow = _shadow;

    SetActiveOnly(m_ShadowList, (byte)_shadow);
    if (m_DataStruct.Shadow != (int)_shadow)
    {
      DataFileUpdate(DataGather.Shadow, (byte)_shadow);
    }
  }

  private void SetWater(WaterOption _water)
  {
  }

  /// <summary>
  /// Low, Medium and High cap the frame rate at 30, 45 or 60 frames per second. Other values leave
  /// the current target rate as it is.
  /// </summary>
  private void SetFPS(FrameOption _frame)
  {
    switch (_frame)
    {
      case FrameOption.Low:
        Application.targetFrameRate = 30;
        break;

      case FrameOption.Medium:
        Application.targetFrameRate = 45;
        break;

      case FrameOption.High:
        Application.targetFrameRate = 60;
        break;
    }

    m_FPS = _frame;

    SetActiveOnly(m_FPSList, (byte)_frame);
    if (m_DataStruct.Fps != (int)_frame)
    {
      DataFileUpdate(DataGather.frame, (byte)_frame);
    }
  }

  /// <summary>
  /// Only records the value, shows its sprite and saves it; nothing else in this class reads
  /// m_EffectQuality.
  /// </summary>
  private void SetEffectQaulity(EffectQuality _Quality)
  {
    m_EffectQuality = _Quality;

    SetActiveOnly(m_EffectQualityList, (byte)_Quality);
    if (m_DataStruct.EffectQuality != (int)_Quality)
    {
      DataFileUpdate(DataGather.EffectQuality, (byte)_Quality);
    }
  }

  /// <summary>
  /// Off fixes the timeline at 15 and runs UpdateInits while the sky object is still active, then
  /// turns it off with its sun light. Stop keeps the sky visible at timeline 15 with sky updates
  /// off. Real jumps to the current time and runs at a play speed and time scale of 1.
  /// </summary>
  public void SetTODspeed(TODspeed _TODspeed)
  {
    if (_TODspeed == TODspeed.Off)
    {
      m_PlayTOD.Timeline = 15;
      m_PlayTOD.UpdateInits();
      m_PlayTOD.SetPointLightActive(false);
      m_PlayTOD.gameObject.SetActive(false);
      m_PlayTOD.m_sunLight.SetActive(false);
    }
    else if (_TODspeed == TODspeed.Stop)
    {
      m_PlayTOD.m_sunLight.SetActive(true);
      m_PlayTOD.gameObject.SetActive(true);
      m_PlayTOD.SetPointLightActive(false);
      m_PlayTOD.Timeline = 15;
      m_PlayTOD.SkyUpdate = false;
      m_PlayTOD.UpdateInits();
    }
    else if (_TODspeed == TODspeed.Real)
    {
      m_PlayTOD.m_sunLight.SetActive(true);
      m_PlayTOD.gameObject.SetActive(true);
      m_PlayTOD.SetTimelineToNow();
      m_PlayTOD.SkyUpdate = true;
      m_PlayTOD.PlaySpeed = 1f;
      m_PlayTOD.CheckTimeScale = 1f;
    }

    m_TODspeed = _TODspeed;

    SetActiveOnly(m_TODspeedList, (byte)_TODspeed);
    if (m_DataStruct.TODspeed != (int)_TODspeed)
    {
      DataFileUpdate(DataGather.TODspeed, (byte)_TODspeed);
    }
  }

  /// <summary>
  /// BGM has three states, so the sprite shows for both Once and Loop and hides only for Off. The
  /// label and the sound manager are updated after the value is saved.
  /// </summary>
  private void SetBGSound(BackSoundOption _Sound)
  {
    m_BGM = _Sound;
    SetActiveOnly(m_BGMtList, _Sound != BackSoundOption.Off);
    if (m_DataStruct.BGM != (int)_Sound)
    {
      DataFileUpdate(DataGather.Bgm, (byte)_Sound);
    }

    BGTextUpdate();

    m_SoundManager.BGMOnOff(_Sound);
  }

  /// <summary>
  /// Chooses the label text from m_BGM; any value other than Once or Loop shows the mute text.
  /// </summary>
  private void BGTextUpdate()
  {
    if (m_BGM == BackSoundOption.Once)
    {
      m_BackSoundTextLabel.text = "&1한번재생&&2Play once&".MyLanguageString();
    }
    else if (m_BGM == BackSoundOption.Loop)
    {
      m_BackSoundTextLabel.text = "&1반복재생&&2Repeat&".MyLanguageString();
    }
    else
    {
      m_BackSoundTextLabel.text = "&1음소거&&2Mute&".MyLanguageString();
    }
  }

  /// <summary>
  /// The effect-sound toggle updates its sprite, the saved value, the ON/OFF label and the sound
  /// manager together.
  /// </summary>
  private void SetEffectSound(EffectSoundOption _Sound)
  {
    m_Effect = _Sound;
    SetActiveOnly(m_EffectList, _Sound == EffectSoundOption.On);
    if (m_DataStruct.Effect != (int)_Sound)
    {
      DataFileUpdate(DataGather.Effect, (byte)_Sound);
    }

    if (_Sound == EffectSoundOption.On)
    {
      SetOnOffText(m_EffectSoundTextLabel, true);
      m_SoundManager.FXOnOff(true);
    }
    else
    {
      SetOnOffText(m_EffectSoundTextLabel, false);
      m_SoundManager.FXOnOff(false);
    }
  }

  /// <summary>
  /// The party, duel, guild invite, couple and trade toggles all follow the same pattern: keep the
  /// value, show the sprite only for On, save it if it changed, and set the label to ON or OFF.
  /// </summary>
  private void SetPart(PartOption _Part)
  {
    m_Part = _Part;
    SetActiveOnly(m_ParttList, _Part == PartOption.On);
    if (m_DataStruct.Part != (int)_Part)
    {
      DataFileUpdate(DataGather.Part, (byte)_Part);
    }

    if (_Part == PartOption.On)
    {
      SetOnOffText(m_PartyRequestTextLabel, true);
    }
    else
    {
      SetOnOffText(m_PartyRequestTextLabel, false);
    }
  }

  private void SetDuel(PvpOption _Pvp)
  {
    m_Pvp = _Pvp;
    SetActiveOnly(m_PvptList, _Pvp == PvpOption.On);
    if (m_DataStruct.Pvp != (int)_Pvp)
    {
      DataFileUpdate(DataGather.Pvp, (byte)_Pvp);
    }

    if (_Pvp == PvpOption.On)
    {
      SetOnOffText(m_DuelRequestTextLabel, true);
    }
    else
    {
      SetOnOffText(m_DuelRequestTextLabel, false);
    }
  }

  private void SetGuildInvite(InviteOption _Invite)
  {
    m_Invite = _Invite;
    SetActiveOnly(m_InvitetList, _Invite == InviteOption.On);
    if (m_DataStruct.Invite != (int)_Invite)
    {
      DataFileUpdate(DataGather.Invite, (byte)_Invite);
    }

    if (_Invite == InviteOption.On)
    {
      SetOnOffText(m_GuildRequestTextLabel, true);
    }
    else
    {
      SetOnOffText(m_GuildRequestTextLabel, false);
    }
  }

  private void SetCouple(CoupleOption _couple)
  {
    m_Couple = _couple;
    SetActiveOnly(m_CoupleList, _couple == CoupleOption.On);
    if (m_DataStruct.Couple != (int)_couple)
    {
      DataFileUpdate(DataGather.Couple, (byte)_couple);
    }

    if (_couple == CoupleOption.On)
    {
      SetOnOffText(m_CoupleRequestTextLabel, true);
    }
    else
    {
      SetOnOffText(m_CoupleRequestTextLabel, false);
    }
  }

  /// <summary>
  /// Unlike most setters, this one saves without checking the stored value, so each call rewrites
  /// the settings file.
  /// </summary>
  public void SetMiniMapType(MiniMapOpenType _type)
  {
    m_MiniMapType = _type;
    SetActiveOnly(m_MiddleMapList, _type == MiniMapOpenType.Middle);
    DataFileUpdate(DataGather.MiniMap, (byte)_type);

    if (_type == MiniMapOpenType.Middle)
    {
      SetOnOffText(m_MiddleMapTextLabel, true);
    }
    else
    {
      SetOnOffText(m_MiddleMapTextLabel, false);
    }
  }

  /// <summary>
  /// Also saves without a changed-value check. Switching the character view is done by
  /// CameraSightButton, not here.
  /// </summary>
  private void SetCameraSwitch3D(CameraFixFree _camera)
  {
    m_CameraSight = _camera;
    DataFileUpdate(DataGather.CameraFixFree, (byte)_camera);
    CameraFixFreeTextUpdate();
  }

  /// <summary>
  /// Reads the current m_CameraSight, so LanguageButton can call it again to refresh the text after
  /// a language switch.
  /// </summary>
  private void CameraFixFreeTextUpdate()
  {
    if (m_CameraSight == CameraFixFree.Fix)
    {
      m_CameraFixTextLabel.text = "&1자유&&2Free&".MyLanguageString();
    }
    else
    {
      m_CameraFixTextLabel.text = "&1고정&&2Fixed&".MyLanguageString();
    }
  }

  /// <summary>
  /// A stored None is resolved from the device language: Korean maps to Korean and every other
  /// language to English. The resolved value is then saved, so later starts skip this step.
  /// </summary>
  private void SetLanguage(LanguageOption _language)
  {
    if (_language == LanguageOption.None)
    {
      switch (Application.systemLanguage)
      {
        case SystemLanguage.Korean: 
          _language = LanguageOption.Korean;
          break;

        case SystemLanguage.English:
          _language = LanguageOption.English;
          break;

        default: 
          _language = LanguageOption.English;
          break;
      }
    }

    m_Language = _language;
    if (m_DataStruct.Language != (int)_language)
    {
      DataFileUpdate(DataGather.Language, (byte)_language);
    }

    string LanguageLocation = string.Empty;

    if (_language == LanguageOption.Korean)
    {
      m_LanguageChangeTextLabel.text = "한국어";
      LanguageLocation = "Korean";
    }
    else 
    {
      m_LanguageChangeTextLabel.text = "English";
      LanguageLocation = "English";
    }

    // Both the extension helper and the Localization language name are updated; the name string is
    // "Korean" or "English" to match the choice above.
    ExtensionTools.SystemLanguageChange(_language);
    Localization.language = LanguageLocation;
  }

  /// <summary>
  /// Copies the saved zoom, distance and both angles into the camera controller. It does nothing if
  /// there is no camera or the camera has no controller.
  /// </summary>
  public void SetCameraSight()
  {
    if (m_Camera == null)
    {
      return;
    }

    CmeraController _camera = m_Camera.GetComponent<CmeraController>();
    if (_camera == null)
    {
      return;
    }

    _camera.m_ZoomValue = m_DataStruct.CameraZoomValue;
    _camera.m_Distance = m_DataStruct.CameraDistance;
    _camera.m_VerticalAngle = m_DataStruct.CameraAngleVertical;
    _camera.m_HorizontalAngle = m_DataStruct.CameraAngleHorizontal;
  }

  /// <summary>
  /// The reverse of SetCameraSight. It writes the settings file directly instead of going through
  /// DataFileUpdate, because these four values have no DataGather entry.
  /// </summary>
  public void CameraSightSave()
  {
    if (m_Camera == null)
    {
      return;
    }

    CmeraController _camera = m_Camera.GetComponent<CmeraController>();
    if (_camera == null)
    {
      return;
    }

    m_DataStruct.CameraZoomValue = _camera.m_ZoomValue;
    m_DataStruct.CameraDistance = _camera.m_Distance;
    m_DataStruct.CameraAngleVertical = _camera.m_VerticalAngle;
    m_DataStruct.CameraAngleHorizontal = _camera.m_HorizontalAngle;

    m_GameData.writeStringToFile(m_DataStruct, m_FileName);
  }

  /// <summary>
  /// Also turns the subjugation push on or off in the popup, which relies on Init having set
  /// m_GamePopupSubjugation first.
  /// </summary>
  private void SetSubjugationPush(SubjugationPush _subjugation)
  {
    m_SubjugationPush = _subjugation;
    SetActiveOnly(m_SubjugationPushList, _subjugation == SubjugationPush.On);
    if (m_DataStruct.SubjugationPush != (int)_subjugation)
    {
      DataFileUpdate(DataGather.SubjugationPush, (byte)_subjugation);
    }

    if (_subjugation == SubjugationPush.On)
    {
      m_GamePopupSubjugation.SetSubjugationPush(true);
      SetOnOffText(m_SubjugationPushTextLabel, true);
    }
    else
    {
      m_GamePopupSubjugation.SetSubjugationPush(false);
      SetOnOffText(m_SubjugationPushTextLabel, false);
    }
  }

  /// <summary>
  /// Enables or disables the LiveOps service of the push plugin together with the saved value.
  /// </summary>
  private void SetGamePush(GamePush _push)
  {
    m_GamePush = _push;
    SetActiveOnly(m_GamePushList, _push == GamePush.On);
    if (m_DataStruct.GamePush != (int)_push)
    {
      DataFileUpdate(DataGather.GamePush, (byte)_push);
    }

    if (_push == GamePush.On)
    {
      IgaworksUnityAOS.IgaworksUnityPluginAOS.LiveOps.enableService(true);
      SetOnOffText(m_GamePushTextLabel, true);
    }
    else
    {
      IgaworksUnityAOS.IgaworksUnityPluginAOS.LiveOps.enableService(false);
      SetOnOffText(m_GamePushTextLabel, false);
    }
  }

  private void SetTrade(TradeOption _trade)
  {
    m_Trade = _trade;
    SetActiveOnly(m_TradeList, _trade == TradeOption.On);
    if (m_DataStruct.Trade != (int)_trade)
    {
      DataFileUpdate(DataGather.Trade, (byte)_trade);
    }

    if (_trade == TradeOption.On)
    {
      SetOnOffText(m_TraderRequestTextLabel, true);
    }
    else
    {
      SetOnOffText(m_TraderRequestTextLabel, false);
    }
  }

  /// <summary>
  /// Fills the email, ID and login type from the email file; the result is cast to SystemEmailInfo.
  /// </summary>
  IEnumerator EmailDataFile()
  {
    SystemEmailInfo info = (SystemEmailInfo)m_GameData.GetUserInfoFile(m_UserEmail, m_EmailFileName);

    m_UserGoogleEmail = info.Email;
    m_UserGoogleId = info.ID;
    m_UserEmailType = (LoginEmail)info.Type;

    yield return null;
  }

  /// <summary>
  /// Keeps the fields and the email record in step. The stored Type is taken from the current
  /// m_UserEmailType, so set that field before calling.
  /// </summary>
  public void SetEmailData(string _email, string _id)
  {
    m_UserGoogleEmail = _email;
    m_UserGoogleId = _id;
    m_UserEmail.Email = _email;
    m_UserEmail.ID = _id;
    m_UserEmail.Type = (int)m_UserEmailType;

    m_GameData.SetUserInfo(m_UserEmail, m_EmailFileName);
  }

  /// <summary>
  /// Clears the type to None before calling SetEmailData, so the saved record ends up empty with
  /// type None.
  /// </summary>
  public void ResetEmailData()
  {
    m_UserGoogleEmail =  string.Empty;
    m_UserGoogleId = string.Empty;
    m_UserEmailType = LoginEmail.None;

    SetEmailData(string.Empty, string.Empty);
  }

  /// <summary>
  /// Returns true when the chosen option's raw value is 0. A type not listed here keeps _off at 0
  /// and so also returns true.
  /// </summary>
  public bool GetDataOnoff(DataGather _type)
  {
    int _off = 0;
    switch (_type)
    {
      case DataGather.Part:
        _off = (int)m_Part;
        break;
      case DataGather.Invite:
        _off = (int)m_Invite;
        break;
      case DataGather.Trade:
        _off = (int)m_Trade;
        break;
      case DataGather.Couple:
        _off = (int)m_Couple;
        break;
    }

    return _off == 0;
  }

  /// <summary>
  /// Loads the settings record into m_DataStruct, passing the current record to readStringFromFile
  /// along with the file name.
  /// </summary>
  private IEnumerator DataFile()
  {
    if (m_GameData == null)
    {
      yield return null;
    }
    m_DataStruct = (SystemData)m_GameData.readStringFromFile(m_DataStruct, m_FileName);

    yield return null;
  }

  /// <summary>
  /// Applies one saved option per frame over 26 frames. Indexes 7, 12, 14 and 25 have no case and
  /// only use up a frame. For Mode, only the selection sprite is restored; the mode presets are not
  /// rerun, so the individual saved options stay as stored.
  /// </summary>
  public IEnumerator DataFileSetting()
  {
    for (int index = 0; index < 26; index++)
    {
      switch (index)
      {
        case 0:
          SetLanguage((LanguageOption)m_DataStruct.Language);
          break;
        case 1:
          SetDetailDistance((DetailDistanceOption)m_DataStruct.Detail);
          break;
        case 2:
          SetShadow((ShadowOption)m_DataStruct.Shadow);
          break;
        case 3:
          SetWater((WaterOption)m_DataStruct.Water);
          break;
        case 4:
          SetFPS((FrameOption)m_DataStruct.Fps);
          break;
        case 5:
          SetBGSound((BackSoundOption)m_DataStruct.BGM);
          break;
        case 6:
          SetEffectSound((EffectSoundOption)m_DataStruct.Effect);
          break;
        case 8:
          SetPart((PartOption)m_DataStruct.Part);
          break;
        case 9:
          SetDuel((PvpOption)m_DataStruct.Pvp);
          break;
        case 10:
          SetGuildInvite((InviteOption)m_DataStruct.Invite);
          break;
        case 11:
          SetCouple((CoupleOption)m_DataStruct.Couple);
          break;
        case 13:
          SetActiveOnly(m_ModeList, (byte)m_DataStruct.Mode);
          break;
        case 15:
          SetTODspeed((TODspeed)m_DataStruct.TODspeed);
          break;
        case 16:
          SetSight((SightOption)m_DataStruct.Sight);
          break;
        case 17:
          SetEffectQaulity((EffectQuality)m_DataStruct.EffectQuality);
          break;
        case 18:
          m_GuideLine = (QuestGuideLineOption)m_DataStruct.QuestGuideLine;
          break;
        case 19:
          SetCameraSight();
          break;
        case 20:
          SetMiniMapType((MiniMapOpenType)m_DataStruct.MiniMapType);
          break;
        case 21:
          SetCameraSwitch3D((CameraFixFree)m_DataStruct.CameraFixFreeType);
          break;
        case 22:
          SetSubjugationPush((SubjugationPush)m_DataStruct.SubjugationPush);
          break;
        case 23:
          SetGamePush((GamePush)m_DataStruct.GamePush);
          break;
        case 24:
          SetTrade((TradeOption)m_DataStruct.Trade);
          break;
      }
      yield return null;
    }
  }

  /// <summary>
  /// Copies one byte into the matching field of the record and then writes the whole record. The
  /// three block-trade cases return without writing when the value is unchanged, while every other
  /// case writes even if nothing changed.
  /// </summary>
  public void DataFileUpdate(DataGather type, byte data)
  {
    switch (type)
    {
      case DataGather.Sight:
        m_DataStruct.Sight = data;
        break;
      case DataGather.Detail:
        m_DataStruct.Detail = data;
        break;
      case DataGather.TODspeed:
        m_DataStruct.TODspeed = data;
        break;
      case DataGather.Shadow:
        m_DataStruct.Shadow = data;
        break;
      case DataGather.Water:
        m_DataStruct.Water = data;
        break;
      case DataGather.frame:
        m_DataStruct.Fps = data;
        break;
      case DataGather.EffectQuality:
        m_DataStruct.EffectQuality = data;
        break;
      case DataGather.Bgm:
        m_DataStruct.BGM = data;
        break;
      case DataGather.Effect:
        m_DataStruct.Effect = data;
        break;
      case DataGather.Vibreation:
        m_DataStruct.Vibration = data;
        break;
      case DataGather.Part:
        m_DataStruct.Part = data;
        break;
      case DataGather.Pvp:
        m_DataStruct.Pvp = data;
        break;
      case DataGather.Invite:
        m_DataStruct.Invite = data;
        break;
      case DataGather.Couple:
        m_DataStruct.Couple = data;
        break;
      case DataGather.Battle:
        m_DataStruct.Battle = data;
        break;
      case DataGather.Mode:
        m_DataStruct.Mode = data;
        break;
      case DataGather.ItemSort:
        m_DataStruct.ItemSortType = data;
        break;
      case DataGather.autoPotion:
        m_DataStruct.AutoPotion = data;
        break;
      case DataGather.Language:
        m_DataStruct.Language = data;
        break;
      case DataGather.QuestGuideLine:
        m_DataStruct.QuestGuideLine = data;
        break;
      case DataGather.MiniMap:
        m_DataStruct.MiniMapType = data;
        break;
      case DataGather.CameraFixFree:
        m_DataStruct.CameraFixFreeType = data;
        break;
      case DataGather.BlockTradeQuality:
        {
          if (m_DataStruct.BlockTradeQuality == data)
          {
            return;
          }

          m_DataStruct.BlockTradeQuality = data;
        }
        break;
      case DataGather.BlockTradeTier:
        {
          if (m_DataStruct.BlockTradeTier == data)
          {
            return;
          }

          m_DataStruct.BlockTradeTier = data;
        }
        break;
      case DataGather.BlockTradeAgingSep:
        {
          if (m_DataStruct.BlockTradeAgingSep == data)
          {
            return;
          }

          m_DataStruct.BlockTradeAgingSep = data;
        }
        break;

      case DataGather.SubjugationPush:
        m_DataStruct.SubjugationPush = data;
        break;

      case DataGather.GamePush:
        m_DataStruct.GamePush = data;
        break;

      case DataGather.ServiceAgreement:
        m_DataStruct.ServiceAgreement = data;
        break;

      case DataGather.Trade:
        m_DataStruct.Trade = data;
        break;
    }

    m_GameData.writeStringToFile(m_DataStruct, m_FileName);
  }

  /// <summary>
  /// The auto-potion choice is stored per character, not in the settings file. The sprite shows for
  /// every level except Off.
  /// </summary>
  public void SetAutoPotion(AutoPotion _potion)
  {
    m_AutoPotion = _potion;
    SetActiveOnly(m_AutoPotionList, !( _potion == AutoPotion.Off));

    m_MyDataFile.AutoPotionType = (byte)_potion;
    UpdateCharacterData(m_MyDataFile);
    PotionTextUpdate();
  }

  /// <summary>
  /// Off uses localized text. The three levels show fixed percentages: 70%, 50% and 30%.
  /// </summary>
  private void PotionTextUpdate()
  {
    switch (m_AutoPotion)
    {
      case AutoPotion.Off:
        m_AutoPotionTextLabel.text = "&1사용안함&&2Not used&".MyLanguageString();
        break;
      case AutoPotion.Auto70:
        m_AutoPotionTextLabel.text = "70%";
        break;
      case AutoPotion.Auto50:
        m_AutoPotionTextLabel.text = "50%";
        break;
      case AutoPotion.Auto30:
        m_AutoPotionTextLabel.text = "30%";
        break;
    }
  }

  /// <summary>
  /// Picking the slot that is already registered only shows a message, and nothing is saved.
  /// Otherwise the index is saved, the UI sprite refreshed and a confirmation shown.
  /// </summary>
  public void AutoPotionIndexSave(int _index)
  {
    if (_index == m_MyDataFile.AutoPotionIndex)
    {
      m_UiManager.SystemMentClient(ClientLogType.Type_AlreadyRegistered);
      return;
    }

    m_MyDataFile.AutoPotionIndex = _index;
    UpdateCharacterData(m_MyDataFile);
    m_UiManager.AutoPotionSprite(m_MyDataFile.AutoPotionIndex);
    m_UiManager.SystemMentClient(ClientLogType.Type_AutoPotionAlready);
  }

  /// <summary>
  /// After loading, both the list object and its inner list are guaranteed to be non-null, so the
  /// lookups below can iterate without checks.
  /// </summary>
  public void GetCharacterDataList()
  {
    m_CharacterListDataFile = (CharactersDataList)m_GameData.ReadCharactersListData(m_CharacterListDataFile, m_CharacterListDataFileName);

    if (m_CharacterListDataFile == null)
    {
      m_CharacterListDataFile = new CharactersDataList();
    }

    if (m_CharacterListDataFile.CharacterDataList == null)
    {
      m_CharacterListDataFile.CharacterDataList = new List<CharactersData>();
    }
  }

  /// <summary>
  /// A linear search that returns the first entry with a matching hash, or null if none matches.
  /// </summary>
  private CharactersData GetCharacterDataList(int _uuidHash)
  {
    for (int i = 0; i < m_CharacterListDataFile.CharacterDataList.Count; i++)
    {
      if (m_CharacterListDataFile.CharacterDataList[i].CharacterHashCode == _uuidHash)
      {
        return m_CharacterListDataFile.CharacterDataList[i];
      }
    }

    return null;
  }

  /// <summary>
  /// Finds or creates this character's entry and then applies its auto-potion settings. A zero hash
  /// makes InsertCharacterData return null, which leaves m_MyDataFile null and skips the apply
  /// step.
  /// </summary>
  public void GetMyCharacterDataFile(SyncClient.AClient _myClient)
  {
    m_MyDataFile = GetCharacterDataList(_myClient.m_UserCon.UUID.GetJHash());

    if(m_MyDataFile == null)
    {
      m_MyDataFile = InsertCharacterData(_myClient.m_UserCon.UUID.GetJHash());
    }

    if (m_MyDataFile == null)
    {
      return;
    }

    SetAutoPotion((AutoPotion)m_MyDataFile.AutoPotionType);
    m_UiManager.AutoPotionSprite(m_MyDataFile.AutoPotionIndex);
  }

  // 캐릭터 생성시 데이터 추가
  public CharactersData InsertCharacterData(int _uuidHash)
  {
    // A hash of 0 is refused, so no entry with a zero key is added.
    if (_uuidHash == 0)
    {
      return null;
    }

    CharactersData _data = new CharactersData();

    _data.CharacterHashCode = _uuidHash;
    _data.Keyboard1 = 0;
    _data.Keyboard2 = 0;
    _data.Keyboard3 = 0;
    _data.Keyboard4 = 0;
    _data.Keyboard5 = 0;
    _data.Keyboard6 = 0;
    _data.Keyboard7 = 0;
    _data.Keyboard8 = 0;
    _data.TutorialEvent = 0;
    _data.CharacterMapInfo = null;
    _data.LastChangeEquipSet = 1;
    _data.EquipASet = null;
    _data.EquipBSet = null;
    // New characters start with auto-potion type 3, slot index 0 and equip set 1.
    _data.AutoPotionType = 3;
    _data.AutoPotionIndex = 0;

    if (m_CharacterListDataFile.CharacterDataList == null)
    {
      m_CharacterListDataFile.CharacterDataList = new List<CharactersData>();
    }

    m_CharacterListDataFile.CharacterDataList.Add(_data);

    m_GameData.WriteCharacterListData(m_CharacterListDataFile, m_CharacterListDataFileName);

    return _data;
  }

  // 갱신
  public void UpdateCharacterData(CharactersData _data)
  {
    CharactersData _data1 = GetCharacterDataList(_data.CharacterHashCode);

    if (_data1 == null)
    {
      m_CharacterListDataFile.CharacterDataList.Add(_data);
      m_GameData.WriteCharacterListData(m_CharacterListDataFile, m_CharacterListDataFileName);
      return;
    }

    m_CharacterListDataFile.CharacterDataList[m_CharacterListDataFile.CharacterDataList.IndexOf(_data1)] = _data;

    m_GameData.WriteCharacterListData(m_CharacterListDataFile, m_CharacterListDataFileName);
  }

  /// <summary>
  /// Loads a separate per-character file keyed by the UUID hash. A stored LastChangeEquipSet of 0
  /// is raised to 1 so that there is always a valid last set.
  /// </summary>
  public void GetCharactersData(SyncClient.AClient _myClient)
  {
    m_MyDataFile = (CharactersData)m_GameData.ReadCharactersData(m_MyDataFile, JExtentionMethods.GetJHash(_myClient.m_UserCon.UUID), m_CharacterFileName);

    if (m_MyDataFile == null)
    {
      return;
    }

    if (m_MyDataFile.LastChangeEquipSet == 0)
    {
      m_MyDataFile.LastChangeEquipSet = 1;
    }
  }

  // 키보드 슬롯 데이터를 갱신
  public void MyDataKeyboardSlotUpdate(int _hashCode, int _slotIndex, int _itemIndex)
  {
    if (m_MyDataFile.CharacterHashCode != _hashCode)
    {
      return;
    }

    switch (_slotIndex)
    {
      case 0:
        m_MyDataFile.Keyboard1 = _itemIndex;
        break;
      case 1:
        m_MyDataFile.Keyboard2 = _itemIndex;
        break;
      case 2:
        m_MyDataFile.Keyboard3 = _itemIndex;
        break;
      case 3:
        m_MyDataFile.Keyboard4 = _itemIndex;
        break;
      case 4:
        m_MyDataFile.Keyboard5 = _itemIndex;
        break;
      case 5:
        m_MyDataFile.Keyboard6 = _itemIndex;
        break;
      case 6:
        m_MyDataFile.Keyboard7 = _itemIndex;
        break;
      case 7:
        m_MyDataFile.Keyboard8 = _itemIndex;
        break;
    }

    UpdateCharacterData(m_MyDataFile);
  }

  // 월드당 지나간 맵인지 여부를 갱신
  public bool MyDataMapUpdate(int _mapIndex)
  {
    //인던에서는 말 할 필요가 없어
    if (m_NetWorkManager.m_MyClient == null)
    {
      return false;
    }

    if (m_MyDataFile.CharacterMapInfo == null)
    {
      m_MyDataFile.CharacterMapInfo = new Dictionary<int, List<int>>();
    }
  
    List<int> _mapList;
    if (m_MyDataFile.CharacterMapInfo.TryGetValue((int)m_NetWorkManager.m_InstanceType, out _mapList) == false)
    {
      _mapList = new List<int>();
      m_MyDataFile.CharacterMapInfo.Add((int)m_NetWorkManager.m_InstanceType, _mapList);
    }
    
    if (_mapList.Contains(_mapIndex) == true)
    {
      return false;
    }

    _mapList.Add(_mapIndex);

    UpdateCharacterData(m_MyDataFile);

    return true;
  }

  // 퀘스트 튜토리얼 체크
  public void MyDataEventTypeUpdate(int _hashCode, int _index)
  {
    if (m_MyDataFile.CharacterHashCode != _hashCode)
    {
      return;
    }

    m_MyDataFile.TutorialEvent = _index;

    UpdateCharacterData(m_MyDataFile);
  }

  // 월드당 지나간 맵인지 여부를 확인
  public bool GetMyConcealmentMapData(int _idx)
  {
    if (m_MyDataFile == null)
    {
      return false;
    }

    if (m_MyDataFile.CharacterMapInfo == null)
    {
      return false;
    }

    List<int> _mapList;
    if (m_MyDataFile.CharacterMapInfo.TryGetValue((int)m_NetWorkManager.m_InstanceType, out _mapList) == false)
    {
      return false;
    }

    for (int i = 0; i < _mapList.Count; i++)
    {
      if (_mapList[i] == _idx)
      {
        return true;
      }
    }

    return false;
  }

  // 세팅 리스트 데이터 갱신
  public void EquipSetListInsert(EquipSetType _SetType, List<long> _list)
  {
    switch (_SetType)
    {
      case EquipSetType.Type_ASet:
        m_MyDataFile.EquipASet = _list;
        break;
      case EquipSetType.Type_BSet:
        m_MyDataFile.EquipBSet = _list;
        break;
      default :
        return;
    }

    m_MyDataFile.LastChangeEquipSet = (int)_SetType;

    UpdateCharacterData(m_MyDataFile);
  }

  // 착용중인 아이템 리스트 데이터 삭제
  public void EquipSetListDelete(EquipSetType _SetType, List<long> _list)
  {
    List<long> _set = null;

    switch (_SetType)
    {
      case EquipSetType.Type_ASet:
        _set = m_MyDataFile.EquipASet;
        break;
      case EquipSetType.Type_BSet:
        _set = m_MyDataFile.EquipBSet;
        break;
      default:
        return;
    }

    if (_set == null)
    {
      return;
    }

    for (int i = 0; i < _list.Count; i++)
    {
      for (int j = 0; j < _set.Count; j++)
      {
        if (_set[j] == _list[i])
        {
          _set.Remove(_set[j]);
          break;
        }
      }
    }

    m_MyDataFile.LastChangeEquipSet = (int)_SetType;

    UpdateCharacterData(m_MyDataFile);
  }

  /// <summary>
  /// Loads the macros and passes them straight to the chat manager, so m_UiManager must be assigned
  /// before Init.
  /// </summary>
  IEnumerator MessageMacroDataFile()
  {
    m_MacroData = (List<string>)m_GameData.ReadMessageMacroData(m_MacroData, m_MacroFileName);
    m_UiManager.m_ChatManager.MessageMacroDataRead(m_MacroData);
    yield return null;
  }

  /// <summary>
  /// Replaces the text at _index and saves all the macros. An index equal to Count passes the
  /// guard, finds no slot in the loop, and only rewrites the file unchanged.
  /// </summary>
  public void MessageMacroUpdate(int _index, string _text)
  {
    if (_index < 0 || _index > m_MacroData.Count)
    {
      return;
    }

    for (int i = 0; i < m_MacroData.Count; i++)
    {
      if (i == _index)
      {
        m_MacroData[i] = _text;
        break;
      }
    }

    m_GameData.WriteMessageMacroDData(m_MacroData, m_MacroFileName);
  }

  public IEnumerator ChatSetupDataFile()
  {
    m_ChatSetup = (Dictionary<int, List<int>>)m_GameData.ReadMessageChatSetupData(m_ChatSetup, m_ChatSetupFileName);
    yield return null;
  }

  /// <summary>
  /// Builds a copy of the chat type's flag list with the entry at _index flipped between 0 and 1,
  /// for example [0, 1, 1] with index 0 becomes [1, 1, 1]. The copy then replaces the old entry. If
  /// the type has no entry yet, an empty list is stored for it.
  /// </summary>
  public void ChatSetupUpdate(SyncClient.ChatType _type, int _index)
  {
    List<int> _newSetup = new List<int>();

    foreach (KeyValuePair<int, List<int>> _info in m_ChatSetup)
    {
      if (_info.Key == (int)_type)
      {
        for (int i = 0; i < _info.Value.Count; i++)
        {
          int _value = _info.Value[i];
          if (i == _index)
          {
            if (_value == 0)
            {
              _value = 1;
            }
            else
            {
              _value = 0;
            }
          }

          _newSetup.Add(_value);
        }

        break;
      }
    }

    m_ChatSetup.Remove((int)_type);
    m_ChatSetup.Add((int)_type, _newSetup);
    m_GameData.WriteMessageChatSetupData(m_ChatSetup, m_ChatSetupFileName);
  }

  /// <summary>
  /// The selection sprite index is fixed per mode: 0 for Save, 1 for Standard and 2 for Hyper.
  /// </summary>
  public void SetSave()
  {
    ModeChange(OptionMode.Save);
    SetActiveOnly(m_ModeList, (byte)0);
  }

  public void SetStandard()
  {
    ModeChange(OptionMode.Standard);
    SetActiveOnly(m_ModeList, (byte)1);
  }

  public void SetHyper()
  {
    ModeChange(OptionMode.Hyper);
    SetActiveOnly(m_ModeList, (byte)2);
  }

  public void ModeChangeLoading()
  {
    m_LoadingFunc.SetLoadingAction(LoadType.Type_GrayBackGround);
  }

  /// <summary>
  /// StartCoroutine runs the preset's first step at once and the rest on later frames.
  /// SetLoadingActionEnd is called right after the coroutine starts, so the loading screen ends
  /// before the later steps have run.
  /// </summary>
  public void ModeChange(OptionMode _mode)
  {
    m_Mode = _mode;

    switch (_mode)
    {
      case OptionMode.Save:
        StartCoroutine(ModeChangeToSave());
        break;
      case OptionMode.Standard:
        StartCoroutine(ModeChangeToStandard());
        break;
      case OptionMode.Hyper:
        StartCoroutine(ModeChangeToHyper());
        break;
    }

    if (m_DataStruct.Mode != (int)_mode)
    {
      DataFileUpdate(DataGather.Mode, (byte)_mode);
    }

    m_LoadingFunc.SetLoadingActionEnd();
  }

  /// <summary>
  /// Applies the low preset one option per frame. It stops early if another mode is chosen
  /// meanwhile, so two presets never keep overwriting each other. The eighth pass has no case and
  /// only yields.
  /// </summary>
  IEnumerator ModeChangeToSave()
  {
    for (int i = 0; i < 8; i++)
    {
      if (m_Mode != OptionMode.Save)
      {
        break;
      }

      switch (i)
      {
        case 0:
          LowSight();
          break;
        case 1:
          ShortDetailDistance();
          break;
        case 2:
          OffShadow();
          break;
        case 3:
          LowWater();
          break;
        case 4:
          LowFPS();
          break;
        case 5:
          TODOff();
          break;
        case 6:
          LowEffectQuality();
          break;
      }

      yield return null;
    }
  }

  /// <summary>
  /// Like the other presets, except that water is left as it is, so it takes five settings over six
  /// frames.
  /// </summary>
  IEnumerator ModeChangeToStandard()
  {
    for (int i = 0; i < 6; i++)
    {
      if (m_Mode != OptionMode.Standard)
      {
        break;
      }

      switch (i)
      {
        case 0:
          MediumSight();
          break;
        case 1:
          MiddleDetailDistance();
          break;
        case 2:
          LowShadow();
          break;
        case 3:
          MediumFPS();
          break;
        case 4:
          TODstop();
          break;
        case 5:
          MiddleEffectQuality();
          break;
      }

      yield return null;
    }
  }

  /// <summary>
  /// The high preset in the same order as the Save preset, including its final pass that only
  /// yields.
  /// </summary>
  IEnumerator ModeChangeToHyper()
  {
    for (int i = 0; i < 8; i++)
    {
      if (m_Mode != OptionMode.Hyper)
      {
        break;
      }

      switch (i)
      {
        case 0:
          HighSight();
          break;
        case 1:
          LongDetailDistance();
          break;
        case 2:
          HighShadow();
          break;
        case 3:
          HighWater();
          break;
        case 4:
          HighFPS();
          break;
        case 5:
          TODrealtime();
          break;
        case 6:
          HighEffectQuality();
          break;
      }

      yield return null;
    }
  }

  public void LowSight()
  {
    SetSight(SightOption.Low);
  }

  public void MediumSight()
  {
    SetSight(SightOption.Medium);
  }

  public void HighSight()
  {
    SetSight(SightOption.High);
  }

  public void ShortDetailDistance()
  {
    SetDetailDistance(DetailDistanceOption.Short);
  }

  public void MiddleDetailDistance()
  {
    SetDetailDistance(DetailDistanceOption.Middle);
  }

  public void LongDetailDistance()
  {
    SetDetailDistance(DetailDistanceOption.Long);
  }

  public void OffShadow()
  {
    SetShadow(ShadowOption.Off);
  }

  public void LowShadow()
  {
    SetShadow(ShadowOption.Low);
  }

  public void HighShadow()
  {
    SetShadow(ShadowOption.High);
  }

  public void LowWater()
  {
    SetWater(WaterOption.Low);
  }

  public void HighWater()
  {
    SetWater(WaterOption.High);
  }

  public void LowFPS()
  {
    SetFPS(FrameOption.Low);
  }

  public void MediumFPS()
  {
    SetFPS(FrameOption.Medium);
  }

  public void HighFPS()
  {
    SetFPS(FrameOption.High);
  }

  public void LowEffectQuality()
  {
    SetEffectQaulity(EffectQuality.Low);
  }

  public void MiddleEffectQuality()
  {
    SetEffectQaulity(EffectQuality.Middle);
  }

  public void HighEffectQuality()
  {
    SetEffectQaulity(EffectQuality.High);
  }

  public void TODOff()
  {
    SetTODspeed(TODspeed.Off);
  }

  public void TODstop()
  {
    SetTODspeed(TODspeed.Stop);
  }

  public void TODrealtime()
  {
    SetTODspeed(TODspeed.Real);
  }

  /// <summary>
  /// These wrappers give the UI parameterless methods to call.
  /// </summary>
  public void SaveMode()
  {
    SetSave();
  }

  public void StandardMode()
  {
    SetStandard();
  }

  public void HyperMode()
  {
    SetHyper();
  }

  /// <summary>
  /// Cycles Once to Loop to Off and back to Once.
  /// </summary>
  public void BackGroundSoundButton(UILabel _label)
  {
    if (m_BGM == BackSoundOption.Once)
    {
      SetBGSound(BackSoundOption.Loop);
    }
    else if (m_BGM == BackSoundOption.Loop)
    {
      SetBGSound(BackSoundOption.Off);
    }
    else if (m_BGM == BackSoundOption.Off)
    {
      SetBGSound(BackSoundOption.Once);
    }
  }

  public void EffectSoundButton()
  {
    if (m_Effect == EffectSoundOption.Off)
    {
      SetEffectSound(EffectSoundOption.On);
    }
    else
    {
      SetEffectSound(EffectSoundOption.Off);
    }
  }

  public void VibrationModeButton()
  {
  }

  public void PartModeButton()
  {
    if (m_Part == PartOption.Off)
    {
      SetPart(PartOption.On);
    }
    else
    {
      SetPart(PartOption.Off);
    }
  }

  public void PvpModeButton()
  {
    if (m_Pvp == PvpOption.Off)
    {
      SetDuel(PvpOption.On);
    }
    else
    {
      SetDuel(PvpOption.Off);
    }
  }

  public void GuildInviteModeButton()
  {
    if (m_Invite == InviteOption.Off)
    {
      SetGuildInvite(InviteOption.On);
    }
    else
    {
      SetGuildInvite(InviteOption.Off);
    }
  }

  public void CoupleModeButton()
  {
    if (m_Couple == CoupleOption.Off)
    {
      SetCouple(CoupleOption.On);
    }
    else
    {
      SetCouple(CoupleOption.Off);
    }
  }

  public void BattleModeButton()
  {
  }

  /// <summary>
  /// Cycles Off to 70 to 50 to 30 and back to Off, saving to the character record each time.
  /// </summary>
  public void AutoPotionButton()
  {
    switch (m_AutoPotion)
    {
      case AutoPotion.Off:
        SetAutoPotion(AutoPotion.Auto70);
        break;
      case AutoPotion.Auto70:
        SetAutoPotion(AutoPotion.Auto50);
        break;
      case AutoPotion.Auto50:
        SetAutoPotion(AutoPotion.Auto30);
        break;
      case AutoPotion.Auto30:
        SetAutoPotion(AutoPotion.Off);
        break;
    }
  }

  /// <summary>
  /// Any value other than Full switches to Full, so the button alternates between Full and Middle.
  /// </summary>
  public void MiniMapButton()
  {
    if (m_MiniMapType == MiniMapOpenType.Full)
    {
      SetMiniMapType(MiniMapOpenType.Middle);
    }
    else
    {
      SetMiniMapType(MiniMapOpenType.Full);
    }
  }

  /// <summary>
  /// Saves the new camera mode and switches the character manager's view to the same mode.
  /// </summary>
  public void CameraSightButton()
  {
    if (m_CameraSight == CameraFixFree.Fix)
    {
      SetCameraSwitch3D(CameraFixFree.Free);
      m_UiManager.m_CharacterManager.Switch3DNQuater(CameraFixFree.Free);
    }
    else
    {
      SetCameraSwitch3D(CameraFixFree.Fix);
      m_UiManager.m_CharacterManager.Switch3DNQuater(CameraFixFree.Fix);
    }
  }

  /// <summary>
  /// The sprite name is the lower-case country code of the connected client. Without a client, the
  /// sprite is not changed.
  /// </summary>
  public void CountrySetting()
  {
    if (m_NetWorkManager.m_MyClient == null)
    {
      return;
    }

    m_CountrySprite.spriteName = m_NetWorkManager.m_MyClient.m_UserCon.COUNTRYCODE.ToLower();
  }

  /// <summary>
  /// Unlike LanguageEnglish and LanguageKorean, this refreshes the labels that hold translated text
  /// and the UI's name texts after switching.
  /// </summary>
  public void LanguageButton()
  {
    if (m_Language == LanguageOption.Korean)
    {
      SetLanguage(LanguageOption.English);
    }
    else
    {
      SetLanguage(LanguageOption.Korean);
    }

    BGTextUpdate();
    PotionTextUpdate();
    CameraFixFreeTextUpdate();
    m_UiManager.LanguageChangeUserName();
    m_UiManager.CurrentStanceName();
  }
    
  public void LanguageEnglish()
  {
    SetLanguage(LanguageOption.English);
  }

  public void LanguageKorean()
  {
    SetLanguage(LanguageOption.Korean);
  }

  /// <summary>
  /// A stored 0 sets the guide line Off and saves 1, and any other value sets it On and saves 0.
  /// The decision is based on the saved byte, not on m_GuideLine.
  /// </summary>
  public void QuestGuideLineOnOff()
  {
    if (m_DataStruct.QuestGuideLine == 0)
    {
      m_GuideLine = QuestGuideLineOption.Off;
      DataFileUpdate(DataGather.QuestGuideLine, (byte)1);
    }
    else
    {
      m_GuideLine = QuestGuideLineOption.On;
      DataFileUpdate(DataGather.QuestGuideLine, (byte)0);
    }
  }

  public void SubjugationPushButton()
  {
    if (m_SubjugationPush == SubjugationPush.Off)
    {
      SetSubjugationPush(SubjugationPush.On);
    }
    else
    {
      SetSubjugationPush(SubjugationPush.Off);
    }
  }

  public void GamePushButton()
  {
    if (m_GamePush == GamePush.Off)
    {
      SetGamePush(GamePush.On);
    }
    else
    {
      SetGamePush(GamePush.Off);
    }
  }

  public void TradeModeButton()
  {
    if (m_Trade == TradeOption.Off)
    {
      SetTrade(TradeOption.On);
    }
    else
    {
      SetTrade(TradeOption.Off);
    }
  }

  /// <summary>
  /// Activates only the element at index and deactivates the rest, skipping null slots. For
  /// example, index 1 on a three-element array shows element 1 and hides 0 and 2. An index past the
  /// end hides them all.
  /// </summary>
  private void SetActiveOnly(GameObject[] array, byte index)
  {
    for (int i = 0, j = array.Length; i < j; i++)
    {
      if (array[i] == null)
      {
        continue;
      }

      if (index == i)
      {
        array[i].SetActive(true);
      }
      else
      {
        array[i].SetActive(false);
      }
    }
  }

  private void SetActiveOnly(GameObject _object, bool _isBool)
  {
    if (_isBool == true)
    {
      _object.SetActive(true);
    }
    else
    {
      _object.SetActive(false);
    }
  }
 
  /// <summary>
  /// Labels the toggle "ON" or "OFF". The text is not localized, and a null label is skipped.
  /// </summary>
  private void SetOnOffText(UILabel _label, bool _isbool)
  {
    if (_label == null)
    {
      return;
    }

    if (_isbool == true)
    {
      _label.text = "ON";
    }
    else
    {
      _label.text = "OFF";
    }
  }
}
