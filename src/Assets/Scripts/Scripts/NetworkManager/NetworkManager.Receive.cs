/*
 * Registers the handlers that turn login-server (L2C) and game-server (S2C) messages into client
 * state and UI calls. Each handler is a lambda assigned to a stub field, and every one returns
 * true. Most look up the sender's AClient by Uuid, update its m_UserCon or transform, and forward
 * to the popup, UI, party, quest, chat or effect manager after a null check. Other characters live
 * in m_Tangibles, keyed by GetJHash, with m_MyClient held separately. m_OrderType records where
 * the join, reconnect and instance-entry flow stands.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Nettention.Proud;
using SyncClient;
using UnityEngine;

// 통신 매니저 : 서버에서 받은 메시지 (L2C, S2C) 를 처리할 곳으로 보낸다
public partial class NetworkManager
{
	// 받은 유저의 클라이언트 (내 캐릭터 포함)
	private AClient GetClient(Uuid _userID)
	{
		// Passes true, false to GetAClientByUuid. S2CClientOut calls it directly with false,
		// false, and the chat, battle and loot handlers use true, true.
		return GetAClientByUuid(_userID, true, false);
	}

	//==========================================================
	//	로그인 서버 (L2C)
	//==========================================================
	private void SetLoginPacketWorkFunc()
	{
		// The log type, index and text go to UIManager.SystemMent unchanged; without a UIManager
		// the note is dropped.
		m_L2CStub.L2CLogMessage = (HostID remote, RmiContext rmiContext, int logType, int logIdx, string message) =>
		{
			if (m_UIManager != null)
			{
				m_UIManager.SystemMent(logType, logIdx, message);
			}
			return true;
		};

		m_L2CStub.L2CServerList = (HostID remote, RmiContext rmiContext, List<AServerChoiceInfo> serverList) =>
		{
			// LoadingEnd runs before the screen check, so the loading screen closes even when no
			// server-list screen is attached.
			LoadingEnd();
			if (m_ServerListFunc != null)
			{
				ScreenChange(m_ServerListFunc.gameObject);
				m_ServerListFunc.SetServerList(serverList);
			}
			return true;
		};

		m_L2CStub.L2CCharacterList = (HostID remote, RmiContext rmiContext, int LastestCharacterIdx, List<ACharacterChoiceInfo> characterList) =>
		{
			// Reaching the character list ends a create or connect-wait flow, so only those two
			// states reset to None; any other state, Order_Logout included, is kept.
			if (m_OrderType == ClientOrderType.Order_CharacterCreate || m_OrderType == ClientOrderType.Order_ConnectWaitting)
			{
				m_OrderType = ClientOrderType.None;
			}
			LoadingEnd();
			if (m_CharacterListFunc != null)
			{
				ScreenChange(m_CharacterListFunc.gameObject);
				m_CharacterListFunc.SetCharacterList(characterList, LastestCharacterIdx);
			}
			return true;
		};

		m_L2CStub.L2CCharacterJoinAddr = (HostID remote, RmiContext rmiContext, string serverIP, int serverPort, string sessionKey, int dbCacheIdx, long roomIdx) =>
		{
			// the wait was cancelled (GameConnectWaittingCancel): back at the character list, no join
			if (m_OrderType == ClientOrderType.Order_Logout)
			{
				return true;
			}
			// The address, session key, cache index and room index are stored on fields first,
			// because GameServerConnect is called just below with no arguments.
			m_GameServerIP = serverIP;
			m_GameServerPort = serverPort;
			m_SessionKey = sessionKey;
			m_DBCacheIdx = dbCacheIdx;
			m_RoomIdx = roomIdx;
			// Keeps Order_GameServerReturnFromInstance if it is already set, as
			// GameServerReconnect leaves it; every other state becomes Order_GameServerConnect.
			if (m_OrderType != ClientOrderType.Order_GameServerReturnFromInstance)
			{
				m_OrderType = ClientOrderType.Order_GameServerConnect;
			}
			GameServerConnect();
			return true;
		};

		m_L2CStub.L2CClientVersionURL = (HostID remote, RmiContext rmiContext, string urlPath) =>
		{
			// Shows the new-version notice and opens the server-given URL with
			// Application.OpenURL; the handler itself changes no connection state.
			SystemMent("&1새 버전이 있습니다&&2A new version is available&");
			Application.OpenURL(urlPath);
			return true;
		};
	}

	//==========================================================
	//	게임 서버 (S2C)
	//==========================================================
	private void SetGamePacketWorkFunc()
	{
		// Splits S2C registration into five topic groups. A handler whose group never runs leaves
		// its stub field unset.
		SetCharacterPacketWorkFunc();
		SetBattlePacketWorkFunc();
		SetItemPacketWorkFunc();
		SetRoomPacketWorkFunc();
		SetSocialPacketWorkFunc();
	}

	// 내 캐릭터 입장
	private void MyClientIn(AUserConstructor _userCon, JRect _userRect, JVector3 _userRot, JVector3 _userSca)
	{
		// Reuses CharacterManager's m_MyClient object when there is one, so the fields below
		// overwrite its state one by one instead of replacing the object. Without a
		// CharacterManager a fresh AClient is made.
		m_MyClient = m_CharManager != null ? m_CharManager.m_MyClient : new AClient();
		m_MyClient.m_UserCon = _userCon;
		// Clears the same m_Out flag that S2CClientOut sets and ClientIn clears for other clients.
		m_MyClient.m_Out = false;
		m_MyClient.m_Position = _userRect.GetVector3().GetUVector3();
		m_MyClient.m_Direction = _userRot.GetUVector3();
		m_MyClient.SetTargetScale(_userSca.GetUVector3());
		// The run speed from the constructor becomes the base speed; S2CChangeMoveSpeed later
		// resets it in the same way.
		m_MyClient.m_StandardSpeed = _userCon.RUNSPEED.GetFloat();
		SetSpellAnimation(m_MyClient);
		// true makes MyExpRefresh refresh the level first and then the experience bar.
		MyExpRefresh(true);

		// 들어온 캐릭터의 돈, 루비, 류겐 (MyClientCoin 은 더한다 : 인던을 오가도 한 번만) 과 상태창
		if (m_PopupManager != null)
		{
			// One chained assignment sets ruby, ryugen and money to 0 before MyClientCoin runs.
			m_PopupManager.m_MyMoneyCount = m_PopupManager.m_MyRubyCount = m_PopupManager.m_MyRyugenCount = 0;
			m_PopupManager.MyClientCoin(_userCon);
			m_PopupManager.MyStatusPopupUpdate(_userCon);
		}

		ScreenChange(null);

		// The saved camera sight is applied only when an OptionManager is present; the
		// character-select coroutine starts either way.
		if (m_CharManager != null)
		{
			// 저장된 시점 (나갈 때 ClearCurrentPlayData 처럼)
			if (m_OptionManager != null)
				m_CharManager.Switch3DNQuater(m_OptionManager.m_CameraSight);
			// The coroutine runs on this NetworkManager, so it stops if this GameObject is
			// deactivated or destroyed.
			StartCoroutine(m_CharManager.MyCharacterSelect());
		}
	}

	// 다음 레벨까지의 경험치(레벨이 바뀌면)와 경험치 막대
	private void MyExpRefresh(bool _level)
	{
		// Returns silently without a CharacterManager.
		if (m_CharManager == null)
			return;
		// Reads m_MyClient.m_UserCon, so m_MyClient must be set when _level is true. Experience
		// gains pass false and only refresh the bar.
		if (_level)
			m_CharManager.LevelRefresh((int)m_MyClient.m_UserCon.LEVEL.GetLeftValue());
		m_CharManager.EXPRefresh();
	}

	// 다른 유저, NPC, 몬스터 입장
	private void ClientIn(AUserConstructor _userCon, JRect _userRect, JVector3 _userRot, JVector3 _userSca)
	{
		// My own Uuid is ignored here; my character enters only through S2CMyClientIn.
		if (CheckMyClientByUuid(_userCon.UUID))
			return;

		// m_Tangibles is keyed by the int from GetJHash, not by the Uuid itself.
		int hash = _userCon.UUID.GetJHash();
		AClient client;
		// A new AClient is made when the hash is absent or the stored client was marked out, and
		// an out client's model and UI are destroyed first. For example, a monster that left
		// (m_Out true) and comes back gets a fresh AClient. A client still present is updated in
		// place.
		if (!m_Tangibles.TryGetValue(hash, out client) || client.m_Out)
		{
			if (client != null)
			{
				DestroyModelNUI(client);
			}
			client = new AClient();
			m_Tangibles[hash] = client;
		}

		// The server's constructor replaces the stored one whole, so every m_UserCon field takes
		// the new values.
		client.m_UserCon = _userCon;
		client.m_Out = false;
		// Anything not piloted by a user (PILOT other than 1, Pilot_User) takes m_NPCIdx from
		// Uuid.Data1 cast to int.
		if (_userCon.PILOT != 1)
		{
			client.m_NPCIdx = (int)_userCon.UUID.Data1;
		}
		client.m_Position = _userRect.GetVector3().GetUVector3();
		client.m_Direction = _userRot.GetUVector3();
		client.SetTargetScale(_userSca.GetUVector3());
		client.m_StandardSpeed = _userCon.RUNSPEED.GetFloat();
		SetSpellAnimation(client);
	}

	private void SetCharacterPacketWorkFunc()
	{
		m_S2CStub.S2CMyClientIn = (HostID remote, RmiContext rmiContext, AUserConstructor userCon, JRect userRect, JVector3 userRot, JVector3 userSca) =>
		{
			MyClientIn(userCon, userRect, userRot, userSca);
			return true;
		};

		m_S2CStub.S2CClientIn = (HostID remote, RmiContext rmiContext, AUserConstructor userCon, JRect userRect, JVector3 userRot, JVector3 userSca) =>
		{
			ClientIn(userCon, userRect, userRot, userSca);
			return true;
		};

		m_S2CStub.S2CClientMove = (HostID remote, RmiContext rmiContext, Uuid userID, int userMoveStatus, JVector3 userPos, JVector3 userRot) =>
		{
			// Server echoes of my own movement are skipped; only other clients follow server
			// positions here.
			if (CheckMyClientByUuid(userID))
				return true;
			AClient client = GetClient(userID);
			if (client != null)
			{
				// SwitchingSpeed runs before MOVESTATUS is stored, so at that point the client
				// still holds the previous status.
				if (m_CharManager != null)
					m_CharManager.SwitchingSpeed(client, (MoveStatus)userMoveStatus);
				client.m_UserCon.MOVESTATUS = userMoveStatus;
				client.SetTransform(userMoveStatus, userPos.GetUVector3(), userRot.GetUVector3());
			}
			return true;
		};

		m_S2CStub.S2CClientOut = (HostID remote, RmiContext rmiContext, Uuid userID) =>
		{
			// Uses false, false and only flags the client; the entry stays in m_Tangibles until
			// ClientIn replaces it or WorldClear empties the dictionary.
			AClient client = GetAClientByUuid(userID, false, false);
			if (client != null)
			{
				// The popup is told about the leaver after the flag is set.
				client.m_Out = true;
				if (m_PopupManager != null)
				{
					m_PopupManager.S2CClientOutCheck(client);
				}
			}
			return true;
		};

		m_S2CStub.S2CClientJump = (HostID remote, RmiContext rmiContext, Uuid userID) =>
		{
			// My own jump echoes are ignored, as with movement.
			if (CheckMyClientByUuid(userID))
				return true;
			AClient client = GetClient(userID);
			if (client != null)
				client.Jump();
			return true;
		};

		m_S2CStub.S2CClientFly = (HostID remote, RmiContext rmiContext, Uuid userID, bool isFly, int mountIndex) =>
		{
			AClient client = GetClient(userID);
			if (client != null)
			{
				// There is no own-Uuid check here, unlike move and jump. FLY becomes 1 or 0, the
				// mount index is stored, and the send flag is cleared before SetFly runs.
				client.m_UserCon.FLY = isFly ? 1 : 0;
				client.m_UserCon.Mount = mountIndex;
				client.m_IsFlyPacketSend = false;
				client.SetFly(isFly);
			}
			return true;
		};

		m_S2CStub.S2CForceMovePosition = (HostID remote, RmiContext rmiContext, Uuid userID, JVector3 forcePos) =>
		{
			AClient client = GetClient(userID);
			if (client != null)
				client.ForceMove(forcePos.GetUVector3());
			return true;
		};

		// Revive, character revive and reborn all go through ClientRevive with the same arguments.
		m_S2CStub.S2CClientRevive = (HostID remote, RmiContext rmiContext, AUserConstructor userCon, JVector3 userPos, JVector3 userRot) =>
		{
			ClientRevive(userCon, userPos, userRot);
			return true;
		};

		m_S2CStub.S2CCharRevive = (HostID remote, RmiContext rmiContext, AUserConstructor reviveCon, JVector3 userPos, JVector3 userRot) =>
		{
			ClientRevive(reviveCon, userPos, userRot);
			return true;
		};

		m_S2CStub.S2CReborn = (HostID remote, RmiContext rmiContext, AUserConstructor userCon, JVector3 userPos, JVector3 userRot) =>
		{
			ClientRevive(userCon, userPos, userRot);
			return true;
		};

		m_S2CStub.S2CSkillList = (HostID remote, RmiContext rmiContext, Uuid userID, JInt globalCooldown, List<ASpellSlot> skillList1, List<ASpellSlot> skillList2, List<ASpellSlot> skillList3, List<ASpellSlot> skillList4, int stanceType) =>
		{
			// My character is resolved explicitly through CheckMyClientByUuid; anyone else goes
			// through GetClient.
			AClient client = CheckMyClientByUuid(userID) ? m_MyClient : GetClient(userID);
			if (client != null)
			{
				client.m_SkillList1 = skillList1;
				client.m_SkillList2 = skillList2;
				client.m_SkillList3 = skillList3;
				client.m_SkillList4 = skillList4;
				// The four lists replace the previous ones, and the stance is stored as a byte.
				// Only my character's skill UI is rebuilt.
				client.m_UserCon.STANCE = (byte)stanceType;
				if (client == m_MyClient && m_UIManager != null)
					m_UIManager.SkillUISetting(client);
			}
			return true;
		};

		m_S2CStub.S2CChangeStance = (HostID remote, RmiContext rmiContext, Uuid userID, int changedStance) =>
		{
			AClient client = GetClient(userID);
			if (client == null)
				return true;

			// STANCE is stored before StanceShif, so the client already holds the new stance when
			// the shift runs.
			client.m_UserCon.STANCE = (byte)changedStance;
			client.StanceShif((StanceType)changedStance);
			if (client == m_MyClient && m_PopupManager != null)
			{
				m_PopupManager.R_S2CChangeStance((StanceType)changedStance);
				m_UIManager.CurrentStanceName();
				m_UIManager.SkillUISetting(client);
			}
			return true;
		};

		m_S2CStub.S2CBattleStance = (HostID remote, RmiContext rmiContext, Uuid userID, int battleStance) =>
		{
			// A non-zero battleStance turns the status UI on, and zero turns it off.
			AClient client = GetClient(userID);
			if (client != null)
				client.StatusUIOnOff(battleStance != 0);
			// 내 전투 시작과 끝 : 파티 피해량, DPS 를 잰다
			if (client != null && client == m_MyClient && m_PartyManager != null)
				m_PartyManager.SetBattleStance(battleStance != 0);
			return true;
		};

		// 악기 연주 : 보낸 캐릭터에서 그 음의 소리 (INSTRUMENT_SOUND : 악기 * 10000 + 옥타브 * 100 + 음)
		m_S2CStub.S2CMusicality = (HostID remote, RmiContext rmiContext, Uuid userID, int instrumentType, int octave, int scale, bool onoff) =>
		{
			AClient client = GetClient(userID);
			string sound;
			// The key packs the three numbers: instrument 2, octave 4 and scale 7 give 2*10000 +
			// 4*100 + 7 = 20407. Only note-on messages (onoff true) play, and a key missing from
			// m_InstrumentSoundName plays nothing.
			if (client != null && onoff && m_GameData.m_InstrumentSoundName.TryGetValue(instrumentType * 10000 + octave * 100 + scale, out sound))
				client.PlayMusic(sound);
			return true;
		};

		m_S2CStub.S2CChangeWeaponStance = (HostID remote, RmiContext rmiContext, Uuid userID, int weaponStance) =>
		{
			AClient client = GetClient(userID);
			if (client != null)
				client.m_UserCon.WEAPONSTANCE = weaponStance;
			return true;
		};

		m_S2CStub.S2CChangeMoveSpeed = (HostID remote, RmiContext rmiContext, Uuid userID, JInt walkSpeed, JInt runSpeed, JInt flySpeed) =>
		{
			AClient client = GetClient(userID);
			if (client != null)
			{
				client.m_UserCon.WALKSPEED = walkSpeed;
				client.m_UserCon.RUNSPEED = runSpeed;
				client.m_UserCon.FLYSPEED = flySpeed;
				// The new run speed also becomes m_StandardSpeed, the same way ClientIn sets it on
				// entry.
				client.m_StandardSpeed = runSpeed.GetFloat();
			}
			return true;
		};

		// The costume list replaces m_ChangeEquips as a whole.
		m_S2CStub.S2CCostumeAppearence = (HostID remote, RmiContext rmiContext, Uuid userID, List<ACostumeItem> costumeList) =>
		{
			AClient client = GetClient(userID);
			if (client != null)
				client.m_ChangeEquips = costumeList;
			return true;
		};

		m_S2CStub.S2CChangeSummonFriends = (HostID remote, RmiContext rmiContext, Uuid userID, ASummonFriends friends) =>
		{
			AClient client = GetClient(userID);
			if (client != null)
			{
				client.m_UserCon.Mount = friends.Mount;
				client.m_UserCon.Pet = friends.Pet;
			}
			return true;
		};

		m_S2CStub.S2CEmotion = (HostID remote, RmiContext rmiContext, Uuid userID, int type) =>
		{
			// GetClient's result is passed as is, so an unknown Uuid reaches MoveAction as null.
			if (m_CharManager != null)
				m_CharManager.MoveAction(GetClient(userID), (EmotionType)type);
			return true;
		};

		m_S2CStub.S2CClientMODELIDX = (HostID remote, RmiContext rmiContext, Uuid userID, int modelIdx) =>
		{
			AClient client = GetClient(userID);
			if (client != null)
				client.m_UserCon.MODELIDX = modelIdx;
			return true;
		};

		m_S2CStub.S2CClientScale = (HostID remote, RmiContext rmiContext, Uuid userID, JVector3 scale) =>
		{
			AClient client = GetClient(userID);
			if (client != null)
				client.SetTargetScale(scale.GetUVector3());
			return true;
		};

		m_S2CStub.S2CClientNORMALTITLE = (HostID remote, RmiContext rmiContext, Uuid userID, string changedNormalTitle) =>
		{
			AClient client = GetClient(userID);
			if (client != null)
				client.m_UserCon.NORMALTITLE = changedNormalTitle;
			// The popup is told even when no client is loaded, so title changes still reach it for
			// users who are not in view.
			if (m_PopupManager != null)
				m_PopupManager.S2CClientNORMALTITLE(userID, changedNormalTitle);
			return true;
		};

		m_S2CStub.S2CChangeStatus = (HostID remote, RmiContext rmiContext, Uuid userID, int characterStatus) =>
		{
			AClient client = GetClient(userID);
			if (client != null)
				client.m_UserCon.CSTATUS = characterStatus;
			return true;
		};

		m_S2CStub.S2CMoveWayPoint = (HostID remote, RmiContext rmiContext, Uuid userID, int wayPointIdx, JVector3 userPos, JVector3 userRot) =>
		{
			AClient client = GetClient(userID);
			// wayPointIdx is not used; the sent position and rotation are applied through
			// ForceMove with true.
			if (client != null)
				client.ForceMove(userPos.GetUVector3(), userRot.GetUVector3(), true);
			return true;
		};

		// The index is stored as a WayPointType by plain cast.
		m_S2CStub.S2CSetReturnPointIdx = (HostID remote, RmiContext rmiContext, Uuid userID, int returnPointIdx) =>
		{
			AClient client = GetClient(userID);
			if (client != null)
				client.m_ReturnPointType = (WayPointType)returnPointIdx;
			return true;
		};

		m_S2CStub.S2CClientTargetOn = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid targetID) =>
		{
			AClient client = GetClient(userID);
			// My own target is not changed here; it changes only through SetTarget and
			// DischargedTarget in the force-target handlers.
			if (client != null && client != m_MyClient)
			{
				// m_Target can be null when the target is not loaded, while m_TargetUuid still
				// keeps the id.
				client.m_Target = GetClient(targetID);
				client.m_TargetUuid = targetID;
			}
			return true;
		};

		m_S2CStub.S2CClientTargetOff = (HostID remote, RmiContext rmiContext, Uuid userID) =>
		{
			AClient client = GetClient(userID);
			if (client != null && client != m_MyClient)
			{
				client.m_Target = null;
				client.m_TargetUuid = null;
			}
			return true;
		};

		m_S2CStub.S2CForceTargetStart = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid targetID) =>
		{
			// Forced targets apply only when the message is about my character; those for other
			// clients are ignored.
			if (CheckMyClientByUuid(userID))
				SetTarget(GetClient(targetID));
			return true;
		};

		m_S2CStub.S2CForceTargetEnd = (HostID remote, RmiContext rmiContext, Uuid userID) =>
		{
			if (CheckMyClientByUuid(userID))
				DischargedTarget();
			return true;
		};

		m_S2CStub.S2CNowServerTime = (HostID remote, RmiContext rmiContext, double nowServerTime) =>
		{
			m_ServerTime = nowServerTime;
			// the characters' last frame times (CharacterManager's clock is JTimer's) step with the clock, so the next frame
			// is a frame long, not the step: my character would stand still after a step back, or jump through the ground
			double step = JTimer.SetServerTime(nowServerTime);
			// The list copies m_Tangibles' values and appends m_MyClient, so my character, which
			// ClientIn never adds, is shifted too. Null entries, including a missing m_MyClient,
			// are skipped.
			foreach (AClient client in new List<AClient>(m_Tangibles.Values) { m_MyClient })
			{
				if (client == null)
					continue;
				client.m_LastMoveTime += step;
				client.m_LastestCharmingTime += step;
				client.m_LastPetCharmTime += step;
			}
			return true;
		};

		m_S2CStub.S2CSendServerInfo = (HostID remote, RmiContext rmiContext, string ip, int port, int serverKind) =>
		{
			m_MessageServerIP = ip;
			// The port is narrowed to ushort before the chat manager's connect coroutine starts on
			// this component.
			m_MessageServerPort = (ushort)port;
			if (m_ChatManager != null)
			{
				StartCoroutine(m_ChatManager.SetMessageServerConnectInfo());
			}
			return true;
		};

		m_S2CStub.S2CReconnection = (HostID remote, RmiContext rmiContext, int reconnectionType) =>
		{
			// reconnectionType is not used; every reconnection takes the same path.
			GameServerReconnect();
			return true;
		};

		m_S2CStub.S2CSendTicket = (HostID remote, RmiContext rmiContext, long ticketID) =>
		{
			m_TicketID = ticketID;
			return true;
		};

		m_S2CStub.S2CLogMessage = (HostID remote, RmiContext rmiContext, Uuid userID, int logType, int logIdx, string logMessage) =>
		{
			if (m_UIManager != null)
				m_UIManager.SystemMent(logType, logIdx, logMessage);
			// The popup receives the same log as LogType and ItemUpgradeResult casts, after the UI
			// has shown it.
			if (m_PopupManager != null)
				m_PopupManager.R_S2CLogMessage((LogType)logType, (ItemUpgradeResult)logIdx);
			return true;
		};

		// This string variant goes only to the chat log, never to SystemMent.
		m_S2CStub.S2CLogMessageString = (HostID remote, RmiContext rmiContext, Uuid userID, int logType, int logIdx, string logMessage) =>
		{
			if (m_ChatManager != null)
				m_ChatManager.ChatLog(logType, logMessage);
			return true;
		};

		m_S2CStub.S2CChatMessage = (HostID remote, RmiContext rmiContext, int chatKind, Uuid sendUuid, string message, List<AItem> addItem) =>
		{
			// The sender is looked up with true, true. An unknown sender gives an empty name
			// rather than null.
			AClient sender = GetAClientByUuid(sendUuid, true, true);
			string sendName = (sender != null && sender.m_UserCon != null) ? sender.m_UserCon.NAME : string.Empty;
			if (m_ChatManager != null)
				m_ChatManager.M2CChatMessage(chatKind, sendUuid, sendName, message, addItem, ChattingTextType.Type_Text);
			return true;
		};
	}

	/// <summary>
	/// Unknown Uuids are ignored. Otherwise m_UserCon is replaced, the position is snapped with
	/// ForceMove, and then the status is refreshed from the new constructor.
	/// </summary>
	private void ClientRevive(AUserConstructor _userCon, JVector3 _userPos, JVector3 _userRot)
	{
		AClient client = GetClient(_userCon.UUID);
		if (client == null)
			return;
		client.m_UserCon = _userCon;
		client.ForceMove(_userPos.GetUVector3(), _userRot.GetUVector3(), true);
		client.SetStatusUpdate(_userCon);

		// 내 캐릭터가 살아났다 : 부활 팝업을 닫고 조작을 돌려준다
		if (client == m_MyClient && client.Live != CharacterStatus.CharacterStatus_Dead)
		{
			// This runs only when my character no longer reads as dead; a revive message that
			// still reports death leaves the popup and control as they are.
			if (m_UIManager != null && m_UIManager.m_RevivePopup != null)
				m_UIManager.m_RevivePopup.SetRevivePopupClose();
			if (m_CharManager != null)
				m_CharManager.CharacterDie(false);
		}
	}

	// 내 스킬 사용 : 스킬 버튼의 쿨타임, 공통 대기 시간, 캐스팅 바
	private void MySkillUse(int _skillIdx, JInt _castingTime)
	{
		// Returns before any UI change if the CharacterManager, the UIManager or the spell row is
		// missing.
		DB_SpellData spell;
		if (m_CharManager == null || m_UIManager == null || !m_GameData.m_SpellData.TryGetValue(_skillIdx, out spell))
			return;

		// A non-zero IsAffectedByGlobalCooldown resets the shared cooldown.
		if (spell.IsAffectedByGlobalCooldown != 0)
			m_CharManager.SetCoolTimeReSet(true);

		GameSkillButtonEvent button = m_UIManager.GetSpellButton(m_CharManager.m_UseSlotType);
		// The cooldown is divided by 1000, so 1500 is passed as 1.5, starting at Time.time. A
		// value of 0 or less leaves the button alone.
		if (button != null && spell.CastedCooldown > 0)
			button.SetData(false, (StanceType)(byte)m_MyClient.m_UserCon.STANCE, spell.CastedCooldown / 1000f, Time.time, 0);

		// A null castingTime counts as 0. Only a positive time sets m_IsCasting and plays the bar
		// with the spell's localized name.
		float castingTime = _castingTime != null ? _castingTime.GetFloat() : 0f;
		if (castingTime > 0f)
		{
			m_CharManager.m_IsCasting = true;
			if (m_UIManager.m_Casting != null)
				m_UIManager.m_Casting.CastingPlay(castingTime, ExtensionTools.MyLanguageString(spell.Name));
		}
	}

	// 내 캐스팅이 끝나거나 취소됐다
	private void MyCastingEnd(SkillUseType _type)
	{
		// Does nothing unless a cast is in progress, so the end or cancel of an instant skill
		// leaves the casting bar alone.
		if (m_CharManager == null || !m_CharManager.m_IsCasting)
			return;
		m_CharManager.m_IsCasting = false;
		if (m_UIManager != null && m_UIManager.m_Casting != null)
			m_UIManager.m_Casting.CastingCancelEnd(_type, true);
	}

	private void SetBattlePacketWorkFunc()
	{
		m_S2CStub.S2CSkillUse = (HostID remote, RmiContext rmiContext, int Idx, Uuid userID, Uuid targetID, JVector3 userPos, JVector3 userRot, int skillIdx, JInt castingTime, JVector3 usePos) =>
		{
			// The caster must be known. The target may be null and reaches the effect call as is.
			AClient client = GetClient(userID);
			if (client == null)
				return true;
			AClient target = GetClient(targetID);
			// The skill index is recorded on the client before SkillUse runs.
			client.m_CurrentSkillIdx = skillIdx;
			client.SkillUse(skillIdx);
			// My casts drive cooldowns and the casting bar, while other casters go to
			// MonsterSkillUse with the raw castingTime.
			if (client == m_MyClient)
				MySkillUse(skillIdx, castingTime);
			else if (m_UIManager != null)
				m_UIManager.MonsterSkillUse(client, skillIdx, castingTime);
			// 낚시 시전 시작
			if (client == m_MyClient && skillIdx == (int)SkillIndex.Fishing && m_PopupManager != null)
				m_PopupManager.SetFishingState(FishingState.FISHING_Fishing);
			// The effect gets both the caster's sent position and the use position.
			if (m_Effectmanager != null)
				m_Effectmanager.SkillUseEffect(skillIdx, client, target, userPos.GetUVector3(), usePos.GetUVector3());
			return true;
		};

		m_S2CStub.S2CSkillCancel = (HostID remote, RmiContext rmiContext, int Idx, Uuid userID, int skillIdx) =>
		{
			// Unknown casters are ignored. For a known caster the skill is cancelled, and any work
			// is stopped with true, unlike S2CSkillEnd, which passes no flag.
			AClient client = GetClient(userID);
			if (client != null)
				client.SkillCancel();
			// 채집, 채광, 제작, 낚시 동작을 멈춘다
			if (client != null && client.m_State.m_Working)
				client.WorkCancel(skillIdx, true);
			// My cancel clears the casting state through MyCastingEnd; any other caster's bar is
			// closed through MonsterCastingEnd.
			if (client != null && client == m_MyClient)
				MyCastingEnd(SkillUseType.SkillUse_Cancel);
			else if (client != null && m_UIManager != null)
				m_UIManager.MonsterCastingEnd(client, SkillUseType.SkillUse_Cancel);
			// 낚싯줄이 끊겼다
			if (client != null && client == m_MyClient && skillIdx == (int)SkillIndex.Fishing && m_PopupManager != null)
				m_PopupManager.SetFishingState(FishingState.FISHING_Stop);
			return true;
		};

		m_S2CStub.S2CSkillEnd = (HostID remote, RmiContext rmiContext, int Idx, Uuid userID, int skillIdx) =>
		{
			AClient client = GetClient(userID);
			if (client != null)
				client.SkillCastEnd(skillIdx);
			// Working clients stop their work with the default flag; the cancel path passes true
			// instead.
			if (client != null && client.m_State.m_Working)
				client.WorkCancel(skillIdx);
			if (client != null && client == m_MyClient)
				MyCastingEnd(SkillUseType.SkillUse_End);
			else if (client != null && m_UIManager != null)
				m_UIManager.MonsterCastingEnd(client, SkillUseType.SkillUse_End);
			// 낚시 끝, 제작 한 번 끝 (제작 스펠 10000001~3 : GetMakeSkillIndex) : 자동이면 다시
			if (client != null && client == m_MyClient && m_PopupManager != null)
			{
				// Fishing moves to the end state. Spells 10000001 to 10000003 inclusive trigger
				// IsAutoMake, so 10000002 does and 10000004 does not.
				if (skillIdx == (int)SkillIndex.Fishing)
					m_PopupManager.SetFishingState(FishingState.FISHING_end);
				else if (skillIdx >= 10000001 && skillIdx <= 10000003)
					m_PopupManager.IsAutoMake();
			}
			return true;
		};

		m_S2CStub.S2CBattle = (HostID remote, RmiContext rmiContext, AUserConstructor attackCon, AUserConstructor defenceCon, int spellType, int spellIdx, FightResult fightRes) =>
		{
			// Both sides are looked up with true, true, so either may be null.
			AClient attacker = GetAClientByUuid(attackCon.UUID, true, true);
			AClient defender = GetAClientByUuid(defenceCon.UUID, true, true);
			if (defender != null)
			{
				// Only the defender's HEALTH is copied from the message; its other fields stay as
				// they were.
				defender.m_UserCon.HEALTH = defenceCon.HEALTH;
			}
			// 파티원이 준 피해
			if (m_PartyManager != null)
			{
				// Called for every hit, whoever attacked, with the attacker's Uuid, TrueDamage as
				// float and 0f as the last argument.
				m_PartyManager.MyPartyMemberDamage(attackCon.UUID, fightRes.TrueDamage.GetFloat(), 0f);
			}
			// The hit effect needs both sides loaded and is played at scale 1.
			if (m_Effectmanager != null && attacker != null && defender != null)
			{
				m_Effectmanager.SkillHitEffect(spellIdx, attacker, defender, fightRes, 1f);
			}
			return true;
		};

		m_S2CStub.S2CCCStart = (HostID remote, RmiContext rmiContext, Uuid attacker, Uuid defender, int ccIdx, float applyTime, float applyValue) =>
		{
			AClient client = GetClient(defender);
			if (client == null)
				return true;
			// AddCC takes the value as CCType, which numbers from 1 (KnockBack 1 to Restrict 8).
			// The effect call gets the raw int.
			client.m_State.AddCC((CCType)ccIdx, applyValue);
			if (m_Effectmanager != null)
				m_Effectmanager.CCEffect(ccIdx, client, applyTime, applyValue);
			return true;
		};

		m_S2CStub.S2CCCEnd = (HostID remote, RmiContext rmiContext, Uuid attacker, Uuid defender, int ccIdx, float applyTime, float applyValue) =>
		{
			AClient client = GetClient(defender);
			// Only the state entry is ended here; no effect call is made.
			if (client != null)
				client.m_State.EndCC((CCType)ccIdx, applyValue);
			return true;
		};

		m_S2CStub.S2CVOTStart = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid attacker, long keyIdx, int votIdx, int buffType, JInt applyTime, int traitType1, JInt traitValue1, int traitType2, JInt traitValue2) =>
		{
			// Only my own buffs add trait options, as two type and value pairs. Every known client
			// gets a buff icon with applyTime as float.
			if (CheckMyClientByUuid(userID) && m_CharManager != null)
				m_CharManager.SetVotTypeOptionAdd(keyIdx, votIdx, traitType1, traitValue1, traitType2, traitValue2);
			AClient client = GetClient(userID);
			if (client != null && m_UIManager != null)
				m_UIManager.BuffCreate(client, keyIdx, votIdx, buffType, applyTime.GetFloat());
			return true;
		};

		m_S2CStub.S2CVOTEnd = (HostID remote, RmiContext rmiContext, Uuid userID, long votIdx) =>
		{
			// The long id plays the role keyIdx had on start: it is the first argument to both the
			// option delete and BuffDelete.
			if (CheckMyClientByUuid(userID) && m_CharManager != null)
				m_CharManager.SetVotTypeOptionDelete(votIdx);
			AClient client = GetClient(userID);
			if (client != null && m_UIManager != null)
				m_UIManager.BuffDelete(client, votIdx);
			return true;
		};

		m_S2CStub.S2CCharDie = (HostID remote, RmiContext rmiContext, Uuid attackerID, AUserConstructor dieCon, JVector3 userPos, JVector3 userRot) =>
		{
			AClient client = GetClient(dieCon.UUID);
			if (client == null)
				return true;
			// The new constructor and the snapped position are in place before any death handling.
			client.m_UserCon = dieCon;
			client.ForceMove(userPos.GetUVector3(), userRot.GetUVector3(), true);
			client.SetStatusUpdate(dieCon);

			if (client == m_MyClient)
			{
				// For my character the death state is set, any target is dropped, and the revive
				// popup opens with 30 and the level's left value.
				if (m_CharManager != null)
					m_CharManager.CharacterDie(true);
				if (m_MyClient.m_Target != null)
					DischargedTarget();
				if (m_UIManager != null && m_UIManager.m_RevivePopup != null)
					m_UIManager.m_RevivePopup.SetRevivePopupOpen(30f, dieCon.LEVEL.GetLeftValue());
			}
			// 내가 잡은 몬스터 : 그 몬스터의 지역 퀘스트를 자동으로 시작
			else if (CheckMyClientByUuid(attackerID) && m_QuestManager != null)
			{
				m_QuestManager.MonsterDieQuestStart(client);
			}
			return true;
		};

		m_S2CStub.S2CClientHP = (HostID remote, RmiContext rmiContext, Uuid userID, int type, int isCritical, AHealth userHP, JInt hpValue) =>
		{
			AClient client = GetClient(userID);
			if (client == null)
				return true;
			// Only the AHealth is stored; type, isCritical and hpValue are not used here.
			client.m_UserCon.HEALTH = userHP;
			if (client == m_MyClient && m_PopupManager != null)
				m_PopupManager.R_S2CClientHP();
			return true;
		};

		m_S2CStub.S2CClientSendExp = (HostID remote, RmiContext rmiContext, Uuid userID, JInt addExp) =>
		{
			AClient client = GetClient(userID);
			if (client != null)
				client.m_UserCon.EXP = client.m_UserCon.EXP + addExp;
			if (client != null && client == m_MyClient)
				MyExpRefresh(false);
			return true;
		};

		m_S2CStub.S2CClientLevelUp = (HostID remote, RmiContext rmiContext, AUserConstructor userCon) =>
		{
			AClient client = GetClient(userCon.UUID);
			if (client == null)
				return true;
			// The whole constructor is replaced, then the status is refreshed, before the level
			// effect plays.
			client.m_UserCon = userCon;
			client.SetStatusUpdate(userCon);
			if (client == m_MyClient)
				MyExpRefresh(true);
			// The effect plays for any known client; the popup, status and section-event updates
			// that follow run only for mine.
			if (m_Effectmanager != null)
				m_Effectmanager.LevelUpEffect(client);
			if (client == m_MyClient && m_PopupManager != null)
				m_PopupManager.S2CClientLevelUp();
			if (client == m_MyClient && m_UIManager != null)
				m_UIManager.UpdateMyStatus(client);
			if (client == m_MyClient && m_SectionEventManager != null)
				m_SectionEventManager.SetLevelUpEvent(client);
			return true;
		};

		m_S2CStub.S2CClientRemainSpellPoint = (HostID remote, RmiContext rmiContext, Uuid userID, JInt remainSpellPoint) =>
		{
			AClient client = GetClient(userID);
			if (client != null)
				client.m_UserCon.RemainSpell = remainSpellPoint;
			return true;
		};

		// The spell level list goes only to the popup and is not stored on any client.
		m_S2CStub.S2CCharacterSpellLevelList = (HostID remote, RmiContext rmiContext, Uuid userID, List<byte> CSLList) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CEnhanceSpellList(CSLList);
			return true;
		};

		m_S2CStub.S2CEquipSpellLevelList = (HostID remote, RmiContext rmiContext, Uuid userID, List<byte> ESLList) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CEquipSpellLevelList(ESLList);
			return true;
		};
	}

	private void SetItemPacketWorkFunc()
	{
		m_S2CStub.S2CItemList = (HostID remote, RmiContext rmiContext, Uuid userID, int storageType, List<AItem> itemList) =>
		{
			// The third argument tells the popup whether the list belongs to my character.
			if (m_PopupManager != null)
				m_PopupManager.R_S2CItemList(storageType, itemList, CheckMyClientByUuid(userID));
			return true;
		};

		m_S2CStub.S2CItemRemove = (HostID remote, RmiContext rmiContext, Uuid userID, int storageType, AItem removeItem) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.R_S2CItemRemove(storageType, removeItem);
			return true;
		};

		m_S2CStub.S2CItemUse = (HostID remote, RmiContext rmiContext, Uuid userID, int storageType, AItem useItem) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.R_S2CItemUse(storageType, useItem);
			return true;
		};

		// The release, use and remove handlers all hand storageType and the item to the popup
		// unchanged.
		m_S2CStub.S2CItemRelease = (HostID remote, RmiContext rmiContext, Uuid userID, int storageType, AItem releaseItem) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.R_S2CItemRelease(storageType, releaseItem);
			return true;
		};

		m_S2CStub.S2CItemWorkResult = (HostID remote, RmiContext rmiContext, Uuid userID, int workType, int result, List<AItem> resultItemArray) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CItemWorkResult(workType, result, resultItemArray);
			return true;
		};

		m_S2CStub.S2CIllustratedBook = (HostID remote, RmiContext rmiContext, Uuid userID, int illustratedBookType, AIllustratedBook illustratedBook) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CIllustratedBook(illustratedBookType, illustratedBook);
			return true;
		};

		m_S2CStub.ClientLootList = (HostID remote, RmiContext rmiContext, Uuid sender, ADropResult dropResult, List<AItem> itemList) =>
		{
			// The sender is looked up with true, true and may reach DrapMessage as null.
			if (m_ChatManager != null)
				m_ChatManager.DrapMessage(GetAClientByUuid(sender, true, true), dropResult, itemList);
			return true;
		};

		m_S2CStub.S2CUserInfo = (HostID remote, RmiContext rmiContext, AUserConstructor userCon, List<ACostumeItem> costumeList) =>
		{
			// 내 캐릭터든 다른 유저든 그 클라이언트에 (타겟 창이 새 값을 그린다)
			AClient client = GetClient(userCon.UUID);
			if (client != null)
			{
				// Both the constructor and the costume list replace the stored ones.
				client.m_UserCon = userCon;
				client.m_EquipsList = costumeList;
			}
			// 내 정보 (스탯 찍기 뒤 C2SUserInfo 의 답) : 상태창을 새 값으로 (R_S2CUserInfo 는 내 것이면 곧 돌아간다)
			if (client != null && client == m_MyClient && m_PopupManager != null)
				m_PopupManager.MyStatusPopupUpdate(userCon);
			// Runs for every user's info, after MyStatusPopupUpdate when the info is mine.
			if (m_PopupManager != null)
				m_PopupManager.R_S2CUserInfo(userCon, costumeList);
			return true;
		};

		m_S2CStub.S2CUserCoin = (HostID remote, RmiContext rmiContext, Uuid userID, int coinType, JInt nowCoin) =>
		{
			// coinType is cast to CoinType, and nowCoin is passed as sent.
			if (m_PopupManager != null)
				m_PopupManager.R_S2CUserCoin((CoinType)coinType, nowCoin);
			return true;
		};

		m_S2CStub.S2CUserProfessionsInfo = (HostID remote, RmiContext rmiContext, Uuid userID, List<AProfessionsInfo> professionsList) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.R_S2CUserProfessionsInfo(professionsList);
			return true;
		};

		m_S2CStub.S2CProfessionsInfo = (HostID remote, RmiContext rmiContext, Uuid userID, int professionsType, AProfessionsInfo professionsInfo) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.R_S2CProfessionsInfo(professionsInfo);
			return true;
		};

		m_S2CStub.S2CStoreItemList = (HostID remote, RmiContext rmiContext, Uuid userID, int storeType, List<AStoreItem> itemList) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CStoreItemList(storeType, itemList);
			return true;
		};

		m_S2CStub.S2CQuestListComplete = (HostID remote, RmiContext rmiContext, Uuid userID, AQuestComplete completeQuest) =>
		{
			if (m_QuestManager != null)
				m_QuestManager.SetMyCompleteQuest(completeQuest);
			return true;
		};

		m_S2CStub.S2CQuestListDoing = (HostID remote, RmiContext rmiContext, Uuid userID, List<AQuestDoing> doingList) =>
		{
			if (m_QuestManager != null)
				m_QuestManager.SetMyDoingQuest(doingList);
			// Runs even without a quest manager, after any doing list has been stored.
			NpcQuestMarkUpdate();
			return true;
		};

		m_S2CStub.S2CQuestStart = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid targetID, int questIdx) =>
		{
			// The popup hears every quest start, but the section event fires only for my own.
			if (m_PopupManager != null)
				m_PopupManager.R_S2CQuestStart(questIdx);
			if (m_SectionEventManager != null && CheckMyClientByUuid(userID))
				m_SectionEventManager.SetQuestStartEvent(questIdx);
			return true;
		};

		m_S2CStub.S2CQuestEnd = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid targetID, int questIdx) =>
		{
			// 완료 표시, 진행 목록과 메인 UI 에서 지우고 다음 연계 퀘스트 대화
			if (CheckMyClientByUuid(userID) && m_QuestManager != null)
				m_QuestManager.SetMyQuestEnd(questIdx);
			// The popup and NPC marks update even when the Uuid is not mine.
			if (m_PopupManager != null)
				m_PopupManager.R_S2CQuestEnd(questIdx);
			NpcQuestMarkUpdate();
			return true;
		};

		m_S2CStub.S2CQuestCancel = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid targetID, int questIdx) =>
		{
			// 진행 목록과 메인 UI 에서 지운다
			if (CheckMyClientByUuid(userID) && m_QuestManager != null)
			{
				// Removal from the doing list and the main UI slot happens before SetmyQuestCancel
				// runs.
				m_QuestManager.DoingQuestDelete(questIdx);
				m_QuestManager.SetMainUISlotDelete(questIdx);
				m_QuestManager.SetmyQuestCancel();
			}
			if (m_PopupManager != null)
				m_PopupManager.R_S2CQuestCancel(questIdx);
			NpcQuestMarkUpdate();
			return true;
		};

		m_S2CStub.S2CSubjugationList = (HostID remote, RmiContext rmiContext, Uuid userID, List<ASubjugation> subjugationList) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CSubjugationList(subjugationList);
			return true;
		};

		m_S2CStub.S2CLeaderBoardList = (HostID remote, RmiContext rmiContext, Uuid userID, int leaderBoardType, int boardPage, int myRanking, List<ALeaderBoard> leaderBoardList) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CLeaderBoardList(leaderBoardType, boardPage, myRanking, leaderBoardList);
			return true;
		};

		m_S2CStub.S2CUseCashItemResult = (HostID remote, RmiContext rmiContext, Uuid userID, int itemMinorType, int lotIdx, int isMustReconnect) =>
		{
			if (m_PopupManager == null)
				return true;
			// A non-zero isMustReconnect takes the popup's reconnection path instead of the
			// success path.
			if (isMustReconnect != 0)
				m_PopupManager.CashitemButGameReconnection();
			else
				m_PopupManager.CashitemButSuccess();
			return true;
		};

		// Both purchase replies share PurchaseResult.
		m_S2CStub.S2CPurchaseCash = (HostID remote, RmiContext rmiContext, Uuid userID, int result) =>
		{
			PurchaseResult(result);
			return true;
		};

		m_S2CStub.S2CPurchaseCashItem = (HostID remote, RmiContext rmiContext, Uuid userID, int result) =>
		{
			PurchaseResult(result);
			return true;
		};
	}

	// 구매 결과 (0 : 성공)
	private void PurchaseResult(int _result)
	{
		// 0 is success. Any other code shows the generic request-failure message; the code itself
		// is not shown.
		if (_result == 0)
		{
			if (m_PopupManager != null)
				m_PopupManager.CashitemButSuccess();
		}
		else if (m_UIManager != null)
		{
			m_UIManager.SystemMentClient(ClientLogType.Type_RequestFailure);
		}
	}

	private void SetRoomPacketWorkFunc()
	{
		m_S2CStub.S2CGameRoomInfo = (HostID remote, RmiContext rmiContext, Uuid userID, int result, AGameRoomBase roomInfo) =>
		{
			// result is not used. A null room leaves both room references as they were.
			SetGameRoom(roomInfo);
			return true;
		};

		m_S2CStub.S2CAcceptGameRoom = (HostID remote, RmiContext rmiContext, Uuid userID, AGameRoomBase roomInfo) =>
		{
			// 묻는 방 : 답(C2SAcceptGameRoom)이 그 번호로 가고, 받아들일 때에만 들어갈 방이 된다
			if (roomInfo != null)
				m_GameRoomBase = roomInfo;
			// The popup is called even when roomInfo is null, which keeps the previous
			// m_GameRoomBase.
			if (m_PopupManager != null)
				m_PopupManager.S2CAcceptGameRoom(roomInfo);
			return true;
		};

		m_S2CStub.S2CStandbyPartyList = (HostID remote, RmiContext rmiContext, Uuid userID, List<AStandbyPartyBase> standbyPartyList) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CRequestGameRoomList(standbyPartyList);
			return true;
		};

		m_S2CStub.S2CStartGameRoom = (HostID remote, RmiContext rmiContext, Uuid userID) =>
		{
			// Starting the room empties the world at once through InstanceEnter.
			InstanceEnter();
			return true;
		};

		m_S2CStub.S2CArenaResult = (HostID remote, RmiContext rmiContext, Uuid userID, AArenaResult resultList) =>
		{
			if (m_PartyManager != null)
				m_PartyManager.GameRoomPlayEndResult(resultList);
			return true;
		};

		m_S2CStub.S2CFlagDominationResult = (HostID remote, RmiContext rmiContext, Uuid userID, AFlagDominationResult resultList) =>
		{
			if (m_PartyManager != null)
				m_PartyManager.R_S2CFlagDominationResult(resultList);
			return true;
		};

		m_S2CStub.S2CFlagDominationScore = (HostID remote, RmiContext rmiContext, Uuid userID, List<AFlagDominationScore> scoreList) =>
		{
			if (m_PartyManager != null)
				m_PartyManager.R_S2CFlagDominationScore(scoreList);
			return true;
		};

		m_S2CStub.S2CMyPartyInfo = (HostID remote, RmiContext rmiContext, Uuid userID, AParty party) =>
		{
			if (m_PartyManager != null && party != null)
				m_PartyManager.R_MyCreateParty(party);
			return true;
		};

		m_S2CStub.S2CCreateParty = (HostID remote, RmiContext rmiContext, AParty partyInfo) =>
		{
			// A null party or a missing party manager is ignored.
			if (m_PartyManager == null || partyInfo == null)
				return true;
			// IsMyParty decides whether the party is mine (R_MyCreateParty) or someone else's
			// (SetAparty).
			if (IsMyParty(partyInfo))
				m_PartyManager.R_MyCreateParty(partyInfo);
			else
				m_PartyManager.SetAparty(partyInfo);
			return true;
		};

		m_S2CStub.S2CDeleteParty = (HostID remote, RmiContext rmiContext, long partyIdx) =>
		{
			if (m_PartyManager != null)
				m_PartyManager.R_DeleteParty(partyIdx);
			return true;
		};

		m_S2CStub.S2CInsertPartyMember = (HostID remote, RmiContext rmiContext, long partyIdx, APartyMember memberInfo) =>
		{
			if (m_PartyManager != null)
				m_PartyManager.R_InsertPartyMember(partyIdx, memberInfo);
			return true;
		};

		m_S2CStub.S2CDeletePartyMember = (HostID remote, RmiContext rmiContext, long partyIdx, Uuid memberUUID) =>
		{
			if (m_PartyManager != null)
				m_PartyManager.R_DeletePartyMember(partyIdx, memberUUID);
			return true;
		};

		m_S2CStub.S2CChangePartyCaptainMember = (HostID remote, RmiContext rmiContext, long partyIdx, Uuid member) =>
		{
			if (m_PartyManager == null)
				return true;
			// The stored party gets the new captain only if it is found; the list UI is updated
			// either way.
			AParty party = m_PartyManager.GetAparty(partyIdx);
			if (party != null)
				party.CaptainUuid = member;
			m_PartyManager.SetPartyListCaptainUI(partyIdx, member);
			return true;
		};

		m_S2CStub.S2CRoomUserList = (HostID remote, RmiContext rmiContext, long roomIdx, List<AParty> partyList, List<Uuid> captainList, List<Uuid> AudienceList) =>
		{
			if (m_PartyManager != null)
				m_PartyManager.R_S2CRoomUserList(roomIdx, partyList, captainList, AudienceList);
			return true;
		};

		m_S2CStub.S2CAcceptParty = (HostID remote, RmiContext rmiContext, Uuid captainID, string captainName, Uuid inviteID) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CAcceptParty(captainID, captainName);
			return true;
		};
	}

	private bool IsMyParty(AParty _party)
	{
		// False without my character or a member list.
		if (m_MyClient == null || _party.Members == null)
			return false;
		// Returns true at the first member Uuid that matches mine, so an empty list gives false.
		for (int i = 0; i < _party.Members.Count; ++i)
		{
			if (CheckMyClientByUuid(_party.Members[i].MemberUuid))
				return true;
		}
		return false;
	}

	private void SetGameRoom(AGameRoomBase _roomInfo)
	{
		if (_roomInfo == null)
			return;
		// NetworkManager and PartyManager end up holding the same room object.
		m_GameRoomBase = _roomInfo;
		if (m_PartyManager != null)
			m_PartyManager.m_GameRoomBase = _roomInfo;
	}

	// 인던 입장 : 월드의 클라이언트를 비우고 내 캐릭터 입장(S2CMyClientIn)을 기다린다
	private void InstanceEnter()
	{
		// The order state is set first, so handlers that arrive during loading already see the
		// instance connect.
		m_OrderType = ClientOrderType.Order_Instance_Connect;
		// 방의 종류는 들어갈 때부터 (기다리는 동안은 월드 : 미니맵과 월드맵이 월드의 것)
		if (m_GameRoomBase != null)
			m_InstanceType = (GameRoomMinorType)m_GameRoomBase.RoomMinorKind;
		// Every client and my character are dropped, so S2CMyClientIn and ClientIn must rebuild
		// the scene.
		WorldClear();
		// Calling an iterator method runs none of its body; the stored enumerator does its work
		// only when something iterates it.
		m_LoadIngMaps = InstanceMapLoading();
		// The gray loading background is shown only when a loading screen is attached.
		if (m_LoadingFunc != null)
			m_LoadingFunc.SetLoadingAction(LoadType.Type_GrayBackGround);
	}

	private IEnumerator InstanceMapLoading()
	{
		// When run as a coroutine, it waits one frame before ending the loading screen.
		yield return null;
		LoadingEnd();
	}

	// 재접속 : 같은 게임 서버에 다시 들어간다 (인던에서 나올 때)
	private void GameServerReconnect()
	{
		// From Order_Instance or Order_Instance_Connect the state passes through
		// Order_InstanceOutReConnect and ends as Order_GameServerReturnFromInstance. From any
		// other state, Order_Game for example, it ends as Order_GameServerConnect.
		if (m_OrderType == ClientOrderType.Order_Instance || m_OrderType == ClientOrderType.Order_Instance_Connect)
		{
			m_OrderType = ClientOrderType.Order_InstanceOutReConnect;
		}
		// WorldClear does not touch m_OrderType, so the middle state survives until the line below
		// reads it.
		WorldClear();
		m_OrderType = m_OrderType == ClientOrderType.Order_InstanceOutReConnect ? ClientOrderType.Order_GameServerReturnFromInstance : ClientOrderType.Order_GameServerConnect;
		// 돌아갈 곳은 월드 (남극) : 아직 도는 미니맵이 월드로 돌아온 내 캐릭터를 방의 종류로 (WORLD_POINT 가 없는 곳으로) 보지 않게
		m_InstanceType = GameRoomMinorType.GameRoomMinorType_Antark;
		// The room references on both managers are cleared together, so neither keeps the old
		// instance room.
		m_GameRoomBase = null;
		if (m_PartyManager != null)
			m_PartyManager.m_GameRoomBase = null;
		// Any pending instance loading enumerator is dropped.
		m_LoadIngMaps = null;
		if (m_LoadingFunc != null)
			m_LoadingFunc.SetLoadingAction(LoadType.Type_GrayBackGround);
		GameServerConnect();
	}

	// 다른 클라이언트와 내 캐릭터 모델을 지운다
	private void WorldClear()
	{
		// The target is dropped first, while m_MyClient still exists.
		if (m_MyClient != null && m_MyClient.m_Target != null)
			DischargedTarget();
		// Each model and UI is destroyed before the dictionary and m_DestroyTarget are cleared.
		foreach (KeyValuePair<int, AClient> iter in m_Tangibles)
		{
			DestroyModelNUI(iter.Value);
		}
		m_Tangibles.Clear();
		m_DestroyTarget.Clear();
		// ClearCurrentPlayData runs only when my character existed.
		if (m_CharManager != null && m_MyClient != null)
		{
			m_CharManager.ClearCurrentPlayData();
		}
		// From here, handlers that test m_MyClient see no character until S2CMyClientIn sets it
		// again.
		m_MyClient = null;
		m_isWorldLoading = false;
		if (m_MapManager != null)
			m_MapManager.MapDataInit();
	}

	private void SetSocialPacketWorkFunc()
	{
		m_S2CStub.S2CTradeStart = (HostID remote, RmiContext rmiContext, Uuid attacker, Uuid defender) =>
		{
			// Either client may be null when a party to the trade is not loaded.
			if (m_PopupManager != null)
				m_PopupManager.S2CTradeStart(GetClient(attacker), GetClient(defender));
			return true;
		};

		m_S2CStub.S2CTradeAccept = (HostID remote, RmiContext rmiContext, Uuid attacker, string attackerName, Uuid defender, int onoff) =>
		{
			// onoff is cast to TradeAcceptType: 0 is Type_Off and 1 is Type_On.
			if (m_PopupManager != null)
				m_PopupManager.S2CTradeAccept(GetClient(attacker), attackerName, (TradeAcceptType)onoff);
			return true;
		};

		m_S2CStub.S2CTradeItem = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid otherID, int onoff, AItem item) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CTradeItem(GetClient(userID), GetClient(otherID), (TradeItemType)onoff, item);
			return true;
		};

		m_S2CStub.S2CTradeGold = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid otherID, JInt nowGold) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CTradeGold(GetClient(userID), GetClient(otherID), nowGold);
			return true;
		};

		m_S2CStub.S2CTradeReady = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid otherID, int onoff) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CTradeReady(GetClient(userID), GetClient(otherID), (TradeReadyType)onoff);
			return true;
		};

		m_S2CStub.S2CTradeComplete = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid otherID, int onoff, List<AItem> userItemList, JInt userGold, List<AItem> otherItemList, JInt otherGold) =>
		{
			// The item lists, gold and onoff are not used; the popup is only told that the trade
			// is complete.
			if (m_PopupManager != null)
				m_PopupManager.S2CTradeComplete();
			return true;
		};

		m_S2CStub.S2CTradeCompleteReady = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid otherID) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CTradeCompleteReady(userID, otherID);
			return true;
		};

		m_S2CStub.S2CTradeFail = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid otherID) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CTradeFail(userID, otherID);
			return true;
		};

		m_S2CStub.S2CFriendMemberInfo = (HostID remote, RmiContext rmiContext, Uuid userID, List<ASocial> memberList) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CFriendMemberInfo(memberList);
			return true;
		};

		m_S2CStub.S2CInsertFriendMemberAccept = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid inviteUserID, string inviteUserName) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CInsertFriendMemberAccept(inviteUserID, inviteUserName);
			return true;
		};

		m_S2CStub.S2CBlockMemberInfo = (HostID remote, RmiContext rmiContext, Uuid userID, List<ASocial> memberList) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CBlockMemberInfo(memberList);
			return true;
		};

		m_S2CStub.S2CGuildInfo = (HostID remote, RmiContext rmiContext, Uuid userID, AGuildInfo guildInfo) =>
		{
			// The popup gets guildInfo even when it is null, but the chat guild index changes only
			// for a non-null value.
			if (m_PopupManager != null)
				m_PopupManager.S2CGuildInfo(guildInfo);
			// 길드 채팅 : 채팅 서버에 내 길드 번호를 알린다
			if (m_ChatManager != null && guildInfo != null)
				m_ChatManager.GuildIndexChange(guildInfo.GuildIdx);
			return true;
		};

		m_S2CStub.S2CGuildMemberInfo = (HostID remote, RmiContext rmiContext, Uuid userID, List<ASocial> memberList) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CGuildMemberInfo(memberList);
			return true;
		};

		m_S2CStub.S2CFindGuildName = (HostID remote, RmiContext rmiContext, Uuid userID, List<AResultSelectRow> resultList) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CFindGuildName(resultList);
			return true;
		};

		m_S2CStub.S2CGuildInfoByIdx = (HostID remote, RmiContext rmiContext, Uuid userID, AGuildSurfaceInfo guildInfo) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CGuildInfoByIdx(guildInfo);
			return true;
		};

		m_S2CStub.S2CMySocial = (HostID remote, RmiContext rmiContext, ASocial mySocial) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CMySocial(mySocial);
			return true;
		};

		m_S2CStub.S2CInsertGuildMemberAccept = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid inviteUserID, string inviteGuildName, string inviteUserName) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CInsertGuildMemberAccept(inviteUserID, inviteGuildName, inviteUserName);
			return true;
		};

		m_S2CStub.S2CCreateFamilyAccept = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid inviteUserID, string inviteUserName, bool isAccept) =>
		{
			// When the inviter is not loaded, a new AClient holding only the inviter's Uuid and
			// name is built, so the popup always receives a client object.
			if (m_PopupManager != null)
				m_PopupManager.S2CCreateFamilyAccept(GetClient(inviteUserID) ?? new AClient { m_UserCon = new AUserConstructor { UUID = inviteUserID, NAME = inviteUserName } }, isAccept);
			return true;
		};

		m_S2CStub.S2CFamilyInfo = (HostID remote, RmiContext rmiContext, Uuid userID, AFamilyInfo familyInfo) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CFamilyInfo(familyInfo);
			return true;
		};

		m_S2CStub.S2CFamilyMemberInfo = (HostID remote, RmiContext rmiContext, Uuid userID, List<ASocial> memberList) =>
		{
			if (m_PopupManager != null)
				m_PopupManager.S2CFamilyMemberInfo(memberList);
			return true;
		};

		m_S2CStub.S2CRecallAccept = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid recallUserID, string recallUserName, bool isAccept) =>
		{
			// Only the recaller's Uuid is passed; the name and isAccept are not used.
			if (m_PopupManager != null)
				m_PopupManager.S2CRecallAccept(recallUserID);
			return true;
		};

		m_S2CStub.S2CReviveAccept = (HostID remote, RmiContext rmiContext, Uuid userID, Uuid doReviveID, string doReviveName) =>
		{
			// GetClient's result may be null when the reviver is not loaded.
			if (m_PopupManager != null)
				m_PopupManager.S2CReviveAccept(GetClient(doReviveID));
			return true;
		};
	}
}
