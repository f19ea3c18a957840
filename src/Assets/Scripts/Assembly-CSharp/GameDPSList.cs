/*
 * Shows a name beside a running damage total that InsertData resets and UpdateData grows.
 */
using UnityEngine;

public class GameDPSList : MonoBehaviour
{
  public UILabel m_NameLabel;
  public UILabel m_DamageLabel;
  private long m_DamageValue;

  public void InsertData(string _name)
  {
    m_NameLabel.text = _name;
    m_DamageValue = 0L;
    m_DamageLabel.text = m_DamageValue.ToString();
  }

  public void UpdateData(float _value)
  {
    // Each fraction is dropped, so 2.9 adds 2.
    m_DamageValue = m_DamageValue + (long) _value;
    m_DamageLabel.text = string.Format("{0:n0}", m_DamageValue);
  }
}
