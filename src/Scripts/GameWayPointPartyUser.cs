/*
 * Shows one party member on the waypoint display. PartyUserData stores the client, writes the
 * bracketed name and picks a face sprite from race and gender. SetPointType places the marker and
 * switches between the on-screen character point and an off-screen pointer, which is clamped
 * inside the given bounds with its compass turned toward the edge.
 */
using UnityEngine;
using SyncClient;

public class GameWayPointPartyUser : MonoBehaviour {

    public GameObject m_CharacterPoint = null;
    public UISprite m_PartyUserCharacterSprite = null;
    public GameObject m_ScreenOutPoint = null;
    public UISprite m_CompassSprite = null;
    public UILabel m_NameLabel = null;

    public AClient m_MyClient = null;

    public void PartyUserData(AClient _clinet)
    {
        if (_clinet == null)
            return;

        // The client is stored only when the label exists, so a missing label leaves m_MyClient
        // unchanged.
        if (m_NameLabel == null)
            return;

        m_MyClient = _clinet;
        m_NameLabel.text = "< " + _clinet.m_UserCon.NAME + " >";

        // Faces are numbered race by race, male then female: Haroo 0 and 1, Human 2 and 3, Turk 4
        // and 5; any other race or gender keeps 0, e.g. a female Turk gets ui_main_characterface5.
        int spriteCount = 0;
        switch ((Race)_clinet.m_UserCon.RACE)
        {
            case Race.Race_Haroo:
                {
                    switch ((GENDER)_clinet.m_UserCon.GENDER)
                    {
                        case GENDER.GENDER_Male: spriteCount = 0; break;
                        case GENDER.GENDER_Female: spriteCount = 1; break;
                    }
                }
                break;
            case Race.Race_Human:
                {
                    switch ((GENDER)_clinet.m_UserCon.GENDER)
                    {
                        case GENDER.GENDER_Male: spriteCount = 2; break;
                        case GENDER.GENDER_Female: spriteCount = 3; break;
                    }
                }
                break;
            case Race.Race_Turk:
                {
                    switch ((GENDER)_clinet.m_UserCon.GENDER)
                    {
                        case GENDER.GENDER_Male: spriteCount = 4; break;
                        case GENDER.GENDER_Female: spriteCount = 5; break;
                    }
                }
                break;
        }

        m_PartyUserCharacterSprite.spriteName = ("ui_main_characterface" + spriteCount);
    }

    /// <summary>
    /// _posX and _posY hold the minimum, then the maximum bound, and need at least two entries;
    /// _isbool true selects the off-screen pointer.
    /// </summary>
    public void SetPointType(Vector2 _pos, float[] _posX, float[] _posY, bool _isbool)
    {
        if(_isbool == true)
        {
            if(m_CharacterPoint.activeSelf == true)
            {
                m_CharacterPoint.SetActive(false);
            }

            if(m_ScreenOutPoint.activeSelf == false)
            {
                m_ScreenOutPoint.SetActive(true);
            }

            // Out-of-range coordinates are pulled 15 units inside the bound, e.g. bounds -300..300
            // and x -400 give x -285 and a compass at 180 degrees.
            if (_pos.x < _posX[0])
            {
                _pos = new Vector2(_posX[0] + 15, _pos.y);
                m_CompassSprite.transform.eulerAngles = new Vector3(0, 0, 180f);
            }
            else if (_pos.x > _posX[1])
            {
                _pos = new Vector2(_posX[1] - 15, _pos.y);
                m_CompassSprite.transform.eulerAngles = new Vector3(0, 0, -360f);
            }

            // The vertical check runs second, so at a corner its angle replaces the horizontal
            // one; inside both bounds the compass keeps its previous rotation.
            if (_pos.y < _posY[0])
            {
                _pos = new Vector2(_pos.x, _posY[0] + 15);
                m_CompassSprite.transform.eulerAngles = new Vector3(0, 0, -90f);
            }
            else if (_pos.y > _posY[1])
            {
                _pos = new Vector2(_pos.x, _posY[1] - 15);
                m_CompassSprite.transform.eulerAngles = new Vector3(0, 0, 90f);
            }

        }
        else
        {
            if (m_CharacterPoint.activeSelf == false)
            {
                m_CharacterPoint.SetActive(true);
            }

            if (m_ScreenOutPoint.activeSelf == true)
            {
                m_ScreenOutPoint.SetActive(false);
            }
        }

        // On-screen positions are applied unchanged.
        gameObject.transform.localPosition = _pos;
    }
}
