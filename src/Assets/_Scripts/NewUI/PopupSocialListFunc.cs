/*
 * One row of a social list. SetListData stores the member and location for later reads and fills
 * the face, the level and name, the online location or last-join time, and the guild rank text.
 * ListClickOnOff toggles the row's selection image.
 */
using UnityEngine;

public class PopupSocialListFunc : MonoBehaviour
{
    public GameObject m_ListClickIamge;
    public UISprite m_CharacterJobIamge;
    public GameObject m_CharacterLineIamge;
    public UILabel m_NickNameLabel;
    public UILabel m_GuildRankLabel;
    public UILabel m_CharacterPosIsJoinLabel;

    public SyncClient.ASocial m_ListUserSocialData;
    public DB_WorldPoint m_ListUserPosData;

    public SocialPopupType m_SocialListType;

    /// <summary>
    /// A null social entry returns without changes, leaving the row's earlier data and labels in
    /// place.
    /// </summary>
    public void SetListData(SocialPopupType _type, SyncClient.ASocial _socialData, DB_WorldPoint _worldData, string _guildRank, string _lastJoinTime)
    {
        if (_socialData == null)
            return;


        m_SocialListType = _type;

        m_ListUserSocialData = _socialData;
        m_ListUserPosData = _worldData;

        // Face index is 0 for Haroo, 2 for Human and 4 for Turk, plus 1 when Gender is 2; any
        // other race stays at 0. Example: a Human with Gender 2 gives "ui_main_characterface3".
        int _raceNum = 0;

        switch ((Race)_socialData.RACE)
        {
            case Race.Race_Haroo:
            _raceNum = 0;
            break;

            case Race.Race_Turk:
            _raceNum = 4;
            break;

            case Race.Race_Human:
            _raceNum = 2;
            break;
        }

        if (_socialData.Gender == 2)
            _raceNum = _raceNum + 1;

        m_CharacterJobIamge.spriteName = "ui_main_characterface" + _raceNum;

        // A level value of 12 gives "Lv.12 " followed by the name.
        m_NickNameLabel.text = "Lv." + _socialData.Level.GetLeftValue() + " " + _socialData.NAME;

        // Online rows get a white name, a fixed RGB location color, the world point name or a
        // fallback text, and the line image. Offline rows turn gray, show the last-join time and
        // hide the line image.
        if (_socialData.IsLogIn == 1)
        {
            m_NickNameLabel.color = Color.white;
            m_CharacterPosIsJoinLabel.color = new Color(178f / 255f, 122f / 255f, 65f / 255f);

            if (_worldData == null)
                m_CharacterPosIsJoinLabel.text = ExtensionTools.MyLanguageString("&1위치를 확인할수 없습니다.&&2We can not verify your location.&");
            else
                m_CharacterPosIsJoinLabel.text = ExtensionTools.MyLanguageString(_worldData.NameA); 
            
            m_CharacterLineIamge.SetActive(true);  
        }
        else
        {
            m_NickNameLabel.color = Color.gray;
            m_CharacterPosIsJoinLabel.color = Color.gray;

            m_CharacterPosIsJoinLabel.text = _lastJoinTime;

            m_CharacterLineIamge.SetActive(false);
        }


        // The rank text is set in both states and may be empty.
        m_GuildRankLabel.text = _guildRank;
        
    }

    public void ListClickOnOff(bool _isbool)
    {
        // Rows without a selection image ignore the call.
        if(m_ListClickIamge == null)
            return;

        m_ListClickIamge.SetActive(_isbool);
    }


}
