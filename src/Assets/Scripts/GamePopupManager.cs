/*
 * Turns UI button callbacks for the social popups (guild, friend, block and family), subjugation,
 * the leaderboard and chat-linked items into requests on m_NetWorkManager, and holds client-side
 * helpers for item, quality and battle-point values. The social handlers read shared selection
 * state on m_GamePopupSocialFunc: m_CurrentClickUser, m_CurrentSocialPopupType and the family
 * data. Guild rank changes and lover deletion send nothing directly; they open a two-button
 * confirm popup through m_IdentifyPopupFunc, tagged with a PopupEnumList value. EquipItemUseCheck
 * adds GetTierValue and QualityLevelLimit to get a required level, and GetItemQualityCheck
 * combines two per-slot comparisons into one change type.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using SyncClient;


public partial class GamePopupManager : MonoBehaviour 
{
	#region
	/// <summary>
	/// Resolves the clicked guild row. For your own row, it fills the info panel from local client
	/// data and refreshes the avatar's appearance without a network call. For another user, it
	/// validates the row first and then asks the server for that user's info and equipment list.
	/// </summary>
	public void GuildListClick(GameObject _obj)
	{
		if(m_NetWorkManager.m_MyClient == null)		return;
		if(m_GamePopupSocialFunc == null)			return;
		
		PopupSocialListFunc tmpSocialListFunc = m_GamePopupSocialFunc.GetSocialListObject(SocialPopupType.Type_Guild, _obj);
		if(tmpSocialListFunc == null)				return;

		// Users are matched by comparing GetJHash of the two UUIDs, not the UUID objects
		// themselves.
		if(tmpSocialListFunc.m_ListUserSocialData.UUID.GetJHash() == m_NetWorkManager.m_MyClient.m_UserCon.UUID.GetJHash())
		{
			m_GamePopupSocialFunc.SetListUserData(m_NetWorkManager.m_MyClient.m_UserCon, m_NetWorkManager.m_MyClient.m_EquipsList);
			SyncClient.AClient tmpAClient = m_GamePopupSocialFunc.m_ListUserInfoFunc.GetUserAvatar();
			if(tmpAClient == null)					return;
			
			// Runs only when GetUserAvatar returned an avatar; if it did not, the panel has
			// already been filled and the method just stops.
			m_CharacterManager.CheckAppearance(tmpAClient);
		}
		else
		{
			// This branch is reached only for a different UUID hash, so the self check inside
			// FriendGuildUserClickCheck cannot fail here; in practice it rejects a null user or
			// one with IsLogIn == 0.
			if(!FriendGuildUserClickCheck(tmpSocialListFunc.m_ListUserSocialData))
			{
				// A rejected user gets the offline info view built from the list data alone, and
				// no request is sent.
				m_GamePopupSocialFunc.UnconnectUserInfo(tmpSocialListFunc.m_ListUserSocialData);
				return;
			}
			
			// Two separate requests go out: the user info first, then the storage list with the
			// popup-equipment storage type for the same UUID.
			m_NetWorkManager.UserInfo(tmpSocialListFunc.m_ListUserSocialData.UUID);
			m_NetWorkManager.StorageList((int)StorageType.StorageType_PopupTheUserEquipment, tmpSocialListFunc.m_ListUserSocialData.UUID);
		}
	}

	/// <summary>
	/// Returns true only for a non-null user who is not you and is logged in. Each rejection except
	/// the null cases posts its own system message, so callers only need to react to false.
	/// </summary>
	bool FriendGuildUserClickCheck(SyncClient.ASocial _user)
	{
		if(m_NetWorkManager.m_MyClient == null)							return false;
		if(_user == null)												return false;

		//왜인지는 모르겠으나. 이벤트 등록 이 잘못되어서 정보창이 뜨는 사람들이 존재함.
		//해서 머리가 아파 그냥 방패옆에 이벤트 등록된곳이라면 자신은 정보창이 안뜨도록 하겠음.
		//임시방편임.
		if(_user.UUID.GetJHash() == m_NetWorkManager.m_MyClient.m_UserCon.UUID.GetJHash())
		{
			m_UIManager.SystemMentClient(ClientLogType.Type_CanNotMyInfoRequest);
			return false;
		}

		// Only the value 0 counts as offline; any other IsLogIn value passes.
		if(_user.IsLogIn == 0)
		{
			m_UIManager.SystemMentClient(ClientLogType.Type_UnconnectedUser);
			return false;
		}
		
		return true;
	}

	//소셜 했던 팝업 리스트에서 사람들의 정보 왼
	public void SocialUserInfoPopupClickLeft()
	{
		// Whisper button: it closes the popup before starting a whisper to the selected user by
		// NAME, not by UUID.
		if(m_GamePopupSocialFunc == null)											return;
		if(m_GamePopupSocialFunc.m_CurrentClickUser == null)						return;
		
		ClosePopup();
		m_ChatManager.TargerUserWhisper(m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.NAME);
	}
	public void SocialUserInfoPopupClickCenter()
	{
		if(m_GamePopupSocialFunc == null)											return;
		if(m_GamePopupSocialFunc.m_CurrentClickUser == null)						return;
		
		// With no current party, this creates one aimed at the selected user; otherwise it invites
		// them into the existing party.
		if(m_UIManager.m_PartyManager.m_MyInParty == null)
		{
			m_NetWorkManager.C2SCreateParty(m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.UUID);
		}
		else
		{
			m_NetWorkManager.C2SInviteParty(m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.UUID);
		}
	}
	public void SocialUserInfoPopupClickRight()
	{
		if(m_GamePopupSocialFunc == null)												return;
		if(m_GamePopupSocialFunc.m_CurrentClickUser == null)							return;
		
		// The right button's meaning depends on which list the user was picked from: delete for
		// friends, nothing for blocked users, and a rank-up confirmation for guild members.
		switch(m_GamePopupSocialFunc.m_CurrentSocialPopupType)
		{
		case SocialPopupType.Type_Friend:
			{
				m_NetWorkManager.C2SDeleteFriendMember(
					m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.UUID);
			}
			break;
		case SocialPopupType.Type_Block:
			{
				//차단 리스트에서는 상대의 정보파악만 가능하고 다른 활동은 불가능함.
			}
			break;
		case SocialPopupType.Type_Guild:
			{
				// The permission is checked on the client through GetAuthorityList before any
				// popup is shown; without it, only a system message appears.
				if(m_GamePopupSocialFunc.GetAuthorityList(GuildRankAuthorityType.GuildRankAuthorityType_ChangeMemberRank))
				{
					//여기에서도 마찬가지로 클라이언트가 알고있지.... 몇개없으니 일단 클라이언트에선 계산 
					if(m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.GuildRank == (int)GuildRankType.RankLevel5)
					{
						m_UIManager.SystemMentClient(ClientLogType.Type_CanNotUpgradeRank);
						return;
					}
					
					string ttmRankName = 
						m_GamePopupSocialFunc.GetGuildRankName(m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.GuildRank);
					string ttmChangeRank = 
						m_GamePopupSocialFunc.GetGuildRankName(m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.GuildRank + 1);

					// No request is sent here; the confirm popup is tagged GuildUserRankUp, and
					// the arrow text is passed as its memo argument.
					m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, 
					                                 PopButtonType.PopTypeTwoButton, 
					                                 PopupEnumList.GuildUserRankUp, 
					                                 ttmRankName + " -> " + ttmChangeRank, false);

				}
				else
				{
					m_UIManager.SystemMentClient(ClientLogType.Type_NotPermission);
				}
			}
			break;
		}
	}
	
	//길드원 랭크 DOWN로직.
	public void SocialPopupUserInfoRankDownButton()
	{
		// Mirror of the rank-up path, using the same permission, but it stops at RankLevel1 and
		// builds its text from GuildRank - 1.
		if(m_GamePopupSocialFunc == null)												return;
		if(m_GamePopupSocialFunc.m_CurrentClickUser == null)							return;

		if(m_GamePopupSocialFunc.GetAuthorityList(GuildRankAuthorityType.GuildRankAuthorityType_ChangeMemberRank))
		{
			//여기에서도 마찬가지로 클라이언트가 알고있지.... 몇개없으니 일단 클라이언트에선 계산 
			if(m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.GuildRank == (int)GuildRankType.RankLevel1)
			{
				m_UIManager.SystemMentClient(ClientLogType.Type_CanNotDownRank);
				return;
			}

			string ttmRankName = 
				m_GamePopupSocialFunc.GetGuildRankName(m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.GuildRank);
			string ttmChangeRank = 
				m_GamePopupSocialFunc.GetGuildRankName(m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.GuildRank - 1);
			
			// Opens the GuildUserRankDown confirmation instead of sending the change directly.
			m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, 
			                                PopButtonType.PopTypeTwoButton, 
			                                PopupEnumList.GuildUserRankDown, 
			                                ttmRankName + " -> " + ttmChangeRank, false);
			
		}
		else
		{
			m_UIManager.SystemMentClient(ClientLogType.Type_NotPermission);
		}
	}
	
	//길드 탈퇴
	public void SocialPopupGuildExit()
	{
		if(m_NetWorkManager.m_MyClient == null)											return;
		if(m_GamePopupSocialFunc == null)												return;
		if(m_GamePopupSocialFunc.m_MyGuildData == null)									return;
		
		// Leaving the guild sends your own UUID and NAME with the Exit authority type and a
		// trailing 0. It requires m_MyGuildData, so it does nothing while you are not in a guild.
		m_NetWorkManager.C2SDoGuildAuthority(m_NetWorkManager.m_MyClient.m_UserCon.UUID, 
		                                     (int)GuildRankAuthorityType.GuildRankAuthorityType_Exit,
		                                     m_NetWorkManager.m_MyClient.m_UserCon.NAME, 0);
	}
	
	//길드 해체
	public void SocialPopupGuildDissolution()
	{
		if(m_NetWorkManager.m_MyClient == null)											return;
		if(m_GamePopupSocialFunc == null)												return;
		if(m_GamePopupSocialFunc.m_MyGuildData == null)									return;
		
		// Same request shape as guild exit, but with the Delete authority type.
		m_NetWorkManager.C2SDoGuildAuthority(m_NetWorkManager.m_MyClient.m_UserCon.UUID, 
		                                     (int)GuildRankAuthorityType.GuildRankAuthorityType_Delete,
		                                     m_NetWorkManager.m_MyClient.m_UserCon.NAME, 0);
	}
	
	//길드 생성
	public void SocialPopupGuildCreate()
	{
		if(m_GamePopupSocialFunc == null)												return;		
		if(m_GamePopupSocialFunc.m_GuildCreatePopupFunc == null)						return;

		// A null input value makes the method return silently, with no message.
		string ttmCreateGuildName = m_GamePopupSocialFunc.m_GuildCreatePopupFunc.GetIDInputValue();
		if(ttmCreateGuildName == null)													return;

		// The name must pass the emoji check and then LimitTextCheck with the given flags; both
		// failures show the same Type_NotCharacterused message.
		if(!m_NetWorkManager.GetNoEmojiString(ttmCreateGuildName))
		{
			m_UIManager.SystemMentClient(ClientLogType.Type_NotCharacterused);
			return;
		}
		
		if(!m_NetWorkManager.LimitTextCheck(ttmCreateGuildName, false, true, false))
		{
			m_UIManager.SystemMentClient(ClientLogType.Type_NotCharacterused);
			return;
		}
		
		m_NetWorkManager.C2SCreateGuild(ttmCreateGuildName);
		// The create form is reset right after sending, without waiting for the server's answer.
		m_GamePopupSocialFunc.m_GuildCreatePopupFunc.CreateDataInit();
	}
	
	//길드 유저 초대.
	public void SocialPopupGuildInvite()
	{
		if(m_NetWorkManager.m_MyClient == null)											return;
		if(m_GamePopupSocialFunc == null)												return;		
		if(m_GamePopupSocialFunc.m_GuildUserInvitePopupFunc == null)					return;

		string ttmInviteUserName = m_GamePopupSocialFunc.m_GuildUserInvitePopupFunc.GetIDInputValue();
		if(ttmInviteUserName == null)													return;

		// The invitee is named by the typed text; the UUID argument is your own, not the target's.
		m_NetWorkManager.C2SDoGuildAuthority(m_NetWorkManager.m_MyClient.m_UserCon.UUID, 
		                                     (int)GuildRankAuthorityType.GuildRankAuthorityType_UserInvite,
		                                     ttmInviteUserName, 0);
		// Clears the invite text field after sending, so a second click does not resend the same
		// name.
		m_GamePopupSocialFunc.m_GuildUserInvitePopupFunc.m_IDInput.value = string.Empty;
	}
	
	//길드원 추방 w즉시 하는거 처럼 해날소같이 이벤트등록 큰일나요
	public void SocialPopupGuildMemberBanish()
	{
		if(m_GamePopupSocialFunc == null)												return;		
		if(m_GamePopupSocialFunc.m_CurrentClickUser == null)							return;
		
		// Uses the selected member's UUID and NAME. Unlike the guild case in UnConnectUserButton,
		// it sends without calling GetAuthorityList.
		m_NetWorkManager.C2SDoGuildAuthority(m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.UUID, 
		                                     (int)GuildRankAuthorityType.GuildRankAuthorityType_BanishMember,
		                                     m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.NAME, 0);
	}

	//길드 공지사항 수정
	public void SocialPopupGuildChangeNotice()
	{
		if(m_NetWorkManager.m_MyClient == null)											return;
		if(m_GamePopupSocialFunc == null)												return;		
		if(m_GamePopupSocialFunc.m_GuildNoticePopupFunc == null)						return;

		string ttmChangeNotice = m_GamePopupSocialFunc.m_GuildNoticePopupFunc.GetNoticeChange();

		//NULL은 수정 취소의 의미임.
		if(ttmChangeNotice == null)
		{
			m_GamePopupSocialFunc.SetGuildNoticeChangeCancel();
			return;
		}
		
		// The notice gets only the emoji check; unlike guild names, it does not go through
		// LimitTextCheck.
		if(!m_NetWorkManager.GetNoEmojiString(ttmChangeNotice))
		{
			m_UIManager.SystemMentClient(ClientLogType.Type_NotCharacterused);
			return;
		}

		m_NetWorkManager.C2SDoGuildAuthority(m_NetWorkManager.m_MyClient.m_UserCon.UUID, 
		                                     (int)GuildRankAuthorityType.GuildRankAuthorityType_ChangeNotice,
		                                     ttmChangeNotice, 0);
		// After sending, the notice popup's cancel button is turned off.
		m_GamePopupSocialFunc.m_GuildNoticePopupFunc.SetGuildNoticeCancelButtonOnOff(false);
	}

	//길드 검색 
	public void SocialPopupGuildFind()
	{
		if(m_GamePopupSocialFunc == null)												return;		
		if(m_GamePopupSocialFunc.m_GuildSearchPopupFunc == null)						return;

		string ttmFindGuildName = m_GamePopupSocialFunc.m_GuildSearchPopupFunc.GetIDInputValue();
		// A null search term shows a prompt to enter a guild name instead of sending anything.
		if(ttmFindGuildName == null)													
		{
			m_UIManager.SystemMentClient(ClientLogType.Type_CheckGuildName);
			return;
		}
		
		// Old results are removed before the new query goes out, so rows from two searches do not
		// mix.
		m_GamePopupSocialFunc.GuildSearchListDelete();
		m_NetWorkManager.C2SFindGuildName(ttmFindGuildName);
		m_GamePopupSocialFunc.m_GuildSearchPopupFunc.CreateDataInit();
	}

	//길드 서치 팝업에서 출력된 길드 버튼 클릭시 길드 정보 요청
	public void GuildFindListClick(GameObject _obj)
	{
		if(_obj == null)													return;
		if(m_GamePopupSocialFunc == null)									return;
		
		PopupGuildSearchListFinc tmpGuildSearchListFunc = m_GamePopupSocialFunc.GetGuildSearchList(_obj);
		if(tmpGuildSearchListFunc == null)									return;
		
		// The guild is requested by the row's stored m_SeleteRowIndex, not by its name.
		m_NetWorkManager.C2SGuildInfoByIdx(tmpGuildSearchListFunc.m_SeleteRowIndex);
	}

	//배우자(연인) 정보창 버튼 함수.
	public void FamilyPopupLeftButton()
	{
		// Each family button requires both m_MyFamilyInfo and m_MyFamilySocialData. This one
		// closes the popup and whispers the partner by NAME.
		if(m_GamePopupSocialFunc == null)													return;
		if(m_GamePopupSocialFunc.m_MyFamilyInfo == null)									return;
		if(m_GamePopupSocialFunc.m_MyFamilySocialData == null)								return;
		
		ClosePopup();
		m_ChatManager.TargerUserWhisper(m_GamePopupSocialFunc.m_MyFamilySocialData.NAME);
	}
	public void FamilyPopupCenterButton()
	{
		if(m_GamePopupSocialFunc == null)													return;
		if(m_GamePopupSocialFunc.m_MyFamilyInfo == null)									return;
		if(m_GamePopupSocialFunc.m_MyFamilySocialData == null)								return;
		
		// Same party logic as the social popup, aimed at the partner's UUID.
		if(m_UIManager.m_PartyManager.m_MyInParty == null)
		{
			m_NetWorkManager.C2SCreateParty(m_GamePopupSocialFunc.m_MyFamilySocialData.UUID);
		}
		else
		{
			m_NetWorkManager.C2SInviteParty(m_GamePopupSocialFunc.m_MyFamilySocialData.UUID);
		}
	}
	public void FamilyPopupRightButton()
	{
		if(m_GamePopupSocialFunc == null)													return;
		if(m_GamePopupSocialFunc.m_MyFamilyInfo == null)									return;
		if(m_GamePopupSocialFunc.m_MyFamilySocialData == null)								return;
		
		// Family exit sends the partner's UUID and NAME, whereas guild exit sends your own.
		m_NetWorkManager.C2SDoFamilyAuthority(m_GamePopupSocialFunc.m_MyFamilySocialData.UUID, 
		                                      (int)FamilyAuthorityType.FamilyAuthorityType_Exit, 
		                                      m_GamePopupSocialFunc.m_MyFamilySocialData.NAME, 0);
	}
	//파혼하기
	public void FamilyDeleteButton()
	{
		if(m_GamePopupSocialFunc == null)													return;
		if(m_GamePopupSocialFunc.m_MyFamilyInfo == null)									return;
		if(m_GamePopupSocialFunc.m_MyFamilySocialData == null)								return;
		
		// Breaking up goes through a LoverDelete confirm popup, with the partner's name as the
		// memo.
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None, 
		                                 PopButtonType.PopTypeTwoButton, 
		                                 PopupEnumList.LoverDelete, 
		                                 m_GamePopupSocialFunc.m_MyFamilySocialData.NAME, false);
	}
	
	//배우자 아바타 정보 요청.
	public void FamilyAvatarInfo()
	{
		if(m_GamePopupSocialFunc == null)													return;
		if(m_GamePopupSocialFunc.m_MyFamilyInfo == null)									return;
		if(m_GamePopupSocialFunc.m_MyFamilySocialData == null)								return;
		
		// Requests only the partner's user info, not the equipment storage list that
		// GuildListClick also requests.
		m_NetWorkManager.UserInfo(m_GamePopupSocialFunc.m_MyFamilySocialData.UUID);
	}

	//유저정보 팝업 친구, 차단 정보창 에서 이용하는 상대의 계정 삭제. 버튼으로 변경
	public void UnConnectUserButton()
	{
		// Friend and block entries are both removed with C2SDeleteFriendMember. Guild members
		// require the banish authority, otherwise a permission message is shown.
		switch(m_GamePopupSocialFunc.m_CurrentSocialPopupType)
		{
		case SocialPopupType.Type_Friend:
		case SocialPopupType.Type_Block:
			{
				m_NetWorkManager.C2SDeleteFriendMember(
					m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.UUID);
			}
			break;
		case SocialPopupType.Type_Guild:
			{
				
				if(!m_GamePopupSocialFunc.GetAuthorityList(GuildRankAuthorityType.GuildRankAuthorityType_BanishMember))
				{
					m_UIManager.SystemMentClient(ClientLogType.Type_NotPermission);
					return;
				}

				m_NetWorkManager.C2SDoGuildAuthority(
					m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.UUID, 
					(int)GuildRankAuthorityType.GuildRankAuthorityType_BanishMember,
					m_GamePopupSocialFunc.m_CurrentClickUser.m_ListUserSocialData.NAME, 0);
			}
			break;
		}
	}
	#endregion

	#region Subjugation
	/// <summary>
	/// Clicks on rows with a negative m_MyIndex are ignored. A Start row sends a start request, and
	/// both RubyEnd and End rows send the same end request with the row index.
	/// </summary>
	public void SubjugationListClick(GameObject _obj)
	{
		if(_obj == null)													return;
		if(m_GamePopupSubjugationFunc == null)								return;
		
		GameSubjugationList tmpSub = m_GamePopupSubjugationFunc.GetSubjugationList(_obj);
		if(tmpSub == null)													return;

		if(tmpSub.m_MyIndex < 0)											return;
		switch(tmpSub.m_MySubjugationType)
		{
		case SubjugationType.Type_SubjugationStart:
			{
				m_NetWorkManager.C2SSubjugationStart(tmpSub.m_MyIndex);
			}
			break;
		case SubjugationType.Type_SubjugationRubyEnd:
			{
				m_NetWorkManager.C2SSubjugationEnd(tmpSub.m_MyIndex);
			}
			break;
		case SubjugationType.Type_SubjugationEnd:
			{
				m_NetWorkManager.C2SSubjugationEnd(tmpSub.m_MyIndex);
			}
			break;
		}
	}
	
	//자동 토벌 시작 요청.
	public void AutoSubjugationStart(GameSubjugationList _subjugation)
	{
		if(_subjugation == null)											return;
		// Automatic start acts only on rows in the Start state.
		if(_subjugation.m_MySubjugationType != SubjugationType.Type_SubjugationStart)
			return;
		
		m_NetWorkManager.C2SSubjugationStart(_subjugation.m_MyIndex);
	}
	
	//자동 토벌 결과 요청
	public void AutoSubjugationEnd(GameSubjugationList _subjugation)
	{
		if(_subjugation == null)											return;
		// Automatic end accepts only Type_SubjugationEnd; RubyEnd rows are left to a manual click.
		if(_subjugation.m_MySubjugationType != SubjugationType.Type_SubjugationEnd)
			return;
		
		m_NetWorkManager.C2SSubjugationEnd(_subjugation.m_MyIndex);
	}
	#endregion
	
	#region Rank
	public void RankTopMainButton(GameObject _obj)
	{
	}

	//리스트 형식의 버튼 클릭. 
	public void RankTypeButton(GameObject _obj)
	{
		if(_obj == null)																return;
		
		// A negative button type means the object was not recognised. A new board type always
		// starts at page 1.
		int ttmButtonType = m_GamePopupRank.ClickButtonType(_obj);
		if(ttmButtonType < 0)															return;
		
		m_NetWorkManager.C2SLeaderBoardList(ttmButtonType, 1);
	}
	
	public void RankPrevListButton()
	{
		if(!m_GamePopupRank.gameObject.activeSelf)										return;
		// Pages start at 1. The stored page is decremented before it is sent, so page 3 sends 2
		// and m_CurrentBoardPage becomes 2 before any reply arrives.
		if(m_GamePopupRank.m_CurrentBoardPage <= 1)										return;
		
		m_NetWorkManager.C2SLeaderBoardList((int)m_GamePopupRank.m_CurrentLeaderBoardType, 
		                                    --m_GamePopupRank.m_CurrentBoardPage);
	}
	
	public void RankNextListButton()
	{
		if(!m_GamePopupRank.gameObject.activeSelf)										return;
		// Moving to the next page needs a full current page of 15 rows; fewer rows is taken as the
		// last page. The page is incremented before sending, e.g. 2 becomes 3.
		if(m_GamePopupRank.m_CurrentRankListCount < 15)									return;		
		
		m_NetWorkManager.C2SLeaderBoardList((int)m_GamePopupRank.m_CurrentLeaderBoardType, 
		                                    ++m_GamePopupRank.m_CurrentBoardPage);
	}
	#endregion

	#region Item Confirm
	//채팅 링크걸린 함수 클릭.
	public void ChatLinkItemClick(SyncClient.AItem _item)
	{
		if(_item == null)																return;
		// Ignored while any popup is open (m_OpenPopup is not null), so item info never opens on
		// top of another popup.
		if(m_OpenPopup != null)															return;
		
		// The item info popup is filled as ItemBase with no storage, opened from the chatting
		// position, and its DB info is looked up by GetImageIdx.
		m_InventoryFunc.m_ItemInfoPopup.SetItemData(_item, m_InventoryFunc.InventoryDBItemInfo(GetImageIdx(_item)),
		                                            null, PopupEnumList.ItemBase, StorageType.StorageType_None,
		                                            InventoryOpenPos.Open_Chatting);
		
		m_InventoryFunc.m_ItemInfoPopup.PopupActive(true);
	}
	
	//채팅 위에 출력되는 드랍 아이템 클릭시
	public void ChatTopDrapItemClick(GameObject _obj)
	{
		if(_obj == null)																return;
		if(m_OpenPopup != null)															return;
		
		// The clicked object must carry a GameItemInfo component; its m_MyData is the item that
		// gets shown.
		GameItemInfo tmpGameItemInfo = _obj.GetComponent<GameItemInfo>();
		if(tmpGameItemInfo == null)														return;

		m_InventoryFunc.m_ItemInfoPopup.SetItemData(tmpGameItemInfo.m_MyData, 
		                                            m_InventoryFunc.InventoryDBItemInfo(GetImageIdx(tmpGameItemInfo.m_MyData)), 
		                                            null, PopupEnumList.ItemBase, StorageType.StorageType_None,
		                                            InventoryOpenPos.Open_Chatting);

		m_InventoryFunc.m_ItemInfoPopup.PopupActive(true);
	}

	public void ChattingQuitPopupEnd()
	{
		// Hides the item info popup only if it is currently active.
		if(!m_InventoryFunc.m_ItemInfoPopup.gameObject.activeSelf)				return;
		
		m_InventoryFunc.m_ItemInfoPopup.gameObject.SetActive(false);
	}
	#endregion
	
	#region Identify Check Yes/No
	public void IdentifyPopupManager(StorageType _clickPos, PopButtonType _type, PopupEnumList _smeltType,
		string _memo, bool _isAuto)
	{
	}
	#endregion

	#region 클라 함수부
	/// <summary>
	/// 현재 유저 경험치 수치에 따른 게이지 출력량을 획득.
	/// </summary>
	/// <returns>The battle info.</returns>
	/// <param name="_myPoint">Point.</param>
	public DB_BattlePoint GetBattleInfo(SyncClient.JInt _myPoint)
	{
		// Returns the first entry, in dictionary enumeration order and skipping key 0, whose
		// BattlePoint is above the player's value. It is the next threshold only if entries
		// enumerate in ascending order. Example: entries 1:100 and 2:250 with a point of 180
		// return entry 2. It returns null for an empty table or a point at or above every
		// threshold.
		if(m_NetWorkManager.m_GameData.m_BattlePoint.Count == 0)					return null;

		foreach(KeyValuePair<int, DB_BattlePoint> tmpPair in m_NetWorkManager.m_GameData.m_BattlePoint)
		{
			if(tmpPair.Key == 0)				continue;

			if(_myPoint.GetRealValue() < tmpPair.Value.BattlePoint)
			{
				return tmpPair.Value;
			}
		}
		return null;
	}
	
	//현재 유저의 전투력의 경험치에 따른 비율.
	public float GetBattleExp(DB_BattlePoint _point, SyncClient.JInt _myPoint)
	{
		// Gives progress in percent between the previous entry (Idx - 1) and this entry. Example:
		// thresholds 100 and 250 with a point of 180 give (180 - 100) / 150 * 100 ≈ 53.3.
		long ttmMaxBattlePoint = 0;
		long ttmGetBattlePoint = 0;
		
		DB_BattlePoint ttmBattlePoint = null;
		if(m_NetWorkManager.m_GameData.m_BattlePoint.TryGetValue(_point.Idx - 1, out ttmBattlePoint))
		{
			ttmMaxBattlePoint = ttmBattlePoint.BattlePoint;
		}
		else
		{
			// With no previous entry, 0 is used as the lower bound.
			ttmMaxBattlePoint = 0;
		}
		
		if(m_NetWorkManager.m_GameData.m_BattlePoint.TryGetValue(_point.Idx, out ttmBattlePoint))
		{
			ttmGetBattlePoint = ttmBattlePoint.BattlePoint - ttmMaxBattlePoint;
		}
		else
		{
			ttmGetBattlePoint = 0;
		}
		
		// Casting to float makes this a floating-point division rather than a long one.
		float ttmValue = ((float)_myPoint.GetRealValue() - ttmMaxBattlePoint)/ttmGetBattlePoint;
		return ttmValue * 100;
	}

	/// <summary>
	/// 강화 실패시 재활용 유무.
	/// </summary>
	private bool GetItemAgingPercent(int _type, int _aging)
	{
		// Looks up the next aging level (_aging + 1) in the normal table for type 1 and in the
		// ethereal table for any other type. Example: _aging 4 reads key 5. It returns true only
		// when that entry exists and its Destroy is non-zero.
		if(_type == 1)
		{
			DB_Aging_Percent ttmDBAAgingPercent = null;
			if(m_NetWorkManager.m_GameData.m_AgingPercent.TryGetValue((_aging + 1), out ttmDBAAgingPercent))
			{
				if(ttmDBAAgingPercent.Destroy != 0)
				{
					return true;
				}
			}
		}
		else
		{
			DB_Ehetereal_Aging_Percent ttmDBEheterealAagingPercent = null;
			if(m_NetWorkManager.m_GameData.m_EheterealAgingPercent.TryGetValue((_aging + 1), out ttmDBEheterealAagingPercent))
			{
				if(ttmDBEheterealAagingPercent.Destroy != 0)
				{
					return true;
				}
			}
		}
		
		return false;
	}

	/// <summary>
	/// 퍼센테이지 출력이 되는가? 만 알면됨.
	/// </summary>
	public bool GetToPercent(TOType _type)
	{
		// Only these four TO types report true; any other type returns false.
		switch(_type)
		{
			case TOType.TOType_AddSTATCON: 
			case TOType.TOType_AddDMG:   
			case TOType.TOType_AddDEF:  
			case TOType.TOType_SubDEF:
				{
					return true;
				}
			default:
				{
					return false;
				}
		}
	}
	
	/// <summary>
	/// 등급별 미리 정의된 티어레벨 수치 데이터.
	/// </summary>
	public int GetTierValue(int _tier)
	{
		// Maps tier to a level value: 1 for tier 1, then steps of 10 up to 80 at tier 9, then
		// steps of 5 and then 3 or 4 up to 117 at tier 18. Any other tier, including 0 or
		// negatives, gives 1. Example: tier 10 gives 85.
		int ttmValue = 0;
		switch(_tier)
		{
			case 1:
			{
				ttmValue = 1;
				break;
			}
			case 2:
			{
				ttmValue = 10;
				break;
			}
			case 3:
			{
				ttmValue = 20;
				break;
			}
			case 4:
			{
				ttmValue = 30;
				break;
			}
			case 5:
			{
				ttmValue = 40;
				break;
			}
			case 6:
			{
				ttmValue = 50;
				break;
			}
			case 7:
			{
				ttmValue = 60;
				break;
			}
			case 8:
			{
				ttmValue = 70;
				break;
			}
			case 9:
			{
				ttmValue = 80;
				break;
			}
			case 10:
			{
				ttmValue = 85;
				break;
			}
			case 11:
			{
				ttmValue = 90;
				break;
			}
			case 12:
			{
				ttmValue = 95;
				break;
			}
			case 13:
			{
				ttmValue = 100;
				break;
			}
			case 14:
			{
				ttmValue = 104;
				break;
			}
			case 15:
			{
				ttmValue = 108;
				break;
			}
			case 16:
			{
				ttmValue = 111;
				break;
			}
			case 17:
			{
				ttmValue = 114;
				break;
			}
			case 18:
			{
				ttmValue = 117;
				break;
			}
			default:
			{
				ttmValue = 1;
				break;
			}
		}
		
		return ttmValue;
	}
	
	/// <summary>
	/// 퀄리티에 의한 반영값.
	/// </summary>
	public int QualityLevelLimit(int _quality)
	{
		// Qualities 1 to 7 map in pairs to 0, 0, 1, 1, 2, 2, 3, and anything else gives 0. This
		// value is added to GetTierValue to get the required level.
		int ttmValue = 0;
		switch(_quality)
		{
			case 1:
			{
				ttmValue = 0;
				break;
			}
			case 2:
			{
				ttmValue = 0;
				break;
			}
			case 3:
			{
				ttmValue = 1;
				break;
			}
			case 4:
			{
				ttmValue = 1;
				break;
			}
			case 5:
			{
				ttmValue = 2;
				break;
			}
			case 6:
			{
				ttmValue = 2;
				break;
			}
			case 7:
			{
				ttmValue = 3;
				break;
			}
			default:
			{
				ttmValue = 0;
				break;
			}
		}
		
		return ttmValue;
	}

	/// <summary>
	/// 퀄리티값.
	/// </summary>
	/// <returns>The quality value.</returns>
	/// <param name="_quality">Quality.</param>
	public int GetQualityValue(int _quality)
	{
		DB_ItemAging_Quality tmpDB = null;
		// A quality missing from the table gives 0.
		if(!m_NetWorkManager.m_GameData.m_ItemItemAgingQuality.TryGetValue(_quality, out tmpDB))
			return 0;

		// The stored value is wrapped in a JInt with the true flag, and its GetLeftValue is
		// returned as int.
		SyncClient.JInt tmpJInt = new SyncClient.JInt(tmpDB.Value, true);
		return (int)tmpJInt.GetLeftValue();
	}
	
	/// <summary>
	/// 퀄리티 색상값.
	/// </summary>
	/// <returns>The color string.</returns>
	/// <param name="_quality">Quality.</param>
	public string GetColorString(int _quality)
	{
		// Any quality not matched below keeps this default tag.
		string tmpColorString = "[FDEED2]";
		switch((ItemQuality)(_quality))
		{
		case ItemQuality.ItemQuality_Uncommon:
			{
				tmpColorString = "[3FAA53]";
			}
			break;
		case ItemQuality.ItemQuality_Rare:
			{
				tmpColorString = "[2B92C7]";
			}
			break;
		case ItemQuality.ItemQuality_Epic:
			{
				tmpColorString = "[BF52FD]";
			}
			break;
		case ItemQuality.ItemQuality_Legendary:
			{
				tmpColorString = "[CB7B34]";
			}
			break;
		case ItemQuality.ItemQuality_Unique:
			{
				tmpColorString = "[CD4545]";
			}
			break;
		case ItemQuality.ItemQuality_Mythic:
			{
				tmpColorString = "[A30B4C]";
			}
			break;
		}
		return tmpColorString;
	}
	
	/// <summary>
	/// 퀄리티 색상값.
	/// </summary>
	/// <returns>The color.</returns>
	/// <param name="_quality">Quality.</param>
	public Color GetColor(int _quality)
	{
		// Covers the same six qualities as GetColorString, with components in the 0 to 1 range, so
		// adding a quality means updating both methods.
		Color tmpColor = new Color(0.992f, 0.933f, 0.823f);
		switch((ItemQuality)(_quality))
		{
		case ItemQuality.ItemQuality_Uncommon:
			{
				tmpColor = new Color(0.247f, 0.666f, 0.325f);
			}
			break;
		case ItemQuality.ItemQuality_Rare:
			{
				tmpColor = new Color(0.168f, 0.572f, 0.780f);
			}
			break;
		case ItemQuality.ItemQuality_Epic:
			{
				tmpColor = new Color(0.749f, 0.321f, 0.992f);
			}
			break;
		case ItemQuality.ItemQuality_Legendary:
			{
				tmpColor = new Color(0.796f, 0.482f, 0.203f) ;
			}
			break;
		case ItemQuality.ItemQuality_Unique:
			{
				tmpColor = new Color(0.803f, 0.270f, 0.270f) ;
			}
			break;
		case ItemQuality.ItemQuality_Mythic:
			{
				tmpColor = new Color(0.639f, 0.043f, 0.298f) ;
			}
			break;
		}
		return tmpColor;
	}

	/// <summary>
	/// 내가 가진 아이템을 체크해서 값이 좋아지면 바꾸기 버튼의 색상이 변경됨.
	/// </summary>
	/// <returns>The item quality check.</returns>
	/// <param name="_item">Item.</param>
	public InventoryChangeItemType GetItemQualityCheck(SyncClient.AItem _item)
	{
		// Two independent checks become one result: both true gives Change_Total, tier only gives
		// Change_Base, score only gives Change_EquipScore, and neither gives Change_None.
		InventoryChangeItemType ttmInventoryChangeType = InventoryChangeItemType.Change_None;
		
		bool isEquipScoreCheck = ItemEquipScoreOptionCheck(_item);
		bool isTierQualityCheck = ItemTierQualityCheck(_item);
		
		if(isTierQualityCheck && isEquipScoreCheck)
		{
			ttmInventoryChangeType = InventoryChangeItemType.Change_Total;
		}
		else if(isTierQualityCheck && !isEquipScoreCheck)
		{
			ttmInventoryChangeType = InventoryChangeItemType.Change_Base;
		}
		else if(!isTierQualityCheck && isEquipScoreCheck)
		{
			ttmInventoryChangeType = InventoryChangeItemType.Change_EquipScore;
		}
		
		return ttmInventoryChangeType;
	}
	
	private bool ItemTierQualityCheck(SyncClient.AItem _item)
	{
		// A candidate score of 0 means no comparison is made and the result is false. Otherwise it
		// is true if any item equipped in the item's slots scores lower, e.g. a candidate of 12
		// against equipped items of 10 and 15 is true. It is also true when those slots are empty.
		float ttmMyData = m_GamePopupStateFunc.GetTierQualityScore(_item);
		
		if(ttmMyData != 0.0f)
		{
			List<EquipSlotType> ttmSlotType = m_InventoryFunc.NewGetSlotType(_item);
			// A null slot list means the item fits no slot, so the result is false.
			if(ttmSlotType != null)
			{
				List<GameUseItemInfo> ttmUseSlotItem = m_GamePopupStateFunc.GetUseItem(ttmSlotType);
				if(ttmUseSlotItem.Count != 0)
				{
					float ttmUseData = 0.0f;
					for(int i = 0; i < ttmUseSlotItem.Count; i++)
					{
						ttmUseData = m_GamePopupStateFunc.GetTierQualityScore(ttmUseSlotItem[i].m_UseItem);
						
						if(ttmUseData < ttmMyData)
						{
							return true;
						}
					}
				}
				else
				{
					//착용해도 그대로니까 출력해주라는 명령이 있음.
					return true;
				}
			}
		}
		return false;
	}
	
	private bool ItemEquipScoreOptionCheck(SyncClient.AItem _item)
	{
		// Same decision as ItemTierQualityCheck, but it compares GetEquipScore values instead of
		// tier-quality scores.
		float ttmMyData = m_GamePopupStateFunc.GetEquipScore(_item);
		
		if(ttmMyData != 0.0f)
		{
			List<EquipSlotType> ttmSlotType = m_InventoryFunc.NewGetSlotType(_item);
			if(ttmSlotType != null)
			{
				List<GameUseItemInfo> ttmUseSlotItem = m_GamePopupStateFunc.GetUseItem(ttmSlotType);
				if(ttmUseSlotItem.Count != 0)
				{
					float ttmUseData = 0.0f;
					for(int i = 0; i < ttmUseSlotItem.Count; i++)
					{
						ttmUseData = m_GamePopupStateFunc.GetEquipScore(ttmUseSlotItem[i].m_UseItem);
						
						if(ttmUseData < ttmMyData)
						{
							return true;
						}
					}
				}
				else
				{
					//착용해도 그대로니까 출력해주라는 명령이 있음.
					return true;
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// 아이템의 착용예정 종류가 셋팅창에서 비어있다면 false를 반환함.
	/// </summary>
	/// <returns>The equip slot check.</returns>
	/// <param name="_item">Item.</param>
	public bool MyEquipSlotCheck(SyncClient.AItem _item)
	{
		if(_item == null)							return false;
		
		//위 아이템이 어느 장비 부위인지 판단하기
		List<EquipSlotType> ttmSlotType = m_InventoryFunc.NewGetSlotType(_item);
		if(ttmSlotType == null)						return false;
		// Only empty equip slots are considered. It returns true once an empty slot's type matches
		// one of the item's slot types.
		foreach(KeyValuePair<int, GameUseItemInfo> tmpPair in m_GamePopupStateFunc.m_EquipItemSlot)
		{
			//비어있지 않다면 다음 값을 탐색한다.
			if(tmpPair.Value.m_UseItem != null)			continue;
			
			// The slot's m_ItemType is shifted by 1 to get an EquipSlotType, so a result of 0
			// comes from an m_ItemType of -1.
			EquipSlotType ttmCompSlotType = (EquipSlotType)((int)tmpPair.Value.m_ItemType + 1);
			//아이템의 슬롯타입이 0 이라면 이중 슬롯임으로 예외처리.
			if((int)ttmCompSlotType == 0)							continue;
			// Empty slots of these six types are skipped, so an item that fits only them returns
			// false.
			if(ttmCompSlotType == EquipSlotType.EquipSlotType_Head)			continue;
			if(ttmCompSlotType == EquipSlotType.EquipSlotType_Chest)		continue;
			if(ttmCompSlotType == EquipSlotType.EquipSlotType_Shoulder)		continue;
			if(ttmCompSlotType == EquipSlotType.EquipSlotType_Neck)			continue;
			if(ttmCompSlotType == EquipSlotType.EquipSlotType_Finger)		continue;
			if(ttmCompSlotType == EquipSlotType.EquipSlotType_Back)			continue;
			
			for(int i = 0; i < ttmSlotType.Count; i++)
			{
				if(ttmSlotType[i] == ttmCompSlotType)
				{
					return true;
				}
			}
		}
		
		return false;
	}

	/// <summary>
	/// 아이템 착용가능여부 파악
	/// </summary>
	/// <returns><c>true</c> if this instance equip item use check the specified _item; otherwise, <c>false</c>.</returns>
	/// <param name="_item">_item.</param>
	public bool EquipItemUseCheck(SyncClient.AItem _item)
	{
		if(m_NetWorkManager.m_MyClient == null)						return false;
		if(_item == null)											return false;
		// Items whose MajorKind is not 1 always count as usable, without checking class or level.
		if(_item.MajorKind != 1)									return true;
		
		Dictionary<Class, EquipSlotType> ttmSlotTypeList = m_InventoryFunc.GetItemSlotType(_item);
		int ttmNeedLevel = 0;
		if(ttmSlotTypeList.Count != 0)
		{
			foreach(KeyValuePair<Class, EquipSlotType> tmpPair in ttmSlotTypeList)
			{
				// Only the entry for the player's class is used. The required level is
				// GetTierValue plus QualityLevelLimit, e.g. tier 10 with quality 5 gives 85 + 2 =
				// 87. The item is usable when LEVEL's left value is at least that. With no class
				// match or an empty slot list, the result is false.
				if(m_NetWorkManager.m_MyClient.m_UserCon.ACLASS == (int)tmpPair.Key)
				{
					ttmNeedLevel = GetTierValue(_item.TierLevel) + QualityLevelLimit(_item.Quality);

					if(ttmNeedLevel > m_NetWorkManager.m_MyClient.m_UserCon.LEVEL.GetLeftValue())
					{
						return false;
					}
					return true;
				}
			}
		}
		return false;
	}
	#endregion

	#region 툴팁 데미지 계산
	public float GetExpactDamage(SyncClient.AUserConstructor _userConstructor)
	{
		// Rating stats are divided by 100 before use, and the result multiplies DMG by four
		// factors. Example: DMG 1000 with crit 20 and crit damage 50 gives 1000 * (100 + 20 * 100
		// / 100) / 100 = 1200 when accuracy, haste and SUBDEF are 0.
		float ttmDmg = _userConstructor.DMG.GetFloat();												//기본 공격력
		float ttmCrt = (_userConstructor.CRTRATING.GetRealValue()) / 100f;							//치명타확률
		float ttmCrtDmg = (_userConstructor.CRTDAMAGE.GetRealValue()) / 100f;						//치명타피해
		float ttmAccuracy = (_userConstructor.ACCURACY.GetRealValue()) / 100f;						//정확도
		float ttmHaste = (_userConstructor.HASTE.GetRealValue()) / 100f;							//공격속도
		float ttmSubDef = _userConstructor.SUBDEF.GetFloat();										//관통능력
		
		return ttmDmg * (100f + ttmCrt * (50f + ttmCrtDmg) / 100f) / 100f *  
			(100f + ttmAccuracy / 2f) / 100f * (100f + (ttmHaste)) / 100f * 
			(100f + ttmSubDef * 0.1f) / 100f;
	}
	#endregion
}
