/*
 * Drives the character selection screen. SetCharacterList fills the GameCharacterList slots from
 * the server's list sorted by CharacterIdx, places the create button in the next free slot and
 * selects the last played character. Selecting a slot highlights it, rebuilds the 3D preview
 * avatar and copies its camp kind to m_TitleBackground. Indices are remembered across calls to
 * spot a newly created character, which GameStart sends through the catalog join task once before
 * CatalogEndGameStart chooses it; other characters are chosen directly.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using SyncClient;

public class GameCharacterListManager : MonoBehaviour
{
    public NetworkManager m_NetWorkmanager;
    public CharacterManager m_CharManager;
    public GamePopupManager m_PopupManager;
    public GameCatalogManager m_CatalogManager;
    /// <summary>
    /// Slot cap; the create button only appears while fewer characters than this exist.
    /// </summary>
    public int  m_CharacterCountMax;
    private GameObject m_CurrentAvatar;
    public GameObject m_CharacterAnchor;
    public GameObject m_CreateCharacter;

    public List<GameObject> m_CharacterList = new List<GameObject>();
    /// <summary>
    /// Character indices seen in earlier lists, used to detect a newly created one.
    /// </summary>
    private List<int> m_CharacterIdxList = new List<int>();
    public GameCharacterList m_LastClickList;
    /// <summary>
    /// CharacterIdx of a character created since the first list, or -1.
    /// </summary>
    private int m_NewCharacterIdx = -1;
    /// <summary>
    /// True until the first list arrives; the characters in that list all count as existing, not
    /// new.
    /// </summary>
    private bool m_FirstList = true;

    public UILabel  m_DeleteTextLabel1;
    public UILabel  m_DeleteTextLabel2;
    public UIInput m_DeleteTextInput;
    public GameObject m_CharacterDeleteCheckPopup;

    public void CharacterListInit()
    {
        for(int i = 0; i < m_CharacterList.Count; ++ i)
        {
            if(m_CharacterList[i] == null)
                continue;

            GameCharacterList charList = m_CharacterList[i].GetComponent<GameCharacterList>();

            if(charList != null)
                charList.CharacterDataDelete();
        }

        if(m_CreateCharacter.activeSelf)
            m_CreateCharacter.SetActive(false);

        m_DeleteTextInput.value = string.Empty;

        if(m_CharacterDeleteCheckPopup.activeSelf)
            m_CharacterDeleteCheckPopup.SetActive(false);
    }

    public void SetCharacterList(List<ACharacterChoiceInfo> _list,int _lastestCharacterIdx )
    {
        CharacterListInit();

        // Sorting by CharacterIdx fixes the slot order, so slot i shows the i-th lowest index.
        _list.Sort((ACharacterChoiceInfo i, ACharacterChoiceInfo r) => { return i.CharacterIdx.CompareTo(r.CharacterIdx); });

        //케릭터 리스트 스왑 처리
        for(int i = 0; i < m_CharacterIdxList.Count; ++ i)
        {
            // Forgets remembered indices that the server list no longer has, for example after a
            // deletion.
            if(!_list.Exists(c => c.CharacterIdx == m_CharacterIdxList[i]))
                m_CharacterIdxList.Remove(m_CharacterIdxList[i]);
        }

        ///스왑 처리된 케릭터 리스트에 추가
        for(int i = 0; i < _list.Count; ++ i)
        {
            // An index not seen before is marked as new, except on the first list; if several
            // appear, the last one in sorted order wins.
            if(!m_CharacterIdxList.Contains(_list[i].CharacterIdx))
            {
                m_CharacterIdxList.Add(_list[i].CharacterIdx);

                if(!m_FirstList)
                    m_NewCharacterIdx = _list[i].CharacterIdx;
            }
        }

        if(m_FirstList)
            m_FirstList = false;
        
        // With no characters, the create button takes slot 0's position and the preview avatar is
        // hidden.
        if(_list.Count == 0)
        {
            if(m_CharacterList[0] != null)
            {
                m_CreateCharacter.transform.localPosition = m_CharacterList[0].transform.localPosition;

                if(!m_CreateCharacter.activeSelf)
                    m_CreateCharacter.SetActive(true);

                if(m_CurrentAvatar != null)
                    m_CurrentAvatar.SetActive(false);
            }
        }
        else
        {
            for(int i = 0; i < _list.Count; ++ i)
            {
                if(m_CharacterList[i] == null)
                    continue;

                GameCharacterList charList = m_CharacterList[i].GetComponent<GameCharacterList>();

                if(charList == null)
                    continue;

                // The class name comes from m_ClassString indexed by CharClass and is localized
                // before the slot shows it.
                charList.SetCharacterData(_list[i], ExtensionTools.MyLanguageString(m_NetWorkmanager.m_TextData.m_ClassString[_list[i].CharClass]));

                if(!m_CharacterList[i].activeSelf)
                    m_CharacterList[i].SetActive(true);
            }

            // For example, a max of 3 with two characters puts the create button at slot 2.
            if(m_CharacterCountMax > _list.Count)
            {
                if(m_CharacterList[_list.Count] != null)
                {
                    m_CreateCharacter.transform.localPosition = m_CharacterList[_list.Count].transform.localPosition;

                    if(!m_CreateCharacter.activeSelf)
                        m_CreateCharacter.SetActive(true);
                }
            }

            // Selects the slot holding _lastestCharacterIdx, or slot 0 when no slot matches.
            for(int i = 0; i < m_CharacterList.Count; ++ i)
            {
                if(m_CharacterList[i] == null)
                    continue;

                GameCharacterList charList = m_CharacterList[i].GetComponent<GameCharacterList>();

                if(charList.m_MyData == null)
                    continue;

                if(charList.m_MyData.CharacterIdx == _lastestCharacterIdx)
                {
                    SetChatacterChoice(m_CharacterList[i]);
                    return;
                }
            }

            if(m_CharacterList.Count != 0)
                SetChatacterChoice(m_CharacterList[0]);
        }

    }

    /// <summary>
    /// Moves the highlight from the previous slot to the matching one, rebuilds the avatar and sets
    /// the title background from the slot's camp kind.
    /// </summary>
    public void SetChatacterChoice(GameObject _object)
    {
        if(_object == null)
            return;

        if(m_LastClickList != null)
        {
            m_LastClickList.SetClick(false);
            m_LastClickList = null;
        }

        for(int i = 0; i < m_CharacterList.Count; ++ i)
        {
            if(m_CharacterList[i] == _object)
            {
                GameCharacterList charList = m_CharacterList[i].GetComponent<GameCharacterList>();

                if(charList == null)
                    continue;

                charList.SetClick(true);
                SetAvatar(charList.m_MyData);

                m_NetWorkmanager.m_TitleBackground = charList.m_MyData.CharCampKind;
                m_LastClickList = charList;

                break;
            }
        }
    }

	public void SetTitleBackground()
	{
		if(m_LastClickList == null)
            return;

        if(m_LastClickList.m_MyData == null)
            return;

        m_NetWorkmanager.m_TitleBackground = m_LastClickList.m_MyData.CharCampKind;
	}

    private void SetAvatar(ACharacterChoiceInfo _info)
    {
        //info는 나의 정보 리스트.
        if(_info == null)
            return;

        // Only one preview avatar exists at a time; the old one is destroyed before the new one is
        // built.
        if(m_CurrentAvatar != null)
            Destroy(m_CurrentAvatar);

        // A throwaway client carries the appearance fields, so CharacterManager can pick the
        // prefab and apply hair, face and costumes the same way it does for a live client.
        AClient tempClient = new AClient();
        tempClient.m_UserCon = AUserConstructor.NEW();
        tempClient.m_UserCon.PILOT = 1;
        tempClient.m_UserCon.ACLASS = _info.CharClass;
        tempClient.m_UserCon.GENDER = _info.CharGender;
        tempClient.m_UserCon.RACE = _info.CharRace;

        tempClient.m_UserCon.HairKind = _info.HairKind;
        tempClient.m_UserCon.HairColorKind = _info.HairColorKind;
        tempClient.m_UserCon.FaceKind = _info.FaceKind;
        tempClient.m_UserCon.FaceColorKind = _info.FaceColorKind;
        tempClient.m_UserCon.FeatureKind = _info.FeatureKind;

        GameObject prefab = m_CharManager.GetModelPrefabData(tempClient.m_UserCon);
        m_CurrentAvatar = NGUITools.AddChild(m_CharacterAnchor, prefab);
        m_CurrentAvatar.transform.localPosition = Vector3.zero;
        m_CurrentAvatar.transform.localRotation = Quaternion.identity;

        Renderer[] rArray = m_CurrentAvatar.GetComponentsInChildren<Renderer>();

        // Puts every renderer on layer 5, Unity's built-in UI layer.
        for(int i = 0, max = rArray.Length; i < max; ++ i)
            rArray[i].gameObject.layer = 5;

        CharacterPart charPart = m_CurrentAvatar.GetComponent<CharacterPart>();

        // Bones are cleared before SetBones so the list holds only the bones of this build.
        if(charPart.m_AllBones.Count != 0)
            charPart.m_AllBones.Clear();

        tempClient.m_CharPart = charPart;
        tempClient.m_CharPart.SetBones(tempClient);

        tempClient.m_ChangeEquips = _info.CostumeList;

        m_CharManager.CheckAppearance(tempClient);
        m_CharManager.CheckModelCostumizing(tempClient);

        m_CurrentAvatar.SetActive(true);
    }

    void OnDrag(Vector2 delta)
    {
        if(m_CurrentAvatar == null)
            return;

        if(m_CurrentAvatar != null)
        {
            // Each drag step is clamped to 30 units and applied inverted to the yaw; a delta of 50
            // lowers the yaw by 30 degrees.
            if(delta.x < -30f)
                delta.x = -30f;
            if(delta.x > 30f)
                delta.x = 30f;

            m_CurrentAvatar.transform.rotation = Quaternion.Euler(0,m_CurrentAvatar.transform.eulerAngles.y + (delta.x * -1f),0);
        }
    }

    public void CharacterDeletePopupOpen()
    {
        if(m_LastClickList == null)
            return;

        m_DeleteTextInput.value = string.Empty;
        m_DeleteTextLabel1.text = ExtensionTools.MyLanguageString("&1캐릭터 삭제 시 복구가 불가능합니다.&&2It is not possible to recover the character.&");
        m_DeleteTextLabel2.text = ExtensionTools.MyLanguageString("&1캐릭터 삭제 확인을 위해 [Delete] 를 입력해 주세요.&&2Please enter [Delete] to confirm the character deletion.&");

        if(!m_CharacterDeleteCheckPopup.activeSelf)
            m_CharacterDeleteCheckPopup.SetActive(true);
    }

    public void CharacterDelete()
    {
        if(m_LastClickList == null)
            return;

        if(m_LastClickList.m_MyData == null)
            return;

        if(m_DeleteTextInput.value == string.Empty)
        {
            m_NetWorkmanager.m_UIManager.SystemMentClient(ClientLogType.Type_ChrDeleteTextDontInput);
            return;
        }

        // The comparison ignores case, so Delete or DELETE both pass; an empty input gets its own
        // message above.
        if(!m_DeleteTextInput.value.ToLower().Equals("delete"))
        {
            m_NetWorkmanager.m_UIManager.SystemMentClient(ClientLogType.Type_ChrDeleteTextWrong);
            return;
        }

        m_NetWorkmanager.C2LRemoveCharacter(m_LastClickList.m_MyData.CharacterIdx);
    }

    public void CharacterDeleteCancel()
    {
        m_DeleteTextInput.value = string.Empty;
        if(m_CharacterDeleteCheckPopup.activeSelf)
            m_CharacterDeleteCheckPopup.SetActive(false);
    }

    public void GameStart()
    {
        if(m_LastClickList == null)
            return;
            
        if(m_LastClickList.m_MyData == null)
            return;

        // The gray loading overlay starts before either branch, including the catalog one.
        m_NetWorkmanager.m_LoadingFunc.SetLoadingAction(LoadType.Type_GrayBackGround);

        //신규 케릭터 태초의 성으로 오는 1회
        if(m_NewCharacterIdx >= 0 && m_LastClickList.m_MyData.CharacterIdx == m_NewCharacterIdx)
        {
            // A new character first runs the catalog join task instead of being chosen;
            // CatalogEndGameStart then clears the mark and chooses it.
            m_CatalogManager.SetTaskKind(CatalogTaskKind.TaskKind_CharacterJoin);
            return;
        }

        //일반적인 게임 시작
        m_NetWorkmanager.C2LChoiceCharacter(m_LastClickList.m_MyData.CharacterIdx);
    }

    public void CatalogEndGameStart()
    {
        if(m_LastClickList == null)
            return;

        if(m_LastClickList.m_MyData == null)
            return;

        // Clearing the mark sends later GameStart calls for this character straight to
        // C2LChoiceCharacter.
        m_NewCharacterIdx = -1;
        m_NetWorkmanager.C2LChoiceCharacter(m_LastClickList.m_MyData.CharacterIdx);
    }

    public void SetCharacterCreate()
    {
        m_NetWorkmanager.ClientOrder(ClientOrderType.Order_CharacterCreate);
    }
}
