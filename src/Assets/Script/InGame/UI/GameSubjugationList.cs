/*
 * Shows one subjugation slot: either a locked message, or the monster name with a start,
 * instant-complete or reward button. SubjugationData resets the row and picks the stage from the
 * OnOff flag, StartTime and remaining time. ListUpdate is then called repeatedly to count down a
 * running job and switch to the reward stage when time runs out. RewardEvent and RewardEventEnd
 * show and hide a tweened reward object.
 */
using UnityEngine;
using SyncClient;

public class GameSubjugationList : MonoBehaviour 
{
	public Transform		m_AvatarParent	= null;
	public GameObject		m_MonstarAvatar	= null;

	public UILabel			m_MainNameLabel	= null;					//몬스터 이름
	public UILabel			m_WorkTimeLabel	= null;					//토벌시간
	public UILabel			m_NotOpenLabel	= null;					//미오픈 상태 글씨

	public GameObject		m_MainButton	= null;					//시작하기 버튼
	public UILabel			m_ButtonNameLabel = null;				//버튼 이름

	public GameObject		m_SubjugationFinishObject = null;		//토벌 완료 객체

	public int				m_MyIndex			= -1;				//인덱스

	public bool				m_IsAutoSubjugation	= false;			//자동 토벌?

	public ASubjugation		m_MyASubjugationData = null;			//토벌 정보

	public DB_NPC_NAME		m_MyNpcName			 = null;			//몬스터 이름 

	public SubjugationType	m_MySubjugationType  = SubjugationType.Type_None;	//토벌 타입

	/// <summary>
	/// True only while a started job still has time left; ListUpdate does nothing otherwise.
	/// </summary>
	private bool			m_IsTimeEvent		 = false;			//시간 이벤트 실행?

	private string			m_Hours				 = string.Empty;	//시간	
	private string			m_Minute			 = string.Empty;	//분
	private string			m_Second			 = string.Empty;	//초

	/// <summary>
	/// Remaining seconds from the last ListUpdate, clamped to WorkTime, and kept out of
	/// serialization.
	/// </summary>
	[System.NonSerialized]
	public int				m_AllSeconds		 = 0;				//총 초

	public GameObject		m_RewardObject		 = null;			//보상 객체		

	public TweenAlpha		m_RewardObjectEvent  = null;			//보상 객체 이벤트

	//=======================================================================================
	//초기화
	private void UIDataInit()
	{
		m_MyIndex			= -1;
		m_IsAutoSubjugation = false;
		m_IsTimeEvent		= false;

		m_Hours				= string.Empty;
		m_Minute			= string.Empty;
		m_Second			= string.Empty;

		m_MainNameLabel.text = string.Empty;
		m_WorkTimeLabel.text = string.Empty;
		m_NotOpenLabel.text	 = string.Empty;

		if(m_MainButton.activeSelf)
		{
			m_MainButton.SetActive(false);
		}
	}

	public void SubjugationData(int index , ASubjugation _subjugation , DB_NPC_NAME _npcName)
	{
		if(_subjugation == null)
		{
			return;
		}

		UIDataInit();

		m_MyIndex = index;
		m_MyASubjugationData = _subjugation;
		m_MyNpcName = _npcName;

		// OnOff 0 means locked: the button stays hidden and ListUpdate ignores this row.
		if(m_MyASubjugationData.OnOff == 0)
		{
			m_MainNameLabel.text = ExtensionTools.MyLanguageString("&1잠김&&2Locked&");

			string lvStr = string.Empty;
			if(index < 6)
			{
				// Unlock levels step by 15 starting from 15, so index 0 gives 15 and index 5 gives
				// 90. Index 6 and above shows the in-preparation text instead.
				int lv = (15 + (index * 15));

				lvStr = string.Format(ExtensionTools.MyLanguageString("&1{0}레벨에 오픈됩니다.&&2Open in {0} Level&") , lv);
			}
			else
			{
				lvStr = ExtensionTools.MyLanguageString("&1서비스 준비 중 입니다.&&2Service is in preparation.&");
			}

			m_NotOpenLabel.text = lvStr;

			return;
		}
		else
		{
			// With no NPC name, the row stays blank and the button stays hidden, since UIDataInit
			// already cleared them.
			if(_npcName == null)
			{
				return;
			}

			m_MainNameLabel.text = "Lv." + _subjugation.MonsterLevel.GetLeftValue() + " " + ExtensionTools.MyLanguageString(_npcName.Name);

			// StartTime 0 means the job has not started. Otherwise the remaining time decides
			// between reward and instant-complete, and only instant-complete turns on the
			// countdown.
			if(_subjugation.StartTime == 0)
			{
				SubjugationStage(SubjugationType.Type_SubjugationStart);
			}
			else
			{
				if(GetWorkTime() <= 0)
				{
					SubjugationStage(SubjugationType.Type_SubjugationEnd);
				}
				else
				{
					SubjugationStage(SubjugationType.Type_SubjugationRubyEnd);
					m_IsTimeEvent = true;
				}
			}

			if(!m_MainButton.activeSelf)
			{
				m_MainButton.SetActive(true);
			}
		}
	}

	//토벌 진행 스테이지
	private void SubjugationStage(SubjugationType _type)
	{
		string buttonName = string.Empty;
		string workTime = string.Empty;

		switch(_type)
		{
		case SubjugationType.Type_SubjugationStart:
			{
				// buttonName keeps the raw tagged string and is localized once at the end for
				// every case.
				buttonName = "&1토벌 시작&&2Subjugation Start&";
				workTime = ExtensionTools.MyLanguageString("&1토벌 소요시간 &&2Subjugation Time &");

				//토벌 시간 합산
				int hours = m_MyASubjugationData.WorkTime / 3600;
				// For example, WorkTime 5400 gives 1 hour 30 minutes, 3600 gives hours only, and
				// 1800 gives 30 minutes. A WorkTime under 60 shows 0 minutes.
				int minute = (m_MyASubjugationData.WorkTime % 3600) / 60;

				if(hours != 0)
				{
					if(minute != 0)
					{
						workTime += hours + ExtensionTools.MyLanguageString("&1시간 &&2hours &") + minute + ExtensionTools.MyLanguageString("&1분&&2Minute&");
					}
					else
					{
						workTime += hours + ExtensionTools.MyLanguageString("&1시간 &&2hours &");
					}
				}
				else
				{
					workTime += minute + ExtensionTools.MyLanguageString("&1분&&2Minute&");
				}

				if(m_SubjugationFinishObject.activeSelf)
				{
					m_SubjugationFinishObject.SetActive(false);
				}
			}
			break;
		case SubjugationType.Type_SubjugationRubyEnd:
			{
				// This stage leaves workTime empty; ListUpdate writes the countdown on its next
				// call.
				buttonName = "&1즉시 완료&&2Immediate Completion&";

				if(!m_SubjugationFinishObject.activeSelf)
				{
					m_SubjugationFinishObject.SetActive(true);
				}
			}
			break;
		case SubjugationType.Type_SubjugationEnd:
			{
				buttonName = "&1보상 받기&&2Get rewarded&";
				workTime = "00:00:00";

				if(!m_SubjugationFinishObject.activeSelf)
				{
					m_SubjugationFinishObject.SetActive(true);
				}
			}
			break;
		}

		m_ButtonNameLabel.text	= ExtensionTools.MyLanguageString(buttonName);
		m_WorkTimeLabel.text	= workTime;

		m_MySubjugationType		= _type;

	}

	//========================================================================================
	//토벌 시간을 구한다.
	private int GetWorkTime()
	{
		// Remaining seconds = start + duration - current JTimer time. For example, start 1000,
		// WorkTime 600 and now 1300 give 300. The value reaches zero or below once the job is
		// done.
		int workTime = (int)((m_MyASubjugationData.StartTime + m_MyASubjugationData.WorkTime) - SyncClient.JTimer.GetNowMeleeTime());

		return workTime;
	}

	public void ListUpdate()
	{
		if(m_MyASubjugationData == null)
		{
			return;
		}

		if(m_MyASubjugationData.OnOff == 0)
		{
			return;
		}

		if(!m_IsTimeEvent)
		{
			return;
		}

		m_AllSeconds = GetWorkTime();

		// Clamped so a clock reading before StartTime never shows more than the full duration.
		if(m_AllSeconds > m_MyASubjugationData.WorkTime)
		{
			m_AllSeconds = m_MyASubjugationData.WorkTime;
		}

		// Labels are only refreshed while the row is active, but the end check below still runs
		// when the row is hidden.
		if(this.gameObject.activeSelf)
		{
			m_Hours = string.Format("{0:00}" , m_AllSeconds / 3600);
			m_Minute = string.Format("{0:00}" , (m_AllSeconds % 3600) / 60);
			// For example, 3725 seconds gives 01:02:05.
			m_Second = string.Format("{0:00}" , (m_AllSeconds % 3600) % 60);

			m_WorkTimeLabel.text = m_Hours + ":" + m_Minute + ":" + m_Second;
		}

		// The flag is cleared before switching stage, so the end transition happens only once.
		if(m_AllSeconds <= 0)
		{
			m_IsTimeEvent = false;
			SubjugationStage(SubjugationType.Type_SubjugationEnd);
		}
	}

	//보상 이벤트 실행
	public void RewardEvent()
	{
		if(!m_RewardObject.activeSelf)
		{
			m_RewardObject.SetActive(true);
		}

		// Resetting first makes the tween replay from the start even if it was already playing.
		m_RewardObjectEvent.ResetToBeginning();
		m_RewardObjectEvent.Play(true);
	}

	public void RewardEventEnd()
	{
		if(m_RewardObject.activeSelf)
		{
			m_RewardObject.SetActive(false);
		}
	}
}
