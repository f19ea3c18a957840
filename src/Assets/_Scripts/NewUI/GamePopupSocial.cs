/*
 * Drives the social popup's friend, guild, block and lover tabs. Server data arrives through
 * methods such as MemberListData, GuildInfoData and SetMyFamilyMemberInfo, is kept per tab in
 * m_MemberList and the m_My fields, and is drawn into list rows and sub-windows. Switching tabs,
 * or new data for the current tab, rebuilds the rows from a hidden template and keeps the clicked
 * row's highlight while that user is still listed. Row clicks are routed by method name to the
 * popup manager, which calls back into GetSocialListObject and the user-info methods.
 * ClientOutSocialDataInit empties all of it when the connection ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SyncClient;

// 소셜 팝업 : 친구, 길드, 연인(가문), 차단 목록과 그 하위 창들 (GamePopupManager.m_GamePopupSocialFunc)
public class GamePopupSocial : MonoBehaviour
{
	public NetworkManager m_NetworkManager;

	/// <summary>
	/// Decides which stored list SetListObjects draws and which handler row clicks go to;
	/// GetSocialListObject can also change it.
	/// </summary>
	public SocialPopupType m_CurrentSocialPopupType = SocialPopupType.Type_Friend;

	// 탭별 화면 (SocialPopupType 값 자리)
	public GameObject[] m_TabPopupObjects = new GameObject[5];
	public UILabel m_TabTitleLabel;

	// 목록
	public UIGrid m_SocialListGrid;
	public PopupSocialListFunc m_SocialListPrefab;
	/// <summary>
	/// Rows drawn for the current tab; every redraw destroys them and builds new ones.
	/// </summary>
	List<PopupSocialListFunc> m_SocialListObjects = new List<PopupSocialListFunc>();
	/// <summary>
	/// The clicked row. SetListObjects clears it and sets it again only when that user is still in
	/// the redrawn list.
	/// </summary>
	public PopupSocialListFunc m_CurrentClickUser;
	public UILabel m_ListCountLabel;
	/// <summary>
	/// Limits handed to the add window on the friend and block tabs, next to the count of the
	/// stored list.
	/// </summary>
	public int m_FriendMaxCount = 50;
	public int m_BlockMaxCount = 50;

	/// <summary>
	/// Member lists by tab, created empty on first use by GetMemberList and refilled in place by
	/// MemberListData and SetMyFamilyMemberInfo.
	/// </summary>
	Dictionary<SocialPopupType, List<ASocial>> m_MemberList = new Dictionary<SocialPopupType, List<ASocial>>();

	// 하위 창
	public PopupFriendInviteBlock m_FriendInviteBlockInsertFunc;
	public PopupSocialUserInfoFunc m_ListUserInfoFunc;
	public PopupGuildCreateFunc m_GuildCreatePopupFunc;
	public PopupGuildInviteFunc m_GuildUserInvitePopupFunc;
	public PopupGuildNoticeFunc m_GuildNoticePopupFunc;
	public PopupGuildCreateFunc m_GuildSearchPopupFunc;
	public PopupSearchGuildInfoFunc m_SearchGuildInfoFunc;
	public PopupFamilyInfoFunc m_FamilyInfoFunc;
	public PopupFamilyAvatarFunc m_FamilyAvatarFunc;
	public PopupFamilyMissionFunc m_FamilyMissionFunc;

	// 길드 검색 결과
	public UIGrid m_GuildSearchGrid;
	public PopupGuildSearchListFinc m_GuildSearchListPrefab;
	/// <summary>
	/// Rows made by GuildSearchList; GuildSearchListDelete destroys them.
	/// </summary>
	List<PopupGuildSearchListFinc> m_GuildSearchList = new List<PopupGuildSearchListFinc>();

	// 내 정보
	public ASocial m_MySocialData;
	public AGuildInfo m_MyGuildData;
	public AFamilyInfo m_MyFamilyInfo;
	public ASocial m_MyFamilySocialData;

	// 받은 초대
	public AClient m_FriendInviteUser;
	public AClient m_GuildInviteUser;
	public string m_InviteGuildName = string.Empty;
	public AClient m_FamilyInviteUser;

	// 위치를 알 수 없는 유저의 지역
	DB_WorldPoint m_UnknownWorldPoint = new DB_WorldPoint { NameA = "&1위치를 확인할수 없습니다.&&2We can not verify your location.&" };

	/// <summary>
	/// The row templates are hidden so that only their copies appear; each copy is switched on when
	/// it is made.
	/// </summary>
	void Awake()
	{
		// 목록 원본은 숨겨 둔다
		if (m_SocialListPrefab != null && m_SocialListPrefab.gameObject.activeSelf)
			m_SocialListPrefab.gameObject.SetActive(false);

		if (m_GuildSearchListPrefab != null && m_GuildSearchListPrefab.gameObject.activeSelf)
			m_GuildSearchListPrefab.gameObject.SetActive(false);
	}

	/// <summary>
	/// Returns false only for null game data; otherwise it passes the table data to the user info
	/// window when there is one.
	/// </summary>
	public bool GameDBItem(CSVGameData _gameData, GameTextData _textData)
	{
		if (_gameData == null)
			return false;

		if (m_ListUserInfoFunc != null)
			m_ListUserInfoFunc.SetDBTEXTData(_gameData, _textData);

		return true;
	}

	#region 탭
	public void FriendButton()
	{
		SetSocialTab(SocialPopupType.Type_Friend);
	}

	public void GuildButton()
	{
		SetSocialTab(SocialPopupType.Type_Guild);
	}

	public void BlockButton()
	{
		SetSocialTab(SocialPopupType.Type_Block);
	}

	public void LoverButton()
	{
		SetSocialTab(SocialPopupType.Type_Lover);
	}

	/// <summary>
	/// Order matters: the old highlight goes off first, the tab's panels are set up, and
	/// SetListObjects runs last so it can match the clicked user against the new tab's list. A row
	/// clicked on another tab has no match there, so the user info window closes.
	/// </summary>
	private void SetSocialTab(SocialPopupType _type)
	{
		m_CurrentSocialPopupType = _type;
		SetListUserClickInit();

		for (int i = 0; i < m_TabPopupObjects.Length; i++)
		{
			if (m_TabPopupObjects[i] == null)
				continue;

			// Slot i shows only when i equals the tab's enum value, so the array must follow
			// SocialPopupType's order.
			bool on = i == (int)_type;
			if (m_TabPopupObjects[i].activeSelf != on)
				m_TabPopupObjects[i].SetActive(on);
		}

		if (m_TabTitleLabel != null)
			m_TabTitleLabel.text = GetTabName(_type);

		if (m_FriendInviteBlockInsertFunc != null)
		{
			// 친구/차단 탭이 함께 쓰는 추가 창
			bool add = _type == SocialPopupType.Type_Friend || _type == SocialPopupType.Type_Block;
			if (m_FriendInviteBlockInsertFunc.gameObject.activeSelf != add)
				m_FriendInviteBlockInsertFunc.gameObject.SetActive(add);

			switch (_type)
			{
			case SocialPopupType.Type_Friend:
				// The add window gets the stored list's count, which is 0 until the server has
				// sent that list.
				m_FriendInviteBlockInsertFunc.FriendBlockPopupData(_type, GetMemberList(_type).Count, m_FriendMaxCount);
				break;
			case SocialPopupType.Type_Block:
				m_FriendInviteBlockInsertFunc.FriendBlockPopupData(_type, GetMemberList(_type).Count, m_BlockMaxCount);
				break;
			}
		}

		if (_type == SocialPopupType.Type_Guild)
			SetGuildPanel();
		else if (_type == SocialPopupType.Type_Lover)
			SetFamilyPanel();

		SetListObjects();
	}

	private string GetTabName(SocialPopupType _type)
	{
		switch (_type)
		{
		case SocialPopupType.Type_Friend:	return ExtensionTools.MyLanguageString("&1친구&&2Friend&");
		case SocialPopupType.Type_Guild:	return ExtensionTools.MyLanguageString("&1길드&&2Guild&");
		case SocialPopupType.Type_Block:	return ExtensionTools.MyLanguageString("&1차단&&2Block&");
		case SocialPopupType.Type_Lover:	return ExtensionTools.MyLanguageString("&1연인&&2Lover&");
		}
		return string.Empty;
	}
	#endregion

	#region 목록
	private List<ASocial> GetMemberList(SocialPopupType _type)
	{
		List<ASocial> list;
		if (!m_MemberList.TryGetValue(_type, out list))
		{
			list = new List<ASocial>();
			m_MemberList.Add(_type, list);
		}
		return list;
	}

	// 서버가 보낸 친구/차단/길드 목록
	public void MemberListData(SocialPopupType _type, List<ASocial> _list)
	{
		// The stored list is refilled in place rather than replaced, so the caller's list object
		// is not kept; a null list just empties it.
		List<ASocial> list = GetMemberList(_type);
		list.Clear();
		if (_list != null)
			list.AddRange(_list);

		// Lists for other tabs are only stored and get drawn when their tab opens. The guild panel
		// is redone too, because its master and member count come from this list.
		if (_type == m_CurrentSocialPopupType)
		{
			SetListUserClickInit();
			SetListObjects();

			if (_type == SocialPopupType.Type_Guild)
				SetGuildPanel();
		}
	}

	// 현재 탭의 목록 줄을 다시 만든다 : 누른 유저가 이 목록에 아직 있으면 그 줄이 누른 줄, 없으면 그 유저 창을 닫는다
	private void SetListObjects()
	{
		bool hadClick = m_CurrentClickUser != null;
		// The clicked user is remembered only if its row belonged to the tab being drawn.
		ASocial clicked = hadClick && m_CurrentClickUser.m_SocialListType == m_CurrentSocialPopupType ? m_CurrentClickUser.m_ListUserSocialData : null;
		for (int i = 0; i < m_SocialListObjects.Count; i++)
		{
			if (m_SocialListObjects[i] != null)
				Destroy(m_SocialListObjects[i].gameObject);
		}
		m_SocialListObjects.Clear();
		m_CurrentClickUser = null;

		// 연인 탭의 두 사람은 목록이 아니라 가문 창(얼굴, 아바타)에 선다
		List<ASocial> list = m_CurrentSocialPopupType == SocialPopupType.Type_Lover ? new List<ASocial>() : GetMemberList(m_CurrentSocialPopupType);

		// On the lover tab the count shows 0, because an empty list is drawn there.
		if (m_ListCountLabel != null)
			m_ListCountLabel.text = list.Count.ToString();

		if (m_SocialListGrid == null || m_SocialListPrefab == null)
			return;

		for (int i = 0; i < list.Count; i++)
		{
			GameObject obj = NGUITools.AddChild(m_SocialListGrid.gameObject, m_SocialListPrefab.gameObject);
			obj.name = list[i].NAME;
			obj.SetActive(true);

			PopupSocialListFunc listFunc = obj.GetComponent<PopupSocialListFunc>();
			if (listFunc == null)
				continue;

			string rank = m_CurrentSocialPopupType == SocialPopupType.Type_Guild ? GetGuildRankName(list[i].GuildRank) : string.Empty;
			listFunc.SetListData(m_CurrentSocialPopupType, list[i], GetWorldPoint(list[i]), rank, ExtensionTools.MyLanguageString("&1오프라인&&2Offline&"));
			listFunc.ListClickOnOff(false);
			SetListClick(obj);
			m_SocialListObjects.Add(listFunc);

			// Rows match by UUID hash, so the highlight carries over to the new row object for the
			// same user.
			if (clicked != null && clicked.UUID.GetJHash() == list[i].UUID.GetJHash())
			{
				m_CurrentClickUser = listFunc;
				listFunc.ListClickOnOff(true);
			}
		}

		m_SocialListGrid.Reposition();
		// Closes the user info window when a row had been clicked but its user is gone from this
		// list.
		if (hadClick && m_CurrentClickUser == null)
			UserInfoFuncOnOff(false);
	}

	// 줄을 누르면 탭에 맞는 GamePopupManager 함수가 그 줄을 받는다
	private void SetListClick(GameObject _obj)
	{
		// Guild and block rows get their own handlers, and every other tab uses FriendListClick.
		// The handler is looked up by name on the popup manager and gets the row's GameObject as
		// its first argument, so the row template needs a UIButton.
		string func = m_CurrentSocialPopupType == SocialPopupType.Type_Guild ? "GuildListClick"
			: m_CurrentSocialPopupType == SocialPopupType.Type_Block ? "BlockListClick" : "FriendListClick";
		EventDelegate click = new EventDelegate(m_NetworkManager.m_PopupManager, func);
		EventDelegate.Parameter parm = new EventDelegate.Parameter();
		parm.obj = _obj;
		parm.expectedType = typeof(GameObject);
		click.parameters[0] = parm;
		EventDelegate.Add(_obj.GetComponent<UIButton>().onClick, click);
	}

	// 보이는 유저(나 포함)는 서 있는 곳의 지역 (지역 이름 텍스처의 색), 아니면 알 수 없는 곳
	private DB_WorldPoint GetWorldPoint(ASocial _social)
	{
		DB_WorldPoint point = null;
		AClient client = m_NetworkManager.GetAClientByUuid(_social.UUID, true, false);
		Texture2D texture = m_NetworkManager.m_MapManager.m_MapNameTexture;
		if (client != null && client.m_Avatar != null && texture != null)
		{
			Vector3 pos = client.m_Avatar.transform.position;
			// The world position is scaled by 0.125 to a pixel of the map-name texture, and that
			// pixel's colour is the key: a user at x 800, z 400 reads pixel (100, 50). A missing
			// client, avatar or texture, or a colour with no entry, gives the unknown location.
			m_NetworkManager.m_GameData.m_WorldPoint.TryGetValue(texture.GetPixel((int)(pos.x * 0.125f), (int)(pos.z * 0.125f)), out point);
		}
		return point ?? m_UnknownWorldPoint;
	}

	// 목록에서 누른 줄 : 눌림 표시를 옮기고 돌려준다
	public PopupSocialListFunc GetSocialListObject(SocialPopupType _type, GameObject _obj)
	{
		if (_obj == null)
			return null;

		// The clicked object may be a child of the row, so the parents are searched too.
		PopupSocialListFunc listFunc = _obj.GetComponent<PopupSocialListFunc>();
		if (listFunc == null)
			listFunc = _obj.GetComponentInParent<PopupSocialListFunc>();

		if (listFunc == null || listFunc.m_ListUserSocialData == null)
			return null;

		if (m_CurrentClickUser != null && m_CurrentClickUser != listFunc)
			m_CurrentClickUser.ListClickOnOff(false);

		// Also switches the current tab to the one the click came from, without redrawing.
		m_CurrentSocialPopupType = _type;
		m_CurrentClickUser = listFunc;
		m_CurrentClickUser.ListClickOnOff(true);

		return listFunc;
	}

	// 눌림 표시만 끈다 : 누른 유저는 창을 닫은 뒤의 귓속말이 쓴다
	public void SetListUserClickInit()
	{
		if (m_CurrentClickUser != null)
			m_CurrentClickUser.ListClickOnOff(false);

		if (m_ListUserInfoFunc != null)
			m_ListUserInfoFunc.SetSocialUserClickInit();
	}

	// 접속하지 않은 유저 : 유저 정보가 오지 않으니 목록에 있는 이름과 레벨만 보여 준다 (앞 유저의 장비, 스탯, 점수는 비운다)
	public void UnconnectUserInfo(ASocial _social)
	{
		if (m_ListUserInfoFunc == null || m_CurrentClickUser == null)
			return;

		// The data must be the very same ASocial object as the clicked row's, so a late call for a
		// row no longer clicked does nothing.
		if (m_CurrentClickUser.m_ListUserSocialData != _social)
			return;

		AUserConstructor userCon = AUserConstructor.NEW();
		userCon.UUID = _social.UUID;
		userCon.NAME = _social.NAME;
		userCon.LEVEL = _social.Level;
		// 길드 탭의 유저는 내 길드원
		if (m_CurrentSocialPopupType == SocialPopupType.Type_Guild && m_MyGuildData != null)
			userCon.NORMALTITLE = m_MyGuildData.Name;
		m_ListUserInfoFunc.SetUserInfoData(m_CurrentSocialPopupType, userCon, m_CurrentClickUser, new List<ACostumeItem>());
		// Set after SetUserInfoData so these values overwrite whatever it filled in.
		m_ListUserInfoFunc.m_EquipScore.text = "0";
		// 클래스를 모르는 유저 : 자세 이름도 없다
		m_ListUserInfoFunc.m_LeftStanceLabel.text = m_ListUserInfoFunc.m_RightStanceLabel.text = string.Empty;
	}

	// 서버가 보낸 유저 정보 (S2CUserInfo)
	public void SetListUserData(AUserConstructor _userCon, List<ACostumeItem> _costumeList)
	{
		// Ignored when no row is clicked, since the info window is given that row.
		if (m_ListUserInfoFunc == null || m_CurrentClickUser == null)
			return;

		m_ListUserInfoFunc.SetUserInfoData(m_CurrentSocialPopupType, _userCon, m_CurrentClickUser, _costumeList);
	}

	public void SetListUserItamData(List<AItem> _itemList)
	{
		if (m_ListUserInfoFunc == null)
			return;

		m_ListUserInfoFunc.SetListUsetEquipSetting(_itemList);
	}

	public void UserInfoFuncOnOff(bool _onoff)
	{
		if (m_ListUserInfoFunc == null)
			return;

		if (m_ListUserInfoFunc.gameObject.activeSelf != _onoff)
			m_ListUserInfoFunc.gameObject.SetActive(_onoff);
	}

	// 차단한 유저인가
	public bool GetBlokcListUser(Uuid _uuid)
	{
		if (_uuid == null)
			return false;

		// Matches by UUID hash against the stored block list, so the answer follows the last list
		// the server sent.
		List<ASocial> list = GetMemberList(SocialPopupType.Type_Block);
		int hash = _uuid.GetJHash();

		for (int i = 0; i < list.Count; i++)
		{
			if (list[i].UUID.GetJHash() == hash)
				return true;
		}
		return false;
	}

	public void MySocialData(ASocial _social)
	{
		m_MySocialData = _social;
	}
	#endregion

	#region 초대
	public void SetFriendInviteUser(Uuid _inviteUserID, string _inviteName)
	{
		m_FriendInviteUser = GetInviteClient(_inviteUserID, _inviteName);
	}

	public void SetGuildInviteUser(Uuid _inviteUserID, string _inviteGuildName, string _inviteUserName)
	{
		m_GuildInviteUser = GetInviteClient(_inviteUserID, _inviteUserName);
		m_InviteGuildName = _inviteGuildName;
	}

	public void SetFamilyInviteUser(AClient _inviteUser)
	{
		m_FamilyInviteUser = _inviteUser;
	}

	/// <summary>
	/// Builds a bare AClient holding only the inviter's UUID and name.
	/// </summary>
	private AClient GetInviteClient(Uuid _uuid, string _name)
	{
		AClient client = new AClient();
		client.m_UserCon = new AUserConstructor();
		client.m_UserCon.UUID = _uuid;
		client.m_UserCon.NAME = _name;
		return client;
	}
	#endregion

	#region 길드
	public void GuildInfoData(AGuildInfo _guildInfo)
	{
		// A GuildIdx of 0 counts as no guild.
		if (_guildInfo == null || _guildInfo.GuildIdx == 0)
			m_MyGuildData = null;
		else
			m_MyGuildData = _guildInfo;

		SetGuildPanel();
	}

	private void SetGuildPanel()
	{
		// Without a guild the create window shows and the member window hides; with a guild it is
		// the other way round.
		bool hasGuild = m_MyGuildData != null;

		if (m_GuildCreatePopupFunc != null)
		{
			if (m_GuildCreatePopupFunc.gameObject.activeSelf == hasGuild)
				m_GuildCreatePopupFunc.gameObject.SetActive(!hasGuild);

			if (!hasGuild)
			{
				// 창에 정해진 조건 (레벨, 친구 수, 골드) 을 다 채워야 버튼이 켜진다
				PopupGuildCreateFunc create = m_GuildCreatePopupFunc;
				// All three limits come from the create window and each must be met or exceeded.
				// For example, with limits of level 20, 3 friends and 1000 gold, a level 25 user
				// with 2 friends and 5000 gold fails on friends, so the button is shown off.
				bool meets = m_NetworkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue() >= create.GuildCreateLevelLimit
					&& GetMemberList(SocialPopupType.Type_Friend).Count >= create.GuildCreateFriendCountLimit
					&& m_NetworkManager.m_PopupManager.m_MyMoneyCount >= create.GuildCreateGoldLimit;
				create.GuildCreateButtonOnOff(create.GuildCreateLevelLimit, create.GuildCreateFriendCountLimit, create.GuildCreateGoldLimit, meets);
			}
		}

		// 검색 창은 생성 창을 그대로 쓴다 (검색 버튼은 늘 켜 둔다)
		PopupGuildCreateFunc search = m_GuildSearchPopupFunc;
		if (search != null && !hasGuild)
			search.GuildCreateButtonOnOff(search.GuildCreateLevelLimit, search.GuildCreateFriendCountLimit, search.GuildCreateGoldLimit, true);

		if (m_GuildUserInvitePopupFunc == null)
			return;

		if (m_GuildUserInvitePopupFunc.gameObject.activeSelf != hasGuild)
			m_GuildUserInvitePopupFunc.gameObject.SetActive(hasGuild);

		if (!hasGuild)
			return;

		List<ASocial> members = GetMemberList(SocialPopupType.Type_Guild);
		ASocial master = null;
		// The master is the first member with the master rank, and stays null if the list has
		// none, such as before the guild list arrives.
		for (int i = 0; i < members.Count; i++)
		{
			if (members[i].GuildRank == (int)GuildRankType.GuildRankType_Master)
			{
				master = members[i];
				break;
			}
		}

		// The window is reset first, and stays reset when my own social data has not come yet.
		m_GuildUserInvitePopupFunc.CreateDataInit();

		if (m_MySocialData == null)
			return;

		m_GuildUserInvitePopupFunc.GuildData(m_MyGuildData, m_MySocialData, master, members.Count, GetGuildRankName(m_MySocialData.GuildRank));

		// Leave and dissolve are never on together: only the master can dissolve, and only a
		// non-master can leave.
		bool isMaster = m_MySocialData.GuildRank == (int)GuildRankType.GuildRankType_Master;
		m_GuildUserInvitePopupFunc.GuildExitButtonOnOff(!isMaster);
		m_GuildUserInvitePopupFunc.GuildGuildDissolutionButtonOnOff(isMaster);
		m_GuildUserInvitePopupFunc.GuildInviteButtonOnOff(GetAuthorityList(GuildRankAuthorityType.GuildRankAuthorityType_InviteMember));
	}

	// 내 길드 계급으로 할 수 있는 일인가
	public bool GetAuthorityList(GuildRankAuthorityType _type)
	{
		if (m_MyGuildData == null || m_MySocialData == null)
			return false;

		// Ranks are compared as numbers, so this relies on higher ranks having larger
		// GuildRankType values: Expert and above may invite, and Artisan and above may banish,
		// edit the notice or change ranks.
		int rank = m_MySocialData.GuildRank;

		switch (_type)
		{
		case GuildRankAuthorityType.GuildRankAuthorityType_ExitGuild:
			return rank != (int)GuildRankType.GuildRankType_Master;
		case GuildRankAuthorityType.GuildRankAuthorityType_InviteMember:
			return rank >= (int)GuildRankType.GuildRankType_Expert;
		case GuildRankAuthorityType.GuildRankAuthorityType_BanishMember:
		case GuildRankAuthorityType.GuildRankAuthorityType_ChangeNotice:
		case GuildRankAuthorityType.GuildRankAuthorityType_ChangeMemberRank:
			return rank >= (int)GuildRankType.GuildRankType_Artisan;
		case GuildRankAuthorityType.GuildRankAuthorityType_MasterDelegation:
		case GuildRankAuthorityType.GuildRankAuthorityType_GuildDissolution:
			return rank == (int)GuildRankType.GuildRankType_Master;
		}
		// Any other authority is denied, as is every authority while the guild or my social data
		// is missing.
		return false;
	}

	public string GetGuildRankName(int _guildRank)
	{
		switch ((GuildRankType)_guildRank)
		{
		case GuildRankType.GuildRankType_Apprentice:	return ExtensionTools.MyLanguageString("&1수습&&2Apprentice&");
		case GuildRankType.GuildRankType_Journeyman:	return ExtensionTools.MyLanguageString("&1숙련공&&2Journeyman&");
		case GuildRankType.GuildRankType_Expert:		return ExtensionTools.MyLanguageString("&1전문가&&2Expert&");
		case GuildRankType.GuildRankType_Artisan:		return ExtensionTools.MyLanguageString("&1장인&&2Artisan&");
		case GuildRankType.GuildRankType_Master:		return ExtensionTools.MyLanguageString("&1마스터&&2Master&");
		}
		return string.Empty;
	}

	public void SetGuildNoticeChangeCancel()
	{
		if (m_GuildNoticePopupFunc == null)
			return;

		m_GuildNoticePopupFunc.NoticeChangeCancel();
	}

	public void GuildSearchList(List<AResultSelectRow> _resultList)
	{
		// Old result rows go first, so a null result leaves the grid empty.
		GuildSearchListDelete();

		if (_resultList == null || m_GuildSearchGrid == null || m_GuildSearchListPrefab == null)
			return;

		for (int i = 0; i < _resultList.Count; i++)
		{
			GameObject obj = NGUITools.AddChild(m_GuildSearchGrid.gameObject, m_GuildSearchListPrefab.gameObject);
			obj.SetActive(true);

			PopupGuildSearchListFinc listFunc = obj.GetComponent<PopupGuildSearchListFinc>();
			if (listFunc == null)
				continue;

			listFunc.SetSearchData(_resultList[i]);
			// The row is named after SetSearchData has filled it.
			obj.name = listFunc.m_SeleteRowName;

			if (listFunc.m_GuildListClickIamge != null)
				listFunc.m_GuildListClickIamge.SetActive(false);

			m_GuildSearchList.Add(listFunc);
		}

		m_GuildSearchGrid.Reposition();
	}

	public void GuildSearchListDelete()
	{
		for (int i = 0; i < m_GuildSearchList.Count; i++)
		{
			if (m_GuildSearchList[i] != null)
				Destroy(m_GuildSearchList[i].gameObject);
		}
		m_GuildSearchList.Clear();
	}

	public PopupGuildSearchListFinc GetGuildSearchList(GameObject _obj)
	{
		if (_obj == null)
			return null;

		PopupGuildSearchListFinc listFunc = _obj.GetComponent<PopupGuildSearchListFinc>();
		if (listFunc == null)
			listFunc = _obj.GetComponentInParent<PopupGuildSearchListFinc>();

		if (listFunc == null)
			return null;

		for (int i = 0; i < m_GuildSearchList.Count; i++)
		{
			// Only the clicked row keeps its highlight on.
			if (m_GuildSearchList[i] != null && m_GuildSearchList[i].m_GuildListClickIamge != null)
				m_GuildSearchList[i].m_GuildListClickIamge.SetActive(m_GuildSearchList[i] == listFunc);
		}

		return listFunc;
	}

	public void SetFindGuildData(AGuildSurfaceInfo _info)
	{
		if (_info == null || m_SearchGuildInfoFunc == null)
			return;

		m_SearchGuildInfoFunc.SetSearchGuildInf(_info);

		if (!m_SearchGuildInfoFunc.gameObject.activeSelf)
			m_SearchGuildInfoFunc.gameObject.SetActive(true);
	}
	#endregion

	#region 가문(연인)
	public void SetMyFamilyInfo(AFamilyInfo _familyInfo)
	{
		m_MyFamilyInfo = _familyInfo;
		SetFamilyPanel();
	}

	// 가문 멤버 중 내가 아닌 사람이 연인
	public void SetMyFamilyMemberInfo(List<ASocial> _memberList)
	{
		m_MyFamilySocialData = null;
		List<ASocial> list = GetMemberList(SocialPopupType.Type_Lover);
		list.Clear();

		if (_memberList != null)
		{
			list.AddRange(_memberList);

			int myHash = 0;
			if (m_NetworkManager != null && m_NetworkManager.m_MyClient != null && m_NetworkManager.m_MyClient.m_UserCon != null)
				myHash = m_NetworkManager.m_MyClient.m_UserCon.UUID.GetJHash();

			for (int i = 0; i < _memberList.Count; i++)
			{
				// The lover is the first member whose UUID hash differs from mine; with no such
				// member it stays null, and the family panels keep their old contents.
				if (_memberList[i].UUID.GetJHash() != myHash)
				{
					m_MyFamilySocialData = _memberList[i];
					break;
				}
			}
		}

		SetFamilyPanel();
	}

	private void SetFamilyPanel()
	{
		// Nothing is drawn until both the family info and the lover are known, so the two server
		// messages may arrive in either order.
		if (m_MyFamilyInfo == null || m_MyFamilySocialData == null)
			return;

		if (m_FamilyInfoFunc != null)
		{
			// 가진 골드 (USERGOLD 로 시작해 S2CUserCoin 으로 바뀌는 값)
			m_FamilyInfoFunc.SetFamilyData(m_MyFamilyInfo, m_MyFamilySocialData, m_NetworkManager.m_PopupManager.m_MyMoneyCount);
		}

		if (m_FamilyMissionFunc != null)
			m_FamilyMissionFunc.SetFamilyData(m_MyFamilyInfo, m_MyFamilySocialData);

		// 연인 탭 : 연인의 얼굴, 이름, 위치와 두 사람의 아바타
		if (m_FamilyAvatarFunc != null && m_CurrentSocialPopupType == SocialPopupType.Type_Lover)
			m_FamilyAvatarFunc.SetFamilyData(m_MyFamilyInfo, m_MyFamilySocialData, GetWorldPoint(m_MyFamilySocialData), GetMemberList(SocialPopupType.Type_Lover), ExtensionTools.MyLanguageString("&1오프라인&&2Offline&"));
	}

	public void SetMyFamilyInfoData(AUserConstructor _userCon, List<ACostumeItem> _costumeList)
	{
		if (m_FamilyAvatarFunc == null)
			return;

		m_FamilyAvatarFunc.MyFamilyCostumeItemData(_userCon, _costumeList);
	}
	#endregion

	#region 시간
	// _time : JInt 가 담은 값 그대로 (유닉스 초 * JInt.SCALE). 창을 열 때 받은 서버 시간까지 지난 날 수
	public int GetTimePeriod(double _time)
	{
		// Counts whole days only, truncated: 1.9 days gives 1, and a time later than the server
		// time gives 0.
		double days = (m_NetworkManager.m_ServerTime - _time / JInt.SCALE) / 86400;
		return days < 0 ? 0 : (int)days;
	}

	public string GetCreateTime(double _time)
	{
		// Reads _time the same way, as Unix seconds after dividing by JInt.SCALE, and shows the
		// local calendar day, so the shown date depends on the machine's time zone.
		return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(_time / JInt.SCALE).ToLocalTime().ToString("yyyy-MM-dd");
	}
	#endregion

	// 접속 종료 : 받은 소셜 정보를 비운다
	public void ClientOutSocialDataInit()
	{
		// The highlight goes off before the lists are cleared; SetListObjects then destroys the
		// rows and closes the user info window if a row was clicked.
		SetListUserClickInit();
		m_MemberList.Clear();
		SetListObjects();
		GuildSearchListDelete();

		m_MySocialData = null;
		m_MyGuildData = null;
		m_MyFamilyInfo = null;
		m_MyFamilySocialData = null;
		m_FriendInviteUser = null;
		m_GuildInviteUser = null;
		m_InviteGuildName = string.Empty;
		m_FamilyInviteUser = null;
		// Only the field is reset to the friend tab; the tab objects change on the next
		// SetSocialTab.
		m_CurrentSocialPopupType = SocialPopupType.Type_Friend;
	}
}
