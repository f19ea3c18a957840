/*
 * Handles server messages that drive the in-game popups (coin counters, profession progress, room
 * and party invites, spell lists, shop, trading, social, guild and family data, leaderboard and
 * revive requests), plus the click handlers for inventory, equipment and illustrated-book items.
 * Most handlers return early when the target sub-popup is missing and otherwise pass the data on
 * to it. Invitation handlers check an option toggle: when it is off they send a decline back
 * through m_NetWorkManager, and when it is on they open a two-button confirmation through
 * m_IdentifyPopupFunc. Trade handlers compare the JHash of a UUID with the local client's to
 * decide whether an update belongs to the player's own side or the partner's. Item-click handlers
 * call TypeToItemInit first, which clears earlier selection state in whichever popups are open.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class GamePopupManager : MonoBehaviour
{
	//서버에서 클라이언트 코인정보 수정
	public void R_S2CUserCoin( SyncClient.CoinType _coinType , SyncClient.JInt _value)
	{
		// The received value replaces the stored counter rather than adding to it, unlike
		// MyClientCoin; coin types not listed here leave every counter unchanged.
		switch(_coinType)
		{
		case SyncClient.CoinType.CoinType_Ryugen:
			m_MyRyugenCount = _value.GetLeftValue();
			// "{0:n0}" prints the number with the current culture's group separators and no
			// decimals, so 1234567 shows as "1,234,567" under an English culture.
			m_Ryugen.text = string.Format ("{0:n0}", m_MyRyugenCount);	
			break;
		case SyncClient.CoinType.CoinType_Ruby:
			m_MyRubyCount = _value.GetLeftValue();
			m_Ruby.text = string.Format ("{0:n0}", m_MyRubyCount);	
			break;
		case SyncClient.CoinType.CoinType_Gold:
			m_MyMoneyCount = _value.GetLeftValue();
			m_MoneyLabel.text = string.Format ("{0:n0}", m_MyMoneyCount);	
			// Only gold is also pushed to the character manager, which keeps its gold display in
			// step with m_MyMoneyCount.
			m_CharacterManager.GoldReFresh(m_MyMoneyCount);
			break;
		}	
	}
	
	//서버에서 나의 코인정보 수정
	public void MyClientCoin(SyncClient.AUserConstructor _usercon)
	{
		// A null constructor returns before any counter or label is touched.
		if(_usercon==null)
		{
			return;
		}

		// Each amount is added to the running counter, so a counter of 100 plus a Ryugen value of
		// 50 shows 150; applying the same constructor twice adds it twice.
		m_MyRyugenCount+= _usercon.Ryugen.GetLeftValue();
		m_Ryugen.text = string.Format ("{0:n0}", m_MyRyugenCount);	

		m_MyRubyCount+= _usercon.Ruby.GetLeftValue();
		m_Ruby.text = string.Format ("{0:n0}", m_MyRubyCount);	

		m_MyMoneyCount+= _usercon.USERGOLD.GetLeftValue();
		m_MoneyLabel.text = string.Format ("{0:n0}", m_MyMoneyCount);

		m_CharacterManager.GoldReFresh(m_MyMoneyCount);
	}

	//서버에서 생산정보 변경
	public void R_S2CProfessionsInfo(SyncClient.AProfessionsInfo _professionsInfo)
	{
		// Without the make popup the whole update is skipped, including UpdateMasterData.
		if(m_GamePopupMakeFunc==null)
		{
			return;
		}
		
		bool _levelUpCheck = false;
		bool _professionsXpCheck = false;
		
		// The comparison reads the stored entry before UpdateMasterData runs at the end, so the
		// old exp and level are still there to diff against; swapping that order would remove the
		// gain.
		if(m_GamePopupMakeFunc.m_MyMasterData!=null)
		{
			for(int i=0;i<m_GamePopupMakeFunc.m_MyMasterData.Count ;i++)
			{
				if(m_GamePopupMakeFunc.m_MyMasterData[i].ProfessionsKind == _professionsInfo.ProfessionsKind )
				{
					if(m_GamePopupMakeFunc.m_MyMasterData[i].ProfessionsExp.GetLeftValue() < _professionsInfo.ProfessionsExp.GetLeftValue() )
					{
						_professionsXpCheck = true;							
					}
					if(m_GamePopupMakeFunc.m_MyMasterData[i].Level < _professionsInfo.Level )
					{
						_levelUpCheck = true;							
					}
					
					// If neither exp nor level went up, no floating text is shown, but the loop
					// ends and the master data is still updated.
					if(!_levelUpCheck&&!_professionsXpCheck)
					{
						break;	
					}
					
					
					string _proString = ExtensionTools.MyLanguageString(m_NetWorkManager.m_TextData.m_ProfessionsType[_professionsInfo.ProfessionsKind])+ExtensionTools.MyLanguageString("&1 숙련 &&2 Mastery &");
					
					// A level-up takes priority: the exp-gain text appears only when the level did
					// not rise.
					if(_levelUpCheck)
					{
						m_NetWorkManager.m_Effectmanager.LevelUpEffect(m_NetWorkManager.m_MyClient);
						m_FontManager.SetProfessionsInfo(m_NetWorkManager.m_MyClient,_proString+ExtensionTools.MyLanguageString("&1레벨 업&&2Level Up&"));
					}
					else if(_professionsXpCheck)
					{
						// The gain is new minus old exp, so stored exp 120 and received exp 150
						// display "+30".
						long _value = _professionsInfo.ProfessionsExp.GetLeftValue() - m_GamePopupMakeFunc.m_MyMasterData[i].ProfessionsExp.GetLeftValue();
						m_FontManager.SetProfessionsInfo(m_NetWorkManager.m_MyClient,_proString+"+"+_value);				
					}
					break;
				}
			}
		}
		// This runs whenever the make popup exists, even when m_MyMasterData is null or holds no
		// entry of this kind.
		m_GamePopupMakeFunc.UpdateMasterData(_professionsInfo);
	}

	//클라이언트 생산정보 변경
	public void R_S2CUserProfessionsInfo(List<SyncClient.AProfessionsInfo> _professionsList)
	{
		if(m_GamePopupMakeFunc==null)
		{
			return;
		}
		// The whole profession list is passed to the make popup, unlike the single-entry update
		// above.
		m_GamePopupMakeFunc.SetMasterData(_professionsList);		
	}

	//게임 대기방
	public void S2CRequestGameRoomList(List<SyncClient.AStandbyPartyBase> requestList)
	{
		if(m_GamePopupEventWaitFunc==null)
		{
			return;
		}

		// The data is set first and the list repositioned afterwards, so the layout is built from
		// the new entries.
		m_GamePopupEventWaitFunc.SetWaitData(requestList);
		m_GamePopupEventWaitFunc.ListReposition();
	}
	
	//게임대기중인 던전으로 이동요청
	public void S2CAcceptGameRoom(SyncClient.AGameRoomBase _roomInfo)
	{
		if(_roomInfo==null)
		{
			return;
		}
		string _nameString = string.Empty;
		DB_DATA_ROOMLIST dbtable = null;	
		// Linear search of the instance room table; null rows are skipped, and the first row whose
		// RoomMinorKind matches gives the name.
		foreach(KeyValuePair<int,DB_DATA_ROOMLIST> info in m_NetWorkManager.m_GameData.m_InstanceRoomList)
		{
			dbtable = info.Value;
			if(dbtable==null)
			{
				continue;
			}
			if(dbtable.RoomMinorKind==_roomInfo.RoomMinorKind)
			{
				_nameString = ExtensionTools.MyLanguageString(dbtable.Name);
				break;
			}
		}
		// The generic dungeon label is used when no row matched, or when the matched name
		// translated to an empty string.
		if(_nameString==string.Empty)
		{
			_nameString = ExtensionTools.MyLanguageString("&1던전&&2Dungeon&");
		}
		m_UIManager.m_PartyManager.m_DontOutParty = false;
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None,PopButtonType.PopTypeTwoButton,PopupEnumList.EventServerConnect,_nameString,true);
	}
	
	//서버에서 클라이언트 스펠 리스트 강화 값
	public void S2CEnhanceSpellList(List<byte> _array)
	{
		// The skill popup receives the gold count tracked here before the upgrade list is stored.
		m_GamePopupSkillFunc.m_Mygold = m_MyMoneyCount;			
		m_GamePopupSkillFunc.SetSpellUpgradeValueSave(_array);
		
	}
	//서버에서 클라이언트 스펠 리스트 장착 값
	public void S2CEquipSpellLevelList(List<byte> _array)
	{
		// Same gold hand-off as for the upgrade list, before the equip levels are stored.
		m_GamePopupSkillFunc.m_Mygold = m_MyMoneyCount;
		m_GamePopupSkillFunc.SetEquipSpellLevelValueSave(_array);
	}

	//서버에서 파장 팝업 이벤트 정보
	public void S2CAcceptParty(SyncClient.Uuid captainID,string inviteUserName)
	{
		//파장 정보 요청 대상자
		m_UIManager.m_PartyManager.SetInviteUser(captainID);
		
		// The inviting captain is recorded before this check, so it is set both when the invite is
		// declined at once because the party option is off and when the popup is shown.
		if(!m_OptionManager.GetDataOnoff(DataGather.Part))
		{
			m_NetWorkManager.C2SAccpetParty(false);
			return;
		}		
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None,PopButtonType.PopTypeTwoButton,PopupEnumList.PartyInvitePopup,inviteUserName,false);
	}
	
	//서버에서 상점 리스트 호출
	public void S2CStoreItemList(int storeType, List<SyncClient.AStoreItem> itemList)
	{
		m_GamePopupShopFunc.ShopItemList(storeType, itemList);
	}
	
	//서버에서 레벨업 호출
	public void S2CClientLevelUp()
	{
		// Only popups that are currently active are refreshed on level-up.
		if(m_GamePopupWayPoint.gameObject.activeSelf)
		{
			m_GamePopupWayPoint.SetPossibleQuestPosition();
		}
		if(m_GamePopupSkillFunc.gameObject.activeSelf)
		{
			m_GamePopupSkillFunc.SpellMyClientLevelUpCheck(m_NetWorkManager.m_MyClient);
		}
	}
	
	//서버에서 거래 시작
	public void S2CTradeStart(SyncClient.AClient _attacker, SyncClient.AClient _defender)
	{
		// If either side is missing, a system message is shown and no trade popup opens.
		if(_attacker==null || _defender==null)
		{
			m_UIManager.SystemMentClient(ClientLogType.Type_NotUser);
			return;
		}
		
		// The partner is whichever side is not the local client: if the local player is the
		// attacker, the defender becomes the trade user, and the reverse otherwise.
		if(JExtentionMethods.GetJHash(_attacker.m_UserCon.UUID) == JExtentionMethods.GetJHash(m_NetWorkManager.m_MyClient.m_UserCon.UUID))
		{
			m_GamePopupTradeFunc.SetTradeAcceptUser(_defender);
		}
		else
		{
			m_GamePopupTradeFunc.SetTradeAcceptUser(_attacker);			
		}
		// If the trade popup object cannot be found, the partner stays set but nothing opens.
		GameObject m_TradePopUp = GetPopupObject(PopupType.Popup_Trade);
		if(m_TradePopUp == null)
		{
			return;
		}
		OpenPopup(m_TradePopUp);
	}
	//서버에서 나의 거래를 승락한 유저 결과
	public void S2CTradeAccept(SyncClient.AClient _requestUser,string _inviteName, TradeAcceptType _onoff)
	{
		if(_requestUser == null)
		{
			return;
		}
		// An Off answer closes the popup only when it comes from the current partner object
		// (reference comparison) and the trade popup is open.
		if(_onoff==TradeAcceptType.Type_Off)
		{
			if(m_GamePopupTradeFunc.m_TradeUser==_requestUser)
			{
				if(m_GamePopupTradeFunc.gameObject.activeSelf)
				{
					ClosePopup();
				}
			}
		}
		else
		{
			// An On request that arrives while a trade is already open is answered with Off at
			// once.
			if(m_GamePopupTradeFunc.gameObject.activeSelf)
			{
				m_NetWorkManager.C2STradeAccept(_requestUser.m_UserCon.UUID,m_NetWorkManager.m_MyClient.m_UserCon.UUID,TradeAcceptType.Type_Off);
			}
			else
			{							
				// The requester is stored before the option check, so the automatic decline below
				// reads its UUID from m_TradeUser.
				m_GamePopupTradeFunc.SetTradeAcceptUser(_requestUser);
				if(!m_OptionManager.GetDataOnoff(DataGather.Trade))
				{
					m_NetWorkManager.C2STradeAccept(m_GamePopupTradeFunc.m_TradeUser.m_UserCon.UUID,m_NetWorkManager.m_MyClient.m_UserCon.UUID,TradeAcceptType.Type_Off);
					return;
				}
				m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None,PopButtonType.PopTypeTwoButton,PopupEnumList.TradeAccept,_inviteName,false);
			}
		}
	}	
	//서버에서 거래 아이템 변경
	public void S2CTradeItem(SyncClient.AClient _userClient,SyncClient.AClient _otherClient, TradeItemType _onoff,SyncClient.AItem _item)
	{
		// For the local player's own offer, the inventory also marks the item; changes on the
		// partner's side only update the trade panel.
		if(JExtentionMethods.GetJHash(_userClient.m_UserCon.UUID) == JExtentionMethods.GetJHash(m_NetWorkManager.m_MyClient.m_UserCon.UUID))
		{
			m_GamePopupTradeFunc.SetTradeItems(true,_onoff,_item);	
			m_InventoryFunc.TradeItemCheck(_item,_onoff);
		}
		else
		{
			m_GamePopupTradeFunc.SetTradeItems(false,_onoff,_item);
		}
	}
	//서버에서 거래 골드 변경
	public void S2CTradeGold(SyncClient.AClient _userClient,SyncClient.AClient _otherClient, SyncClient.JInt _gold)
	{
		// true puts the gold on the local player's side of the trade panel, false on the
		// partner's.
		if(JExtentionMethods.GetJHash(_userClient.m_UserCon.UUID) == JExtentionMethods.GetJHash(m_NetWorkManager.m_MyClient.m_UserCon.UUID))
		{
			m_GamePopupTradeFunc.SetTradeGold(true,_gold);		
		}
		else
		{
			m_GamePopupTradeFunc.SetTradeGold(false,_gold);	
		}
	}
	//서버에서 거래 준비 변경
	public void S2CTradeReady(SyncClient.AClient _userClient,SyncClient.AClient _otherClient,  TradeReadyType _onoff)
	{
		if(JExtentionMethods.GetJHash(_userClient.m_UserCon.UUID) == JExtentionMethods.GetJHash(m_NetWorkManager.m_MyClient.m_UserCon.UUID))
		{
			m_GamePopupTradeFunc.SetTradeReady(true,_onoff);
		}
		else
		{
			// If the partner drops out of ready while the local player is in the ready stage, the
			// local player also sends Off, so both sides leave the ready state; the partner's
			// state is then applied.
			if(m_GamePopupTradeFunc.m_MyStageType==TradeStageType.Type_Ready)
			{
				if(_onoff==TradeReadyType.Type_Off)
				{
					m_NetWorkManager.C2STradeReady(m_GamePopupTradeFunc.m_TradeUser.m_UserCon.UUID,TradeReadyType.Type_Off);
				}
			}					
			m_GamePopupTradeFunc.SetTradeReady(false,_onoff);
		}
		
	}
	//거래 끝 
	public void S2CTradeComplete()
	{
		// Closing happens only if the trade popup is open; the storage list of kind 2 is then
		// requested for the local UUID.
		if(m_GamePopupTradeFunc.gameObject.activeSelf)
		{
			ClosePopup();
			m_NetWorkManager.StorageList(2,m_NetWorkManager.m_MyClient.m_UserCon.UUID);					
		}
	}

	//거래완료 준비완료
	public void S2CTradeCompleteReady(SyncClient.Uuid userID,SyncClient.Uuid otherID)
	{
		// Both sides are looked up by UUID; only the first is compared, against the local client
		// and then against the current partner.
		SyncClient.AClient _userClient = m_NetWorkManager.GetAClientByUuid(userID, true, false);
		SyncClient.AClient _otherClient = m_NetWorkManager.GetAClientByUuid(otherID, true, false);

		// The local player's own ready flag is set to true; if the sender is the current partner,
		// the partner's flag is set instead, and any other sender is ignored.
		if(JExtentionMethods.GetJHash(_userClient.m_UserCon.UUID) == JExtentionMethods.GetJHash(m_NetWorkManager.m_MyClient.m_UserCon.UUID))
		{
			m_GamePopupTradeFunc.SetTradeCompleteReady(true);		
		}	
		else if(JExtentionMethods.GetJHash(m_GamePopupTradeFunc.m_TradeUser.m_UserCon.UUID) == JExtentionMethods.GetJHash(_userClient.m_UserCon.UUID))
		{
			m_GamePopupTradeFunc.SetTradeCompleteReady(false);					
		}
	}
	
	//서버에서 시스템 거래실패
	public void S2CTradeFail(SyncClient.Uuid userID,SyncClient.Uuid otherID)
	{
		SyncClient.AClient _userClient = m_NetWorkManager.GetAClientByUuid(userID, true, false);
		SyncClient.AClient _otherClient = m_NetWorkManager.GetAClientByUuid(otherID, true, false);
		// The popup closes if the local client is on either side; a side whose lookup returned
		// null is skipped.
		bool _isMyTrade = false;
		if(_userClient!=null)
		{
			if(JExtentionMethods.GetJHash(_userClient.m_UserCon.UUID) == JExtentionMethods.GetJHash(m_NetWorkManager.m_MyClient.m_UserCon.UUID))				
			{
				_isMyTrade = true;
			}
		}
		if(_otherClient!=null)
		{
			if(JExtentionMethods.GetJHash(_otherClient.m_UserCon.UUID) == JExtentionMethods.GetJHash(m_NetWorkManager.m_MyClient.m_UserCon.UUID))				
			{
				_isMyTrade = true;
			}
		}		
		if(_isMyTrade)
		{
			ClosePopup();
		}
	}

	//서버에서 유저 접속종료와 함께 거래취소
	public void S2CClientOutCheck(SyncClient.AClient _remoteUser)
	{
		// Only matters while the trade popup is open, and closes it only when the departing user
		// is the current partner.
		if(!m_GamePopupTradeFunc.gameObject.activeSelf)
			return;
		if(JExtentionMethods.GetJHash(m_GamePopupTradeFunc.m_TradeUser.m_UserCon.UUID) == JExtentionMethods.GetJHash(_remoteUser.m_UserCon.UUID))		
		{
			ClosePopup();
		}
	}
	
	//서버에서 친구목록을 요청한 유저에게 리턴해준 리스트
	public void S2CFriendMemberInfo(List<SyncClient.ASocial> _list)
	{
		if(m_GamePopupSocialFunc==null)
		{
			return;
		}
		
		// Friend, block and guild lists all go through MemberListData, told apart by the
		// SocialPopupType.
		m_GamePopupSocialFunc.MemberListData(SocialPopupType.Type_Friend,_list);			
	}
	
	//서버에서 차단목록을 요청한 유저에게 리턴해준 리스트
	public void S2CBlockMemberInfo(List<SyncClient.ASocial> _list)
	{
		if(m_GamePopupSocialFunc==null)
		{
			return;
		}
		
		m_GamePopupSocialFunc.MemberListData(SocialPopupType.Type_Block,_list);		
	}	
	
	//서버에서 친구 신청을 했을때 와 수락의 결과
	public void S2CInsertFriendMemberAccept(SyncClient.Uuid inviteUserID, string inviteName) 
	{
		if(m_GamePopupSocialFunc==null)
		{
			return;
		}	
		
		m_GamePopupSocialFunc.SetFriendInviteUser(inviteUserID,inviteName);
		// A friend invite always opens the confirmation, with no option toggle checked, unlike
		// party, trade, guild and couple invites.
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None,PopButtonType.PopTypeTwoButton,PopupEnumList.FriendInvite,inviteName,false);
	}	
	
	//서버에서 요청한 길드정보
	public void S2CGuildInfo(SyncClient.AGuildInfo guildInfo)
	{
		if(m_GamePopupSocialFunc==null)
		{
			return;
		}
		m_GamePopupSocialFunc.GuildInfoData(guildInfo);		
	}	
	
	//서버에서 한 길드의 멤버들 정보
	public void S2CGuildMemberInfo(List<SyncClient.ASocial> _list)
	{
		if(m_GamePopupSocialFunc==null)
		{
			return;
		}	
		
		// Nickname recolouring happens only in these three order states; the member list is still
		// passed on in any state.
		if(m_NetWorkManager.m_OrderType==ClientOrderType.Order_Game || m_NetWorkManager.m_OrderType==ClientOrderType.Order_GameServerConnect || m_NetWorkManager.m_OrderType==ClientOrderType.Order_GameServerReturnFromInstance)
		{		
			bool _checkTrue = false;				
			
			// Each visible client, keyed by its UUID hash, is searched for in the member list;
			// _checkTrue becomes true only when the client is newly tagged as guild in this pass.
			foreach (KeyValuePair<int, SyncClient.AClient> _Client in m_NetWorkManager.m_Tangibles)
			{
				_checkTrue = false;
				for(int i=0;i<_list.Count;i++)
				{
					if(_Client.Key==JExtentionMethods.GetJHash(_list[i].UUID))
					{
						// On a match that has no status UI or is already tagged Guild, the scan
						// goes on through the rest of the list instead of stopping, so the flag
						// stays false.
						if(_Client.Value.m_StatusUI==null)
						{
							continue;
						}
						if(_Client.Value.m_TargerType==UserTargerType.Targer_Guild)
						{
							continue;
						}
						
						// Guild members get a light-blue nickname, about (53, 213, 255) on a 0–255
						// scale, and are tagged Guild.
						_Client.Value.m_StatusUI.SetUserNickColor(new Color(0.207f,0.835f,1.0f));
						_Client.Value.m_TargerType = UserTargerType.Targer_Guild;
						_checkTrue = true;
						break;	
					}					
				}				
				// Any client tagged Guild that was not newly tagged in this pass is passed to
				// UserUICreate(true, ...).
				if(!_checkTrue)
				{
					if(_Client.Value.m_TargerType==UserTargerType.Targer_Guild)
					{
						m_UIManager.UserUICreate(true,_Client.Value);
					}
				}						
			}			
		}
		
		m_GamePopupSocialFunc.MemberListData(SocialPopupType.Type_Guild,_list);		
	}	

	//서버에서 나에대한 정보를 갱신해줄때
	public void S2CMySocial(SyncClient.ASocial _social)
	{
		if(m_GamePopupSocialFunc==null)
		{
			return;
		}	

		m_GamePopupSocialFunc.MySocialData(_social);		
	}	
	
	//서버에서 길드를 검색한 결과
	public void S2CFindGuildName(List<SyncClient.AResultSelectRow> _resultList)
	{
		if(m_GamePopupSocialFunc==null)
		{
			return;
		}	
		m_GamePopupSocialFunc.GuildSearchList(_resultList);
	}	
	
	//서버에서 길드 신청을 했을때 와 수락의 결과
	public void S2CInsertGuildMemberAccept(SyncClient.Uuid inviteUserID,string inviteGuildName, string inviteUserName) 
	{
		if(m_GamePopupSocialFunc==null)
		{
			return;
		}	
		m_GamePopupSocialFunc.SetGuildInviteUser(inviteUserID,inviteGuildName,inviteUserName);
		// When the invite option is off, the guild invite is declined at once with the details
		// just stored in the social popup.
		if(!m_OptionManager.GetDataOnoff(DataGather.Invite))
		{
			m_NetWorkManager.C2SInsertGuildMemberAccept(m_GamePopupSocialFunc.m_GuildInviteUser.m_UserCon.UUID,m_GamePopupSocialFunc.m_InviteGuildName,m_GamePopupSocialFunc.m_GuildInviteUser.m_UserCon.NAME,false);
			return;
		}
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None,PopButtonType.PopTypeTwoButton,PopupEnumList.GuildInvite,inviteUserName,false);
	}	
	
	//서버에서 요청한 길드정보
	public void S2CGuildInfoByIdx(SyncClient.AGuildSurfaceInfo _info)
	{
		if(m_GamePopupSocialFunc==null)
		{
			return;
		}
		
		m_GamePopupSocialFunc.SetFindGuildData(_info);		
	}	
	
	//서버에서 유저의 마을 창호등록으로 영입호칭 변경
	public void S2CClientNORMALTITLE(SyncClient.Uuid _userID, string _changedNormalTitle)
	{	
		
	}	
	
	//서버에서 룸메이트 신청을 했을때
	public void S2CCreateFamilyAccept(SyncClient.AClient _inviteUserUser, bool isAccept)
	{
		if(m_GamePopupSocialFunc==null)
		{
			return;
		}	
		m_GamePopupSocialFunc.SetFamilyInviteUser(_inviteUserUser);
		// The couple option decides between an automatic decline, using the stored inviting user's
		// UUID, and the confirmation popup.
		if(!m_OptionManager.GetDataOnoff(DataGather.Couple))
		{
			m_NetWorkManager.C2SCreateFamilyAccept(m_GamePopupSocialFunc.m_FamilyInviteUser.m_UserCon.UUID,false);
			return;
		}
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None,PopButtonType.PopTypeTwoButton,PopupEnumList.LoverInvite,_inviteUserUser.m_UserCon.NAME,false);		
	}
	
	//서버에서 내 또는 나의 부부정보 요청시 가져온 정보를 셋팅
	public void S2CFamilyInfo(SyncClient.AFamilyInfo _familyInfo)
	{
		if(m_GamePopupSocialFunc==null)
		{
			return;
		}	
		
		m_GamePopupSocialFunc.SetMyFamilyInfo(_familyInfo);		
	}	
	
	//서버에서 내 가문의 맴버를 요청했을때
	public void S2CFamilyMemberInfo(List<SyncClient.ASocial> memberList)
	{
		if(m_GamePopupSocialFunc==null)
		{
			return;
		}	
		
		m_GamePopupSocialFunc.SetMyFamilyMemberInfo(memberList);		
	}	
	
	//서버에서 부른사람에게 보내주야한는 수락
	public void S2CRecallAccept(SyncClient.Uuid _recallUserID)
	{
		if(m_GamePopupSocialFunc==null)
		{
			return;
		}			
		// Only the confirmation popup is opened here; the recall user ID is not stored.
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None,PopButtonType.PopTypeTwoButton,PopupEnumList.LoverRecall,string.Empty,false);
	}
	
	//서버에서 마을토벌 요청
	public void S2CSubjugationList(List<SyncClient.ASubjugation> subjugationList)
	{
		// An empty list returns before the popup check, so an existing subjugation list is left as
		// it is.
		if(subjugationList.Count==0)
		{
			return;
		}		
		if(m_GamePopupSubjugationFunc == null)
		{
			return;
		}
		
		m_GamePopupSubjugationFunc.CreateSubjugationList(subjugationList);
	}
	
	//서버에서 랭킹 요청
	public void S2CLeaderBoardList(int _leaderBoardType, int _boardPage, int _myRanking, List<SyncClient.ALeaderBoard> _leaderBoardList)
	{
		if(m_GamePopupRank==null)
		{
			return;
		}	
		m_GamePopupRank.RankPopupData(_leaderBoardType, _boardPage, _myRanking, _leaderBoardList);
	}
	//서버에서 부활 수락 팝업 요청
	public void S2CReviveAccept(SyncClient.AClient _client)
	{
		if(_client == null)
		{
			return;
		}
	
		// The reviving client is kept in m_DoReviveClient while the confirmation popup is open.
		m_DoReviveClient = _client;
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None,PopButtonType.PopTypeTwoButton,PopupEnumList.ReviveAccept,_client.m_UserCon.NAME,false);
	}					

	//모션리스트 on off 버튼세팅
	public void SetMotionButton()
	{
		// Flips the motion list to the opposite of its current visibility.
		if(m_MotionList.activeSelf)
		{
			MotionButtonOnoff(false);
		}
		else
		{
			MotionButtonOnoff(true);
		}
		
	}
	
	//모션리스트 on off 버튼세팅
	public void MotionButtonOnoff(bool _isTrue)
	{
		if(_isTrue)
		{
			m_MotionList.SetActive(true);
			// Showing the list also refreshes the keyboard setting through the UI manager.
			m_UIManager.SetKeyboardSetting();
		}
		else
		{
			m_MotionList.SetActive(false);
			// Hiding the list brings back the potion button, except when the local client's STANCE
			// equals 3; showing the list leaves that button unchanged.
			if(m_NetWorkManager.m_MyClient!=null)
			{
				if(m_NetWorkManager.m_MyClient.m_UserCon.STANCE!=3)
				{
					m_PotionButton.SetActive(true);
				}
			}
		}
	}	
	
	//부활실패 팝업
	public void SetRyugenReviveError()
	{
		m_IdentifyPopupFunc.SetPopUpdate(StorageType.StorageType_None,PopButtonType.PopTypeTwoButton,PopupEnumList.RyugenBuy,string.Empty,false);
	}
	
	/// <summary>
	/// Clears item selection across the UI: the inventory resets itself when it is open, and
	/// otherwise the item-info, identify and scroll popups are hidden directly; then quest,
	/// separate and per-popup resets follow.
	/// </summary>
	public void TypeToItemInit()
	{
		if(m_InventoryFunc.gameObject.activeSelf)
		{
			m_InventoryFunc.InventoryInfoInit();
		}
		else
		{
			if(m_ItemInfoPopup.gameObject.activeSelf)
			{
				m_ItemInfoPopup.gameObject.SetActive(false);
			}
			if(m_IdentiFiedPopup.gameObject.activeSelf)
			{
				m_IdentiFiedPopup.gameObject.SetActive(false);
			}
			if(m_MasicScrollPopup.gameObject.activeSelf)
			{
				m_MasicScrollPopup.gameObject.SetActive(false);
			}
		}
		
		
		if(m_QuestManager.m_TalkMainUI.activeSelf)
		{
			m_QuestManager.RewardItemClickInit();
		}			
		
		SeparatePopupClose();
		
		// With no open popup, only the shared resets above take place.
		if(m_OpenPopup==null)
		{
			return;
		}
		// The open popup's type decides which reset runs; fishing has none, and the post popup
		// reloads through PostData(true).
		GamePopupType _popupType = m_OpenPopup.GetComponent<GamePopupType>();			
		switch(_popupType.m_ThisPopup)
		{
		case PopupType.Popup_CharState:
			m_GamePopupStateFunc.InventoryInfoInit();
			break;
		case PopupType.Popup_shop:
			m_GamePopupShopFunc.ShopItemListClickInit();
			break;
		case PopupType.PopupTargetStatus:
			m_GamePopupTargerStats.SetTargerItemClickInit();
			break;
		case PopupType.Popup_Fishing:
			break;
		case PopupType.Popup_Quest:
			m_GamePopupQuestFunc.RewardItemClickInit();
			break;
		case PopupType.Popup_Social:
			m_GamePopupSocialFunc.SetListUserClickInit();
			break;
		case PopupType.PopupPost:
			m_GamePopupPostFunc.PostData(true);
			break;
		}
	}

	public void InventoryItemClick(GameObject _object)
	{	
		if(m_InventoryFunc==null)
		{
			return;
		}
		// The reset runs before the clicked item is read, so the old selection is cleared even if
		// this click is rejected later.
		TypeToItemInit();
		GameItemInfo _info = _object.GetComponent<GameItemInfo>();
		
		if(_info==null)
		{
			return;
		}
		
		
		// If the inventory rejects the click, the state, post and make popups are left unchanged.
		if(!m_InventoryFunc.InventoryItemClick(_info))
		{
			return;
		}	

		// With the state popup open, its stat panel is hidden and the item is shown in its place.
		if(m_GamePopupStateFunc.gameObject.activeSelf)
		{
			if(m_GamePopupStateFunc.m_MyStatPopup.activeSelf)
			{
				m_GamePopupStateFunc.m_MyStatPopup.SetActive(false);
			}
			m_GamePopupStateFunc.UseItemView(_info.m_MyData, _info.m_IsUse);
		}

		if(m_GamePopupPostFunc.gameObject.activeSelf)
		{
			m_GamePopupPostFunc.PostData(false);
		}	
		
		if(m_GamePopupMakeFunc.gameObject.activeSelf)
		{
			m_GamePopupMakeFunc.CenterPopupOnoff(false);
		}
	}
	
	public void PopupEquipItemClick(GameObject _object)
	{
		if(m_GamePopupStateFunc==null)
		{
			return;
		}
		TypeToItemInit();
		// Only the first active popup, checked in this order (state, target stats, social),
		// handles the click.
		if(m_GamePopupStateFunc.gameObject.activeSelf)
		{
			if(m_GamePopupStateFunc.UseItemClick(_object,InventoryOpenPos.Open_StatsPopup))
			{
				if(m_GamePopupStateFunc.m_MyStatPopup.activeSelf)
				{
					m_GamePopupStateFunc.m_MyStatPopup.SetActive(false);
				}
			}
		}
		else if(m_GamePopupTargerStats.gameObject.activeSelf)
		{
			m_GamePopupStateFunc.UseItemClick(_object,InventoryOpenPos.Open_TargerStats);
		}
		else if(m_GamePopupSocialFunc.gameObject.activeSelf)
		{
			// In the social popup, the user-info panel closes only when UseItemClick accepts the
			// click.
			if(m_GamePopupStateFunc.UseItemClick(_object,InventoryOpenPos.Open_SocialUserStatus))
			{
				m_GamePopupSocialFunc.UserInfoFuncOnOff(false);
			}
		}
	}	
	
	public void PopupSacredItemClick(GameObject _object)
	{
		if(m_GamePopupStateFunc==null)
		{
			return;
		}
		TypeToItemInit();
		// Sacred items always open in the stats-popup position, whichever popup is showing.
		m_GamePopupStateFunc.UseItemClick(_object,InventoryOpenPos.Open_StatsPopup);
	}
	

	public void IllustratedBookClick(GameObject _object)
	{
		if(m_GamePopupStateFunc==null)
		{
			return;
		}


		TypeToItemInit();
		GameIllustratedBookItem _bookItem = _object.GetComponent<GameIllustratedBookItem>();
		if(_bookItem==null)
		{
			return;
		}
		// An unregistered book entry shows a system message and opens nothing.
		if(!_bookItem.m_IsActivateBook)
		{
			m_UIManager.SystemMentClient(ClientLogType.Type_RegisterYourBook);
			return;
		}		
		if(m_GamePopupStateFunc.m_MyStatPopup.activeSelf)
		{
			m_GamePopupStateFunc.m_MyStatPopup.SetActive(false);
		}			
		//삽화정보에서 이 도감으로 체워든은 itemidx를 가져옴

		int _iditemIdx = _bookItem.m_ItemBookInfo.ModelIdx;
		// Mount and pet entries share m_MountData under offset keys: a mount with ModelIdx 15 is
		// looked up as 1000015 and a pet as 2000015, and the row's m_ModelIdx then replaces the
		// index.
		if(_bookItem.m_BookType==IllustratedBookType.IllustratedBookType_Mount)
		{
			DB_MountData _mountTable = null;
			if(!m_NetWorkManager.m_GameData.m_MountData.TryGetValue((_iditemIdx+1000000),out _mountTable))
			{
				return;
			}
			_iditemIdx = _mountTable.m_ModelIdx;
		}
		else if(_bookItem.m_BookType==IllustratedBookType.IllustratedBookType_Pet)
		{
			DB_MountData _mountTable = null;
			if(!m_NetWorkManager.m_GameData.m_MountData.TryGetValue((_iditemIdx+2000000),out _mountTable))
			{
				return;
			}
			_iditemIdx = _mountTable.m_ModelIdx;
		}
		
		DB_ModelData _model = null;
		// If any lookup fails, the method returns silently and the book item is not marked as
		// clicked.
		if(!m_NetWorkManager.m_GameData.m_ModelNameData.TryGetValue(_iditemIdx, out _model))
		{
			return;
		}

		// The avatar is filled in first, then its object is shown, and only after that is the book
		// item marked as clicked.
		m_IllustratedBookAvatarFunc.AvatarData(_bookItem,_model);
		m_IllustratedBookAvatarFunc.m_IllustratedBookObject.SetActive(true);
		_bookItem.SetItemClickOnOff(true);
	}
}
