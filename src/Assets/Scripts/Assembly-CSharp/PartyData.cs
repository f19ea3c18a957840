/*
 * Holds a party member's client plus its own damage and the best damage it is compared with.
 */
using SyncClient;

public class PartyData
{
  public AClient m_Client;
  public long m_Damage;
  public long m_BestDamage;
}
