/*
 * Shows a family partner's face, name, online state and location in the left panel, and builds 3D
 * avatar models for the first two family members under the left and right anchor objects.
 * SetFamilyData fills the labels and then calls SetAvatarSetting. SetAvatarSetting reuses or
 * rebuilds each slot's client through SetAvatarCheck and places its model with SetAvatar.
 * MyFamilyCostumeItemData later pushes costume data onto whichever slot client has the matching
 * UUID hash, so it only changes models that already exist. SetFamilyDataInit destroys both models
 * and clears the slot state.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopupFamilyAvatarFunc : MonoBehaviour
{
    public CharacterManager m_CharacterManager;

    public UISprite m_LeftFamilyImage;
    public GameObject m_LeftFamilyIsOnLine;
    public UILabel m_LeftFamilyName;
    public UILabel m_LeftFamilyPosition;
    public GameObject m_LeftAvatarTransfrom;

    public GameObject m_RightAvatarTransfrom;

    /// <summary>
    /// Left slot holds the client built from the first member and right slot the second; each
    /// m_Avatar is an instantiated model parented under the matching anchor.
    /// </summary>
    public SyncClient.AClient m_LeftUserModel;
    public SyncClient.AClient m_RightUserModel;

    /// <summary>
    /// Last constructor and costume list passed to MyFamilyCostumeItemData for someone other than
    /// the local player.
    /// </summary>
    private SyncClient.AUserConstructor m_MyFamilyConstrucroe;
    public List<SyncClient.ASocial> m_MyFamilyMembers = new List<SyncClient.ASocial>();
    private List<SyncClient.ACostumeItem> m_MyFamilyConstume = new List<SyncClient.ACostumeItem>();

    /// <summary>
    /// Destroys both avatar models and nulls the slot clients, so the next SetAvatarSetting creates
    /// new ones. The member and costume lists are set to null rather than emptied.
    /// </summary>
    public void SetFamilyDataInit()
    {
        m_MyFamilyMembers = null;
        m_MyFamilyConstume = null;

        if (m_LeftUserModel != null)
        {
            if (m_LeftUserModel.m_Avatar != null)
            {
                GameObject.Destroy(m_LeftUserModel.m_Avatar);
            }

            m_LeftUserModel = null;
        }

        if (m_RightUserModel != null)
        {
            if (m_RightUserModel.m_Avatar != null)
            {
                GameObject.Destroy(m_RightUserModel.m_Avatar);
            }

            m_RightUserModel = null;
        }
    }

    /// <summary>
    /// Returns with nothing changed when either the family info or the social entry is null; _famil
    /// is not read otherwise. _members must not be null, because SetAvatarSetting reads its Count.
    /// </summary>
    public void SetFamilyData(SyncClient.AFamilyInfo _famil, SyncClient.ASocial _social, DB_WorldPoint _worldData, List<SyncClient.ASocial> _members, string _lastJoinTime)
    {
        if (_famil == null)
            return;

        if(_social == null)
            return;

        m_MyFamilyMembers = _members;

        // Face sprite index is 0 for Haroo, 2 for Human and 4 for Turk, plus 1 when Gender is 2;
        // any other race stays at 0. Example: a Turk with Gender 2 gives "ui_main_characterface5".
        int raceNum = 0;
        switch ((Race)_social.RACE)
        {
            case Race.Race_Haroo:
            raceNum = 0;
            break;

            case Race.Race_Turk:
            raceNum = 4;
            break;

            case Race.Race_Human:
            raceNum = 2;
            break;
        }

        if (_social.Gender == 2)
            raceNum = raceNum + 1;

        m_LeftFamilyImage.spriteName = "ui_main_characterface" + raceNum;
        m_LeftFamilyName.text = _social.NAME;



        // Online (IsLogIn 1) shows a white name, a fixed RGB location color and the online marker,
        // with the world point name or a fallback text when _worldData is null. Any other value
        // turns both labels gray, hides the marker and shows _lastJoinTime instead of a location.
        if (_social.IsLogIn == 1)
        {
            m_LeftFamilyName.color = Color.white;

            m_LeftFamilyPosition.color = new Color(178f / 255f, 122f / 255f, 65f / 255f);

            
            if (m_LeftFamilyIsOnLine.activeSelf == false)
                m_LeftFamilyIsOnLine.SetActive(true);

            if (_worldData == null)
                m_LeftFamilyPosition.text = ExtensionTools.MyLanguageString("&1위치를 확인할수 없습니다.&&2We can not verify your location.&");
            else
                m_LeftFamilyPosition.text = ExtensionTools.MyLanguageString(_worldData.NameA);
        }
        else
        {
            if (m_LeftFamilyIsOnLine.activeSelf == true)
                m_LeftFamilyIsOnLine.SetActive(false);


            m_LeftFamilyName.color = Color.gray;
            m_LeftFamilyPosition.color = Color.gray;

            m_LeftFamilyPosition.text = _lastJoinTime;
        }

        ///////////////////////////Avatar////////////////////////////

        SetAvatarSetting(_members);
    }

    /// <summary>
    /// Data for the local player's own UUID hash is ignored, because SetAvatar gives that model
    /// m_MyClient's equipment instead. For other players, each slot client with the same UUID hash
    /// gets the list as m_ChangeEquips, and CheckAppearance refreshes its model. This only reaches
    /// models that exist, so it must come after SetFamilyData has built the slots.
    /// </summary>
    public void MyFamilyCostumeItemData(SyncClient.AUserConstructor _cons, List<SyncClient.ACostumeItem> _costume)
    {
        if (m_CharacterManager.m_MyClient.m_UserCon.UUID.GetJHash() == _cons.UUID.GetJHash())
            return;
        
        m_MyFamilyConstrucroe = _cons;
        m_MyFamilyConstume = _costume;

        if (m_LeftUserModel != null)
        {
            if (m_LeftUserModel.m_UserCon.UUID.GetJHash() == _cons.UUID.GetJHash())
            {
                m_LeftUserModel.m_ChangeEquips = _costume;
                m_CharacterManager.CheckAppearance(m_LeftUserModel);
            }
        }

        if (m_RightUserModel != null)
        {
            if (m_RightUserModel.m_UserCon.UUID.GetJHash() == _cons.UUID.GetJHash())
            {
                m_RightUserModel.m_ChangeEquips = _costume;
                m_CharacterManager.CheckAppearance(m_RightUserModel);
            }
        }    
    }


    /// <summary>
    /// An empty list returns early and leaves the current models as they are. Only indexes 0 and 1
    /// get a model, and later members are skipped.
    /// </summary>
    private void SetAvatarSetting(List<SyncClient.ASocial> _members)
    {
        if (_members.Count == 0)
            return;

        

        for (int i = 0; i < _members.Count; i++)
        {
            switch (i)
            {
                case 0:
                m_LeftUserModel = SetAvatarCheck(m_LeftUserModel, _members[i]);
                SetAvatar(m_LeftUserModel, _members[i], m_LeftAvatarTransfrom);
                break;

                case 1:
                m_RightUserModel = SetAvatarCheck(m_RightUserModel, _members[i]);
                SetAvatar(m_RightUserModel, _members[i], m_RightAvatarTransfrom);
                break;

                default:
                break;
            }
        }
    }

    public SyncClient.AClient GetMyFamilyClient(SyncClient.ASocial _social)
    {
        if (m_MyFamilyMembers.Count == 0)
            return null;

        return null;
    }

    /// <summary>
    /// An existing client is kept when its UUID hash matches the member. Otherwise its model is
    /// destroyed and a new client is made, with a fresh model and a constructor carrying the
    /// member's UUID, race and gender.
    /// </summary>
    private SyncClient.AClient SetAvatarCheck(SyncClient.AClient _client, SyncClient.ASocial _social)
    {
        if (_client != null)
        {
            if (_client.m_UserCon.UUID.GetJHash() != _social.UUID.GetJHash())
            {
                GameObject.Destroy(_client.m_Avatar);
                _client = null;
            }
        }
        
        if (_client == null)
        {
            _client = new SyncClient.AClient();

            _client.m_Avatar = AvatarCreate(_social.RACE, _social.Gender);

            _client.m_UserCon = SyncClient.AUserConstructor.NEW();
            _client.m_UserCon.UUID = _social.UUID;
            _client.m_UserCon.RACE = _social.RACE;
            _client.m_UserCon.GENDER = _social.Gender;
        }

        return _client;
    }

    /// <summary>
    /// Builds a temporary constructor with only race and gender set, asks CharacterManager for the
    /// matching prefab, and instantiates a copy. Returns null when no prefab is found.
    /// </summary>
    private GameObject AvatarCreate(int _race, int _gender)
    {
        SyncClient.AUserConstructor cons = SyncClient.AUserConstructor.NEW();
        cons.RACE = _race;
        cons.GENDER = _gender;

        GameObject obj = m_CharacterManager.GetModelPrefabData(cons);

        if (obj == null)
            return null;

        obj = GameObject.Instantiate(obj) as GameObject;

        if (obj == null)
            return null;

        return obj;
    }

    /// <summary>
    /// _client.m_Avatar must be non-null and carry a CharacterPart component, because both are
    /// dereferenced before the final null check.
    /// </summary>
    private void SetAvatar(SyncClient.AClient _client, SyncClient.ASocial _social, GameObject _parent)
    {
        Renderer[] r = _client.m_Avatar.GetComponentsInChildren<Renderer>();
        for (int i = 0, max = r.Length; i < max; ++i)
        {
            // Moves every renderer object under the model onto layer 5.
            r[i].gameObject.layer = 5;
        }

        // Parents the model to the slot anchor and resets its local position, scale and rotation,
        // so it sits exactly on the anchor.
        _client.m_Avatar.transform.parent = _parent.transform;
        _client.m_Avatar.transform.localPosition = Vector3.zero;
        _client.m_Avatar.transform.localScale = Vector3.one;
        _client.m_Avatar.transform.localRotation = Quaternion.identity;

        _client.m_CharPart = _client.m_Avatar.GetComponent<CharacterPart>();

        // Empties any bones collected earlier, so a reused client starts from an empty list before
        // SetBones binds them again.
        if (_client.m_CharPart.m_AllBones.Count != 0)
        {
            _client.m_CharPart.m_AllBones.Clear();
        }

        _client.m_CharPart.SetBones(_client);

        // When the member is the local player, that player's equipment list is copied onto the
        // client and applied, since MyFamilyCostumeItemData skips this UUID.
        if (_client.m_UserCon.UUID.GetJHash() == m_CharacterManager.m_MyClient.m_UserCon.UUID.GetJHash())
        {
            _client.m_ChangeEquips = m_CharacterManager.m_MyClient.m_EquipsList;

            m_CharacterManager.CheckAppearance(_client);
        }

        if (_client.m_Avatar != null)
        {
            _client.m_Avatar.SetActive(true);
        }

    }
}
