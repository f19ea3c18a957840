/*
 * Fills one team's row of a flag-domination result. It marks whether the row is the viewer's team,
 * shows the team letter, and prints the flag count and score with thousand separators. Each label
 * is optional and is skipped when unassigned.
 */
using SyncClient;
using UnityEngine;

public class GameFlagDominationResult : MonoBehaviour
{
  public GameObject m_WinBackGround;
  public GameObject m_LoseBackGround;
  public GameObject m_MyTeamLabel;
  public UILabel m_TeamKindLabel;
  public UILabel m_FlagCountLabel;
  public UILabel m_ScoreLabel;

  public void SetData(bool _isMyTeam, AFlagDominationScore _score)
  {
    // A null score leaves every label untouched.
    if (_score == null)
      return;
    if ((Object) this.m_MyTeamLabel != (Object) null)
    {
      if (_isMyTeam)
        this.m_MyTeamLabel.SetActive(true);
      else
        this.m_MyTeamLabel.SetActive(false);
    }
    // Team kinds other than A or B show an empty letter.
    string str = string.Empty;
    switch ((TeamType) _score.TeamKind)
    {
      case TeamType.TeamType_A:
        str = "A";
        break;
      case TeamType.TeamType_B:
        str = "B";
        break;
    }
    if ((Object) this.m_TeamKindLabel != (Object) null)
      this.m_TeamKindLabel.text = str;
    if ((Object) this.m_FlagCountLabel != (Object) null)
      this.m_FlagCountLabel.text = string.Format("{0:n0}", (object) _score.FlagCount);
    if ((Object) this.m_ScoreLabel != (Object) null)
      this.m_ScoreLabel.text = string.Format("{0:n0}", (object) _score.Score);
  }
}
