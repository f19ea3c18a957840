/*
 * Fills one party member's row on an instance result screen. It first tints the labels green for a
 * win or red for a loss. It then writes the outcome word and the member's name, damage dealt,
 * damage received, recovery and points gained. Each label is optional and is skipped when
 * unassigned.
 */
using SyncClient;
using UnityEngine;

public class GamePartyInstanceResult : MonoBehaviour
{
  public GameObject m_WinBackGround;
  public GameObject m_LoseBackGround;
  public UILabel m_WinLoseLabel;
  public UILabel m_NameLabel;
  public UILabel m_AttackDamageLabel;
  public UILabel m_ReceiveDamageLabel;
  public UILabel m_RecoveryLabel;
  public UILabel m_AddPointLabel;

  public void SetData(InstanceResultType _isResult, APartyMember _member)
  {
    // A draw matches neither case, so the labels keep whatever colour they already had; only a win
    // or a loss recolours them.
    switch (_isResult)
    {
      case InstanceResultType.Type_Win:
        if ((Object) this.m_WinLoseLabel != (Object) null)
          this.m_WinLoseLabel.color = Color.green;
        if ((Object) this.m_NameLabel != (Object) null)
          this.m_NameLabel.color = Color.green;
        if ((Object) this.m_AttackDamageLabel != (Object) null)
          this.m_AttackDamageLabel.color = Color.green;
        if ((Object) this.m_ReceiveDamageLabel != (Object) null)
          this.m_ReceiveDamageLabel.color = Color.green;
        if ((Object) this.m_RecoveryLabel != (Object) null)
          this.m_RecoveryLabel.color = Color.green;
        if ((Object) this.m_AddPointLabel != (Object) null)
        {
          this.m_AddPointLabel.color = Color.green;
          break;
        }
        break;
      case InstanceResultType.Type_Lose:
        if ((Object) this.m_WinLoseLabel != (Object) null)
          this.m_WinLoseLabel.color = Color.red;
        if ((Object) this.m_NameLabel != (Object) null)
          this.m_NameLabel.color = Color.red;
        if ((Object) this.m_AttackDamageLabel != (Object) null)
          this.m_AttackDamageLabel.color = Color.red;
        if ((Object) this.m_ReceiveDamageLabel != (Object) null)
          this.m_ReceiveDamageLabel.color = Color.red;
        if ((Object) this.m_RecoveryLabel != (Object) null)
          this.m_RecoveryLabel.color = Color.red;
        if ((Object) this.m_AddPointLabel != (Object) null)
        {
          this.m_AddPointLabel.color = Color.red;
          break;
        }
        break;
    }
    if ((Object) this.m_WinLoseLabel != (Object) null)
    {
      // Draw, win and loss each get their own text; any other result leaves the label's current
      // text.
      switch (_isResult)
      {
        case InstanceResultType.Type_Draw:
          this.m_WinLoseLabel.text = ExtensionTools.MyLanguageString("&1무승부&&2Draw&");
          break;
        case InstanceResultType.Type_Win:
          this.m_WinLoseLabel.text = ExtensionTools.MyLanguageString("&1승리&&2Win&");
          break;
        case InstanceResultType.Type_Lose:
          this.m_WinLoseLabel.text = ExtensionTools.MyLanguageString("&1패배&&2Lose&");
          break;
      }
    }
    if ((Object) this.m_NameLabel != (Object) null)
      this.m_NameLabel.text = _member.MemberName;
    if ((Object) this.m_AttackDamageLabel != (Object) null)
      this.m_AttackDamageLabel.text = string.Format("{0:n0}", (object) _member.AttackDamageValue.GetLeftValue());
    if ((Object) this.m_ReceiveDamageLabel != (Object) null)
      this.m_ReceiveDamageLabel.text = string.Format("{0:n0}", (object) _member.ReceiveDamageValue.GetLeftValue());
    if ((Object) this.m_RecoveryLabel != (Object) null)
      this.m_RecoveryLabel.text = string.Format("{0:n0}", (object) _member.RecoveryValue.GetLeftValue());
    // Everything left concerns the point label, so the method ends early when it is missing.
    if (!((Object) this.m_AddPointLabel != (Object) null))
      return;
    // Gains get an explicit plus sign, while zero and losses print as formatted: 15 shows +15, 0
    // shows 0, and -15 shows -15 from the format's own minus sign.
    if (_member.AddPoint == 0)
      this.m_AddPointLabel.text = string.Format("{0:n0}", (object) _member.AddPoint);
    else if (_member.AddPoint > 0)
      this.m_AddPointLabel.text = "+" + string.Format("{0:n0}", (object) _member.AddPoint);
    else if (_member.AddPoint < 0)
      this.m_AddPointLabel.text = string.Format("{0:n0}", (object) _member.AddPoint);
  }
}
