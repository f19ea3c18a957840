/*
 * Shows floating combat and event text (damage, healing, stances, crowd control, loot, experience,
 * quests) above game clients, using three pre-built pools of label objects grouped by motion. Each
 * public Set...Text method follows the same path: it builds the string, uses GetAction to map its
 * LabelChangeType to a motion, takes a free label from the matching pool with GetCurrentObject,
 * and passes it to SetAction. SetAction fills the label's action data (colour, size, offset,
 * client, start time) and starts it. m_FontActionList tracks the newest label for each client and
 * motion so a newer label can link to the one it replaces, and so crowd-control text can be
 * throttled by index. FontActionEnd lets a label finished from outside be dropped from that
 * tracking.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameFontManager : MonoBehaviour 
{
	/// <summary>
	/// Parent under which every pooled label is instantiated by NGUITools.AddChild.
	/// </summary>
	public GameObject m_ObejctPanel;
	/// <summary>
	/// Prefab for the rising pool, which serves the MoveTop, MoveLeftUp and MoveRightUp motions.
	/// </summary>
	public GameObject m_TopMoveObejct;
	/// <summary>
	/// Prefab for the pool used by the MoveSize motion, which critical damage and critical recovery
	/// get.
	/// </summary>
	public GameObject m_CriticalObejct;
	/// <summary>
	/// Prefab for the pool used by the MoveDown motion, which damage taken by one's own client
	/// gets.
	/// </summary>
	public GameObject m_DownMoveObejct;

	// 몬스터가 때릴 경우 올라가고 없어지는 오브젝트 리스트
	private List<GameFontAction> m_TopMoveObjectList = new List<GameFontAction>();
	// 몬스터가 때릴 경우 오른쪽 왼쪽으로 퍼지며 없어지는 리스트
	private List<GameFontAction> m_CriticalObjectList = new List<GameFontAction>();
	// 몬스터가 때릴경우 밑으로 내려가며 없어지는 리스트
	private List<GameFontAction> m_DownMoveObjectList = new List<GameFontAction>();
	// 리스트 중복관리
	private List<GameFontAction> m_FontActionList = new List<GameFontAction>();

	/// <summary>
	/// Sibling components looked up in Start, so they must live on the same GameObject as this
	/// manager.
	/// </summary>
	private NetworkManager m_NetWorkManager = null;
	private UIManager m_UImanager = null;
	private CharacterManager m_CharacterManager = null;
	private GamePopupManager m_PopupManager = null;
	private GameNpcTalktManager m_TalkManager = null;

	/// <summary>
	/// Camera handed to every label through its action data.
	/// </summary>
	public Camera m_MainCamera = null;
	/// <summary>
	/// Half-width and height of the random spread that IsMyClient adds to critical damage.
	/// </summary>
	public float ChangeX; 
	public float ChangeY; 
	/// <summary>
	/// Vertical lift that IsMyClient gives most combat labels of other clients; m_TopChangeX below
	/// is the sideways shift for one's own money and experience.
	/// </summary>
	public float m_TopChangeY = 0;
	public float m_TopChangeX = 0;
	/// <summary>
	/// Points added to a label's own font size for normal damage, critical damage and critical
	/// recovery, so a size of 20 with a change of 6 gives 26.
	/// </summary>
	public int m_FontSizeChange = 0;
	/// <summary>
	/// Pool sizes are read once in Start, and the pools never grow afterwards, so when every label
	/// of a pool is busy, new text of that motion is dropped.
	/// </summary>
	public int m_TopMoveFontPollingCount;
	public int m_CriticalFontPollingCount;
	public int m_DownMoveFontPollingCount;
	/// <summary>
	/// Seconds between reshuffles of m_CriticalRandomPosition.
	/// </summary>
	public float m_CoroutineDelay = 0;
	/// <summary>
	/// Slots for critical labels; GetChangePosition reads indices 0 to 3, so the list needs at
	/// least four entries.
	/// </summary>
	public List<Vector2> m_CriticalRandomPosition;

	/// <summary>
	/// X offsets given by GetChangePosition to money, item and experience labels, with a Y offset
	/// of zero.
	/// </summary>
	public float m_GoldPosition;
	public float m_ItemPosition;
	public float m_ExpPosition;

	/// <summary>
	/// Seconds within which a second label for the same crowd-control index is suppressed.
	/// </summary>
	public float m_OverlapFontTime;


	/// <summary>
	/// The pools are filled before the shuffle coroutine starts, and before any Set...Text call can
	/// ask for a label.
	/// </summary>
	void Start () 
	{
		m_NetWorkManager = GetComponent<NetworkManager>();
		m_UImanager = GetComponent<UIManager>();
		m_CharacterManager = GetComponent<CharacterManager>();
		m_PopupManager = GetComponent<GamePopupManager>();
		m_TalkManager = GetComponent<GameNpcTalktManager>();
		// Each label gets a back-reference to this manager after it is created.
		FontPollingCreate();	// 폰트 최급 생성

		StartCoroutine(CriticalRandomPosChange());
	}

	// 몬스터가 활성화됐다가 비활성화됬을 때 끄는 기능 
	public void FontDataInit()
	{
		// Releases every pooled label by clearing its in-use flag and hiding its object; null
		// entries are skipped.
		for(int i = 0; i < m_TopMoveObjectList.Count; i++)
		{
			if(m_TopMoveObjectList[i] == null) continue;

			m_TopMoveObjectList[i].m_IsUse = false;
			m_TopMoveObjectList[i].m_Obejct.SetActive(false);
		}

		for(int i = 0; i < m_CriticalObjectList.Count; i++)
		{
			if(m_CriticalObjectList[i] == null) continue;

			m_CriticalObjectList[i].m_IsUse = false;
			m_CriticalObjectList[i].m_Obejct.SetActive(false);
		}

		for(int i = 0; i < m_DownMoveObjectList.Count; i++)
		{
			if(m_DownMoveObjectList[i] == null) continue;
			
			m_DownMoveObjectList[i].m_IsUse = false;
			m_DownMoveObjectList[i].m_Obejct.SetActive(false);
		}
	}

	// 폰트 초기생성
	private void FontPollingCreate()
	{
		GameFontAction l_GameFontAction1 = null;
		GameFontAction l_GameFontAction2 = null;
		GameFontAction l_GameFontAction3 = null;

		for(int i = 0; i < m_TopMoveFontPollingCount; i++)
		{
			// Clones the prefab under the panel and keeps its GameFontAction; the same is done for
			// the other two pools.
			l_GameFontAction1 = NGUITools.AddChild(m_ObejctPanel , m_TopMoveObejct).GetComponent<GameFontAction>();
			l_GameFontAction1.m_FontManager = GetComponent<GameFontManager>();
			m_TopMoveObjectList.Add(l_GameFontAction1);
		}

		for(int i = 0; i < m_CriticalFontPollingCount; i++)
		{
			l_GameFontAction2 = NGUITools.AddChild(m_ObejctPanel , m_CriticalObejct).GetComponent<GameFontAction>();
			l_GameFontAction2.m_FontManager = GetComponent<GameFontManager>();
			m_CriticalObjectList.Add(l_GameFontAction2);
		}

		for(int i = 0; i < m_DownMoveFontPollingCount; i++)
		{
			l_GameFontAction3 = NGUITools.AddChild(m_ObejctPanel , m_DownMoveObejct).GetComponent<GameFontAction>();
			l_GameFontAction3.m_FontManager = GetComponent<GameFontManager>();
			m_DownMoveObjectList.Add(l_GameFontAction3);
		}
	}

	/// <summary>
	/// Reshuffles m_CriticalRandomPosition after each delay, so the four slots that critical labels
	/// cycle through differ over time.
	/// </summary>
	public IEnumerator CriticalRandomPosChange()
	{
		bool isBool = true;

		// The flag is never cleared here, so the loop runs for as long as the coroutine lives.
		while (isBool)
		{
			yield return new WaitForSeconds(m_CoroutineDelay);

			for(int i = 0; i < m_CriticalRandomPosition.Count; i++)
			{
				// Swaps each index with a random index at or after it; for four entries, i = 0 may
				// swap with 0 to 3, and i = 3 can only swap with itself.
				int pos = UnityEngine.Random.Range(i, m_CriticalRandomPosition.Count);

				Vector2 temp = m_CriticalRandomPosition[i];
				m_CriticalRandomPosition[i] = m_CriticalRandomPosition[pos];
				m_CriticalRandomPosition[pos] = temp;
			}
		}

		yield return null;
	}
	#region 타입별로 작동하는 함수들
	// 라벨의 타입이 데미지일경우 타입을 체크해서 타입 전달
	private LabelChangeType GetDefenceType(TextLabelEnum _labelType, SyncClient.DefenceType _defencetype, SyncClient.AttackType _attacktype, bool _isbool)
	{
		// Maps a defence and attack result to a label category, for example Block with a critical
		// attack gives Type_DefenceCriticalDamage. Combinations not listed, such as Parry with
		// another attack kind, stay Type_None, which GetAction sends upward and GetColor colours
		// red.
		LabelChangeType l_labelChangeType = LabelChangeType.Type_None;

		// 상태이상
		if(_labelType == TextLabelEnum.Size_Damage)
		{
			switch(_defencetype)
			{
			case SyncClient.DefenceType.DefenceType_Dodge:	//회피
			case SyncClient.DefenceType.DefenceType_Miss:	//실패
				l_labelChangeType = LabelChangeType.Type_Defence;
				break;
				
			case SyncClient.DefenceType.DefenceType_Parry:	// 막음
			case SyncClient.DefenceType.DefenceType_Block:	// 방어
				switch(_attacktype)
				{
				case SyncClient.AttackType.AttackType_Attack:
					l_labelChangeType = LabelChangeType.Type_DefenceDamage;	// 방어로 인한 데미지
					break;
				case SyncClient.AttackType.AttackType_CriticalAttack:
					l_labelChangeType = LabelChangeType.Type_DefenceCriticalDamage;	// 방어로 인한 치명타
					break;
				}
				break;
				
			case SyncClient.DefenceType.DefenceType_Defence:	// 일반 공격
				switch(_attacktype)
				{
				case SyncClient.AttackType.AttackType_Attack:
					l_labelChangeType = LabelChangeType.Type_NomalDamage; //일반
					break;
				case SyncClient.AttackType.AttackType_CriticalAttack:
					l_labelChangeType = LabelChangeType.Type_CriticalDamge; // 치명타
					break;
				}
				break;
			}
		}
		// 스탠스
		else if(_labelType == TextLabelEnum.Size_Stance)
		{	
			l_labelChangeType = LabelChangeType.Type_StanceChange;
		}
		// 전투 상태
		else if(_labelType == TextLabelEnum.Size_Battle)
		{
			l_labelChangeType = LabelChangeType.Type_Battle;
		}

		return l_labelChangeType;

	}

	// 폰트의 텍스트 갯수에 따라서 값등 할당해주며 화면에 출력
	public void SetText(SyncClient.FightResult _fightResult, SyncClient.AClient _client, int _skillIndex, int _value, bool _targetIsMyclient, int slotNum)
	{
		// Turns a fight result into a damage label; _targetIsMyclient decides both the motion
		// (down for one's own client, up for others) and the red colour.
		LabelChangeType l_labelChangeType = LabelChangeType.Type_None;
		string l_Text = null;

		SyncClient.DefenceType l_DefenceType = (SyncClient.DefenceType)_fightResult.DefenceKind;
		SyncClient.AttackType l_AttackType = (SyncClient.AttackType)_fightResult.AttackKind;

		l_labelChangeType = GetDefenceType(TextLabelEnum.Size_Damage, l_DefenceType, l_AttackType, _targetIsMyclient);

		// A plain defence with zero damage counts as normal damage, while GetText writes the
		// immune string instead of the number.
		if(_fightResult.DefenceKind == (int)SyncClient.DefenceType.DefenceType_Defence)
		{
			if(_value == 0)	l_labelChangeType = LabelChangeType.Type_NomalDamage;
		}

		// 몬스터 데미지 , 상태이상 , 전투여부 값
		l_Text = GetText(l_DefenceType, l_AttackType, _value);
		  
		TextActionEnum l_ActionType = GetAction(l_labelChangeType, _targetIsMyclient);
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);

		// A null here means the pool for this motion has no free label, and the text is silently
		// dropped.
		if(l_FontAction == null) return;
		
		l_FontAction.m_ActionData.m_Text = l_Text;

		SetAction(l_FontAction, _client, l_labelChangeType, l_ActionType, _targetIsMyclient , slotNum);

	}

	#region "힐 , 마이너스 힐" 텍스트 데미지 
	// 텍스르틀 셋팅 해준다.
	public void SetRecoveryText(SyncClient.AClient _client , bool _isCritical , long _value, LabelChangeType _type)
	{
		// Recovery text appears only for clients whose IsCharacterRenderer is true.
		if(! _client.IsCharacterRenderer())
		{
			return;
		}

		TextActionEnum l_ActionType = GetAction(_type, _isCritical);
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);

		if(l_FontAction == null) return;

		// The value is printed as a bare number, without the group separators used elsewhere.
		l_FontAction.m_ActionData.m_Text = _value + "";

		SetAction(l_FontAction, _client , _type, l_ActionType, true, 0);
	}
	#endregion
	#region "스탠스" 텍스트 데미지
	// "스탠스"를 변경 했을 때 데미지 표시
	public void SetStanceText(SyncClient.AClient _client, StanceType _stance)
	{
		TextActionEnum l_ActionType = GetAction(LabelChangeType.Type_StanceChange, true);
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);
		
		if(l_FontAction == null) return;

		// The third stance uses the fixed entry 12 of m_CharacterStance; other stances pick an
		// entry from class and stance.
		if(_stance == StanceType.StanceType_Third)
		{
			l_FontAction.m_ActionData.m_Text = ExtensionTools.MyLanguageString( m_NetWorkManager.m_TextData.m_CharacterStance[ 12 ] );
		}
		else
		{
			// 스탠스가 1 , 2
			for(int i = 0 ; i < m_NetWorkManager.m_TextData.m_CharacterStance.Length; i++)
			{
				// Takes the entry i*2+stance-1 with i = ACLASS-1, so class 2 with stance 1 reads
				// entry 2, followed by the stance suffix string. When no class matches, the text
				// stays as Init left it.
				if(_client.m_UserCon.ACLASS-1 == i)
				{
					l_FontAction.m_ActionData.m_Text = 
						ExtensionTools.StringAppend( ExtensionTools.MyLanguageString( m_NetWorkManager.m_TextData.m_CharacterStance[i*2+(byte)_stance-1] ) , 
						ExtensionTools.MyLanguageString( m_NetWorkManager.m_TextData.m_StanceString ) );

					break;
				}
			}

		}

		SetAction(l_FontAction, _client, LabelChangeType.Type_StanceChange, l_ActionType, false, 0);
	}
	#endregion
	#region "전투여부" 텍스트 데미지 
	// 전투를 시작을 했을 때 표시
	public void SetSetBattleText(SyncClient.AClient _client, bool _isBattle)
	{
		// Battle start and end appear only for the local client, and since false is passed as the
		// own-client flag, GetColor colours them gray.
		if( _client != m_NetWorkManager.m_MyClient) return;


		TextActionEnum l_ActionType = GetAction(LabelChangeType.Type_Battle, false );
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);
		
		if(l_FontAction == null) return;

		if(_isBattle)
		{
			l_FontAction.m_ActionData.m_Text = ExtensionTools.MyLanguageString( "&1전투 시작&&2Start the Battle&" );
		}
		else
		{
			l_FontAction.m_ActionData.m_Text = ExtensionTools.MyLanguageString( "&1전투 종료&&2End of Battle&" );
		}

		SetAction(l_FontAction, _client, LabelChangeType.Type_Battle, l_ActionType, false, 0);
	}
	#endregion
	#region "연출용" 텍스트 데미지
	// CC기 출력 할 때
	public void SetCCText(int _index, SyncClient.AClient _client)
	{
		// 세팅 오류
		if(_index == 0) return;
		
		// 주인공이 아닐 경우 출력하지 않음
		if(!_client.IsCharacterRenderer()) return;

		// Finds the tracked label carrying this crowd-control index; if it started less than
		// m_OverlapFontTime ago, the call returns. With an overlap time of 1.5 and a label 0.8
		// seconds old, the new text is suppressed.
		GameFontAction l_loopFontAction = GetFontActionEtcValue(_index);

		if(l_loopFontAction != null)
		{
			float l_time = Time.time - l_loopFontAction.m_ActionData.m_StartTime;
			
			// 같은 타입의 버프 표기가 계속 오지 않도록 함. '침묵' 버프 텍스트에 침묵이 지속적으로 나옴을 방지
			if(l_time < m_OverlapFontTime)
				return;
		}

		string l_Text = null;

		// Restrict and Freeze share one string; an index outside these cases leaves the text null.
		switch((CCType)_index)
		{
		case CCType.CCType_KnockBack:
			l_Text = ExtensionTools.MyLanguageString("&1넉백&&2KnockBack&");	
			break;
		case CCType.CCType_Stun:
			l_Text = ExtensionTools.MyLanguageString("&1기절&&2Stun&");		
			break;
		case CCType.CCType_Sleep:
			l_Text = ExtensionTools.MyLanguageString("&1수면&&2Sleep&");		
			break;
		case CCType.CCType_Fear:
			l_Text = ExtensionTools.MyLanguageString("&1공포&&2Fear&");		
			break;
		case CCType.CCType_Restrict:		//속박
		case CCType.CCType_Freeze:			//빙결
			l_Text = ExtensionTools.MyLanguageString("&1속박&&2Freeze&");		
			break;
		case CCType.CCType_Slow:
			l_Text = ExtensionTools.MyLanguageString("&1느려짐&&2Slow&");		
			break;
		case CCType.CCType_Silence:
			l_Text = ExtensionTools.MyLanguageString("&1침묵&&2Silence&");		
			break;
		}

		TextActionEnum l_ActionType = GetAction(LabelChangeType.Type_CC, false );
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);
		
		if(l_FontAction == null) return;

		l_FontAction.m_ActionData.m_Text = l_Text;
		// Storing the index is what lets GetFontActionEtcValue find this label for later
		// throttling.
		l_FontAction.m_ActionData.m_EtcValue = _index;

		SetAction(l_FontAction, _client, LabelChangeType.Type_CC, l_ActionType, false, 0);
	}
	#endregion
	#region 아이템을 주었을 때 텍스트 데미지
	// 아이템을 주었을 때
	public void SetDrapItemText(SyncClient.AItem _item, SyncClient.AClient _client, long _gold )
	{
		// 실버
		int l_ImgIdx = m_PopupManager.GetImageIdx(_item);

		DB_GameItemData l_ItemData = null;

		if(m_NetWorkManager.m_GameData.m_ItamData.TryGetValue(l_ImgIdx , out l_ItemData ))
		{
			TextActionEnum l_ActionType = GetAction(LabelChangeType.Type_ItemDrap, false );
			GameFontAction l_FontAction = GetCurrentObject(l_ActionType);
			
			if(l_FontAction == null) return;
			
			string l_name = ExtensionTools.MyLanguageString(l_ItemData.name);

			// Js_Item_ItemGoldBag		= 7		// Start of gold bag
			// Js_Item_ItemGold			= 8		// Gold
			// Js_Item_CoinCopper		= 9		// Copper coin
			// Js_Item_CoinSilver		= 10	// Silver coin
			// Js_Item_CoinGold			= 11	// Gold  coin
			// Js_Item_CoinPlatinum		= 12	// Platinum coin
			// Js_Item_CoinCraft		= 13
			// Js_Item_CoinPvP			= 14
			// Js_Item_RuneCrystal		= 15
			// Js_Item_EnergonCube		= 16
			// Js_Item_Amalgam			= 17
			// Js_Item_AmalgamX2		= 18	// End of gold bag
			switch(_item.Index)
			{
                // 숫자로 표시해야할 아이템들(동전 등) 트리거.
			case (int)ItemIndexList.Js_Item_ItemGoldBag:
			case (int)ItemIndexList.Js_Item_ItemGold:
			case (int)ItemIndexList.Js_Item_CoinCopper:
			case (int)ItemIndexList.Js_Item_CoinSilver:
			case (int)ItemIndexList.Js_Item_CoinGold:
			case (int)ItemIndexList.Js_Item_CoinPlatinum:
			case (int)ItemIndexList.Js_Item_CoinCraft:
			case (int)ItemIndexList.Js_Item_CoinPvP:
			case (int)ItemIndexList.Js_Item_RuneCrystal:
			case (int)ItemIndexList.Js_Item_EnergonCube:
			case (int)ItemIndexList.Js_Item_Amalgam:
			case (int)ItemIndexList.Js_Item_AmalgamX2:
				// Currency-like items show the passed gold amount with group separators, for
				// example 12345 as "12,345", and use the money category for colour and offset.
				l_FontAction.m_ActionData.m_Text = string.Format("{0:n0}" , _gold);
				l_FontAction.m_ActionData.m_ItemIndex = _item.Index;

				SetAction(l_FontAction, _client, LabelChangeType.Type_Money, l_ActionType, true, 0);
				break;
			default:
                // Other items show the stack count when above one, or otherwise the aging step for
                // major kind 1 with a positive step, and else only the name.
                if (_item.Count > 1)     // 아이템 갯수를 출력해주는 기능.
				{
                    l_FontAction.m_ActionData.m_Text = l_name + " x " + _item.Count; // 아이템명 + 갯수
                }
				else if (_item.MajorKind == 1 && _item.AgingStep > 0)
				{
					l_FontAction.m_ActionData.m_Text = l_name + " + " + _item.AgingStep; // 아이템명 + 강화단계
				}
				else
				{
                    l_FontAction.m_ActionData.m_Text = l_name;    // 아이템명
				}
				l_FontAction.m_ActionData.m_ItemIndex = m_PopupManager.GetImageIdx(_item.Index);

                // 강화단계 100이 넘는 아이템은 전부100을 가산.
                if( _item.Quality > 100 )
                {
                    _item.Quality -= 100;
                }

				SetAction(l_FontAction, _client, LabelChangeType.Type_ItemDrap, l_ActionType, true, _item.Quality);
				break;
			}
		}
	}
	#endregion

	#region 경험치 텍스트 데미지 
	// 사냥하여 경험치를 적용 시켰을 때
	public void SetExpText(SyncClient.JInt _exp , SyncClient.AClient _client)
	{
		// A left value of zero shows nothing; otherwise the label reads, for example, "+1,200
		// xp".
		long l_exp = _exp.GetLeftValue() ;

		if( l_exp == 0 ) return ;

		TextActionEnum l_ActionType = GetAction(LabelChangeType.Type_Exp, false);
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);
		
		if(l_FontAction == null) return ;

		l_FontAction.m_ActionData.m_Text = "+" + string.Format("{0:n0}" , l_exp) + "  xp";

		SetAction(l_FontAction, _client, LabelChangeType.Type_Exp, l_ActionType, true, 0);
	}
	#endregion
	#region 돈 텍스트 데미지 
	// 사냥하여 돈을 적용 시켰을 때
	public void SetMoneyText(SyncClient.JInt _addCoin, SyncClient.AClient _client)
	{
		// Money follows the same zero check and "+" formatting as experience, but without a
		// suffix, and it moves up and to the right.
		long l_gold = _addCoin.GetLeftValue();

		if(l_gold == 0) return;

		TextActionEnum l_ActionType = GetAction(LabelChangeType.Type_Money, false );
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);
		
		if(l_FontAction == null) return;

        l_FontAction.m_ActionData.m_Text = "+" + string.Format("{0:n0}" , l_gold);

		SetAction(l_FontAction, _client, LabelChangeType.Type_Money, l_ActionType, true, 0);
	}
	#endregion
	#region "캐릭터 레벨업" 텍스트 데미지 
	// 레벨이 업 되었을 경우 표시 
	public void SetStringText(SyncClient.AClient _client, string _memo)
	{
		// A null memo is ignored, while an empty memo still takes a label.
		if(_memo == null) return;

		TextActionEnum l_ActionType = GetAction(LabelChangeType.Type_LevelStatus, false );
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);
		
		if(l_FontAction == null) return;

		l_FontAction.m_ActionData.m_Text = _memo;

		SetAction(l_FontAction, _client, LabelChangeType.Type_LevelStatus, l_ActionType, true, 0);
	}
	#endregion

	// CC기 디펜스
	#region CC기 면역 텍스트 데미지 
	// CC기 면역 출력
	public void SetCCDefenceText(SyncClient.AClient _client, string _memo, int _ccIndex)
	{
		if(_memo == null) return;

		// 주인공이 아닐 경우 출력하지 않음
		if(!_client.IsCharacterRenderer()) return;

		// Uses the same overlap throttle as SetCCText, keyed by _ccIndex; both methods store their
		// index in m_EtcValue, so a crowd-control label and an immunity label with the same index
		// throttle each other.
		GameFontAction l_loopFontAction = GetFontActionEtcValue(_ccIndex);
		
		if(l_loopFontAction != null)
		{
			float l_time = Time.time - l_loopFontAction.m_ActionData.m_StartTime;
			
			// 같은 타입의 버프 표기가 계속 오지 않도록 함. '침묵' 버프 텍스트에 침묵이 지속적으로 나옴을 방지
			if(l_time < m_OverlapFontTime)
				return;
		}

		TextActionEnum l_ActionType = GetAction(LabelChangeType.Type_CCDefence, false );
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);
		
		if(l_FontAction == null) return;
		
		l_FontAction.m_ActionData.m_Text = _memo;
		l_FontAction.m_ActionData.m_EtcValue = _ccIndex;

		SetAction(l_FontAction, _client, LabelChangeType.Type_CCDefence, l_ActionType, true, 0);
	}
	#endregion
	#region 주문 이름 데미지 SetSpellNameText
	// 주문이름 
	public void SetSpellNameText(SyncClient.AClient _client, int _SpellIndex)
	{
		// 물약은 출력하지 않게 Js_Item_PotionHealLarge..60010
		if(_SpellIndex == 110 ||
		   _SpellIndex == 210 ||
		   _SpellIndex == 310 ||
		   _SpellIndex == 410 ||
		   _SpellIndex == 510 ||	// 산출 이름
		   _SpellIndex == 610 ||  // 마일이름
		   
		   _SpellIndex == 120 ||
		   _SpellIndex == 220 ||
		   _SpellIndex == 320 ||
		   _SpellIndex == 420 ||
		   _SpellIndex == 520 ||  // 산출 이름
		   _SpellIndex == 620)    // 마일이름
		{
			return;
		}
		
		// 스킬인덱스를 가져옴
		DB_SpellOption l_SpellOption = null; 

		// Linear scan of every spell option for the first one whose SpellKind matches; with no
		// match, nothing is shown.
		foreach(KeyValuePair<int, DB_SpellOption> l_Option in m_NetWorkManager.m_GameData.m_SpellOption)
		{
			if(l_Option.Value.SpellKind == _SpellIndex)
			{
				l_SpellOption = l_Option.Value;
				break;
			}
		}

		if(l_SpellOption == null) return;

		TextActionEnum l_ActionType = GetAction(LabelChangeType.Type_SpellName, false );
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);
		
		if(l_FontAction == null) return;

		// 스킬이면 스킬 명
		l_FontAction.m_ActionData.m_Text = ExtensionTools.MyLanguageString(l_SpellOption.BaseName);

		SetAction(l_FontAction, _client, LabelChangeType.Type_SpellName, l_ActionType, true, 0);
	}
	#endregion

	#region 매직스크롤 주문 이름 출력 SetMagicScrollVotText
	// 매직스크롤
	public void SetMagicScrollVotText(SyncClient.AClient _client , int _SpellIndex)
	{
		// Zero means no spell.
		if(_SpellIndex == 0) return;

		TextActionEnum l_ActionType = GetAction(LabelChangeType.Type_MagicScroll, false );
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);
		
		if(l_FontAction == null) return;

		// 매직스크롤일 경우 vot이름
		DB_VotResource l_votName = null;

		// The VOT lookup happens after a pool label has been taken.
		if(!m_NetWorkManager.m_GameData.m_VotResource.TryGetValue( _SpellIndex , out l_votName)) return;
	
		l_FontAction.m_ActionData.m_Text = ExtensionTools.MyLanguageString(l_votName.m_Info);

		SetAction(l_FontAction, _client, LabelChangeType.Type_MagicScroll, l_ActionType, true, 0);
	}
	#endregion

	#region 퀘스트 목록 출력 SetQuestEndText
	public void SetQuestEndText(SyncClient.AClient _client, int _index)
	{
		// 퀘스트 인덱스가 종료 퀘스트일 경우 텍스트
		QuestParchMent l_Obj = m_TalkManager.GetQusetIndexToParchMent(_index);
		
		if(l_Obj == null)
		{
			return;
		}

		TextActionEnum l_ActionType = GetAction(LabelChangeType.Type_QuestEnd, false );
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);

		if(l_FontAction == null) return;

		// Localized prefix followed by the localized quest name.
		l_FontAction.m_ActionData.m_Text = ExtensionTools.MyLanguageString( "&1퀘스트 완료   -   &&2Quest completed   -   &" ) +  ExtensionTools.MyLanguageString(l_Obj.m_Name);

		SetAction(l_FontAction, _client, LabelChangeType.Type_QuestEnd, l_ActionType, false, 0);
	}
	#endregion
	#region 퀘스트 목록 출력 SetQuestDoingText
	public void SetQuestDoingText(SyncClient.AClient _client, string _doing)
	{
		// 진행중인 퀘스트 텍스트
		if(_doing == null || _doing == string.Empty) return;

		TextActionEnum l_ActionType = GetAction(LabelChangeType.Type_QuestDoing, false );
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);

		if(l_FontAction == null) return;

		l_FontAction.m_ActionData.m_Text = _doing;

		SetAction(l_FontAction, _client, LabelChangeType.Type_QuestDoing, l_ActionType, true, 0);
	}
	#endregion
	#region PVP포인트 SetPvpPointText
	public void SetPvpPointText(SyncClient.JInt _point, SyncClient.AClient _client)
	{
		// point 값
		long l_point = _point.GetLeftValue();

		// PVP points follow the experience path, with a localized honor suffix, the PvpExp colour
		// and the experience offset.
		if(l_point == 0 ) return ;

		TextActionEnum l_ActionType = GetAction(LabelChangeType.Type_PvpExp, false);
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);
		
		if(l_FontAction == null) return ;
		
		l_FontAction.m_ActionData.m_Text =  "+" + string.Format("{0:n0}" , l_point) + ExtensionTools.MyLanguageString("&1  명예 경험치&&2  HonorExp&");

		SetAction(l_FontAction, _client, LabelChangeType.Type_PvpExp, l_ActionType, true, 0);
	}
	#endregion
	#region 전직 텍스트 출력
	public void SetProfessionsInfo(SyncClient.AClient _client, string _str)
	{
		// The string is shown as given, with no null check.
		TextActionEnum l_ActionType = GetAction(LabelChangeType.Type_Professions, false );
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);
		
		if(l_FontAction == null) return;
		
		l_FontAction.m_ActionData.m_Text = _str;

		SetAction(l_FontAction, _client, LabelChangeType.Type_Professions, l_ActionType, true, 0);
	}
	#endregion

	public void SetBubbleRecoveryInfo(SyncClient.AClient _client, string _str)
	{
		// Same as SetProfessionsInfo, but with the bubble recovery category, which is coloured
		// yellow.
		TextActionEnum l_ActionType = GetAction(LabelChangeType.Type_BubbleRecovery, false );
		GameFontAction l_FontAction = GetCurrentObject(l_ActionType);
		
		if(l_FontAction == null) return;
		
		l_FontAction.m_ActionData.m_Text = _str;
		
		SetAction(l_FontAction, _client, LabelChangeType.Type_BubbleRecovery, l_ActionType, true, 0);
	}
	#endregion

	#region 저장, 삭제, 해제 리스트
	// 폰트의 타입별로 관리 하는 리스트 구분시킴
	private GameFontAction GetFontActionEtcValue(int _value)
	{
		// Returns the first tracked label whose m_EtcValue equals _value; entries without action
		// data are skipped.
		if(m_FontActionList.Count == 0) return null;

		for(int i = 0; i < m_FontActionList.Count; i++)
		{
			if(i >= m_FontActionList.Count) break;

			if(m_FontActionList[i].m_ActionData == null) continue;
			
			if(m_FontActionList[i].m_ActionData.m_EtcValue == _value)
			{
				return m_FontActionList[i];
			}
		}
		
		return null;
	}

	// 폰트의 타입별로 관리 하는 리스트 구분시킴
	private GameFontAction GetFontActionList(SyncClient.Uuid _uuid, TextActionEnum _type)
	{
		// Returns the tracked label whose client UUID hash and motion both match, which is at most
		// one because SetAction replaces the old entry before adding the new one.
		if(m_FontActionList.Count == 0) return null;

		for(int i = 0; i < m_FontActionList.Count; i++)
		{
			if(i >= m_FontActionList.Count) break;

			if(m_FontActionList[i].m_ActionData.m_UseUuid.GetJHash() == _uuid.GetJHash() &&
			   (byte)m_FontActionList[i].m_ActionData.m_ActionMoveType == (byte)_type)
			{
				return m_FontActionList[i];
			}
		}

		return null;
	}

	// 폰트 리스트를 삭제
	private void GetFontActionDelete(GameObject _obj)
	{
		// Removes the first tracked entry whose object is _obj and stops there.
		if(m_FontActionList.Count == 0) return;

		for(int i = 0; i < m_FontActionList.Count; i++)
		{
			if(i >= m_FontActionList.Count) break;

			if(m_FontActionList[i].m_Obejct == _obj)
			{
				m_FontActionList.Remove(m_FontActionList[i]);
				break;
			}
		}
	}

	// 폰트리스트의 null 값 삭제
	private void FontListDelete()
	{
		// Drops null entries from the tracking list before each new label is set up.
		if(m_FontActionList.Count == 0) return;

		for(int i = 0; i < m_FontActionList.Count; i++)
		{
			if(m_FontActionList[i] == null)
			{
				m_FontActionList.Remove(m_FontActionList[i]);
			}
		}
	}
	#endregion

	// 폰트 액션 셋팅 
	private void SetAction(GameFontAction _fontaction, SyncClient.AClient _client, LabelChangeType _labelType, TextActionEnum _enum, bool _myClient, int _option)
	{
		// Fills the label's action data, links it to any older label of the same client and
		// motion, then starts it; SetAction must run before SetPosition.
		FontListDelete();	// 리스트 정리

		_fontaction.m_ActionData.m_Color = GetColor( _labelType, _myClient, _option);	// 색상
		_fontaction.m_ActionData.m_FontSize = GetSize( _labelType, _fontaction.m_UILAbel);	// 폰트 크기
	
		// Offset comes from GetChangePosition, so only critical, money, experience and item labels
		// get a non-zero one.
		_fontaction.m_ActionData.m_ChangePosition = GetChangePosition(_client, _myClient, _labelType);	// 위치
		_fontaction.m_ActionData.m_ActionMoveType = (byte)_enum; //액션
		_fontaction.m_ActionData.m_UseUuid = _client.m_UserCon.UUID;	// UUID
		_fontaction.m_ActionData.m_StartTime = Time.time;	// 시작 시간
		_fontaction.m_ActionData.m_LabelChangeType = (byte)_labelType;	// 폰트 타입
		_fontaction.m_ActionData.m_Client = _client;	// 클라이언트
		_fontaction.m_ActionData.m_Camera = m_MainCamera;	// 카메라
		// Cleared so a reused label never points at a link left over from its last use.
		_fontaction.m_ActionData.m_LastAction = null;	// 라스트 액션

		// 한몬스터에서 모두 필요없는 폰트 리스트는 중복관리하지 않음
		if(!(_labelType == LabelChangeType.Type_NomalDamage && _enum == TextActionEnum.Action_MoveDown) &&
		   _labelType != LabelChangeType.Type_CriticalDamge)
		{
			#region 리스트 확인
			// 현재 출력하는 UUID안에 같은 애니메이션이 있는지 확인
			GameFontAction l_fontAction = GetFontActionList(_client.m_UserCon.UUID, _enum);
			if(l_fontAction != null)
			{
				// 라스트 액션에 넣은후 지움
				_fontaction.m_ActionData.m_LastAction = l_fontAction;
				m_FontActionList.Remove(l_fontAction);
			}
			
			// 리스트에 담음
			m_FontActionList.Add(_fontaction);
			#endregion
		}

		_fontaction.SetAction();	// 액션 실행
		// The second argument is true when the label belongs to any client other than the local
		// one.
		_fontaction.SetPosition(_myClient, _client != m_NetWorkManager.m_MyClient);	// 처음 소환될 위치 지정
	}
	
	// 위치
	private Vector2 GetChangePosition(SyncClient.AClient _client, bool _isbool, LabelChangeType _type)
	{
		// Offsets for labels; types not listed here get zero.
		Vector2 l_pos = Vector3.zero;

		switch(_type)
		{
		case LabelChangeType.Type_DefenceCriticalDamage:	//방어로 인한 크리티컬 데미지
		case LabelChangeType.Type_CriticalRecovery:		// 크리티컬 회복
		case LabelChangeType.Type_CriticalDamge:		// 크리티컬인 경우
			{
				// The first critical hit on a client picks slot 0 to 3 at random; each later one
				// steps to the next slot and wraps, for example 2, 3, 0, 1. The slot is kept on
				// the client, while the vector in each slot changes with every reshuffle.
				if(_client.m_LastRandomCriticalPos < 0)
				{
					_client.m_LastRandomCriticalPos = UnityEngine.Random.Range(0,4);
					l_pos = m_CriticalRandomPosition[ _client.m_LastRandomCriticalPos ];
				}
				else
				{
					switch(_client.m_LastRandomCriticalPos)
					{
					case 0:
						_client.m_LastRandomCriticalPos = 1;
						break;
					case 1:
						_client.m_LastRandomCriticalPos = 2;
						break;
					case 2:
						_client.m_LastRandomCriticalPos = 3;
						break;
					case 3:
						_client.m_LastRandomCriticalPos = 0;
						break;
					}

					l_pos = m_CriticalRandomPosition[ _client.m_LastRandomCriticalPos ];
				}
			}
			break;
		case LabelChangeType.Type_Money:
			{
				l_pos = new Vector2(m_GoldPosition, 0);
			}
			break;
		case LabelChangeType.Type_Exp:
		case LabelChangeType.Type_PvpExp:
			{
				l_pos = new Vector2(m_ExpPosition, 0); 
			}
			break;
		case LabelChangeType.Type_ItemDrap:
			{
				l_pos = new Vector2(m_ItemPosition,0);
			}
			break;
		}

		return l_pos;
	}

	// 오브젝트 풀링 - 폰트 리스트
	private GameFontAction GetCurrentObject(TextActionEnum _type)
	{
		// Returns the first label in the motion's pool that is neither flagged in use nor active,
		// after resetting its action data and marking it used; it returns null when all are busy.
		// GetAction always yields one of the five motions handled here.
		GameFontAction l_fontobject = null; 
		List<GameFontAction> l_ObjectList = null;

		switch(_type)
		{
		case TextActionEnum.Action_MoveTop:
		case TextActionEnum.Action_MoveLeftUp:
		case TextActionEnum.Action_MoveRightUp:
			{
				l_ObjectList = m_TopMoveObjectList;
			}
			break;
		case TextActionEnum.Action_MoveSize:
			{
				l_ObjectList = m_CriticalObjectList;
			}
			break;
		case TextActionEnum.Action_MoveDown:
			{
				l_ObjectList = m_DownMoveObjectList;
			}
			break;
		}

		if(l_ObjectList.Count == 0) return null;

		for(int i = 0; i < l_ObjectList.Count; i++)
		{
			if(l_ObjectList[i].m_IsUse == true) continue;

			if(l_ObjectList[i].m_Obejct.activeSelf == true) continue;

			l_ObjectList[i].m_ActionData.Init();
			l_ObjectList[i].m_IsUse = true;
			l_fontobject = l_ObjectList[i];
			break;
		}

		return l_fontobject;
	}
	

	// 오브젝트를 찾기 위함
	private GameFontAction GetFontActionFunc(TextActionEnum _type)
	{
		// Same search as GetCurrentObject, but it marks the label used without resetting its
		// action data.
		GameFontAction l_fontobject = null; 
		List<GameFontAction> l_ObjectList = null;
		
		switch(_type)
		{
		case TextActionEnum.Action_MoveTop:
		case TextActionEnum.Action_MoveLeftUp:
		case TextActionEnum.Action_MoveRightUp:
			{
				l_ObjectList = m_TopMoveObjectList;
			}
			break;
		case TextActionEnum.Action_MoveSize:
			{
				l_ObjectList = m_CriticalObjectList;
			}
			break;
		case TextActionEnum.Action_MoveDown:
			{
				l_ObjectList = m_DownMoveObjectList;
			}
			break;
		}
		
		if(l_ObjectList.Count == 0) return null;

		for(int i = 0; i < l_ObjectList.Count; i++)
		{
			if(l_ObjectList[i].m_IsUse == true) continue;
			
			if(l_ObjectList[i].m_Obejct.activeSelf == true) continue;
			
			l_ObjectList[i].m_IsUse = true;
			l_fontobject = l_ObjectList[i];
			break;
		}
		
		return l_fontobject;
	}

	// 폰트액션 종료
	public void FontActionEnd(TextActionEnum _type , GameObject _obj)
	{
		// Finds the in-use label whose object is _obj in the pool for _type, resets it with
		// LabelDataInit, and removes it from tracking; only the first match is handled.
		if(_obj == null) return ;

		List<GameFontAction> l_ObjectList = null;
		
		switch(_type)
		{
		case TextActionEnum.Action_MoveTop:
		case TextActionEnum.Action_MoveLeftUp:
		case TextActionEnum.Action_MoveRightUp:
			{
				l_ObjectList = m_TopMoveObjectList;
			}
			break;
		case TextActionEnum.Action_MoveSize:
			{
				l_ObjectList = m_CriticalObjectList;
			}
			break;
		case TextActionEnum.Action_MoveDown:
			{
				l_ObjectList = m_DownMoveObjectList;
			}
			break;
		}

		for(int i = 0; i < l_ObjectList.Count; i++)
		{
			if(l_ObjectList[i].m_IsUse == false) continue;

			if(l_ObjectList[i].m_Obejct != _obj) continue;

			l_ObjectList[i].LabelDataInit();
			GetFontActionDelete(_obj);

			break;
		}
	}

	// 자신인지 확인
	private Vector3 IsMyClient(SyncClient.AClient _client, bool _isbool, LabelChangeType _type)
	{
		// For one's own client, money shifts left and experience shifts right by m_TopChangeX; for
		// others, the listed combat types rise by m_TopChangeY. Critical damage then gets a random
		// spread within ±ChangeX horizontally and 0 to ChangeY vertically.
		Vector3 l_pos = Vector3.zero;

		if(_isbool)
		{
			switch(_type)
			{
			case LabelChangeType.Type_Money:
				l_pos = new Vector3(-m_TopChangeX, 0, 0);
				break;
			case LabelChangeType.Type_Exp:
				l_pos = new Vector3(m_TopChangeX, 0, 0);
				break;
			}
		}
		else
		{
			switch(_type)
			{
			case LabelChangeType.Type_NomalDamage:	// 일반공격
			case LabelChangeType.Type_CriticalDamge:	//크리티컬
			case LabelChangeType.Type_StanceChange:	// 스탠스
			case LabelChangeType.Type_Battle:	// 전투 여부
			case LabelChangeType.Type_CC:	// CC기
			case LabelChangeType.Type_Defence:	// 디펜스
			case LabelChangeType.Type_ItemDrap:	// 아이템을 줍는것
				l_pos = new Vector3(0, m_TopChangeY, 0);
				break;
			}
		}

		// 렌덤으로 좌우 발사
		if(_type == LabelChangeType.Type_CriticalDamge) 
			l_pos += new Vector3(UnityEngine.Random.Range(-ChangeX, ChangeX) , UnityEngine.Random.Range(0, ChangeY), 0);
		
		return l_pos;
	}

	// 옵션 타입별로 폰트 문자열 설정
	private string GetText(SyncClient.DefenceType _defenceType, SyncClient.AttackType _attackType, int _value)
	{
		// Builds the label text from the defence and attack kinds. Numbers use group separators, a
		// parry or block on a normal attack adds a localized suffix, and zero damage on a plain
		// defence gives the immune string. Defence types not listed return null.
		string l_Text = null;

		switch(_defenceType)
		{
		case SyncClient.DefenceType.DefenceType_Dodge:
			l_Text = ExtensionTools.MyLanguageString("&1피함&&2Dodge&");
			break;
		case SyncClient.DefenceType.DefenceType_Parry:
			// 일반 크리티컬
			if(_attackType == SyncClient.AttackType.AttackType_CriticalAttack)
			{
				l_Text = string.Format("{0:n0}", _value); // 숫자 표현 변경.
			}
			else if(_attackType == SyncClient.AttackType.AttackType_Attack)
			{
				l_Text = string.Format("{0:n0}", _value) + ExtensionTools.MyLanguageString("&1 (막음)&&2 (Parry)&");
			}
			else
			{
				l_Text = ExtensionTools.MyLanguageString("&1막음&&2Parry&"); 
			}
			break;
		case SyncClient.DefenceType.DefenceType_Block:
			if(_attackType == SyncClient.AttackType.AttackType_CriticalAttack)
			{
				l_Text = string.Format("{0:n0}", _value); // 숫자 표현 변경.
			}
			else if(_attackType == SyncClient.AttackType.AttackType_Attack)
			{
				l_Text = string.Format("{0:n0}", _value)  + ExtensionTools.MyLanguageString("&1 (방어함)&&2 (Block)&");
			}
			else
			{
				l_Text = ExtensionTools.MyLanguageString("&1방어함&&2Block&");
			}
			break;
		case SyncClient.DefenceType.DefenceType_Defence:
			if(_value == 0)
			{
				l_Text = ExtensionTools.MyLanguageString("&1면역&&2Immune&");	
			}
			else
			{
				l_Text = string.Format("{0:n0}", _value); // 숫자 표현 변경.
			}
			break;

		case SyncClient.DefenceType.DefenceType_Miss:
			l_Text = "miss";
			break;
		}

		return l_Text;
	}
	
	// 폰트 크기
	private int GetSize(LabelChangeType _ChangeType, UILabel _label)
	{
		// Other categories keep the label's current size unchanged.
		int l_size = 0;

		switch(_ChangeType)
		{
		case LabelChangeType.Type_NomalDamage :		// 일반공격
		case LabelChangeType.Type_CriticalDamge :	// 크리티컬 
		case LabelChangeType.Type_CriticalRecovery : // 크리티컬 회복
			l_size = _label.fontSize + m_FontSizeChange;
			break;
		default :
			l_size = _label.fontSize;
			break;
		}

		return l_size;
	}

	// 타입별로 색 구분
	private Color GetColor(LabelChangeType _ChangeType, bool _Isbool, int _option)
	{
		// Picks the colour by category; for damage, the own-client flag overrides with red,
		// otherwise normal damage is white and critical damage is yellow.
		Color l_color = new Color();
		
		switch(_ChangeType)
		{
		case LabelChangeType.Type_NomalDamage :		// 일반공격
		case LabelChangeType.Type_CriticalDamge:	// 크리티컬 
			{
				// 옵션이 true 일때는 빨간색으로
				if(_Isbool) return Color.red;

				if(_ChangeType == LabelChangeType.Type_NomalDamage)
				{
					l_color = Color.white;
				}
				else if(_ChangeType == LabelChangeType.Type_CriticalDamge)
				{
					l_color = Color.yellow;
				}
			}
			break;
		case LabelChangeType.Type_Recovery:	// 회복
		case LabelChangeType.Type_CriticalRecovery:	// 크리티컬 회복
			l_color = Color.green;
			break;
		case LabelChangeType.Type_StanceChange:	// 스탠스 변화
			l_color = Color.yellow;
			break;
		case LabelChangeType.Type_Battle:	// 전투
			if(_Isbool)
			{
				l_color = Color.red;
			}
			else
			{
				l_color = Color.gray;
			}
			break;
		case LabelChangeType.Type_CC:	// CC기
			l_color = Color.blue;
			break;
		case LabelChangeType.Type_Defence:	// 디펜스
		case LabelChangeType.Type_DefenceDamage:	// 데미지
		case LabelChangeType.Type_DefenceCriticalDamage:	// 크리티컬
			{
				// Defence results on one's own client are pure red; otherwise they are orange.
				if(_Isbool)
				{
					return new Color(1.0f ,0 ,0);
				}

				l_color = new Color(1.0f,0.5f,0.0f);
			}
			break;
		case LabelChangeType.Type_ItemDrap:	// 아이템 줍는 것
			{
				if(_option > 100 )
				{
					_option -= _option;
				}

				// Item options of 1 or less are white; higher values are read as an ItemQuality,
				// and a value matching no case keeps the default colour from new Color().
				if(_option <= 1)
				{
					l_color = Color.white;
					break;
				}

				switch((ItemQuality)_option)
				{
				case ItemQuality.ItemQuality_Uncommon:	// 노멀
					l_color = new Color(0.247f, 0.666f, 0.325f);
					break;
				case ItemQuality.ItemQuality_Rare:	// 매직
					l_color = new Color(0.168f, 0.572f, 0.78f);
					break;
				case ItemQuality.ItemQuality_Epic:	// 유니온
					l_color = new Color(0.749f, 0.321f, 0.992f);
					break;
				case ItemQuality.ItemQuality_Legendary:	// 레전드
					l_color = new Color(0.796f, 0.482f, 0.203f);
					break;
				case ItemQuality.ItemQuality_Unique:	// 아티팩트
					l_color = new Color(0.803f, 0.27f, 0.27f);
					break;
				case ItemQuality.ItemQuality_Mythic:	// 도라파이드
					l_color = new Color(0.639f, 0.043f, 0.298f);
					break;
				}
				break;
			}
		case LabelChangeType.Type_Exp:	// 경험치 
			l_color = new Color(1.0f,0.5f,0.14f);
			break;
		case LabelChangeType.Type_Money:	// 돈
			l_color = Color.yellow;
			break;
		case LabelChangeType.Type_LevelStatus:	// 경향 , 기절 등 레벨 만큼 한번만 출력되는 상태
			l_color = Color.green;
			break;
		case LabelChangeType.Type_CCDefence:
			l_color = Color.red;
			break;
		case LabelChangeType.Type_SpellName:
		case LabelChangeType.Type_MagicScroll:
			l_color = new Color(0,0.5f,1);
			break;
		case LabelChangeType.Type_MinusRecovery:	// 마이너스 회복
			l_color = Color.red;
			break;
		case LabelChangeType.Type_QuestEnd:
			l_color = Color.green;
			break;
		case LabelChangeType.Type_PvpExp:
			l_color = new Color(0.211f,0.415f,1f);
			break;
		case LabelChangeType.Type_QuestDoing:
			l_color = new Color(1f,0.87f,0);
			break;
		case LabelChangeType.Type_Professions:
			l_color = new Color(0.247f,0.666f,0.325f);
			break;
		case LabelChangeType.Type_BubbleRecovery:
			l_color = Color.yellow;
			break;
		default:	// 나머지 공통적으로 나타나는 타입
			l_color = Color.red;
			break;
		}

		return l_color;
	}

	// 애니메이션 액션 시켜줌
	private TextActionEnum GetAction(LabelChangeType _defenceType, bool _targetIsMyclient)
	{
		// 텍스트 애니의 움직을 종류를 결정한다.
		TextActionEnum l_ActionType = TextActionEnum.Action_None;

		// Normal, defence-reduced and fully defended hits move down for one's own client and up
		// otherwise. Critical damage and critical recovery use MoveSize, money moves right-up,
		// experience moves left-up, and everything else moves up.
		switch(_defenceType)
		{
		case LabelChangeType.Type_NomalDamage:			// 일반 및 모든 액션
		case LabelChangeType.Type_DefenceDamage:			// 방어 데미지
			if(_targetIsMyclient)	
			{
				l_ActionType = TextActionEnum.Action_MoveDown;
			}
			else
			{
				l_ActionType = TextActionEnum.Action_MoveTop;
			}
			break;
		case LabelChangeType.Type_CriticalDamge:		// 크리티컬 공격
		case LabelChangeType.Type_DefenceCriticalDamage:	// 방어 크리티컬 데미지
			l_ActionType = TextActionEnum.Action_MoveSize;
			break;
		case LabelChangeType.Type_Defence:		// 공격 막기
			if(_targetIsMyclient)
			{
				l_ActionType = TextActionEnum.Action_MoveDown;
			}
			else
			{
				l_ActionType = TextActionEnum.Action_MoveTop;
			}
			break;
		case LabelChangeType.Type_Recovery:		//회복
		case LabelChangeType.Type_MinusRecovery:	// 마이너스 회복
			l_ActionType = TextActionEnum.Action_MoveTop;
			break;
		case LabelChangeType.Type_Money:		// 돈
			l_ActionType = TextActionEnum.Action_MoveRightUp;
			break;
		case LabelChangeType.Type_Exp:		// 경험치
		case LabelChangeType.Type_PvpExp:	// PVP경험치
			l_ActionType = TextActionEnum.Action_MoveLeftUp;
			break;
		case LabelChangeType.Type_LevelStatus:	// 레벨업이나 상태이상
			l_ActionType = TextActionEnum.Action_MoveTop;
			break;
		case LabelChangeType.Type_SpellName:	// 주문 이름 
			l_ActionType = TextActionEnum.Action_MoveTop;
			break;
		case LabelChangeType.Type_CriticalRecovery:	// 회복 크리티컬
			l_ActionType = TextActionEnum.Action_MoveSize;
			break;
		case LabelChangeType.Type_MagicScroll:	// 매직스크롤
			l_ActionType = TextActionEnum.Action_MoveTop;
			break;
		case LabelChangeType.Type_QuestEnd:		// 종료 퀘스트
		case LabelChangeType.Type_QuestDoing:	// 현재 진행중인 퀘스트
			l_ActionType = TextActionEnum.Action_MoveTop;
			break;
		case LabelChangeType.Type_BubbleRecovery:	// 회복
			l_ActionType = TextActionEnum.Action_MoveTop;
			break;
		default :	// 그 외
			{
				l_ActionType = TextActionEnum.Action_MoveTop;
				break;
			}
		}

		return l_ActionType;
	}
	
	// 라벨을 같이쓸 경우 만들어줌
	public string TextProtocolByStringParse(string _originalText , string _contains , string _value)
	{
		// 값이 비어있을 경우 비어있음
		if(_originalText == null || _originalText == string.Empty) return string.Empty;
		
		// 값을 바꾸고 리턴
		return _originalText.Replace( _contains, _value );
	}
}
