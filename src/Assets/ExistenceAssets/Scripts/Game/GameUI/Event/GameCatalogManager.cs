/*
 * Plays a sequence of scripted screens for a catalog task. SetTaskKind finds the matching catalog,
 * and CatalogParchmentCheck takes its screens one at a time, setting the background and skip
 * button and then either revealing texts or starting an auto-advance timer. Texts with an event
 * kind are shown one per TextEventCheck call; each tween's finish calls TweenEventOnfinished,
 * which waits MaintainTime before showing the next. When a screen's texts run out, SetShotChange
 * waits AutoSkipTime and advances, and SkipButton or TweenEventButtonCancel jump ahead. Once no
 * screens remain, the object hides and CatalogEndGameStart is called.
 */
using SyncClient;
using SyncClient.NETWORK;
using System.Collections.Generic;
using UnityEngine;

public class GameCatalogManager : MonoBehaviour
{
	public NetworkManager m_NetWorkManager;
	public int m_LabelSpacing;

	public GameObject m_ThisObject;
	public UISprite m_BackGroundIamge0;
	public UISprite m_BackGroundIamge1;

	public TweenAlpha m_BackGroundTweenAlpha0;
	public TweenAlpha m_BackGroundTweenAlpha1;

	public List<UILabel> m_TextList;
	public GameObject m_SkipButton;

	private DB_Catalog m_CurrentCattalog;
	private DB_Catalog_Parchment m_CurrentCatalogParchMent;
	private CatalogDescription m_CurrentDescription;

	void Start()
	{
		// The NetworkManager must sit on the same GameObject, since every data lookup goes through
		// its game data.
		m_NetWorkManager = GetComponent<NetworkManager>();
	}

	private DB_Catalog GetCatalog(int _index)
	{
		// Entries whose Updated is 0 are ignored. A clone of the first match in dictionary order
		// is returned, or null when none matches.
		foreach (KeyValuePair<int, DB_Catalog> _data in m_NetWorkManager.m_GameData.m_Catalog)
		{
			if (_data.Value.Updated == 0)
				continue;

			if (_data.Value.TaskKind == _index)
			{
				return (DB_Catalog)_data.Value.Clone();
			}
		}
		return null;
	}

	private DB_Catalog_Parchment GetCatalogParchment(int _index)
	{
		// Matches on the Idx field rather than the dictionary key, and does not check Updated;
		// CatalogParchmentCheck does that.
		foreach (KeyValuePair<int, DB_Catalog_Parchment> _data in m_NetWorkManager.m_GameData.m_CatalogParchment)
		{
			if (_data.Value.Idx == _index)
			{
				return (DB_Catalog_Parchment)_data.Value.Clone();
			}
		}
		return null;
	}

	private void CatalogEventInit()
	{
		if (m_TextList.Count != 0)
		{
			// Hides and resets every label and stops its tweens, so no text or running tween from
			// the previous screen remains. Each label is expected to carry both a TweenAlpha and a
			// TweenScale.
			for (int i = 0; i < m_TextList.Count; i++)
			{
				m_TextList[i].text = string.Empty;
				m_TextList[i].alpha = 0f;
				m_TextList[i].color = Color.white;
				m_TextList[i].transform.localScale = new Vector3(1f, 1f, 1f);

				TweenAlpha _alpha = m_TextList[i].GetComponent<TweenAlpha>();
				_alpha.enabled = false;

				TweenScale _scale = m_TextList[i].GetComponent<TweenScale>();
				_scale.enabled = false;
			}
		}
		m_BackGroundIamge0.alpha = 1f;
		m_BackGroundIamge1.alpha = 1f;
		m_CurrentCatalogParchMent = null;
	}

	public void SetTaskKind(CatalogTaskKind _taskKind)
	{
		if (_taskKind == CatalogTaskKind.TaskKind_None)
			return;

		m_CurrentCattalog = GetCatalog((int)_taskKind);
		if (m_CurrentCattalog == null)
			return;

		CatalogParchmentCheck();
	}

	/// <summary>
	/// 영지 이벤트 완료
	/// </summary>
	private void SetCatalogActionEnd()
	{
		if (m_ThisObject.activeSelf)
			m_ThisObject.SetActive(false);

		m_NetWorkManager.m_CharacterListFunc.CatalogEndGameStart();
	}

	/// <summary>
	/// Catalog에 등록된 이벤트 ID값은 1번째 부터 이벤트 정보를 가지고 있음으로 해당 Data가 있는지 확인 후 View를 보여줌
	/// </summary>
	private void CatalogParchmentCheck()
	{
		if (m_CurrentCattalog == null)
			return;

		CatalogEventInit();

		bool _isCreate = false;
		// ScreenList works as a queue in which 0 marks a used slot. With {5, 0, 7}, the first call
		// shows parchment 5 and zeroes slot 0, the second shows 7, and the third finds nothing and
		// ends the sequence.
		for (int i = 0; i < m_CurrentCattalog.ScreenList.Length; i++)
		{
			if (m_CurrentCattalog.ScreenList[i] == 0)
				continue;

			DB_Catalog_Parchment _data = GetCatalogParchment(m_CurrentCattalog.ScreenList[i]);
			if (_data == null)
			{
				// A parchment that cannot be found is zeroed so later calls skip it. One with
				// Updated 0 is passed over but left in place.
				m_CurrentCattalog.ScreenList[i] = 0;
				continue;
			}
			if (_data.Updated == 0)
				continue;

			m_CurrentCatalogParchMent = _data;

			SetSkipButton(_data.SkipKind);
			SetBackGround(_data.ResourceName, (BackGroundEventKind)_data.BackGroundEvent);

			// Text Event Kind값 채크
			bool _isTextEvent = false;
			// Only decides which path to take; TextEventCheck picks the description to show.
			foreach (KeyValuePair<int, CatalogDescription> _test in _data.Description)
			{
				if (_test.Value.EventKind != (int)TextEventKind.EventKind_None)
				{
					_isTextEvent = true;
					break;
				}
			}
			if (_isTextEvent)
			{
				TextEventCheck();
			}
			else
			{
				SetShotChange();
			}

			_isCreate = true;
			// Zeroing the slot is what lets the next call move on to the following screen.
			m_CurrentCattalog.ScreenList[i] = 0;
			break;
		}

		if (!_isCreate)
		{
			SetCatalogActionEnd();
			return;
		}

		// View
		if (!m_ThisObject.activeSelf)
		{
			m_ThisObject.SetActive(true);
		}
	}

	private void SetSkipButton(int _isBool)
	{
		if (m_SkipButton == null)
			return;

		if (_isBool == 1)
		{
			m_SkipButton.SetActive(true);
		}
		else
		{
			m_SkipButton.SetActive(false);
		}
	}

	private void SetBackGround(string _atlasName, BackGroundEventKind _backgroundEvent)
	{
		if (m_BackGroundIamge0 == null || m_BackGroundIamge1 == null)
			return;

		// The atlas comes from Resources under CatalogAtlas, and its sprites must be named with
		// the _image0 and _image1 suffixes. If the load fails, both images keep their previous
		// atlas.
		UIAtlas _atlas = Resources.Load("CatalogAtlas/" + _atlasName, typeof(UIAtlas)) as UIAtlas;
		if (_atlas == null)
			return;

		m_BackGroundIamge0.atlas = _atlas;
		m_BackGroundIamge1.atlas = _atlas;

		m_BackGroundIamge0.spriteName = _atlasName + "_image0";
		m_BackGroundIamge1.spriteName = _atlasName + "_image1";

		// Only a fade-in event replays the tweens; other kinds leave the images at the full alpha
		// set by CatalogEventInit.
		if (_backgroundEvent == BackGroundEventKind.EventKind_PaidIn)
		{
			m_BackGroundTweenAlpha0.ResetToBeginning();
			m_BackGroundTweenAlpha0.Play(true);

			m_BackGroundTweenAlpha1.ResetToBeginning();
			m_BackGroundTweenAlpha1.Play(true);
		}
	}

	private void TextEventCheck()
	{
		if (m_CurrentCatalogParchMent == null)
			return;

		bool _isDescCheck = false;
		// Each call shows the first remaining description that has an event kind and removes it
		// from the current parchment. The removal comes just before the return, so the enumeration
		// never continues over a changed dictionary.
		foreach (KeyValuePair<int, CatalogDescription> _data in m_CurrentCatalogParchMent.Description)
		{
			if (_data.Value.EventKind == (int)TextEventKind.EventKind_None)
				continue;

			string _localText = string.Empty;
			// Each localized line gets a trailing newline; a description with no lines gives an
			// empty string and is skipped.
			for (int i = 0; i < _data.Value.Description.Length; i++)
			{
				_localText += ExtensionTools.MyLanguageString(_data.Value.Description[i]) + "\n";
			}

			if (_localText == string.Empty || _localText == "\n")
				continue;

			// The description key is used as the index into m_TextList.
			if (m_TextList[_data.Key].text == null)
				continue;

			// Kept so TweenEventOnfinished can read this text's MaintainTime.
			m_CurrentDescription = _data.Value;

			m_TextList[_data.Key].text = _localText;
			m_TextList[_data.Key].color = new Color(_data.Value.Color.x, _data.Value.Color.y, _data.Value.Color.z);
			// For example, a base size of 24 and a PlusMinusSize of -4 give 20.
			m_TextList[_data.Key].fontSize = m_CurrentCatalogParchMent.TextBaseFontSize + _data.Value.PlusMinusSize;

			TextTweenEvent(m_TextList[_data.Key], _data.Value.EventTime, (TextEventKind)_data.Value.EventKind);

			m_CurrentCatalogParchMent.Description.Remove(_data.Key);

			_isDescCheck = true;
			return;
		}
		// Reached only when no description was left, since a shown one returns early; the screen
		// then waits for the auto-advance.
		if (_isDescCheck == false)
		{
			SetShotChange();
		}
	}

	private int GetLabelSpacing(int _index)
	{
		// Returns the previous label's height plus m_LabelSpacing, for example 30 + 10 = 40. Index
		// 0 and out-of-range indexes give 0.
		if (_index == 0)
			return 0;

		for (int i = 0; i < m_TextList.Count; i++)
		{
			if (i != _index)
				continue;

			if (m_TextList[i - 1] == null)
				continue;

			return m_TextList[i - 1].height + m_LabelSpacing;
		}
		return 0;
	}

	private void TextTweenEvent(UILabel _uiLabel, float _time, TextEventKind _type)
	{
		if (m_TextList.Count == 0)
			return;

		TweenAlpha _alpha = _uiLabel.GetComponent<TweenAlpha>();
		TweenScale _scale = _uiLabel.GetComponent<TweenScale>();

		for(int i = 0; i < m_TextList.Count; i ++)
		{
			// A fade-in turns scale off and replays the alpha tween over _time seconds. A size-up
			// shows the label at full alpha and replays the scale tween. Other kinds start
			// nothing.
			switch (_type)
			{
				case TextEventKind.EventKind_PaidIn:
					_scale.enabled = false;
					_alpha.ResetToBeginning();
					_alpha.duration = _time;
					_alpha.Play(true);
					break;
				case TextEventKind.EventKind_SizeUp:
					_alpha.enabled = false;
					_uiLabel.alpha = 1f;
					_scale.ResetToBeginning();
					_scale.duration = _time;
					_scale.Play(true);
					break;
			}
		}
	}

	/// <summary>
	/// TweenAlpah / TweenScale 컴포넌트의 OnFinished 이벤트 => 완료시점에서 메인테이너 시간만큼 시간을 더해줌
	/// </summary>
	public void TweenEventOnfinished()
	{
		// Any earlier pending wait is cancelled first, so only one TextEventCheck is ever
		// scheduled.
		TweenEventCancel();
		Invoke("TweenEventMainTainTime", m_CurrentDescription.MaintainTime);
	}

	/// <summary>
	/// 진행중 스킵을 누르면 Invoke메서드의 OnFinished이벤트를 제거
	/// </summary>
	public void TweenEventButtonCancel()
	{
		// If a tween is running, it is disabled and its label set to the end state. If that
		// happened or a MaintainTime wait was pending, the next text shows at once; otherwise the
		// screen advances.
		bool _isCancel = false;
		for (int i = 0; i < m_TextList.Count; i++)
		{
			TweenAlpha _alpha = m_TextList[i].GetComponent<TweenAlpha>();
			TweenScale _scale = m_TextList[i].GetComponent<TweenScale>();

			if (_alpha.enabled == true)
			{
				m_TextList[i].alpha = 1;
				_alpha.enabled = false;
				_isCancel = true;
				break;
			}
			else if (_scale.enabled == true)
			{
				m_TextList[i].transform.localScale = _scale.to;
				_scale.enabled = false;
				_isCancel = true;
				break;
			}
		}

		if (IsInvoking("TweenEventMainTainTime"))
		{
			_isCancel = true;
		}

		if (_isCancel)
		{
			TweenEventCancel();
			TweenEventMainTainTime();
		}
		else
		{
			ShotChangeInvoke();
		}
	}

	private void TweenEventCancel()
	{
		if (IsInvoking("TweenEventMainTainTime"))
		{
			CancelInvoke("TweenEventMainTainTime");
		}
	}

	private void TweenEventMainTainTime()
	{
		TextEventCheck();
	}

	/// <summary>
	/// 자동 채인지 타이머 시작
	/// </summary>
	private void SetShotChange()
	{
		if (m_CurrentCatalogParchMent == null)
			return;

		ShotChangeInvokeCancel();
		// Replaces any earlier timer, then advances to the next screen after AutoSkipTime seconds.
		Invoke("ShotChangeInvoke", m_CurrentCatalogParchMent.AutoSkipTime);
	}

	/// <summary>
	/// 자동 샷 체인지 타이머 리셋
	/// </summary>
	private void ShotChangeInvokeCancel()
	{
		if (IsInvoking("ShotChangeInvoke"))
		{
			CancelInvoke("ShotChangeInvoke");
		}
	}

	/// <summary>
	/// 자동 샷 체인지
	/// </summary>
	private void ShotChangeInvoke()
	{
		SkipButton();
	}

	public void SkipButton()
	{
		// Cancelling first keeps a pending timer from advancing a second time after a manual skip.
		ShotChangeInvokeCancel();
		CatalogParchmentCheck();
	}

	public void CatalogTest()
	{
		// Starts the character-join sequence.
		SetTaskKind(CatalogTaskKind.TaskKind_CharacterJoin);
	}
}
