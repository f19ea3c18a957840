/*
 * Turns the local player's actions into reliable RMI calls to the server, all addressed to
 * HostID_Server with ReliableSend. Login-server requests go through m_C2LProxy with no connection
 * check, while in-game requests go through m_C2SProxy. Nearly every game-side method first calls
 * IsGameSend and returns without sending when it fails; only after that does it read MyUUID, which
 * dereferences m_MyClient.m_UserCon directly. Positions, directions and fractional values are
 * turned into scaled integers by GetJVector3 and GetJInt before sending. A few methods also change
 * local state (last chosen server or character, order type, move status, current target, game
 * room) before or alongside the request.
 */
using System;
using System.Collections.Generic;
using Nettention.Proud;
using SyncClient;
using UnityEngine;

// 통신 매니저 : 서버로 보내는 요청 (C2L, C2S)
public partial class NetworkManager
{
	/// <summary>
	/// Reads through m_MyClient and its m_UserCon with no null checks, so the game-side methods
	/// touch it only after IsGameSend has confirmed both exist.
	/// </summary>
	private Uuid MyUUID
	{
		get { return m_MyClient.m_UserCon.UUID; }
	}

	// 게임 서버에 내 캐릭터가 있을 때만 보낸다
	private bool IsGameSend()
	{
		// All three conditions must hold: the game connection flag is set, there is a local
		// client, and it has user data. A false result makes the calling method drop its request.
		return m_GameConnecting && m_MyClient != null && m_MyClient.m_UserCon != null;
	}

	/// <summary>
	/// Each axis is converted on its own by GetJInt, so a vector travels as three scaled integers.
	/// </summary>
	private JVector3 GetJVector3(Vector3 _vector)
	{
		return new JVector3(GetJInt(_vector.x), GetJInt(_vector.y), GetJInt(_vector.z));
	}

	private JInt GetJInt(float _value)
	{
		// The value is widened to double, multiplied by JInt.SCALE and rounded to the nearest
		// long. Math.Round defaults to round-half-to-even, so a product of 2.5 becomes 2 and 3.5
		// becomes 4.
		return new JInt((long)Math.Round((double)_value * JInt.SCALE), true);
	}

	//==========================================================
	//	로그인 서버
	//==========================================================
	public void C2LChoiceServer(int _serverIdx)
	{
		// The chosen index is kept in m_LastServerIdx before the request goes out. Login requests
		// send whether or not a game connection exists.
		m_LastServerIdx = _serverIdx;
		m_C2LProxy.C2LChoiceServer(HostID.HostID_Server, RmiContext.ReliableSend, _serverIdx);
	}

	public void C2LChoiceCharacter(int _characterIdx)
	{
		m_LastCharacterIdx = _characterIdx;
		// Choosing a character also switches the order type to Order_ConnectWaitting, and that
		// happens before the request is sent.
		m_OrderType = ClientOrderType.Order_ConnectWaitting;
		m_C2LProxy.C2LChoiceCharacter(HostID.HostID_Server, RmiContext.ReliableSend, _characterIdx);
	}

	public void C2LCreateCharacter(ACharacterCreate _createInfo)
	{
		m_C2LProxy.C2LCreateCharacter(HostID.HostID_Server, RmiContext.ReliableSend, _createInfo);
	}

	public void C2LRemoveCharacter(int _characterIdx)
	{
		m_C2LProxy.C2LRemoveCharacter(HostID.HostID_Server, RmiContext.ReliableSend, _characterIdx);
	}

	//==========================================================
	//	이동, 전투
	//==========================================================
	public void ClientMove(MoveStatus _moveStatus)
	{
		if (!IsGameSend())
			return;

		// Starts from the stored position and direction as a fallback. When an avatar model
		// exists, its live transform position and forward vector are used instead.
		Vector3 position = m_MyClient.m_Position;
		Vector3 direction = m_MyClient.m_Direction;
		if (m_MyClient.m_Avatar != null)
		{
			position = m_MyClient.m_Avatar.transform.position;
			direction = m_MyClient.m_Avatar.transform.forward;
		}
		// 이동 상태에 맞는 속도 (걷기, 달리기, 수영, 비행)
		if (m_CharManager != null)
			m_CharManager.SwitchingSpeed(m_MyClient, _moveStatus);
		// The new move status is written into the local user data before the packet is sent, so
		// local state matches what the server receives.
		m_MyClient.m_UserCon.MOVESTATUS = (int)_moveStatus;
		m_C2SProxy.C2SClientMove(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, (int)_moveStatus, GetJVector3(position), GetJVector3(direction));
	}

	public void ClientJump()
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SClientJump(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID);
	}

	public void MyFly(bool _isFly)
	{
		if (!IsGameSend())
			return;
		// Marks on the local client that a fly packet has gone out. Nothing in this method resets
		// the flag.
		m_MyClient.m_IsFlyPacketSend = true;
		m_C2SProxy.C2SClientFly(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _isFly);
	}

	public void CharacterFallDamage(float _gravity)
	{
		if (!IsGameSend())
			return;
		// The gravity value is scaled to a JInt the same way as positions.
		m_C2SProxy.C2SCharacterFall(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, GetJInt(_gravity));
	}

	public void ClientRevive(int _reviveType, int _wayPointIdx)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SClientRevive(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _reviveType, _wayPointIdx);
	}

	public void ChangeClientStance(byte _type)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SChangeStance(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _type);
	}

	// 스킬 슬롯의 스펠을 현재 스탠스의 스킬 리스트에서 찾아 사용
	public void SkillButton(AClient _client, byte _slotType)
	{
		// Needs the game connection plus a client with user data, because GetStanceSkillList reads
		// its STANCE.
		if (!IsGameSend() || _client == null || _client.m_UserCon == null)
			return;

		List<ASpellSlot> list = GetStanceSkillList(_client);
		// The slot type is counted from Slot_Main. A slot equal to Slot_Main gives index 0, the
		// first spell, and Slot_Main + 2 gives the third. Slots below Slot_Main or past the end of
		// the stance list return without sending.
		int index = _slotType - (int)SkillSlot.Slot_Main;
		if (list == null || index < 0 || index >= list.Count)
			return;

		// The caster sent is _client's UUID, which need not be MyUUID.
		SpellUse(_client, list[index].SpellIdx);
	}

	public List<ASpellSlot> GetStanceSkillList(AClient _client)
	{
		// STANCE values 1 to 4 pick the matching list, and any other value, including 0, falls
		// back to m_SkillList1. _client and its m_UserCon must be non-null.
		switch (_client.m_UserCon.STANCE)
		{
		case 1: return _client.m_SkillList1;
		case 2: return _client.m_SkillList2;
		case 3: return _client.m_SkillList3;
		case 4: return _client.m_SkillList4;
		}
		return _client.m_SkillList1;
	}

	public void FishingSpell(AClient _client, int _skillIdx)
	{
		if (!IsGameSend() || _client == null)
			return;
		// The spell index is sent directly, without the slot-to-stance-list lookup that
		// SkillButton does.
		SpellUse(_client, _skillIdx);
	}

	/// <summary>
	/// Has no guard of its own; both callers check IsGameSend and a non-null client first.
	/// </summary>
	private void SpellUse(AClient _client, int _skillIdx)
	{
		// By default the spell targets the caster itself, and the use point is the caster's own
		// position.
		Uuid targetID = _client.m_UserCon.UUID;
		Vector3 usePos = _client.m_Position;
		// A target counts only when it has user data; otherwise the self-target defaults stay.
		if (_client.m_Target != null && _client.m_Target.m_UserCon != null)
		{
			targetID = _client.m_Target.m_UserCon.UUID;
			usePos = _client.m_Target.m_Position;
		}
		// The caster's position and direction come from the stored m_Position and m_Direction, not
		// from the avatar transform that ClientMove prefers.
		m_C2SProxy.C2SSpellUse(HostID.HostID_Server, RmiContext.ReliableSend, _client.m_UserCon.UUID, targetID, GetJVector3(_client.m_Position), GetJVector3(_client.m_Direction), _skillIdx, GetJVector3(usePos));
	}

	public void SpellCancel(int _skillIdx)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SSpellCancel(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _skillIdx);
	}

	public void C2SEmotion(int _type)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SEmotion(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _type);
	}

	// 악기 연주 (_octave : 옥타브, _scale : 음)
	public void PlayMusic(int _octave, int _scale)
	{
		if (!IsGameSend())
			return;
		// The instrument type is always Piano, and the final argument is always true.
		m_C2SProxy.C2SMusicality(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, (int)InstrumentType.InstrumentType_Piano, _octave, _scale, true);
	}

	public void C2SVOTCancel(AClient _client, int _votIdx)
	{
		if (!IsGameSend() || _client == null)
			return;
		// Sends the given client's UUID rather than MyUUID.
		m_C2SProxy.C2SVOTCancel(HostID.HostID_Server, RmiContext.ReliableSend, _client.m_UserCon.UUID, _votIdx);
	}

	//==========================================================
	//	타겟
	//==========================================================
	// 타겟 지정 (퀘스트 NPC 면 대화창을 연다)
	public void SetTarget(AClient _client)
	{
		// Ignores a missing local client, a null client, and attempts to target yourself.
		if (m_MyClient == null || _client == null || _client == m_MyClient)
			return;

		// Re-selecting the current target skips the unmarking, the mark move and the server
		// notice. It still falls through to the NPC check below.
		if (m_MyClient.m_Target != _client)
		{
			if (m_MyClient.m_Target != null)
			{
				// The previous target is unmarked before it is replaced.
				m_MyClient.m_Target.BeATarget(false);
			}

			m_MyClient.m_Target = _client;
			m_MyClient.m_TargetUuid = _client.m_UserCon.UUID;

			// The shared mark object is moved only when the mark, the target's basic part and its
			// avatar all exist. Otherwise the target is still set, but BeATarget(true) is not
			// called.
			if (m_TargetMark != null && _client.m_BasicPart != null && _client.m_Avatar != null)
			{
				m_TargetMark.transform.parent = _client.m_Avatar.transform;
				// After reparenting, the local position is zeroed so the mark sits at the avatar's
				// origin.
				m_TargetMark.transform.localPosition = Vector3.zero;
				_client.m_BasicPart.m_TargetMark = m_TargetMark;
				_client.BeATarget(true);
			}

			// The local target changes even when offline; only the server notice depends on
			// IsGameSend.
			if (IsGameSend())
			{
				m_C2SProxy.C2SClientTargetOn(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _client.m_UserCon.UUID);
			}
		}

		// This check also runs when the target did not change, so selecting a quest NPC again
		// opens the talk box again.
		if (CheckNpc(_client) && m_QuestManager != null)
		{
			m_QuestManager.SetNpcTalkMiniBox(_client);
		}
	}

	public void DischargedTarget()
	{
		if (m_MyClient == null || m_MyClient.m_Target == null)
			return;

		// The local target is cleared first, then the server is told. Without a game connection
		// the clear stays local.
		m_MyClient.m_Target.BeATarget(false);
		m_MyClient.m_Target = null;
		m_MyClient.m_TargetUuid = null;

		if (IsGameSend())
		{
			m_C2SProxy.C2SClientTargetOff(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID);
		}
	}

	//==========================================================
	//	정보, 아이템
	//==========================================================
	public void C2SNowServerTime()
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SNowServerTime(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID);
	}

	public void UserInfo(Uuid _userID)
	{
		if (!IsGameSend())
			return;
		// Sends only the requested user's ID, not MyUUID.
		m_C2SProxy.C2SUserInfo(HostID.HostID_Server, RmiContext.ReliableSend, _userID);
	}

	public void StorageList(int _storageType, Uuid _userID)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SStorageList(HostID.HostID_Server, RmiContext.ReliableSend, _storageType, _userID);
	}

	public void ItemUse(int _storageType, int _slotIdx)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SItemUse(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _storageType, _slotIdx);
	}

	// 가방의 아이템 사용
	public void ItemUse(ProficsItemUse _type, short _slotIdx)
	{
		// The storage is fixed to the inventory, and the short slot index is widened to int.
		ItemUse((int)StorageType.StorageType_Inventory, (int)_slotIdx);
	}

	public void ItemRelease(int _storageType, int _slotIdx)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SItemRelease(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _storageType, _slotIdx);
	}

	// 장착 슬롯의 아이템을 가방(_type)으로 해제
	public void ItemRelease(ClientItemType _type, short _slotIdx)
	{
		// The storage is fixed to equipment before forwarding to the general overload.
		ItemRelease((int)StorageType.StorageType_Equipment, (int)_slotIdx);
	}

	public void ItemAging(int _storageType, int _slotIdx)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SItemAging(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _storageType, _slotIdx);
	}

	public void ItemRebirth(int _storageType, int _slotIdx)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SItemRebirth(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _storageType, _slotIdx);
	}

	public void ItemDisassemble(int _storageType, List<int> _slotIdxList)
	{
		if (!IsGameSend())
			return;
		// All chosen slots go in one request as a single list.
		m_C2SProxy.C2SItemDisassemble(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _storageType, _slotIdxList);
	}

	public void ItemEnhance(int _scrollSlotIdx, int _storageType, int _itemSlotIdx)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SItemEnhance(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _scrollSlotIdx, _storageType, _itemSlotIdx);
	}

	public void ItemEnchant(int _scrollSlotIdx, int _storageType, int _itemSlotIdx)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SItemEnchant(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _scrollSlotIdx, _storageType, _itemSlotIdx);
	}

	public void ItemLocked(int _storageType, int _storagePos, bool _isLocked)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SItemLocked(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _storageType, _storagePos, _isLocked);
	}

	public void ItemSell(int _storageType, int _storagePos, int _sellCount)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SItemSell(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _storageType, _storagePos, _sellCount);
	}

	public void ItemSellList(int _storageType, List<int> _slotIdxList)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SItemSellList(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _storageType, _slotIdxList);
	}

	public void ItemBuy(int _storeType, int _itemIdx, int _itemCount)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SItemBuy(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _storeType, _itemIdx, _itemCount);
	}

	public void ItemMake(int _professionsKind, int _recipeIdx, int _materialPos1, int _materialPos2, int _materialPos3, int _materialPos4)
	{
		if (!IsGameSend())
			return;
		// The four material positions are sent in the order given.
		m_C2SProxy.C2SItemMake(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _professionsKind, _recipeIdx, _materialPos1, _materialPos2, _materialPos3, _materialPos4);
	}

	public void StoreItemList(int _storeType)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SStoreItemList(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _storeType);
	}

	public void C2SIllustratedBook(int _type)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SIllustratedBook(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _type);
	}

	public void C2SUseIllustratedBookPage(int _type, long _useIdx)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SUseIllustratedBookPage(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _type, (int)_useIdx);
	}

	public void AddStatPoint(int _statType, int _count)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SAddStatPoint(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _statType, _count);
	}

	public void ResetStatPoint()
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SResetStatPoint(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID);
	}

	public void EnhanceSpell(int _enhanceSpellIdx, int _materialPos)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SEnhanceSpell(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _enhanceSpellIdx, _materialPos);
	}

	public void C2SResetSpellPoint(int _enhanceSpellIdx)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SResetSpellPoint(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _enhanceSpellIdx);
	}

	//==========================================================
	//	퀘스트, 이동
	//==========================================================
	public void QuestStart(int _questIdx, Uuid _targetID)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SQuestStart(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _targetID, _questIdx);
	}

	public void QuestEnd(int _questIdx, Uuid _targetID)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SQuestEnd(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _targetID, _questIdx);
	}

	public void QuestCancel(int _questIdx, Uuid _targetID)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SQuestCancel(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _targetID, _questIdx);
	}

	public void QuestLock(int _questIdx, int _isLocked)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SQuestLock(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _questIdx, _isLocked);
	}

	public void C2SMoveWayPoint(int _startWayPoint, int _destWayPoint)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SMoveWayPoint(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _startWayPoint, _destWayPoint);
	}

	//==========================================================
	//	게임룸, 파티
	//==========================================================
	public void C2SSignUpGameRoom(int _roomKind, int _roomMinorKind, int _isAutoMatching)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SSignUpGameRoom(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _roomKind, _roomMinorKind, _isAutoMatching);
	}

	public void C2SCancelSignUpGameRoom(long _requestIdx)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SCancelSignUpGameRoom(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, (int)_requestIdx);
	}

	/// <summary>
	/// The local game-room state is updated before the connection check, so it changes even when
	/// nothing is sent. An _isAccept of 1 applies the pending m_GameRoomBase through SetGameRoom.
	/// Any other value restores m_GameRoomBase from the party manager's copy when a party manager
	/// exists.
	/// </summary>
	public void C2SAcceptGameRoom(long _roomIdx, int _isAccept)
	{
		// 받아들인 방이 들어갈 방, 거절한 방은 남지 않는다 (전에 받아들인 방 그대로)
		if (_isAccept == 1)
			SetGameRoom(m_GameRoomBase);
		else if (m_PartyManager != null)
			m_GameRoomBase = m_PartyManager.m_GameRoomBase;
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SAcceptGameRoom(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _roomIdx, _isAccept);
	}

	public void C2SOutGameRoom()
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SOutGameRoom(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID);
	}

	public void C2SCreateParty(Uuid _targetID)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SCreateParty(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _targetID);
	}

	public void C2SInviteParty(Uuid _targetID)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SInviteParty(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _targetID);
	}

	// 파티 초대 응답 (초대한 파장은 GamePartyManager.m_InviteUser)
	public void C2SAccpetParty(bool _isAccept)
	{
		if (!IsGameSend() || m_PartyManager == null || m_PartyManager.m_InviteUser == null)
			return;
		// The inviter's UUID comes from the party manager and is sent before my own UUID. Without
		// a stored inviter, nothing is sent.
		m_C2SProxy.C2SAcceptParty(HostID.HostID_Server, RmiContext.ReliableSend, m_PartyManager.m_InviteUser, MyUUID, _isAccept);
	}

	public void C2SOutParty()
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SOutParty(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID);
	}

	//==========================================================
	//	거래
	//==========================================================
	public void C2STradeAccept(Uuid _attacker, Uuid _defender, TradeAcceptType _onoff)
	{
		if (!IsGameSend())
			return;
		// Both sides are taken from the caller, and MyUUID is not added.
		m_C2SProxy.C2STradeAccept(HostID.HostID_Server, RmiContext.ReliableSend, _attacker, _defender, (int)_onoff);
	}

	public void C2STradeItem(Uuid _otherID, int _onoff, AItem _item)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2STradeItem(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _otherID, _onoff, _item);
	}

	public void C2STradeGold(Uuid _otherID, JInt _gold)
	{
		if (!IsGameSend())
			return;
		// The gold amount is already a JInt and is passed on unconverted.
		m_C2SProxy.C2STradeGold(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _otherID, _gold);
	}

	public void C2STradeReady(Uuid _otherID, TradeReadyType _onoff)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2STradeReady(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _otherID, (int)_onoff);
	}

	public void C2STradeComplete(Uuid _otherID, int _onoff, List<AItem> _userItemList, JInt _userGold, List<AItem> _otherItemList, JInt _otherGold)
	{
		if (!IsGameSend())
			return;
		// Both sides' item lists and gold amounts travel together in one request.
		m_C2SProxy.C2STradeComplete(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _otherID, _onoff, _userItemList, _userGold, _otherItemList, _otherGold);
	}

	public void C2STradeFail(Uuid _otherID)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2STradeFail(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _otherID);
	}

	//==========================================================
	//	채팅, 소셜
	//==========================================================
	public void C2SSyncChat(int _chatKind, string _message, List<AItem> _addItem)
	{
		if (!IsGameSend())
			return;
		// Unlike the other calls, the chat kind comes before the sender's UUID, followed by the
		// message and any attached items.
		m_C2SProxy.C2SSyncChat(HostID.HostID_Server, RmiContext.ReliableSend, _chatKind, MyUUID, _message, _addItem);
	}

	public void C2SFriendMemberInfo()
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SFriendMemberInfo(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID);
	}

	public void C2SInsertFriendMember(string _friendName)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SInsertFriendMember(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _friendName);
	}

	public void C2SInsertFriendMemberAccept(Uuid _inviteUserID, bool _isAccept)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SInsertFriendMemberAccept(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _inviteUserID, _isAccept);
	}

	public void C2SDeleteFriendMember(Uuid _friendUuid)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SDeleteFriendMember(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _friendUuid);
	}

	public void C2SBlockMemberInfo()
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SBlockMemberInfo(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID);
	}

	public void C2SInsertBlockMember(string _blockName)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SInsertBlockMember(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _blockName);
	}

	public void C2SDeleteBlockMember(Uuid _blockUuid)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SDeleteBlockMember(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _blockUuid);
	}

	public void C2SCreateGuild(string _guildName)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SCreateGuild(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _guildName);
	}

	public void C2SGuildInfo()
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SGuildInfo(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID);
	}

	public void C2SDoGuildAuthority(Uuid _targetID, int _authorityKind, string _context, int _guildRank)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SDoGuildAuthority(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _targetID, _authorityKind, _context, _guildRank);
	}

	public void C2SFindGuildName(string _guildName)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SFindGuildName(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _guildName);
	}

	public void C2SGuildInfoByIdx(long _guildIdx)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SGuildInfoByIdx(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _guildIdx);
	}

	public void C2SInsertGuildMemberAccept(Uuid _inviteUserID, string _inviteGuildName, string _inviteUserName, bool _isAccept)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SInsertGuildMemberAccept(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _inviteUserID, _inviteGuildName, _inviteUserName, _isAccept);
	}

	public void C2SCreateFamilyAccept(Uuid _inviteUserID, bool _isAccept)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SCreateFamilyAccept(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _inviteUserID, _isAccept);
	}

	public void C2SDoFamilyAuthority(Uuid _targetID, int _authorityKind, string _context, int _guildRank)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SDoFamilyAuthority(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _targetID, _authorityKind, _context, _guildRank);
	}

	public void C2SFamilyInfo()
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SFamilyInfo(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID);
	}

	public void C2SRecallAccept(Uuid _recallUserID, bool _isAccept)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SRecallAccept(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _recallUserID, _isAccept);
	}

	public void C2SReviveAccept(Uuid _doReviveID, bool _isAccept)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SReviveAccept(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _doReviveID, _isAccept);
	}

	//==========================================================
	//	토벌, 랭킹, 캐쉬
	//==========================================================
	public void C2SSubjugationStart(int _subjugationIdx)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SSubjugationStart(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _subjugationIdx);
	}

	public void C2SSubjugationEnd(int _subjugationIdx)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SSubjugationEnd(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _subjugationIdx);
	}

	public void C2SLeaderBoardList(int _leaderBoardType, int _boardPage)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SLeaderBoardList(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _leaderBoardType, _boardPage);
	}

	// 스토어가 결제를 확인한 영수증만 (IAPManager.ProcessPurchase) : 입력한 줄(call)이 부를 수 없게 internal
	internal void C2SPurchaseCash(int _itemIdx, string _storeID, string _skuID, string _orderToken, string _jsonID)
	{
		if (!IsGameSend())
			return;
		m_C2SProxy.C2SPurchaseCash(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _itemIdx, _storeID, _skuID, _orderToken, _jsonID);
	}

	public void C2SPurchaseCashItem(int _cashMajorKind, int _cashMinorKind, int _itemIdx, int _buyCount, List<int> _intList, List<string> _stringList)
	{
		if (!IsGameSend())
			return;
		// The two open lists are forwarded unchanged as extra purchase parameters.
		m_C2SProxy.C2SPurchaseCashItem(HostID.HostID_Server, RmiContext.ReliableSend, MyUUID, _cashMajorKind, _cashMinorKind, _itemIdx, _buyCount, _intList, _stringList);
	}
}
