/*
 * Drives one party member's slot in the main screen's party list: a face sprite, a class-specific
 * bar, nickname, level and a value label. SetData copies race, gender, class, name and level from
 * the member's client data into the widgets and cached fields, and PartyInfoInit clears them and
 * hides the slot. UiTextUpdate refreshes the bar and label for the chosen tab, showing health on
 * the party tab, or damage or damage per time against the best damage on the other two.
 */
using SyncClient;
using UnityEngine;

public class GamePartyList : MonoBehaviour
{
  public string m_UserName = string.Empty;
  public PartyData m_MyData;
  public UISprite m_MyCharacterFace;
  public GameObject m_LeaderMarkObject;
  public UISprite m_PartyHPSprite;
  public UILabel m_PartyHPLabel;
  public UILabel m_PartyLevelLabel;
  public UILabel m_PartyNickName;
  public Race m_UserRace;
  public GENDER m_UserGender;
  public Class m_UserClass;
  public AHealth m_UserHealth;
  public long m_UserLevel;
  private long MyDamage;
  private long BestDamage;
  private float BestDamagePercent;
  private float ValueParcent;
  private float fillAmountParcent;
  public bool m_IsBattle;

  /// <summary>
  /// Resets the cached member data and hides the slot; m_LeaderMarkObject is used here without a
  /// check, so it must be assigned.
  /// </summary>
  public void PartyInfoInit()
  {
    this.m_MyData = (PartyData) null;
    this.m_IsBattle = false;
    this.m_UserRace = Race.Race_None;
    this.m_UserGender = GENDER.None;
    this.m_UserClass = Class.Class_None;
    this.m_UserHealth = (AHealth) null;
    this.m_UserName = (string) null;
    this.m_UserLevel = 0L;
    this.m_LeaderMarkObject.SetActive(false);
    this.PartyListOnOff(false);
  }

  public void SetData(PartyData _info, MainPartyUITabType _uiType)
  {
    if (_info == null)
      return;
    this.m_MyData = _info;
    this.ChangeMainImage((Race) _info.m_Client.m_UserCon.RACE, (GENDER) _info.m_Client.m_UserCon.GENDER);
    this.ChangeJobToHpbar((Class) _info.m_Client.m_UserCon.ACLASS);
    this.ChangeNickNameText((string) _info.m_Client.m_UserCon.NAME);
    this.ChangeLevelText(_info.m_Client.m_UserCon.LEVEL.GetLeftValue());
  }

  public void PartyListOnOff(bool _bool)
  {
    this.gameObject.SetActive(_bool);
  }

  /// <summary>
  /// Can only switch the mark on: when it is already active the call returns, so hiding it relies
  /// on PartyInfoInit.
  /// </summary>
  public void SetPartyLeaderMark(bool _isbool)
  {
    if ((Object) this.m_LeaderMarkObject == (Object) null || this.m_LeaderMarkObject.activeSelf)
      return;
    this.m_LeaderMarkObject.SetActive(_isbool);
  }

  public void ChangeMainImage(Race _race, GENDER _gender)
  {
    if ((Object) this.m_MyCharacterFace == (Object) null)
      return;
    // -1 marks an unmatched race or gender and falls back to face 0; for example, a female Human
    // gives ui_main_characterface3.
    int num = -1;
    switch (_race)
    {
      case Race.Race_Haroo:
        switch (_gender)
        {
          case GENDER.GENDER_Male:
            num = 0;
            break;
          case GENDER.GENDER_Female:
            num = 1;
            break;
        }
        break;
      case Race.Race_Human:
        switch (_gender)
        {
          case GENDER.GENDER_Male:
            num = 2;
            break;
          case GENDER.GENDER_Female:
            num = 3;
            break;
        }
        break;
      case Race.Race_Turk:
        switch (_gender)
        {
          case GENDER.GENDER_Male:
            num = 4;
            break;
          case GENDER.GENDER_Female:
            num = 5;
            break;
        }
        break;
    }
    if (num < 0)
      num = 0;
    this.m_MyCharacterFace.spriteName = "ui_main_characterface" + (object) num;
    this.m_UserRace = _race;
    this.m_UserGender = _gender;
  }

  public void ChangeJobToHpbar(Class _job)
  {
    if ((Object) this.m_PartyHPSprite == (Object) null)
      return;
    // Unlisted classes stay at 0 and take sprite 6, the same bar as a Warrior.
    int num = 0;
    switch (_job)
    {
      case Class.Class_Warrior:
        num = 6;
        break;
      case Class.Class_Hunter:
        num = 5;
        break;
      case Class.Class_Necromancer:
        num = 10;
        break;
      case Class.Class_Paladin:
        num = 7;
        break;
      case Class.Class_Rogue:
        num = 9;
        break;
      case Class.Class_Mage:
        num = 8;
        break;
    }
    if (num == 0)
      num = 6;
    this.m_PartyHPSprite.spriteName = "ui_main_character" + (object) num;
    this.m_UserClass = _job;
  }

  public void UiTextUpdate(AHealth _health, MainPartyUITabType _uiType, int _battleStartTime, int _battleEndTime)
  {
    if ((Object) this.m_PartyHPLabel == (Object) null || (Object) this.m_PartyHPSprite == (Object) null)
      return;
    // The label's pivot tells which tab was last drawn; when it differs, the label is realigned
    // and the cached health cleared so the new tab redraws at once.
    switch (_uiType)
    {
      case MainPartyUITabType.Type_Party:
        if (this.m_PartyHPLabel.pivot != UIWidget.Pivot.Center)
        {
          this.m_UserHealth = (AHealth) null;
          this.m_PartyHPLabel.pivot = UIWidget.Pivot.Center;
          this.m_PartyHPLabel.transform.localPosition = (Vector3) new Vector2(20f, this.m_PartyHPLabel.transform.localPosition.y);
        }
        // The compare is by reference, so the same health object is not redrawn on later calls.
        if ((object) this.m_UserHealth == (object) _health)
          break;
        float f1 = (float) _health.AbsoluteMax.GetLeftValue();
        float a = (float) _health.AbsoluteValue.GetFloat();
        // A fraction below 1 shows as 1, so nonzero health never reads 0, and other values drop
        // their fraction, e.g. 57.8 shows 57.
        if ((double) a > 0.0 && (double) a < 1.0)
          a = 1f;
        else
          a = (float) (int) a;
        float f2 = (float) _health.GetPercent().GetFloat();
        // Dividing by 10000 maps the percent value to the bar's 0 to 1 fill, e.g. 2500 fills a
        // quarter.
        this.m_PartyHPSprite.fillAmount = f2 / 10000f;
        this.m_UserHealth = _health;
        this.m_PartyHPLabel.text = a.ToString() + "/" + f1.ToString();
        break;
      case MainPartyUITabType.Type_Damage:
      case MainPartyUITabType.Type_Dps:
        if (this.m_PartyHPLabel.pivot != UIWidget.Pivot.Right)
        {
          this.m_UserHealth = (AHealth) null;
          this.m_PartyHPLabel.pivot = UIWidget.Pivot.Right;
          this.m_PartyHPLabel.transform.localPosition = (Vector3) new Vector2(110f, this.m_PartyHPLabel.transform.localPosition.y);
        }
        this.MyDamage = this.m_MyData.m_Damage;
        this.BestDamage = this.m_MyData.m_BestDamage;
        // One hundredth of the best damage, so dividing by it gives a share out of 100.
        this.BestDamagePercent = (float) this.BestDamage * 0.01f;
        this.ValueParcent = 0.0f;
        this.fillAmountParcent = 0.0f;
        switch (_uiType)
        {
          case MainPartyUITabType.Type_Damage:
            break;
          case MainPartyUITabType.Type_Dps:
            int num = 0;
            // Elapsed time runs to the end time if one is set, otherwise to now; a negative span
            // counts as 0, and with 0 the raw totals are kept.
            if (_battleEndTime != 0)
              num = _battleEndTime - _battleStartTime;
            else
              num = (int) JTimer.GetNowTime() - _battleStartTime;
            if (num < 0)
              num = 0;
            if (num != 0)
            {
              // For example, 5000 damage over a span of 10 shows 500.
              this.MyDamage = this.MyDamage / (long) num;
              this.BestDamage = this.BestDamage / (long) num;
              this.BestDamagePercent = (float) this.BestDamage * 0.01f;
              break;
            }
            break;
        }
        // With 300 against a best of 600, BestDamagePercent is 6, ValueParcent 50 and the fill
        // 0.5; zero own damage leaves the bar empty without dividing.
        if (this.MyDamage != 0L)
          this.ValueParcent = (float) this.MyDamage / this.BestDamagePercent;
        this.fillAmountParcent = this.ValueParcent * 0.01f;
        this.m_PartyHPSprite.fillAmount = this.fillAmountParcent;
        this.m_PartyHPLabel.text = string.Format("{0:n0}", (object) this.MyDamage);
        break;
    }
  }

  /// <summary>
  /// Always records the battle flag, but only entering a battle clears both totals, and only the
  /// damage tabs also zero the label and bar at once.
  /// </summary>
  public void DPSValueInit(MainPartyUITabType _uiType, bool _isBattle)
  {
    if (this.m_MyData == null)
      return;
    this.m_IsBattle = _isBattle;
    if (!_isBattle)
      return;
    this.m_MyData.m_Damage = 0L;
    this.m_MyData.m_BestDamage = 0L;
    if (_uiType == MainPartyUITabType.Type_Party)
      return;
    this.m_PartyHPLabel.text = "0";
    this.m_PartyHPSprite.fillAmount = 0.0f;
  }

  public void ChangeDamgeText(long _value)
  {
    this.m_PartyHPLabel.text = string.Format("{0:n0}", (object) _value);
  }

  public void ChangeNickNameText(string _name)
  {
    if ((Object) this.m_PartyNickName == (Object) null)
      return;
    this.m_PartyNickName.text = _name;
    // The name is cached only when its label exists; ChangeLevelText does the same for the level.
    this.m_UserName = _name;
  }

  public void ChangeLevelText(long _level)
  {
    if ((Object) this.m_PartyLevelLabel == (Object) null)
      return;
    this.m_PartyLevelLabel.text = _level.ToString();
    this.m_UserLevel = _level;
  }
}
