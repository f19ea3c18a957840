/*
 * Keeps the client's picture of the parties in the current room and drives the NGUI party panels
 * from it. Server callbacks (the R_ methods) update m_APartyList, the per-team PartyData lists and
 * a pool of pre-built GamePartyList slots. Slots are found by UUID hash through those PartyData
 * lists, filled with SetData and released with PartyInfoInit. A repeating coroutine refreshes slot
 * text from live client data, and the Damage/Dps tabs re-sort my team's slots by accumulated
 * damage. The class also shows PvP and flag domination result popups, records battle start and end
 * times, and runs a spectator camera loop over living members.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SyncClient;

public class GamePartyManager : MonoBehaviour {

	public NetworkManager			m_NetWorkManager;
	public UIManager				m_UiManager;
	public ChattingManager			m_ChattingManager;

	public GameObject				m_MyTeamObject;										// 내파티
	public GameObject				m_EnemyTeamObject;									// 상대파티

	/// <summary>
	/// Delay in seconds passed to WaitForSeconds on each pass of PartyInfoCheck.
	/// </summary>
	public float					m_PartyListUpdateTime;

	/// <summary>
	/// Assigned once in Start. SetPartyCoroutine starts and stops this same enumerator instance, so
	/// it relies on Start having already run.
	/// </summary>
	private IEnumerator 			m_PartyIEnumerator;		
	public GameObject				m_MyPartyLeaDerObject;
	public GameObject				m_PartyListPanel;
	public GameObject				m_EnemyPartyListPanel;
	public GameObject				m_PartyListObject;
	/// <summary>
	/// Slot components created by PartyMemberListCreate, in creation order. A slot counts as free
	/// when its m_MyData is null.
	/// </summary>
	private List<GamePartyList>		m_MyUIPartyListPoll = new List<GamePartyList>();
	/// <summary>
	/// Searched the same way as the my-team pool whenever an enemy-team slot lookup is made.
	/// </summary>
	private List<GamePartyList> 	m_EnemyUIPartyListPoll = new List<GamePartyList>();

	/// <summary>
	/// Every party this client knows of, kept unique by Idx through SetAparty and searched linearly
	/// by the Get methods.
	/// </summary>
	public List<AParty>				m_APartyList = new List<AParty>();

	/// <summary>
	/// The party that contains the local client, or null. GetTeamType compares party indices
	/// against it to choose the team side.
	/// </summary>
	public AParty					m_MyInParty;
	public AGameRoomBase			m_GameRoomBase;

	/// <summary>
	/// Copied from the party when it becomes mine, and reset to 0 by PartyDataInit.
	/// </summary>
	public long						m_CurrentPartyIndex	;
	public long				 		m_CurrentPartyGameRoomIndex;

	public PartyType					m_CurrentPartyType;

	/// <summary>
	/// Compared with arena EndKind and flag domination TeamKind to decide win, lose and own-team
	/// colouring.
	/// </summary>
	public TeamType					m_CurrentPartyTeamType;

	public Uuid						m_InviteUser = null;

	/// <summary>
	/// One PartyData per displayed member of my team. These entries link a UUID to its slot, and
	/// GetUIListToUser searches them first.
	/// </summary>
	public List<PartyData>			m_MyPartyMemberData = new List<PartyData>();
	/// <summary>
	/// Enemy-side counterpart of m_MyPartyMemberData, searched second by GetUIListToUser.
	/// </summary>
	public List<PartyData>			m_EnemyPartyMemberData = new List<PartyData>();

	private int						m_MyTeamCreateCount;
	private int						m_EnemyTeamCreateCOunt;
	
	/// <summary>
	/// R_S2CRoomUserList replaces this field and the two lists below by reference, so they point at
	/// the lists the caller passed in.
	/// </summary>
	public List<AParty>				m_RoomPartyList = new List<AParty> ();
	public List<Uuid>				captainList = new List<Uuid> ();
	public List<Uuid>				AudienceList = new List<Uuid> ();

	public GameObject				m_InstancePvpPopupObject;
	public GameObject				m_PvpReSultScrollView;
	public GameObject				m_PvpResultAnchor;
	public GameObject				m_InstancePvpResultObject; 
	public GameObject				m_InstanceFlagDominationPopupObject;
	public List<UILabel>			m_FlagDominationScoreLabel;
	public GameObject				m_FlagDominationReSultScrollView; 
	public GameObject				m_FlagDominationResultAnchor;
	public GameObject				m_FlagDominationResultObject; 
	/// <summary>
	/// Whichever result popup is currently open, remembered so GameResultEnd hides the right one.
	/// </summary>
	private GameObject				m_ResultObject;
	/// <summary>
	/// Result rows from both PvP and flag domination popups. GameResultEnd destroys them together.
	/// </summary>
	public List<GameObject>			m_InstanceResultList = new List<GameObject>();
	
	public GameObject				m_InstanceOutButton;
	public GameObject				m_WatchGameOutButton;
	/// <summary>
	/// Loop condition of the WatchMode coroutine. Clearing it ends spectating and returns the
	/// camera to the local avatar.
	/// </summary>
	public bool						m_WatchMode;
	/// <summary>
	/// The requested spectate target. ClickOtherClient or the death timeout sets it, and WatchMode
	/// applies it on its next frame.
	/// </summary>
	private AClient					m_WatchTarget;
	//--- Normal Party ---//
	public UIPanel					m_MyTeamPanel;
	public UIScrollView				m_MyTeamScrollView;
	public UIGrid					m_MyTeamGrid;

	public UIScrollView				m_EnemyScrollView;
	public UIGrid					m_EnemyGrid;

	public GameObject				m_PartyOutButton;
	public UILabel					m_PartyOutButtonLabel;

	public GameObject				m_AnchorTotTight;
	public GameObject				m_AnchorTopRightMinimap;

	/// <summary>
	/// True only while R_S2CRoomUserList is rebuilding, so R_MyCreateParty ignores calls arriving
	/// in between.
	/// </summary>
	public bool						m_IsDataCheck = false;

	/// <summary>
	/// Current tab. Its value equals the tab's position in m_MainUiTabList, because MainUITabButton
	/// casts that list index to this type.
	/// </summary>
	private MainPartyUITabType		m_MainUiType;
	public List<GameObject>			m_MainUiTabList;

	public UILabel					m_MyPartyListCountLabel;

	//--- Damage ---//
	public bool						IsMyClientBattle = false;
	/// <summary>
	/// Battle timestamps come from JTimer.GetNowTime cast to int. BattleEndTime stays 0 while a
	/// battle is running.
	/// </summary>
	public int						BattleStartTime = 0;
	public int						BattleEndTime = 0;

	public bool						m_DontOutParty = false;
	// Use this for initialization
	void Start () 
	{
		// Creating the enumerator does not run it. It only starts when SetPartyCoroutine(true) is
		// called.
		m_PartyIEnumerator = PartyInfoCheck();
		// A fixed 20 my-team slots, so at most 20 rows can be shown at once. Extra members get no
		// row, because GetPartyMemberSlot then returns null.
		PartyMemberListCreate(m_PartyListPanel, UIPartyTeamType.Party_MyTeam, 20);
	}

	public void SetPartyCoroutine(bool _isStart)
	{
		if (_isStart)
		{
			StartCoroutine(m_PartyIEnumerator);
			// Starting the refresh loop also forces the Party tab.
			MainUiTypeInit();
		}
		else
		{
			StopCoroutine(m_PartyIEnumerator);
		}	
	}

	/// <summary>
	/// Refreshes the visible team panels every m_PartyListUpdateTime seconds and skips any panel
	/// that is inactive. isBool never changes, so only StopCoroutine ends the loop.
	/// </summary>
	IEnumerator PartyInfoCheck () {	
		bool isBool = true;
		while (isBool){	
			yield return new WaitForSeconds(m_PartyListUpdateTime);	
			if (m_NetWorkManager.m_MyClient != null)
			{
				if (m_MyTeamObject.activeSelf)	PartyUserInfoUpdate(UIPartyTeamType.Party_MyTeam);
				if (m_EnemyTeamObject.activeSelf) PartyUserInfoUpdate(UIPartyTeamType.Party_EnemyTeam);
			}
		}
		yield return null;
	}
	#region Watch Mode
	//--- 인던에서 관전 모드 체크하는 함수.
	IEnumerator WatchMode()
	{
		// Collects the living members of both teams, spreading the work over frames. Each frame it
		// then retargets the camera whenever m_WatchTarget changes. If the watched client stays
		// dead for more than 3 seconds of summed frame time, dead clients are pruned and a random
		// survivor is chosen. Example: at 60 fps the new target is picked on about the 181st dead
		// frame.
		m_WatchMode = true;
		List<AClient> userList = new List<AClient>();

		for(int i = 0, length = m_MyPartyMemberData.Count ; i < length ; i++)
		{
			if(m_MyPartyMemberData[i].m_Client.m_UserCon.CSTATUS == (int)ClientState.Death)
				continue;
			userList.Add(m_MyPartyMemberData[i].m_Client);
		}

		yield return null;

		for(int i = 0, length = m_EnemyPartyMemberData.Count ; i < length ; i++)
		{
			if(m_EnemyPartyMemberData[i].m_Client.m_UserCon.CSTATUS == (int)ClientState.Death)
				continue;
			userList.Add(m_EnemyPartyMemberData[i].m_Client);
		}

		yield return null;

		// Both targets start as the local client, so no camera switch happens on the first frame.
		AClient nowWatchTarget = m_NetWorkManager.m_MyClient;
		m_WatchTarget = nowWatchTarget;
		float waitTime = 0;
		while(m_WatchMode)
		{
			if(userList.Count == 0)
				yield return null; 
			
			if( nowWatchTarget != m_WatchTarget )
			{
				nowWatchTarget = m_WatchTarget;
				m_NetWorkManager.m_CharManager.m_Camera.SetTaget(nowWatchTarget.m_Avatar.transform);
			}
			
			if( nowWatchTarget.m_UserCon.CSTATUS == (int)ClientState.Death )
			{
				waitTime += Time.deltaTime;
				if(waitTime > 3f)
				{
					// The list is pruned only here. Members who died after collection stay in it
					// until a timeout occurs.
					userList.RemoveAll(c => c.m_UserCon.CSTATUS == (int)ClientState.Death);
					m_WatchTarget = userList[Random.Range(0, userList.Count)];
				}
			}
			else
				waitTime = 0;

			yield return null;
		}

		// Runs once the loop ends and returns the camera to the local avatar if it still exists.
		if(m_NetWorkManager.m_MyClient != null && m_NetWorkManager.m_MyClient.m_Avatar != null)
        {
            m_NetWorkManager.m_CharManager.m_Camera.SetTaget(m_NetWorkManager.m_MyClient.m_Avatar.transform);
        }
    }
    #endregion
  
    #region 파티 인원 UI 전체업데이트...

	//파티UI 렙 / 클래스 / 체력 / 닉네임 등등 업데이트...
	private void PartyUserInfoUpdate(UIPartyTeamType _type)
	{
		if(m_NetWorkManager.m_MyClient == null)	return;

		List<GamePartyList> tempList = null;
		if((int)_type == (int)UIPartyTeamType.Party_MyTeam)				tempList = m_MyUIPartyListPoll;
		else 													tempList = m_EnemyUIPartyListPoll;

		if(tempList == null)	return;
		if(tempList.Count == 0)	return;

		for(int i = 0 ; i < tempList.Count ; i++)
		{
			if(tempList[i] == null)	continue;
			if(tempList[i].m_MyData == null)	continue;

			//--- 인던에서는 이 내부 있는 NetworkManager.m_GameRoom.GetGameRoominstance 쪽에서 클라이언트 검색하게 한다.
			AClient client = m_NetWorkManager.GetAClientByUuid(tempList[i].m_MyData.m_Client.m_UserCon.UUID , true , false); 
			// Slots whose client is no longer found keep their old values.
			if(client == null)	continue;

			if((int)tempList[i].m_UserRace != client.m_UserCon.RACE)
				tempList[i].ChangeMainImage((Race)client.m_UserCon.RACE , (GENDER)client.m_UserCon.GENDER);
			if((int)tempList[i].m_UserGender != client.m_UserCon.GENDER)
				tempList[i].ChangeMainImage((Race)client.m_UserCon.RACE , (GENDER)client.m_UserCon.GENDER);

			if((int)tempList[i].m_UserClass != client.m_UserCon.ACLASS)
				tempList[i].ChangeJobToHpbar((Class)client.m_UserCon.ACLASS);
			
			tempList[i].UiTextUpdate(client.m_UserCon.HEALTH ,m_MainUiType, BattleStartTime, BattleEndTime);

			if(tempList[i].m_UserName != client.m_UserCon.NAME)
				tempList[i].ChangeNickNameText(client.m_UserCon.NAME);
			if(tempList[i].m_UserLevel != client.m_UserCon.LEVEL.GetLeftValue())
				tempList[i].ChangeLevelText(client.m_UserCon.LEVEL.GetLeftValue());
		
		}
	}

    #endregion

   
	/// <summary>
	/// Sets the network target and the spectate target together, so clicking a player also moves
	/// the watch camera in WatchMode.
	/// </summary>
	public void ClickOtherClient(AClient _client)
	{
		m_NetWorkManager.SetTarget(_client);
		m_WatchTarget = _client;
	}
    #region DataCleanUp...
	//파티,유저 데이터 초기화..
	public void PartyDataInit(bool _isAllDelete)
	{
		if(m_NetWorkManager.m_MyClient == null)	return;

		m_MyInParty = null;
		m_IsDataCheck = false;

		m_DontOutParty = false;

		if(m_APartyList.Count != 0)
			m_APartyList.Clear();

		IsMyClientBattle	= false;
		BattleStartTime		= 0;
		BattleEndTime		= 0;

		// Slots are reset before the data lists, using the same keep-me rule.
		PartyMemberListInit(_isAllDelete);


		if(_isAllDelete)
			m_MyPartyMemberData.Clear();
		else
		{
			// Removing and then stepping i back keeps the index on the next element. Example: [me,
			// A, B] at i=1 removes A, then i returns to 1 and removes B.
			for(int i = 0 ; i < m_MyPartyMemberData.Count ; i++)
			{
				if (m_MyPartyMemberData[i].m_Client.m_UserCon.UUID.GetJHash() == m_NetWorkManager.m_MyClient.m_UserCon.UUID.GetJHash())
					continue;
				
				m_MyPartyMemberData.Remove(m_MyPartyMemberData[i]);
				i--;

			}
		}
		m_EnemyPartyMemberData.Clear();

		m_RoomPartyList.Clear();
		
		captainList.Clear();
	
		AudienceList.Clear();
		
		m_APartyList.Clear();

		m_CurrentPartyIndex = 0;
		m_CurrentPartyGameRoomIndex = 0;
		m_CurrentPartyTeamType = TeamType.TeamType_None;

		if(m_MyPartyLeaDerObject.activeSelf) 		m_MyPartyLeaDerObject.SetActive(false);

		if(m_EnemyTeamObject.activeSelf) 			m_EnemyTeamObject.SetActive(false);
		if(m_InstanceOutButton.activeSelf)			m_InstanceOutButton.SetActive(false);
		if(m_WatchGameOutButton.activeSelf)			m_WatchGameOutButton.SetActive(false);
		if(m_PartyOutButton.activeSelf)				m_PartyOutButton.SetActive(false);
		//플래그 도미넌스 초기화.
		if(m_FlagDominationScoreLabel != null)
			for(int i = 0 ; i < m_FlagDominationScoreLabel.Count ; i++)	m_FlagDominationScoreLabel[i].text = string.Empty;
		
		// m_MyInParty is null at this point, so the count shown is 0.
		MyPartyListCount();
	}

	//메인 파티 UI 초기화..
	public void MainUiTypeInit()
	{
		// Does nothing when already on the Party tab. Otherwise it switches using the tab whose
		// list index equals the Party enum value.
		if(m_MainUiType == MainPartyUITabType.Type_Party)	return;

		MainUITabButton(m_MainUiTabList[(int)MainPartyUITabType.Type_Party]);
	}

	#endregion
	#region 룸접속시 체크..
	//룸 접속시 캐릭터의 파티정보를 받아온다..
	public void R_S2CRoomUserList(long _roomIdx ,List<AParty> _partyList , List<Uuid> _captainList ,List<Uuid> _audienceList )
	{
		PartyDataInit(false);
		m_IsDataCheck = true;

		m_RoomPartyList = _partyList;

		for (int i = 0; i < _partyList.Count; i++)
		{
			SetAparty(_partyList[i]);	//리스트 삽입
			
			//--- 검색한 파티리스트에 내위치가 있는지 확인함.
			m_MyInParty = GetMyAparty();
			if(m_MyInParty != null && m_RoomPartyList[i].Idx == m_MyInParty.Idx)
			{
				//--- 파티원으로 속해 있으면 모든 파티원 정보를 파티에 입력함..
				R_CreateParty(UIPartyTeamType.Party_MyTeam , _partyList[i]);

				m_CurrentPartyIndex					= _partyList[i].Idx;
				m_CurrentPartyGameRoomIndex			= _partyList[i].GameRoomIdx;
				m_CurrentPartyTeamType				= (TeamType)_partyList[i].TeamKind;
			}
			else
				R_CreateParty(UIPartyTeamType.Party_EnemyTeam , _partyList[i]);
			
		}
		
		// Stored by reference, not copied.
		this.captainList = _captainList;
		this.AudienceList = _audienceList;

		m_IsDataCheck = false;

		MyPartyListCount();
	}
	#endregion
	#region 파티 UI 착션...

    //--- 파티 생성...
    public void R_MyCreateParty(AParty _party)
	{
		// Ignored during a room rebuild. An unknown party first triggers a reset that keeps my
		// row, then gets registered. The early return on an identical Idx stops duplicate rows and
		// a second system message.
		if(m_IsDataCheck)							return;

		AParty ap = GetAparty(_party.Idx);
		if(ap == null)
		{
			PartyDataInit(false);
			SetAparty(_party);
		}

		if(m_MyInParty != null && m_MyInParty.Idx == _party.Idx)		return;

		m_MyInParty = _party;
		m_CurrentPartyIndex					= _party.Idx;
		m_CurrentPartyGameRoomIndex			= _party.GameRoomIdx;
		m_CurrentPartyTeamType				= (TeamType)_party.TeamKind;

		R_CreateParty(UIPartyTeamType.Party_MyTeam ,_party);

		MyPartyListCount();

    }

	//파티 UI 생성....
	public void R_CreateParty(UIPartyTeamType _type , AParty _party)
	{
		// Adds a row for every member except the local client. For my team it also sets the leader
		// mark, switches the chat party index, shows the leave button and posts the party-created
		// message.
		PartyCreate(_type , _party);

		//--- 나의 파티일때만 시스템 멘트...
		if(_type == UIPartyTeamType.Party_MyTeam)
		{
			SetPartyListCaptainUI(_party.Idx , _party.CaptainUuid);

			m_ChattingManager.PartyIndexChange(_party.Idx);

			if(!m_PartyOutButton.activeSelf) m_PartyOutButton.SetActive(true);
			m_UiManager.SystemMentClient(ClientLogType.Type_PartyCreate);
		}
	}

	//--- 파티 삭제...
	public void R_DeleteParty(long _partyIdx)
	{
		// Worked out before m_MyInParty is cleared, because it is needed again at the end to
		// decide whether to reset.
		bool isMyParty = m_MyInParty != null && m_MyInParty.Idx == _partyIdx;
		if(isMyParty) //--- 내 파티 삭제
		{
			for(int i = 0 ; i < m_MyInParty.Members.Count ; i++)
				PartyUserListDelete(UIPartyTeamType.Party_MyTeam , m_MyInParty.Members[i].MemberUuid);

			// A chat party index of 0 is what is passed when my party is gone.
			m_ChattingManager.PartyIndexChange(0);

			if(m_MyPartyLeaDerObject.activeSelf) 		m_MyPartyLeaDerObject.SetActive(false);
			
			m_MyInParty = null;
			
			m_UiManager.SystemMentClient(ClientLogType.Type_PartyDelete);
		}
		else //--- 타팀삭제
		{
			AParty party = GetAparty(_partyIdx);
			// An unknown enemy party index ends the call with nothing removed.
			if(party == null)	return;

			for(int i = 0 ; i < party.Members.Count ; i++)
					PartyUserListDelete(UIPartyTeamType.Party_EnemyTeam , party.Members[i].MemberUuid);
				
		}	
		DeleteAparty(_partyIdx);
		
		//--- 내 파티삭제시 Init...
		if(isMyParty)
			PartyDataInit(false);
	}
	
	//새로운 파티원 등록...(입장)
	public void R_InsertPartyMember(long _partyIdx ,APartyMember _memberInfo)
	{
		// The team side comes from m_MyInParty, so an insert into an unknown party returns after
		// this with no effect.
		AParty aparty = GetAparty(_partyIdx);
		UIPartyTeamType teamType = GetTeamType(_partyIdx);

		if(aparty == null) 			return;

		//--- 파티원 중복체크
		int length = aparty.Members.Count;
		// Duplicates by UUID hash are dropped before the system message, so a repeated join event
		// prints nothing.
		for(int i = 0 ; length > i ; i++)
		{
			if(aparty.Members[i].MemberUuid.GetJHash() == _memberInfo.MemberUuid.GetJHash())
				return;
		}
		
		m_UiManager.SystemMent(21 ,3 ,_memberInfo.MemberName);

		aparty.Members.Add(_memberInfo);

		// PartyUserListCreate adds no row if the client isn't loaded or no slot is free, but the
		// member stays in aparty.Members.
		PartyUserListCreate(teamType ,_memberInfo.MemberUuid);

		ScrollViewUpdate(teamType);

		MyPartyListCount();
	}

	//파티원 개인 탈퇴...(탈퇴)
	public void R_DeletePartyMember(long _partyIdx , Uuid _memberUUID)
	{
		AParty aparty = GetAparty(_partyIdx);
		UIPartyTeamType teamType = GetTeamType(_partyIdx);

		if(aparty == null) 			return;

		int length = aparty.Members.Count;			
		
		// Only the first match is removed. The break stops the loop before it reads past the
		// shortened list. An unmatched UUID still refreshes the scroll view and the count.
		for(int i = 0 ; length > i ; i++)
		{
			if(aparty.Members[i].MemberUuid.GetJHash() == _memberUUID.GetJHash())
			{
				m_UiManager.SystemMent(21 ,4,aparty.Members[i].MemberName);

				PartyUserListDelete(teamType ,aparty.Members[i].MemberUuid);
				
				aparty.Members.Remove(aparty.Members[i]);
				
				break;
			}
		}

		ScrollViewUpdate(teamType);

		MyPartyListCount();
	}
	


	//파티 슬롯 타입 반환...
	public UIPartyTeamType GetTeamType(long _index)
	{
		// Any index other than my party's maps to the enemy side, including unknown indices and
		// the case of not being in a party.
		UIPartyTeamType _type = UIPartyTeamType.Party_MyTeam;

		if(m_MyInParty != null && m_MyInParty.Idx == _index)
			_type = UIPartyTeamType.Party_MyTeam;
		else
			_type = UIPartyTeamType.Party_EnemyTeam;

		return _type;
	}

	//파티원 표시를 위한 슬롯 생성
	private void PartyMemberListCreate(GameObject _ParentObj ,UIPartyTeamType _teamType , int _count)
	{
		// Instantiates _count copies of the slot prefab under _ParentObj, resets each one and
		// wires its click handler. Only my-team slots are added to a pool. A count of 0 skips the
		// scroll refresh.
		if(_count == 0)				return;

		GameObject tempObj		= null;
		GamePartyList tempList	= null;


		for(int i = 0 ; i < _count ; i++)
		{
			tempObj = NGUITools.AddChild(_ParentObj , m_PartyListObject);
			
			if(tempObj == null)					continue;
			
			tempList = tempObj.GetComponent<GamePartyList>();
			
			if(tempList == null)				continue;
			
			tempList.PartyInfoInit();

			SetButton(_teamType , tempObj);

			if((int)_teamType == (int)UIPartyTeamType.Party_MyTeam)			m_MyUIPartyListPoll.Add(tempList);
			
		}
		ScrollViewUpdate(_teamType);
	}

	/// <summary>
	/// With true, every my-team slot is cleared. With false, the slot showing the local client is
	/// kept. Does nothing if the pool is empty or the local client is missing.
	/// </summary>
	private void PartyMemberListInit(bool _isAllDelete)
	{
		if(m_MyUIPartyListPoll.Count == 0)														return;
		if(m_NetWorkManager.m_MyClient == null)													return;
		
		for(int i = 0 ; i < m_MyUIPartyListPoll.Count ; i++)
		{
			if(_isAllDelete)																		m_MyUIPartyListPoll[i].PartyInfoInit();
			else
			{
				if(m_MyUIPartyListPoll[i].m_MyData == null)											continue;
				if(m_MyUIPartyListPoll[i].m_MyData.m_Client == null)								continue;
				if(m_MyUIPartyListPoll[i].m_MyData.m_Client.m_UserCon.UUID.GetJHash() == 
					m_NetWorkManager.m_MyClient.m_UserCon.UUID.GetJHash()) 							continue;
				
				m_MyUIPartyListPoll[i].PartyInfoInit();
			}
			
		}
	}

	//슬롯 찾기...
	private GamePartyList GetPartyMemberSlot(UIPartyTeamType _teamType)
	{
		// Returns the first free slot in pool order, cleared before it is returned, or null when
		// none is free. The check on the my-team pool makes the method return null for either team
		// while that pool is empty. Because rows fill in pool order, PartyMemberListSort can lay
		// rows out in sorted order by clearing all slots and refilling them.
		if(m_MyUIPartyListPoll.Count == 0)
			return null;

		List<GamePartyList> tempList = new List<GamePartyList>();
		
		if((int)_teamType == (int)UIPartyTeamType.Party_MyTeam)			tempList = m_MyUIPartyListPoll;
		else if(_teamType == UIPartyTeamType.Party_EnemyTeam)	tempList = m_EnemyUIPartyListPoll;

		
		for(int i = 0 ; i < tempList.Count ; i++)
		{
			if(tempList[i] == null)											continue;

			if(tempList[i].m_MyData != null)								continue;

			tempList[i].PartyInfoInit();
			
			return tempList[i];
		}

		return null;
	}	

	private GamePartyList GetMyPartySlot()
	{
		// Returns the my-team slot whose data belongs to the local client, or null.
		if(m_NetWorkManager.m_MyClient == null)	return null;

		for(int i = 0 ; i < m_MyUIPartyListPoll.Count ; i++)
		{
			if(m_MyUIPartyListPoll[i] == null)											continue;

			if(m_MyUIPartyListPoll[i].m_MyData == null)									continue;

			if(m_MyUIPartyListPoll[i].m_MyData.m_Client.m_UserCon.UUID.GetJHash()		!= m_NetWorkManager.m_MyClient.m_UserCon.UUID.GetJHash())	continue;
			
			return m_MyUIPartyListPoll[i];
		}
		return null;
	}

	private void PartyMemberSlotDelete(Uuid _uuid)
	{
		// Resets every my-team slot with a matching UUID hash. Only the my-team pool is searched.
		if(m_MyUIPartyListPoll.Count == 0)																							return;

		for(int i = 0 ; i < m_MyUIPartyListPoll.Count ; i++)
		{
			if(m_MyUIPartyListPoll[i].m_MyData == null)																				continue;
			if(m_MyUIPartyListPoll[i].m_MyData.m_Client == null)																	continue;
			if(m_MyUIPartyListPoll[i].m_MyData.m_Client.m_UserCon.UUID.GetJHash()		== _uuid.GetJHash())						m_MyUIPartyListPoll[i].PartyInfoInit();
		}
	}

	//특정 데이터의 객체에 해당하는 UI정보 반환..(같은 정보)  
	private GamePartyList GetPartyMemberData(UIPartyTeamType _teamType , Uuid _uuid)
	{
		// Looks up a slot by UUID hash within the pool of the given team. Returns null while the
		// my-team pool is empty.
		if(m_MyUIPartyListPoll.Count == 0)
			return null;

		List<GamePartyList> tempList = new List<GamePartyList>();
		
		if((int)_teamType == (int)UIPartyTeamType.Party_MyTeam)				tempList = m_MyUIPartyListPoll;
		else if(_teamType == UIPartyTeamType.Party_EnemyTeam)	tempList = m_EnemyUIPartyListPoll;

		
		for(int i = 0 ; i < tempList.Count ; i++)
		{
			if(tempList[i].m_MyData == null)			continue;
			if(tempList[i].m_MyData.m_Client == null)	continue;

			if(tempList[i].m_MyData.m_Client.m_UserCon.UUID.GetJHash() == _uuid.GetJHash())		return tempList[i];
		}

		return null;
	}	 
	
	//파티장 리더 쉼표 표시...
	public void SetPartyListCaptainUI(long _index , Uuid _captaimUuid)
	{
		if(m_NetWorkManager.m_MyClient == null) return;
		AParty aparty = GetAparty(_index);
		if(aparty == null)						return;

		int length = aparty.Members.Count;
		for(int i = 0 ; length > i ; i++)
		{
			if(aparty.Members[i].MemberUuid.GetJHash() == m_NetWorkManager.m_MyClient.m_UserCon.UUID.GetJHash())
			{
				if(m_NetWorkManager.m_MyClient.m_UserCon.UUID.GetJHash() == _captaimUuid.GetJHash())
				{
					if(!m_MyPartyLeaDerObject.activeSelf) m_MyPartyLeaDerObject.SetActive(true);
				}
			}//-> 내위치 체크 
			else if(aparty.Members[i].MemberUuid.GetJHash() == _captaimUuid.GetJHash()) //-> 마스터 위임시...
			{
				if(aparty.Idx == m_MyInParty.Idx && m_MyPartyLeaDerObject.activeSelf)			m_MyPartyLeaDerObject.SetActive(false);

				GamePartyList list = GetUIListToUser(aparty.Members[i].MemberUuid);
				if(list != null)				list.SetPartyLeaderMark(true);
			}
		}
	}

	//--- 내 파티창 생성/ 또는 남에 파티창 생성....
	public void PartyCreate(UIPartyTeamType _type , AParty _party)
	{
		// The local client is skipped. Its own row is added through SetMyClient.
		if(_party == null)										return;
		if(m_NetWorkManager.m_MyClient == null)					return;
		
		int length = _party.Members.Count;
		for(int i = 0 ; i < length ; i++)
		{
			if(_party.Members[i].MemberUuid.GetJHash() == m_NetWorkManager.m_MyClient.m_UserCon.UUID.GetJHash())
			{
				continue;
			}

			PartyUserListCreate(_type ,_party.Members[i].MemberUuid);
		}
	}

	//인덱스에 해당하는 파티원 제명 및 새로운 파티원 삽입 등등 파티원에 대한 데이터 처리
	public void PartyUserListCreate(UIPartyTeamType _teamType , Uuid _uuid)
	{
		// Adds a row only when the client is loaded, not already shown and a free slot exists. The
		// new PartyData starts with zero damage.
		AClient client = m_NetWorkManager.GetAClientByUuid(_uuid , true , false);
		
		if(client == null)		return;
		if(GetUIListToUser(_uuid) != null)		return;
		GamePartyList tempList = GetPartyMemberSlot(_teamType);
		if(tempList == null)	return;
		
		PartyData tempData = new PartyData();

		tempData.m_Client = client;
		tempData.m_Damage		= 0;
		tempData.m_BestDamage	= 0;

		tempList.SetData(tempData , m_MainUiType);
		tempList.PartyListOnOff(true);
		tempList.UiTextUpdate(client.m_UserCon.HEALTH , m_MainUiType , BattleStartTime , BattleEndTime);
		
		// In the Party tab this hides the row when it is the local client's.
		MyClientInfoOnOff(client , tempList , m_MainUiType);

		List<PartyData> tempPartyDataList = null;

		if((int)_teamType == (int)UIPartyTeamType.Party_MyTeam) tempPartyDataList = m_MyPartyMemberData;
		else if (_teamType == UIPartyTeamType.Party_EnemyTeam)	tempPartyDataList = m_EnemyPartyMemberData;

		// Added before SetUserStatusChange runs. That call then finds this slot through
		// GetUIListToUser and recolours it instead of creating another row.
		tempPartyDataList.Add(tempData);

		SetUserStatusChange(client); 
		
		ScrollViewUpdate(_teamType);

	}

	//인덱스에 해당하는 파티원 제명 및 새로운 파티원 삽입 등등 파티원에 대한 데이터 처리
	public void PartyUserListDelete(UIPartyTeamType _teamType , Uuid _uuid)
	{
		if(m_NetWorkManager.m_MyClient == null)						return;

		List<PartyData> tempList = null;

		if((int)_teamType == (int)UIPartyTeamType.Party_MyTeam) tempList = m_MyPartyMemberData;
		else if (_teamType == UIPartyTeamType.Party_EnemyTeam)	tempList = m_EnemyPartyMemberData;

		if(tempList == null)														return;
		if(tempList.Count == 0)														return;

		int length = tempList.Count;

		for(int i = 0 ; length > i ; i++)
		{
			if(tempList[i].m_Client == null)										continue;
			if(tempList[i].m_Client.m_UserCon == null)								continue;
			
			if(tempList[i].m_Client.m_UserCon.UUID.GetJHash() 
				== m_NetWorkManager.m_MyClient.m_UserCon.UUID.GetJHash())
			{
				m_NetWorkManager.m_MyClient.m_StatusUI.SetHpBarColor(true);
				m_NetWorkManager.m_MyClient.m_StatusUI.SetUserNickColor(Color.white);
				
			}
			else if(tempList[i].m_Client.m_UserCon.UUID.GetJHash() == _uuid.GetJHash())
			{
				//--- 파티꺼지면 상대파티원도 표시 해주자.(스테이터스UI)
				if(tempList[i].m_Client != null)
				{
					AClient client = m_NetWorkManager.GetAClientByUuid(tempList[i].m_Client.m_UserCon.UUID , true , false);
					if(client != null)
						m_UiManager.UserUICreate(false,client);
				}
				
				// Releases slots from the my-team pool only, whichever team was passed in.
				PartyMemberSlotDelete(_uuid);

				tempList.Remove(tempList[i]);
				break;
			}

		}

		ScrollViewUpdate(_teamType);
	}

	//파티 유저 상태창..(인원이 체크되었을때 움직임..)
	public bool SetUserStatusChange(AClient _client)
	{
		if(_client == null) return false;

		AParty aparty = GetPartyUser(_client.m_UserCon.UUID);
		if(aparty == null) return false;
		GamePartyList uiList = GetUIListToUser(_client.m_UserCon.UUID);

		if(m_MyInParty == null) return false;

		if(_client.m_MyUIPanel == null) m_UiManager.SetUserToUiPanel(_client);
		if(_client.m_StatusUI == null) _client.m_StatusUI = _client.m_MyUIPanel.m_StatusUI.GetComponent<GameCharacterHpbar>();

		if(aparty.Idx == m_MyInParty.Idx)
		{
			if(uiList == null)		PartyUserListCreate(UIPartyTeamType.Party_MyTeam ,_client.m_UserCon.UUID);
			else
			{
				// Party members use this cyan-like nickname colour. Enemies use red and the local
				// client uses white.
				_client.m_StatusUI.SetUserNickColor(new Color(0f,0.784f,1f));
				_client.m_StatusUI.SetHpBarColor(true);
				_client.m_TargerType = UserTargerType.Targer_Party;
				
				SetPartyListCaptainUI(aparty.Idx , aparty.CaptainUuid);
			}

		}
		else
		{
			_client.m_StatusUI.SetUserNickColor(Color.red);
			_client.m_StatusUI.SetHpBarColor(false);
			_client.m_TargerType = UserTargerType.Targer_Enemy;
		}
		return true;
	}

	//스크롤 뷰 업데이트...
	private void ScrollViewUpdate(UIPartyTeamType _teamType)
	{
		// Only the my-team branch also sets repositionNow before repositioning.
		if((int)_teamType == (int)UIPartyTeamType.Party_MyTeam )
		{
			m_MyTeamGrid.repositionNow = true;
			m_MyTeamGrid.Reposition();
			m_MyTeamScrollView.ResetPosition();
			
		}
		else if(_teamType == UIPartyTeamType.Party_EnemyTeam)
		{
			m_EnemyGrid.Reposition();
			m_EnemyScrollView.ResetPosition();
		}
	}

	//리스트에 파티 삽입(캐릭터 스크린 정보창)
	public void SetAparty(AParty _aparty)
	{
		// The first registration of an Idx wins, and later objects with the same Idx are ignored.
		// Member changes from R_InsertPartyMember and R_DeletePartyMember go into the stored
		// instance.
		if(_aparty == null)		return;

		int length = m_APartyList.Count;
		for(int i = 0 ; i < length ; i++)
		{
			if(m_APartyList[i].Idx == _aparty.Idx)
				return;				//--- 기존 리스트에 파티가 있으면 리턴.
		}

		m_APartyList.Add(_aparty);	//없을때만 등록.
	}

	//리스트에 파티 삭제( " )
	public void DeleteAparty(long _index)
	{
		// Removes only the first party with the given Idx and returns. Nothing happens when none
		// matches.
		if(m_APartyList.Count == 0)	return;

		int length = m_APartyList.Count;
		for(int i = 0 ; i < length ; i++)
		{
			if(m_APartyList[i].Idx == _index)
			{
				m_APartyList.Remove(m_APartyList[i]);
				return;
			}
		}
	}

	//해당 번호에 맞는 파티 클래스 반환(하나)
	public AParty GetAparty(long _index)
	{
		if(m_APartyList.Count == 0)	return null;

		int length = m_APartyList.Count;
		for(int i = 0 ; i < length ; i++)
		{
			if(m_APartyList[i].Idx == _index)
			{
				return m_APartyList[i];
			}
		}
		return null;
	}

	//자기 자신이 속해있는 파티 반환
	public AParty GetMyAparty()
	{
		if(m_APartyList.Count == 0)	return null;

		int length1 = m_APartyList.Count;
		int length2;
		
		if(m_NetWorkManager.m_MyClient == null)	return null;

		for(int i = 0 ; i < length1 ; i++)
		{
			if(m_APartyList[i] == null)						continue;
			if(m_APartyList[i].Members.Count == 0)			continue;

			length2 = m_APartyList[i].Members.Count;
			for(int j = 0 ; j < length2 ; j++)
			{
				if(m_APartyList[i].Members[j].MemberUuid.GetJHash() == m_NetWorkManager.m_MyClient.m_UserCon.UUID.GetJHash())
				{
					return m_APartyList[i];
				}			
			}
		}
		return null;
	}

	//해당 유저의 파티를 찾는다...
	public AParty GetPartyUser(Uuid _uuid)
	{
		if(m_APartyList.Count == 0)	return null;

		int length1 = m_APartyList.Count;
		int length2;

		for(int i = 0 ; i < length1 ; i++)
		{
			if(m_APartyList[i] == null)						continue;
			if(m_APartyList[i].Members.Count == 0)			continue;

			length2 = m_APartyList[i].Members.Count;
			for(int j = 0 ; j < length2 ; j++)
			{
				if(m_APartyList[i].Members[j].MemberUuid.GetJHash() == _uuid.GetJHash())
				{
					return m_APartyList[i];
				}			
			}
		}
		return null;
	}

	//유저클래스 정보로 슬롯의 유저 클래스 정보 찾기.(가능하면 UUID로 정보 가져오기...)
	public GamePartyList GetUIListToUser(Uuid _uuid)
	{

		if(m_MyPartyMemberData.Count == 0){}
		else
		{
			int length = m_MyPartyMemberData.Count;
			for(int i = 0 ; i < length ; i++)
			{
				if(m_MyPartyMemberData[i].m_Client.m_UserCon.UUID.GetJHash() == _uuid.GetJHash())
				{
					return GetPartyMemberData(UIPartyTeamType.Party_MyTeam , m_MyPartyMemberData[i].m_Client.m_UserCon.UUID);
				}
			}			
		}
	
		if(m_EnemyPartyMemberData.Count == 0){}
		else
		{
			int length = m_EnemyPartyMemberData.Count;
			for(int i = 0 ; i < length ; i++)
			{
				if(m_EnemyPartyMemberData[i].m_Client.m_UserCon.UUID.GetJHash() == _uuid.GetJHash())
				{
					return GetPartyMemberData(UIPartyTeamType.Party_EnemyTeam , m_EnemyPartyMemberData[i].m_Client.m_UserCon.UUID);
				}
			}			
		}

		return null;

	}

	//슬롯 클래스 정보로 유저클래스 정보 찾기...
	public GamePartyList GetPartyUserClick(UIPartyTeamType _type , GameObject _obj)
	{
		if(_obj == null)									return null;

		List<PartyData> tempList = null;

		if((int)_type == (int)UIPartyTeamType.Party_MyTeam) tempList = m_MyPartyMemberData;
		else if (_type == UIPartyTeamType.Party_EnemyTeam)	tempList = m_EnemyPartyMemberData;
			
		if(tempList.Count == 0)								return null;
		
		GamePartyList tempGamePartyList			= null;
		
		tempGamePartyList						= _obj.GetComponent<GamePartyList>();
		
		int length = tempList.Count;
		
		for(int i = 0 ; i < length ; i++)
		{
			if( tempList[i].m_Client.m_UserCon.UUID.GetJHash() == tempGamePartyList.m_MyData.m_Client.m_UserCon.UUID.GetJHash())
			{
				return GetPartyMemberData(_type , tempList[i].m_Client.m_UserCon.UUID);
			}
		}
				
		return null;
	}

	// 파티원ui에 나의 이름이 포함되어 있는지 체크 맞으면 True 아니면 False.....
	public bool GetMyPartyUIMember(AClient _client)
	{
		if(m_MyPartyMemberData.Count == 0)									return false;

		int length = m_MyPartyMemberData.Count;

		for(int i = 0 ; i < length ; i++)
		{
			if(m_MyPartyMemberData[i].m_Client.m_UserCon.UUID.GetJHash() 
				== _client.m_UserCon.UUID.GetJHash()) return true;
		}
		
		return false;
	}

	//버튼 이벤트 헨들러 추가...
	private void SetButton(UIPartyTeamType _type , GameObject _ob)
	{
		if(_ob == null)													return;

		EventDelegate _eventHandler;

		if((int)_type == (int)UIPartyTeamType.Party_MyTeam )		_eventHandler = new EventDelegate( m_UiManager , "GetMyPartyUserTarger" );
		else														_eventHandler = new EventDelegate( m_UiManager , "GetEnemyPartyuserTarger" );
		
		EventDelegate.Parameter _parameter = new EventDelegate.Parameter();

		_parameter.obj				= _ob;
		_parameter.expectedType		= typeof(GameObject);
		_eventHandler.parameters[0]	= _parameter;

		EventDelegate.Add( _ob.GetComponent<UIButton>().onClick , _eventHandler );
	}

	#endregion
	
	//파티 탈퇴(개인)
	public void PartyQuit()
	{
		// Only sends the leave request. Local state changes when the server's deletion callbacks
		// arrive.
		m_NetWorkManager.C2SOutParty();
	}
	#region 파티 신청 착션...
	//--- 내가 초대할 캐릭터 정보 입력...
	public void SetInviteUser(Uuid _uuid)
	{
		m_InviteUser =_uuid;
    }
	#endregion
    #region 인스턴스 PVP 착션....

	//--- 인스턴스 게임 결과 보기 (PVP형식)
	public void GameRoomPlayEndResult(AArenaResult _result)
	{
		if(m_NetWorkManager.m_MyClient == null)		return;
		if(_result == null)							return;

			InstanceResultType _resultType = InstanceResultType.Type_None;
			//--- 우승정보 체크... 
			//(0:개인전 결과, 1:A승리됨 확인, 2:B승리 확인, 3:무승부 확인)
			if(_result.EndKind == (int)TeamType.TeamType_Draw)		_resultType = InstanceResultType.Type_Draw;
			else if(m_CurrentPartyTeamType == (TeamType)_result.EndKind)	_resultType = InstanceResultType.Type_Win;
			else													_resultType = InstanceResultType.Type_Lose;

			//--- 인스턴스 결과창 입력.
			List<APartyMember> MemberList = new List<APartyMember>();
			//--- 우선 파티원중에서 내 용병정보를 입력한다. (파티원중에 내가 없으면 실패)
			for(int i = 0 ; i < _result.List.Count ; i++)
			{
				if(m_NetWorkManager.m_MyClient.m_UserCon.UUID.GetJHash() == _result.List[i].MemberUuid.GetJHash())
				{
					MemberList.Add(_result.List[i]);
					_result.List.Remove(_result.List[i]);
					break;
				}
			}

			//-- 2. 나머지는 내 팀원 정보만 입력한다. (현재는 파티원만 가능)
			for(int i = 0 ; i < m_MyPartyMemberData.Count; i++)
			{
				for(int j = 0 ; j < _result.List.Count ; j++)
				{
					if(m_MyPartyMemberData[i].m_Client.m_UserCon.UUID.GetJHash() == _result.List[j].MemberUuid.GetJHash())
					{
						MemberList.Add(_result.List[j]);
						_result.List.Remove(_result.List[j]);
						// Stepping j back after a removal keeps the next entry from being skipped.
						j--;
					}
				}
			}
			
			//2. 나 포함 대전 킬 손상을입혀준 수치로 순차적으로 정렬. 내꺼가 최고 이면 승리 아니면 패배.(상대방은 반대)...
			MemberList.Sort(delegate(APartyMember i , APartyMember r)
			                {
								// Comparing r to i gives descending order. Example: damages 100
								// and 300 sort as 300, then 100. The whole list is sorted, so my
								// own entry does not stay first.
								return r.AttackDamageValue.GetLeftValue().CompareTo(i.AttackDamageValue.GetLeftValue());
							});

			for(int i = 0 ; i < MemberList.Count; i++)
			{
				if(MemberList[i] == null)		continue;
				
				GameObject obj						= NGUITools.AddChild(m_PvpResultAnchor , m_InstancePvpResultObject);  
				if(obj == null)					continue;

				GamePartyInstanceResult result	= obj.GetComponent<GamePartyInstanceResult>();
		
				result.SetData(_resultType, MemberList[i]);
				
				m_InstanceResultList.Add(obj);
			}
				
			//2. 나 포함 대전 킬 손상을입혀준 수치로 순차적으로 정렬. 내꺼가 최고 이면 승리 아니면 패배.(상대방은 반대)...
			_result.List.Sort(delegate(APartyMember i , APartyMember r)
			                  {
									return r.AttackDamageValue.GetLeftValue().CompareTo(i.AttackDamageValue.GetLeftValue());
								});
			
			for(int i = 0 ; i < _result.List.Count; i++)
			{
				if(_result.List[i] == null)		continue;
				
				GameObject obj					= NGUITools.AddChild(m_PvpResultAnchor , m_InstancePvpResultObject);  
				if(obj == null)					continue;

				GamePartyInstanceResult result	= obj.GetComponent<GamePartyInstanceResult>();

				if(_resultType != InstanceResultType.Type_Draw)
				{
					if(_resultType == InstanceResultType.Type_Win)	result.SetData(InstanceResultType.Type_Lose, _result.List[i]);
					else											result.SetData(InstanceResultType.Type_Win, _result.List[i]);
				}
				else												result.SetData(InstanceResultType.Type_Draw, _result.List[i]);

				m_InstanceResultList.Add(obj);
			}

			// Remembered so GameResultEnd can hide this popup later.
			m_ResultObject = m_InstancePvpPopupObject;				//오픈 팝업.
			if(m_ResultObject.activeSelf == false)
				m_ResultObject.SetActive(true);						//팝업 오픈

			
			m_PvpResultAnchor			.GetComponent<UIGrid>()		.Reposition();
			m_PvpReSultScrollView		.GetComponent<UIScrollView>().ResetPosition();
	}

	//인스턴스 나가기
	public void CurrentInstanceOut()
	{
		// Only leaves while the order type is Order_Instance.
		if(m_NetWorkManager.m_OrderType != ClientOrderType.Order_Instance)		return;
		m_NetWorkManager.C2SOutGameRoom();
	}

	//인스턴스 결과리스트 제거
	public void GameResultEnd()
	{
		if(m_InstanceResultList == null)
			return;
		
		if(m_InstanceResultList.Count == 0)
			return;

		for(int i = 0 ; i < m_InstanceResultList.Count ; i++)
		{
			if(m_InstanceResultList[i] == null)	continue;
			
			Destroy(m_InstanceResultList[i]);
			
		}
		m_InstanceResultList.Clear();

		if(m_ResultObject != null && m_ResultObject.activeSelf)
			m_ResultObject.SetActive(false);	//결과 팝업 제거.

		m_ResultObject = null;

	}
	#endregion

	#region FlagDomination...
	/// <summary>
	/// Labels are filled by position in _Scores, and scores beyond the label count are dropped.
	/// Team kinds other than A or B get no letter. {0:n0} adds group separators for the current
	/// culture, for example 12345 becomes 12,345.
	/// </summary>
	public void R_S2CFlagDominationScore(List<AFlagDominationScore> _Scores)
	{
		string scoreText = string.Empty;
		for(int i = 0 ; i < _Scores.Count ; i++)
		{
			string teamTypeString = string.Empty;

			switch((TeamType)_Scores[i].TeamKind)
			{
				case TeamType.TeamType_A : teamTypeString = "A";break;
				case TeamType.TeamType_B : teamTypeString = "B";break;
			}

			if((int)m_CurrentPartyTeamType == _Scores[i].TeamKind)		scoreText = ExtensionTools.MyLanguageString("&1내 팀 (&&2My Team (&") + teamTypeString + ") : " + string.Format("{0:n0}" , _Scores[i].Score);
			else 														scoreText = ExtensionTools.MyLanguageString("&1상대 팀 (&&2Enemy Team (&") + teamTypeString + ") : " + string.Format("{0:n0}" , _Scores[i].Score);

			if(i < m_FlagDominationScoreLabel.Count)
				m_FlagDominationScoreLabel[i].text = scoreText;

		}
	}

	/// <summary>
	/// Adds one row per score entry and flags the rows whose TeamKind equals my team type. It then
	/// opens the flag domination popup and realigns its grid.
	/// </summary>
	public void R_S2CFlagDominationResult(AFlagDominationResult _result)
	{
		if(_result == null)						return;


		//--- 인스턴스 결과창 입력.
		for(int i = 0 ; i < _result.ScoreList.Count; i++)
		{
			if(_result.ScoreList[i] == null)		continue;
			
			GameObject obj						= NGUITools.AddChild(m_FlagDominationResultAnchor , m_FlagDominationResultObject);  
			if(obj == null)					continue;
			

			GameFlagDominationResult result	= obj.GetComponent<GameFlagDominationResult>();

			//--- 상대 및 내 팀과 팀타입을 비교하여 결과창의 색을 바꾼다 (참여중은 else에 찍는다)
			if((int)(m_CurrentPartyTeamType) == (int)(_result.ScoreList[i].TeamKind))	result.SetData(true, _result.ScoreList[i]);
			else																		result.SetData(false, _result.ScoreList[i]);
			
			m_InstanceResultList.Add(obj);
		}

		m_ResultObject = m_InstanceFlagDominationPopupObject;				//오픈 팝업.
		if(m_ResultObject.activeSelf == false)
			m_ResultObject.SetActive(true);									//팝업 오픈

		m_FlagDominationResultAnchor			.GetComponent<UIGrid>()		.Reposition();
		m_FlagDominationReSultScrollView		.GetComponent<UIScrollView>().ResetPosition();
	}

	#endregion
	#region Main UI 전체 설정...

	/// <summary>
	/// Adds a my-team row for the client unless one already exists. With an empty data list, the
	/// loop body never runs and the row is created directly.
	/// </summary>
	public void SetMyClient(AClient _client)
	{
		if(m_MyPartyMemberData != null)
		{
			for(int i = 0 ; i < m_MyPartyMemberData.Count ; i++)
			{
				if(GetMyPartyUIMember(_client))																						return;
			}
			PartyUserListCreate(UIPartyTeamType.Party_MyTeam ,_client.m_UserCon.UUID);
		}
	}

	/// <summary>
	/// Realigns the non-empty visible grids and sets the leave button text from the network order
	/// type. Instance states get the instance-leave text. The button is hidden when not in a party,
	/// shown on the Party tab, and otherwise left as it is.
	/// </summary>
	public void SetMainViewCheck()
	{
		if(m_MyPartyMemberData.Count != 0 && m_MyTeamObject.activeSelf)										
		{
			m_MyTeamGrid.Reposition();

			m_MyTeamScrollView.ResetPosition();
		}

		if(m_EnemyPartyMemberData.Count != 0 && m_EnemyTeamObject.activeSelf)									
		{
			m_EnemyGrid.Reposition();
			m_EnemyScrollView.ResetPosition();
		}
		
		switch(m_NetWorkManager.m_OrderType)
		{
		case ClientOrderType.Order_GameServerConnect :
		case ClientOrderType.Order_Game :
			m_PartyOutButtonLabel.text = ExtensionTools.MyLanguageString("&1파티 나가기&&2Party Leave&");
			break;
		case ClientOrderType.Order_Instance_Connect :
		case ClientOrderType.Order_Instance :
			m_PartyOutButtonLabel.text = ExtensionTools.MyLanguageString("&1인던 나가기&&2Indun Leave&");
			break;
		default : m_PartyOutButtonLabel.text = ExtensionTools.MyLanguageString("&1파티 나가기&&2Party Leave&");
			break;
		}
		
		if(m_MyInParty == null)					m_PartyOutButton.SetActive(false);
		else if(m_MainUiType == MainPartyUITabType.Type_Party)	m_PartyOutButton.SetActive(true);
	}

	public void MyPartyListCount()
	{
		// The member count includes the local client.
		int count = 0;
		if(m_MyInParty == null)		count = 0;
		else						count = m_MyInParty.Members.Count;

		if(m_MyPartyListCountLabel != null)
			m_MyPartyListCountLabel.text = count.ToString();
		m_UiManager.MainQuestPartyInfoCountUpdate(MainQuestPartyType.Type_Party, count);
	}

	#endregion

	#region 상단 UI 관련....
	/// <summary>
	/// Activates only the tab equal to _obj and records its list index as the tab type. If _obj is
	/// not in the list, every tab ends up hidden and the type is unchanged. The Party tab uses a
	/// shorter clip region than Damage and Dps (height 190 versus 240), and those two tabs re-sort
	/// rows by damage. Slots are refreshed last, and my own row is visible only outside the Party
	/// tab.
	/// </summary>
	public void MainUITabButton(GameObject _obj)
	{
		if(_obj == null)										return;
		if(m_NetWorkManager.m_MyClient == null)					return;
		for(int i = 0 ; i < m_MainUiTabList.Count ; i ++)
		{
			m_MainUiTabList[i].SetActive(false);
			if(m_MainUiTabList[i] == _obj)
			{
				m_MainUiTabList[i].SetActive(true);
				m_MainUiType = (MainPartyUITabType)i;
			}
		}

		bool _partyButtonView = false;

		switch(m_MainUiType)
		{
		case MainPartyUITabType.Type_Party : 
			m_MyTeamPanel.baseClipRegion = new Vector4(26f ,20f , 250f ,190f);
			_partyButtonView = true;
			break;
		case MainPartyUITabType.Type_Damage : 
		case MainPartyUITabType.Type_Dps : 
			m_MyTeamPanel.baseClipRegion = new Vector4(26f ,-5f , 250f , 240f );
			_partyButtonView = false;
			PartyMemberListSort();
			break;
		}

		// When not in a party, slots other than my own are cleared.
		if(m_MyInParty == null)		
		{
			PartyMemberListInit(false);
			if(m_PartyOutButton.activeSelf)									m_PartyOutButton.SetActive(false);
		}
		else									m_PartyOutButton.SetActive(_partyButtonView);

		//보여지는 유아이창 데이터 갱신
		PartyUserInfoUpdate(UIPartyTeamType.Party_MyTeam);
		
		GamePartyList gp = GetPartyMemberData(UIPartyTeamType.Party_MyTeam , m_NetWorkManager.m_MyClient.m_UserCon.UUID);
		if(gp != null)
			MyClientInfoOnOff(gp.m_MyData.m_Client ,gp , m_MainUiType);
		
		ScrollViewUpdate(UIPartyTeamType.Party_MyTeam);
	}
	#endregion

	#region Damage..

	//인원 파티원별 타입에 맞게 오픈...
	void MyClientInfoOnOff(AClient _client ,GamePartyList _list ,MainPartyUITabType _type)
	{
		if(_client == null)																			return;
		if(m_NetWorkManager.m_MyClient == null)														return;
		if(m_NetWorkManager.m_MyClient.m_UserCon.UUID.GetJHash() != _client.m_UserCon.UUID.GetJHash())return;
		
		switch(_type)
		{
		case MainPartyUITabType.Type_Party : _list.PartyListOnOff(false); 	break;
		case MainPartyUITabType.Type_Damage :
		case MainPartyUITabType.Type_Dps :	_list.PartyListOnOff(true);		break;
		}
	}

	//전투 상태 확인...
	public void SetBattleStance(bool _battle)
	{
		IsMyClientBattle = _battle;

		if(IsMyClientBattle)
		{
			BattleEndTime	= 0;
			BattleStartTime	= (int)JTimer.GetNowTime();
		}
		else
			BattleEndTime 	= (int)JTimer.GetNowTime();

		if(m_MyPartyMemberData == null)																									return;
		if(m_MyPartyMemberData.Count == 0)																								return;
		
		for(int i = 0 ; i < m_MyPartyMemberData.Count ; i++)
		{
			GamePartyList gp = GetPartyMemberData(UIPartyTeamType.Party_MyTeam , m_MyPartyMemberData[i].m_Client.m_UserCon.UUID);
			if(gp == null)			continue;
			gp.DPSValueInit(m_MainUiType ,IsMyClientBattle);
		}

	}

	//파티원 데미지 측정...
	public void MyPartyMemberDamage(Uuid _uuid , float _value , float _AggroValue)
	{
		// Damage accumulates only while in battle.
		if(!IsMyClientBattle)										return;

		GamePartyList gp = GetUIListToUser(_uuid);
		if(gp == null)												return;
		if(gp.m_MyData == null)										return;
		// The cast truncates the fraction, for example 12.9 adds 12.
		gp.m_MyData.m_Damage += (long)_value;

		// Outside the Party tab, every hit re-sorts and redraws all rows.
		if(m_MainUiType == MainPartyUITabType.Type_Party)	return; 

		PartyMemberListSort();
	}

	//파티원 순위 대로 정렬..
	public void PartyMemberListSort()
	{
		m_MyPartyMemberData.Sort(delegate(PartyData i ,PartyData r)
		                         {
									return r.m_Damage.CompareTo(i.m_Damage);
								});

		long maxDamage = 0;

		for(int i = 0 ; i < m_MyPartyMemberData.Count; i++)
		{
			if(m_MyPartyMemberData[i] == null) 						continue;
			if(m_MyPartyMemberData[i].m_Damage > maxDamage)
			maxDamage = m_MyPartyMemberData[i].m_Damage;
		}

		PartyMemberListInit(true);

		for(int i = 0 ; i < m_MyPartyMemberData.Count; i++)
		{
			if(m_MyPartyMemberData[i] == null) 						continue;
			GamePartyList gp = GetPartyMemberSlot(UIPartyTeamType.Party_MyTeam);
			if(gp == null)											continue;
			m_MyPartyMemberData[i].m_BestDamage = maxDamage;
			gp			 .m_IsBattle	= IsMyClientBattle;
			gp 			 .SetData(m_MyPartyMemberData[i] , m_MainUiType);
			gp			 .PartyListOnOff(true);
			MyClientInfoOnOff(m_MyPartyMemberData[i].m_Client , gp , m_MainUiType);

			if(m_MyInParty != null)
			{
				// The leader mark is set or cleared on every refill, because cleared slots may
				// previously have held the captain.
				if(m_MyInParty.CaptainUuid.GetJHash() ==
					m_MyPartyMemberData[i].m_Client.m_UserCon.UUID.GetJHash())
					gp.SetPartyLeaderMark(true);
				else
					gp.SetPartyLeaderMark(false);
			}
		}


		ScrollViewUpdate(UIPartyTeamType.Party_MyTeam);

	}

	#endregion
}
