/*
 * Provides lookup and validation helpers for the rest of NetworkManager. Clients live in
 * m_Tangibles keyed by the Uuid's GetJHash value, so lookups, the own-client check and the
 * deferred removal all compare by that hash. Characters that leave stay in the dictionary, flagged
 * m_Out, until DestroyTargetUpdate drains m_DestroyTarget. The string checks share IsNameChar and
 * IsHangul, and both forbidden-word routines filter m_GameData.m_LimitText by its minor kind.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using SyncClient;
using UnityEngine;

// 통신 매니저 : 클라이언트 검색, 문자열 검사
public partial class NetworkManager
{
	//==========================================================
	//	클라이언트 검색
	//==========================================================
	// _includeMe : 내 캐릭터도 찾는다, _includeOut : 나간 캐릭터도 찾는다
	public AClient GetAClientByUuid(Uuid _userID, bool _includeMe, bool _includeOut)
	{
		if (_userID == null)
			return null;

		// When _includeMe is set and the hash matches, the local client is returned before the
		// dictionary is searched.
		int hash = _userID.GetJHash();

		if (_includeMe && CheckMyClientByUuid(_userID))
			return m_MyClient;

		AClient client;
		if (m_Tangibles.TryGetValue(hash, out client))
		{
			// Characters flagged as out are hidden unless _includeOut is set.
			if (client.m_Out && !_includeOut)
				return null;
			return client;
		}
		return null;
	}

	public bool CheckMyClientByUuid(Uuid _userID)
	{
		if (_userID == null || m_MyClient == null || m_MyClient.m_UserCon == null || m_MyClient.m_UserCon.UUID == null)
			return false;
		return m_MyClient.m_UserCon.UUID.GetJHash() == _userID.GetJHash();
	}

	// 퀘스트 NPC 인가 (유저가 아니고 NPC 테이블에 퀘스트 양피지가 있다)
	public bool CheckNpc(AClient _client)
	{
		// Clients with PILOT equal to 1 are excluded. So are NPCs with no status row or with a
		// ParchmentIdx of 0.
		if (_client == null || _client.m_UserCon == null || _client.m_UserCon.PILOT == 1 || m_GameData == null)
			return false;

		DB_NPC_STATUS status;
		if (!m_GameData.m_NpcStatus.TryGetValue(_client.m_NPCIdx, out status))
			return false;
		return status.ParchmentIdx > 0;
	}

	// 보이는 퀘스트 NPC 의 머리 위 마크를 다시 그린다 (퀘스트 시작, 진행, 완료, 취소 후)
	public void NpcQuestMarkUpdate()
	{
		if (m_QuestManager == null || m_QuestManager.m_CompleteQuestList == null)
			return;
		foreach (AClient client in m_Tangibles.Values)
		{
			if (client.m_MyUIPanel != null && CheckNpc(client))
				m_QuestManager.SetNpcQuestCheck(client);
		}
	}

	// 모델과 UI 를 지운다
	public void DestroyModelNUI(AClient _client)
	{
		if (_client == null)
			return;

		// The local target reference is dropped before the client is destroyed, so it no longer
		// points at the removed client.
		if (m_MyClient != null && m_MyClient.m_Target == _client)
		{
			m_MyClient.m_Target = null;
		}

		_client.Destroyed(this);

		if (_client.m_MyUIPanel != null)
		{
			if (m_UIManager != null)
			{
				m_UIManager.PollingDataDelete(_client);
			}
			_client.m_MyUIPanel = null;
		}
		_client.m_Avatar = null;
	}

	// 나간 캐릭터를 목록에서 뺀다
	private void DestroyTargetUpdate()
	{
		while (m_DestroyTarget.Count > 0)
		{
			int key = m_DestroyTarget.Dequeue();
			AClient client;
			// Removes a key only if its client is still flagged out; keys whose client is missing
			// or no longer out are simply dequeued.
			if (m_Tangibles.TryGetValue(key, out client) && client.m_Out)
			{
				m_Tangibles.Remove(key);
			}
		}
	}

	// 모델 번호에 맞는 스펠 애니메이션 (모델 * 100000000 + 스펠)
	public void SetSpellAnimation(AClient _client)
	{
		if (_client == null || _client.m_UserCon == null || m_GameData == null)
			return;

		_client.m_SkillAnim.Clear();
		long model = _client.m_UserCon.MODELIDX;

		foreach (KeyValuePair<long, DB_SpellAnimation> iter in m_GameData.m_SpellAnimation)
		{
			if (iter.Key / 100000000 != model)
				continue;
			// For model 12 and spell 345 the key is 1200000345. Dividing by 100000000 gives 12,
			// and the remainder 345 becomes the animation key.
			_client.m_SkillAnim[(int)(iter.Key % 100000000)] = iter.Value;
		}
	}

	//==========================================================
	//	문자열 검사
	//==========================================================
	// 이모지(서로게이트, 기호 문자)가 없으면 true
	public bool GetNoEmojiString(string _value)
	{
		if (_value == null)
			return true;

		for (int i = 0; i < _value.Length; ++i)
		{
			char c = _value[i];
			// Either half of a surrogate pair fails, so no character outside the Basic
			// Multilingual Plane passes.
			if (char.IsSurrogate(c))
				return false;

			UnicodeCategory category = char.GetUnicodeCategory(c);
			if (category == UnicodeCategory.OtherSymbol || category == UnicodeCategory.PrivateUse || category == UnicodeCategory.OtherNotAssigned)
				return false;
		}
		return true;
	}

	// 특수 문자를 뺀 문자열 (한글, 영문, 숫자만 남긴다)
	public string IsSpecialString(string _value)
	{
		if (string.IsNullOrEmpty(_value))
			return _value;

		StringBuilder builder = new StringBuilder(_value.Length);
		for (int i = 0; i < _value.Length; ++i)
		{
			if (IsNameChar(_value[i]))
				builder.Append(_value[i]);
		}
		return builder.ToString();
	}

	// 닉네임 길이 (한글 2, 그 외 1) : 4 ~ 16
	public bool ArrayLengthCheck(string _value)
	{
		if (string.IsNullOrEmpty(_value))
			return false;

		int length = 0;
		for (int i = 0; i < _value.Length; ++i)
		{
			// "가나" weighs 4 and passes, while "가a" weighs 3 and fails.
			length += IsHangul(_value[i]) ? 2 : 1;
		}
		return length >= 4 && length <= 16;
	}

	// 한글, 영문, 숫자만 있으면 true
	public bool CheckString(string _value)
	{
		if (string.IsNullOrEmpty(_value))
			return false;

		for (int i = 0; i < _value.Length; ++i)
		{
			if (!IsNameChar(_value[i]))
				return false;
		}
		return true;
	}

	// 금지어 검사 : _kind1 ~ _kind3 은 금지어 테이블(LIMIT_TEXT)의 종류 1 ~ 3
	public bool LimitTextCheck(string _value, bool _kind1, bool _kind2, bool _kind3)
	{
		if (string.IsNullOrEmpty(_value) || m_GameData == null)
			return true;

		// Both sides are lowercased, making the substring match case-insensitive. The first hit
		// returns false.
		string lower = _value.ToLower();
		foreach (KeyValuePair<int, DB_DATA_LIMIT_TEXT> iter in m_GameData.m_LimitText)
		{
			if (!IsLimitKind(iter.Value.LimitMinorkind, _kind1, _kind2, _kind3))
				continue;
			if (string.IsNullOrEmpty(iter.Value.Text))
				continue;
			if (lower.Contains(iter.Value.Text.ToLower()))
				return false;
		}
		return true;
	}

	// 채팅 금지어를 * 로 바꾼다
	public string ProhibitionString(string _value)
	{
		if (string.IsNullOrEmpty(_value) || m_GameData == null)
			return _value;

		string result = _value;
		foreach (KeyValuePair<int, DB_DATA_LIMIT_TEXT> iter in m_GameData.m_LimitText)
		{
			if (!IsLimitKind(iter.Value.LimitMinorkind, false, true, false))
				continue;
			string word = iter.Value.Text;
			if (string.IsNullOrEmpty(word))
				continue;

			// Only minor kind 2 words are masked, each with the same number of asterisks. For "ab"
			// in "xABab", index 1 gives "x**ab", and searching on from index 3 gives "x****".
			int index = result.IndexOf(word, StringComparison.OrdinalIgnoreCase);
			while (index >= 0)
			{
				result = result.Substring(0, index) + new string('*', word.Length) + result.Substring(index + word.Length);
				index = result.IndexOf(word, index + word.Length, StringComparison.OrdinalIgnoreCase);
			}
		}
		return result;
	}

	private bool IsLimitKind(int _kind, bool _kind1, bool _kind2, bool _kind3)
	{
		switch (_kind)
		{
		case 1: return _kind1;
		case 2: return _kind2;
		case 3: return _kind3;
		}
		return false;
	}

	private bool IsHangul(char _c)
	{
		// Covers the precomposed syllables (AC00–D7A3) and the compatibility jamo (3131–318E).
		return (_c >= '\uAC00' && _c <= '\uD7A3') || (_c >= '\u3131' && _c <= '\u318E');
	}

	private bool IsNameChar(char _c)
	{
		return (_c >= 'a' && _c <= 'z') || (_c >= 'A' && _c <= 'Z') || (_c >= '0' && _c <= '9') || IsHangul(_c);
	}
}
