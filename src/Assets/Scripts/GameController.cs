/*
 * Starts the client scene. Start takes EffectManager and IAPManager from this GameObject and runs
 * GameStart. GameStart runs each manager's Init coroutine in turn and waits for each to finish
 * before the next one starts. It then opens the login connection. Options, sound and effects load
 * before the CSV tables, and popups, characters, map, chat and purchases load after them.
 */
using System.Collections;
using UnityEngine;

// 씬 루트 : 매니저들을 모아 Init 을 순서대로 부르고 통신 흐름을 시작한다
public class GameController : MonoBehaviour
{
	public NetworkManager m_NetworkManager;
	public UIManager m_UIManager;
	public CharacterManager m_CharacterManager;
	public GameNpcTalktManager m_TalkManager;
	public GamePopupManager m_PopupManager;
	public GameMapManager m_MapManager;
	public OptionManager m_OptionManager;
	public ChattingManager m_ChatingManager;
	public GameFontManager m_FontManager;
	public SoundManager m_SoundManager;
	public GamePartyManager m_PartyManager;
	public GamePopupSubjugation m_GamePopupSubjugation;

	private EffectManager m_EffectManager;
	private IAPManager m_IAPManager;

	void Start()
	{
		// Both components must sit on this same GameObject, because GameStart calls their Init
		// without a null check.
		m_EffectManager = GetComponent<EffectManager>();
		m_IAPManager = GetComponent<IAPManager>();
		StartCoroutine(GameStart());
	}

	private IEnumerator GameStart()
	{
		// Runs before the first yield, so NetworkManager already has this controller when
		// OptionManager.Init begins.
		m_NetworkManager.SetManagers(this);

		// 저장 데이터, 사운드, 이펙트
		yield return StartCoroutine(m_OptionManager.Init(this));
		yield return StartCoroutine(m_SoundManager.Init(this));
		yield return StartCoroutine(m_EffectManager.Init(this));

		// 테이블 패치와 로드 (팝업, 맵, 상점이 읽는다)
		yield return StartCoroutine(m_NetworkManager.CSVDataLoad());

		yield return StartCoroutine(m_PopupManager.Init(this));
		yield return StartCoroutine(m_CharacterManager.Init(this));
		yield return StartCoroutine(m_MapManager.Init(this));
		yield return StartCoroutine(m_ChatingManager.Init(this));
		yield return StartCoroutine(m_IAPManager.Init(this));

		// 로그인
		m_NetworkManager.LoginServerConnect();
	}
}
