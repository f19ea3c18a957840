/*
 * Runs skill visual effects and sounds frame by frame. Callers build AEffect descriptions, either
 * directly with GetEffect or from battle-effect table rows with GetAEffectFromChain, and register
 * them with AddEffect, which hands back an increasing key. Each Update, CheckParticles
 * instantiates pending entries from Resources (a few per frame), moves missiles, and queues
 * finished keys in m_DestroyTarget. DestroyParticles then drains that queue, removes the entries,
 * destroys their objects after any delay and registers their chained follow-up effects. Init must
 * run first because every other method relies on the managers it caches.
 */
using SyncClient;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EffectManager : MonoBehaviour
{
	/// <summary>
	/// Last key handed out by AddEffect; it is pre-incremented, so the first key is 1 and 0 can
	/// mean "not added".
	/// </summary>
	private long m_EffectIndex;
	////////////////////////////////////////////섹터단위 이펙트 생성 개수 제한/////////////////////////////////////
	[System.NonSerialized]
	public int m_MeshEffectCount;
	//////////////////////////////////////////////////////////////////////////////////////////////


	#region MGR
	private NetworkManager m_NetManager;
	private SoundManager m_SoundManager;
	private UIManager m_UIManager;
	private AClient m_MyClient;
	private GameFontManager m_FontManager;
	private OptionManager m_OptionManager;
	private ChattingManager m_ChattingManager;
	#endregion

	/// <summary>
	/// An entry whose m_Object and m_ASound are both null is still waiting for CheckParticles to
	/// create it.
	/// </summary>
	public Dictionary<long, AEffect> m_EffectList = new Dictionary<long, AEffect>();	// 살아있는 모든 파티클들
	/// <summary>
	/// Keys are queued here instead of being removed inside the foreach over m_EffectList, because
	/// the dictionary cannot change while it is enumerated. Duplicate or stale keys are harmless
	/// because DestroyParticles skips them.
	/// </summary>
	[System.NonSerialized]
	public List<long> m_DestroyTarget = new List<long>();	// 지워야할 파티클들
	/// <summary>
	/// When false, mesh-kind table rows produce an empty AEffect that the first CreateEffect pass
	/// discards.
	/// </summary>
	[System.NonSerialized]
	public bool m_MeshHitEffectOnOff = true;
	/// <summary>
	/// Per-frame creation budget: CheckParticles resets the counter each frame, and pending entries
	/// beyond 3 wait for a later frame.
	/// </summary>
	private int m_EffectCreateLimit = 3;
	private int m_EffectCreateCount;
	private UnityEngine.Object[] m_EffectResources;
	/// <summary>
	/// Coroutine that caches manager references from the controller, then yields one frame.
	/// </summary>
	public IEnumerator Init(GameController _controller)
	{
		m_NetManager = _controller.m_NetworkManager;
		m_SoundManager = _controller.m_SoundManager;
		m_UIManager = _controller.m_UIManager;
		m_FontManager = _controller.m_FontManager;
		m_OptionManager = _controller.m_OptionManager;
		m_ChattingManager = _controller.m_ChatingManager;

		m_EffectResources = Resources.LoadAll("Skill");

		yield return null;
	}
	/// <summary>
	/// Only queues every key, so the objects are actually destroyed on the next DestroyParticles
	/// pass. Resetting the index makes new keys start again at 1.
	/// </summary>
	public void ClearEffectData() 
	{
		foreach (KeyValuePair<long, AEffect> effectInfo in m_EffectList)
		{
			m_DestroyTarget.Add(effectInfo.Key);
		}
		m_MeshEffectCount = 0; // 강제 클리어
		m_EffectIndex = 0;
	}

	// Update is called once per frame
	void Update()
	{
		// Checking before destroying lets keys queued this frame be removed in the same frame.
		CheckParticles();
		DestroyParticles();
	}

	void CheckParticles()
	{
		m_EffectCreateCount = 0;

		foreach (var effectInfo in m_EffectList)
		{
			AEffect _effect = effectInfo.Value;
			long _key = effectInfo.Key;

			if (_effect == null)
			{
				m_DestroyTarget.Add(_key);
				continue;
			}
			// Nothing created yet means the entry is still pending creation.
			if (_effect.m_Object == null && _effect.m_ASound == null)
			{
				// Once the budget is spent the loop keeps going but skips creation, so the
				// remaining pending entries stay pending until the next frame.
				if (m_EffectCreateCount >= m_EffectCreateLimit) continue;
				// A failed creation is queued for removal so it is not retried every frame.
				if (CreateEffect(_effect) == false) 
					m_DestroyTarget.Add(_key);
				else 
					++m_EffectCreateCount;
				continue;
			}

			switch (_effect.m_Type)
			{
				case EffectType.Attached:
				case EffectType.WorldPos:
					JustPlay(_key, _effect);
					break;
				// Looping entries are removed only through DestroyParticles(key) or CCEffectCheck.
				case EffectType.Looping:
					// 없데이트 필요 없음
					break;
				case EffectType.Missile:
					Missile(_key, _effect);
					break;
				// CreateEffect refuses named mesh types, so a mesh entry reaches this case only
				// through the sound-only path and is removed at once.
				case EffectType.MeshEffect:
					// 딜레이 친구들은 알아서 찾아가게 되어 있다
					m_DestroyTarget.Add(_key);
					break;
			}
		}
	}
	/// <summary> 이펙트를 실제로 만들어주는 함수. 제대로 생성되면 true, 실패하면 false를 반환한다</summary>
	private bool CreateEffect(AEffect _effect)
	{
		// 이펙트가 없으면 바로 사운드로 넘어감
		if (_effect.m_Name == null)
		{
			// A null name means a sound-only effect, which succeeds only if m_Sound is set.
			return CreateSound(_effect);
		}
		//  시작지점과 시작위치가 둘다 널이거나 0이면 return
		if (_effect.m_StartTrans == null && _effect.m_StartPosition.sqrMagnitude == 0) return false;
        //  CharEvolutionEff에 의한 최적화의 문제
        if ((_effect.m_Type == EffectType.MeshEffect || _effect.m_Type == EffectType.MeshLoop))
		{
			// Mesh types are never instantiated here; returning false makes CheckParticles drop
			// them.
			return false;
		}

        //  Resources 폴더에서 이펙트 찾아서 만들어준다
        Object loadObj = Resources.Load(_effect.m_Name);
		// A missing prefab is logged and counted as a failure.
		if(loadObj == null)
		{
			Debug.LogError("이펙트 " + _effect.m_Name + " 프리팹 없음");
			return false;
		}
		GameObject refEffect = loadObj as GameObject;
		GameObject newEffect = Instantiate(refEffect);

        //  Resources에서 가져온 이펙트가 없다면 이펙트 삭제하고 사운드 이펙트를 만들어준다
        if (newEffect == null)
		{
			// The sound fallback result is ignored, so this path reports success even when there
			// is no sound.
			CreateSound(_effect);
			return true;
		}

		_effect.m_Object = newEffect;

        //  투사체 이펙트는 그냥 생성된 위치에서 시작하게 만들어준다
        if (_effect.m_Type == EffectType.Missile)
		{
			// A missile is left unparented and placed in world space at its start anchor plus
			// m_TunePos, so it can travel on its own. This requires m_StartTrans.
			_effect.m_Object.transform.position = _effect.m_StartTrans.position + _effect.m_TunePos;
                _effect.m_Particle = _effect.m_Object.GetComponentInChildren<ParticleSystem>();

			_effect.m_Object.transform.LookAt(_effect.m_TargetTrans);

        }
		//  아니라면 시작위치에 붙여서 시작하게 만들어준다. 
		else
		{
			if (_effect.m_StartTrans != null)
			{
                // worldPositionStays false keeps the prefab's local pose relative to the anchor,
                // so m_TunePos then acts as a local offset.
                _effect.m_Object.transform.SetParent(_effect.m_StartTrans, false);
				_effect.m_Object.transform.localPosition = _effect.m_TunePos;
				_effect.m_Particle = _effect.m_Object.GetComponentInChildren<ParticleSystem>();
				
			}
			else
			{
				// A world-position effect is placed once and does not follow anything.
				_effect.m_Object.transform.position = _effect.m_StartPosition + _effect.m_TunePos;
				_effect.m_Particle = _effect.m_Object.GetComponentInChildren<ParticleSystem>();
			}
		}

		if (_effect.m_Particle != null)
		{
			_effect.m_Particle.Play();
		}

		if (_effect.m_Sound != null) // 사운드도 붙도록..
		{
			// The sound is loaded onto the effect object so that it follows the object and goes
			// away with it.
			AudioSource _as = m_SoundManager.LoadAudio(_effect.m_Sound, _effect.m_Object);
			if (_as != null) _as.Play();
		}

		return true;
	}

	/// <summary>
	/// Returns true only when m_Sound is set. With a start transform the sound follows it;
	/// otherwise it plays at the fixed position. The stored m_ASound lets JustPlay detect when it
	/// ends.
	/// </summary>
	private bool CreateSound(AEffect _effect)
	{
		if (_effect.m_Sound != null)
		{
			if (_effect.m_StartTrans != null)
			{
				ASound sound = m_SoundManager.GetSound(_effect.m_Sound, _effect.m_StartTrans);
				_effect.m_ASound = sound;
				m_SoundManager.AddSound(sound);
			}
			else
			{
				ASound sound = m_SoundManager.GetSound(_effect.m_Sound, _effect.m_StartPosition);
				_effect.m_ASound = sound;
				m_SoundManager.AddSound(sound);
			}
			return true;
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// A stopped particle system is checked first; otherwise an ended sound also finishes the
	/// effect, even while particles still play. An entry with neither a particle system nor a sound
	/// stays in the list until something else queues it.
	/// </summary>
	void JustPlay(long _key, AEffect _effect)
	{
		if (_effect.m_Particle != null && _effect.m_Particle.isStopped)
		{
			// 재생끝났으면 파괴
			m_DestroyTarget.Add(_key);
		}
		else if (_effect.m_ASound != null && _effect.m_ASound.m_End)
		{
			// 사운드 재생 끝났으면 파괴
			m_DestroyTarget.Add(_key);
		}
	}
	void Missile(long _key, AEffect _effect)
	{
		// A lost target ends the missile immediately.
		if (_effect.m_TargetTrans == null)
		{
			// 타겟이 없으면 그냥 파괴
			m_DestroyTarget.Add(_key);
			return;
		}

		// A sound-only missile does not move and ends when its sound ends.
		if (_effect.m_Object == null)
		{
			// 이펙트 오브젝트 없이 사운드만 있으면 재생 끝날 때 파괴
			JustPlay(_key, _effect);
			return;
		}

		float dis = Vector3.Distance(_effect.m_Object.transform.position, _effect.m_TargetTrans.position);
		// Step length for this frame; for example, speed 10 with deltaTime 0.02 gives 0.2 units.
		float tunedSpeed = _effect.m_Speed * Time.deltaTime;

		_effect.m_Object.transform.LookAt(_effect.m_TargetTrans);

		// The missile arrives when the remaining distance is no more than one step; it then snaps
		// onto the target and is queued.
		if (dis > tunedSpeed)
		{
			_effect.m_Object.transform.position =
				Vector3.MoveTowards(
						  _effect.m_Object.transform.position
						, _effect.m_TargetTrans.position
						, tunedSpeed);

			MissilePattern(_effect);
		}
		else
		{
			_effect.m_Object.transform.position = _effect.m_TargetTrans.position;
			m_DestroyTarget.Add(_key);
		}
	}
	/// <summary>  미사일 이펙트에 패턴을 적용하는 함수  </summary>
	void MissilePattern(AEffect _effect)
	{
		// A zero pattern, amplitude or velocity means no wobble.
		if (_effect.m_MovePattern == 0)
		{
			return;
		}
		if (_effect.m_Amplitude == 0)
		{
			return;
		}
		if (_effect.m_Velocity == 0)
		{
			return;
		}
		// The offset is applied to the first child only, so the parent's straight flight path is
		// unchanged. The prefab needs at least one child.
		Transform p = _effect.m_Object.transform.GetChild(0);
		Vector3 v;
		v = new Vector3();
        // Patterns 1 and 2 bounce m_MoveValue between -Amplitude and +Amplitude like a triangle
        // wave.
        if (_effect.m_MovePattern == 1 || _effect.m_MovePattern == 2)
        {
            _effect.m_MoveValue += _effect.m_Velocity * Time.deltaTime;
            float curDist = Mathf.Abs(_effect.m_MoveValue);
            if (curDist > _effect.m_Amplitude)
            {
                _effect.m_Velocity *= -1;
                float amp = curDist - _effect.m_Amplitude;
                // The overshoot is reflected back. For example, amplitude 1, value 0.9 and a step
                // of +0.2 give 1.1; velocity flips, overshoot is 0.1, and the value returns to
                // 0.9.
                _effect.m_MoveValue += (_effect.m_MoveValue > 0 ? -amp * 2 : amp * 2);
            }
            // Pattern 1 offsets the child on local Y; pattern 2 offsets it on local X.
            if (_effect.m_MovePattern == 1)
            {
                v.x = p.localPosition.x;
                v.y = _effect.m_MoveValue;
            }
            else if (_effect.m_MovePattern == 2)
            {
                v.x = _effect.m_MoveValue;
                v.y = p.localPosition.y;
            }
            v.z = p.localPosition.z;
        }
        else if (_effect.m_MovePattern == 3)
        {
            // Pattern 3 treats m_MoveValue as an angle in radians that decreases, tracing a circle
            // of radius Amplitude in the local XY plane.
            _effect.m_MoveValue -= _effect.m_Velocity * Time.deltaTime;
            v.x = Mathf.Cos(_effect.m_MoveValue) * _effect.m_Amplitude;
            v.y = Mathf.Sin(_effect.m_MoveValue) * _effect.m_Amplitude;
            v.z = p.localPosition.z;
        }
		// For any other pattern value v stays zero, so the child snaps to its local origin.
		p.localPosition = v;
	}

	/// <summary>
	/// Processes the queue front first until it is empty. Chained effects added here get new keys
	/// and are created on the next CheckParticles pass.
	/// </summary>
	void DestroyParticles()
	{
		while (m_DestroyTarget.Count > 0)
		{
			// 파괴할 수 있는 녀석만 파괴한다
			long _idx = m_DestroyTarget[0];
			m_DestroyTarget.RemoveAt(0);

			AEffect _target;
			// Keys that are already removed, or were queued twice, are skipped.
			if (m_EffectList.TryGetValue(_idx, out _target) == false) continue;

			m_EffectList.Remove(_idx);
			if (_target == null) continue;

            if (_target.m_Object != null)
			{
				// Parenting a missile to its target keeps its trailing particles on the target
				// while the delayed destroy runs.
				if (_target.m_Type == EffectType.Missile && _target.m_DeleteDelay > 0)
				{
					// 파괴 될 때 이펙트 연장 처리
					_target.m_Object.transform.parent = _target.m_TargetTrans;
				}
				// For mesh kinds the destroyed objects are the PSMeshRendererUpdater objects under
				// each mesh of the start anchor's BasicPart, not m_Object. The anchor must carry a
				// BasicPart.
				if(_target.m_Type == EffectType.MeshEffect || _target.m_Type==EffectType.MeshLoop)
				{
					#region  메쉬 메테리얼 저장 소멸 로직
					BasicPart _bp = _target.m_StartTrans.GetComponent<BasicPart>();
					List<Transform> _meshs = _bp.m_Meshs;
					//-----------
					for (int i = 0, max = _meshs.Count; i < max; i++)
					{
						PSMeshRendererUpdater[] psArr =_meshs[i].GetComponentsInChildren<PSMeshRendererUpdater>();
						if (psArr.Length > 0)
						{
							for (int j = 0, max2 = psArr.Length; j < max2; j++)
							{
                                StartCoroutine(DelayedDestroy(psArr[j], _target.m_DeleteDelay));
							}
						}
					}
					#endregion
				}
				else
				{
					StartCoroutine(DelayedDestroy(_target.m_Object, _target.m_DeleteDelay));
				}
			}

			// Chains are registered only when their parent is removed, so they play after it.
			// AddEffect may still reject them under the quality caps.
			for (int i = 0; i < _target.m_Chain.Length; i++)
			{
				if (_target.m_Chain[i] == null) continue;
				AddEffect(_target.m_Chain[i]);
			}
		}
	}

	/// <summary>
	/// A delay of 0 destroys the object immediately; otherwise the coroutine waits the given scaled
	/// seconds first.
	/// </summary>
	IEnumerator DelayedDestroy(GameObject _obj,float _delay)
	{
		if (_delay == 0)
		{
			Destroy(_obj);
			yield break;
		}
		yield return new WaitForSeconds(_delay);
		Destroy(_obj);
	}
	/// <summary>
	/// Calls Destroyed on the component before destroying its object. m_MeshEffectCount is lowered
	/// only on the delayed path.
	/// </summary>
	IEnumerator DelayedDestroy(PSMeshRendererUpdater _ps, float _delay)
	{
		if (_delay == 0)
		{
			if (_ps != null)
			{
				_ps.Destroyed();
				Destroy(_ps.gameObject);
			}
			yield break;
		}
		yield return new WaitForSeconds(_delay);
		m_MeshEffectCount--;
		if (_ps != null)
		{
			_ps.Destroyed();
			Destroy(_ps.gameObject);
		}
	}
	#region public 


	/// <summary>
	/// Removal happens on the next Update.
	/// </summary>
	public void DestroyParticles(long _idx)
	{
		m_DestroyTarget.Add(_idx);
	}

	/// <summary>
	/// Returns null without a start transform. Speed is stored only when a target is given.
	/// </summary>
	public AEffect GetEffect(string _name, EffectType _type, Transform _start, string _sound = null, Transform _target = null, float _speed = 1)
	{
		if (_start == null) return null;

		AEffect _result = new AEffect();

		_result.m_Name = _name;
		_result.m_StartTrans = _start;
		_result.m_Type = _type;

		if (_sound != null) _result.m_Sound = _sound;
		if (_target != null)
		{
			_result.m_TargetTrans = _target;
			_result.m_Speed = _speed;
		}

		return _result;
	}
	/// <summary>
	/// With no start transform, a start of Vector3.zero makes CreateEffect reject the effect unless
	/// its name is null.
	/// </summary>
	public AEffect GetEffect(string _name, EffectType _type, Vector3 _start, string _sound = null, Transform _target = null, float _speed = 1)
	{
		AEffect _result = new AEffect();

		_result.m_Name = _name;
		_result.m_StartPosition = _start;
		_result.m_Type = _type;

		if (_sound != null) _result.m_Sound = _sound;
		if (_target != null)
		{
			_result.m_TargetTrans = _target;
			_result.m_Speed = _speed;
		}

		return _result;
	}

	/// <summary>
	/// Missile and WorldPos effects bypass the caps. Other types are refused at 10 live entries on
	/// Middle quality or 20 on High, counting every entry; other quality levels have no cap. For
	/// example, on High with 20 entries an Attached effect returns 0, meaning it was not added.
	/// </summary>
	public long AddEffect(AEffect _effect)
	{
		if (_effect == null) return 0;

		if (_effect.m_Type != EffectType.Missile && _effect.m_Type != EffectType.WorldPos)
		{
			if (m_OptionManager.m_EffectQuality == EffectQuality.Middle)
			{
				if (m_EffectList.Count >= 10)
				{
					return 0;
				}
			}
			else if (m_OptionManager.m_EffectQuality == EffectQuality.High)
			{
				if (m_EffectList.Count >= 20)
				{
					return 0;
				}
			}
		}

		long _index = ++m_EffectIndex;
		m_EffectList.Add(_index, _effect);
		return _index;
	}

	#region 이펙트 생성부
	// 유저가 스킬을 사용했을 때 나는 이펙트와 사운드
	public void SkillUseEffect(int _skillIndex, AClient _skilluser, AClient _skillTarget, Vector3 _userPos, Vector3 _targetPos)
	{
		if (_skilluser == null) return;
		if (_skilluser.m_Avatar == null) return; // 아바타 모델없으면 이펙트 처리 안해줌
		DB_BattleEffect _data;

		if (m_NetManager.m_GameData.m_BattleEffect.TryGetValue(_skillIndex, out _data) == false)
			return; // 해당 테이블 이펙트가 없다
		// Builds an effect for each USE row of the skill's table entry.
		AddEffectSoundByChainList(_data.USE, _skilluser, _skillTarget); // 사용했을 때의 이펙트 사운드
	}

	// 스킬 사용이 끝난 후 나는 이펙트와 사운드 (지신 이펙트, 주술 이펙트)
	public void SkillEndEffect(int _skillIndex, AClient _skilluser)
	{
		if (_skilluser == null) return;
		if (_skilluser.m_Avatar == null) return; // 아바타 모델없으면 이펙트 처리 안해줌
		DB_BattleEffect _data;

		if (m_NetManager.m_GameData.m_BattleEffect.TryGetValue(_skillIndex, out _data) == false)
			return; // 해당 테이블 이펙트가 없다
		// No target is passed, so rows anchored on the target (codes 5–8) resolve to null and are
		// dropped.
		AddEffectSoundByChainList(_data.END, _skilluser); // 끝났을때의 이펙트 사운드
	}


	// 히트 관련해서 나는 이펙트와 사운드 (데미지, 방어(보호막, 패링, 막기, 회피))
	public void SkillHitEffect(int _skillIndex, AClient _skilluser, AClient _skillTarget, FightResult _fightRes, float _dmgRate)
	{
		// The defence kind is checked first; dodge, block and parry never play the table's hit
		// effects.
		if (_skillTarget == null) return;
		if (_skillTarget.m_Avatar == null) return; // 아바타 모델없으면 이펙트 처리 안해줌
		if (m_NetManager.m_MyClient == null) return; // 내 자신이 없으면 이펙트 처리 안해줌

		// 회피에 성공하였을 경우!
		if ((SyncClient.DefenceType)_fightRes.DefenceKind == SyncClient.DefenceType.DefenceType_Dodge)
		{
			// 회피의 경우 움직임만 있다
			_skillTarget.m_AC.SetAnim(BeHitType.BEHIT_DODGE);
		}
		else if ((SyncClient.DefenceType)_fightRes.DefenceKind == SyncClient.DefenceType.DefenceType_Block)
		{
			// 막았을 경우
			_skillTarget.m_AC.SetAnim(BeHitType.BEHIT_BLOCK);

			AEffect _defenceEffect = GetEffect("Skill/Hit/FX_Guard", EffectType.Attached, _skillTarget.m_BasicPart.m_Floor, "TotalSound/Etc_Block");
			AddEffect(_defenceEffect);
		}
		else if ((SyncClient.DefenceType)_fightRes.DefenceKind == SyncClient.DefenceType.DefenceType_Parry)
		{
			// 패링시

			// 왼손, 오른손 모두 모션
			_skillTarget.WeaponBlock();

			AEffect _defenceEffect = GetEffect("Skill/Hit/FX_Guard", EffectType.Attached, _skillTarget.m_BasicPart.m_Floor, "TotalSound/Etc_Parry");
			AddEffect(_defenceEffect);
		}
		else
		{
			// The hit animation and sound play only for a critical, or for a normal attack whose
			// damage rate is above 0.1.
			if ((AttackType)_fightRes.AttackKind == AttackType.AttackType_CriticalAttack)
			{
				_skillTarget.m_AC.SetAnim(BeHitType.BEHIT_CRITICAL);
				SetBehitSound(_skillTarget, BehitEffectType.Behit);
			}
			// 패링에 실패했을 때. bypass. dmgrate 값이 0.1보다 크면 데미지가 들어간 것으로 본다. 디버프 대미지 관련
			else if ((AttackType)_fightRes.AttackKind == AttackType.AttackType_Attack && _dmgRate > 0.1f)
			{
				_skillTarget.m_AC.SetAnim(BeHitType.BEHIT_ATTACK);
				SetBehitSound(_skillTarget, BehitEffectType.Behit);
			}

			// Without a user, the function returns before both the table effects and the damage
			// text.
			if (_skilluser == null) return;

			DB_BattleEffect _data;
			if (m_NetManager.m_GameData.m_BattleEffect.TryGetValue(_skillIndex, out _data) == true)
			{
				int hLength = _data.HIT.Count;
				for (int i = 0, max = hLength; i < max; i++)
				{
					DB_ChainEffect _hitData = _data.HIT[i];
					DB_EffectSound _realEff = GetRealEffectSound(_skilluser.m_UserCon.RACE, _skilluser.m_UserCon.GENDER, _hitData.EFFECT);
					if (_realEff != null)
					{
						// Rows of KIND 4 play only for normal or critical attacks. Only the effect
						// variant is checked for this, not the sound variant.
						if (_realEff.KIND == 4) // 스킬 4번은 일격,크리티컬 일 때만 실행.
						{
							if (_fightRes.AttackKind != (int)AttackType.AttackType_Attack && _fightRes.AttackKind != (int)AttackType.AttackType_CriticalAttack)
							{
								continue;
							}
						}
					}

					AEffect _newEffect = GetAEffectFromChain(_hitData, _skilluser, _skillTarget);
					if (_newEffect != null)
					{
						// Low quality clears the name, so only the sound plays.
						if (m_OptionManager.m_EffectQuality == EffectQuality.Low)
						{
							_newEffect.m_Name = null;
						}
						AddEffect(_newEffect);
					}
				}
			}
		}

		// Damage text is shown only when the local client is the attacker or the target.
		float dmg = _fightRes.TrueDamage.GetFloat();
		// 자신클라에서만 글씨
		if (_skilluser == m_NetManager.m_MyClient || _skillTarget == m_NetManager.m_MyClient)
		{
			int sequence = 0;

			// sequence is the 1-based slot of this skill in the current stance's list; it stays 0
			// when the skill is not found, the stance is not 1 or 2, or the attacker is someone
			// else. For example, a skill at list index 2 gives 3.
			if (_skilluser == m_NetManager.m_MyClient)
			{
				List<ASpellSlot> list = new List<ASpellSlot>();
				if (m_NetManager.m_MyClient.m_UserCon.STANCE == 1)
				{
					list = m_NetManager.m_MyClient.m_SkillList1;
				}
				else if (m_NetManager.m_MyClient.m_UserCon.STANCE == 2)
				{
					list = m_NetManager.m_MyClient.m_SkillList2;
				}
				if (list.Count > 0)
				{
					for (int i = 0; i < list.Count; i++)
					{
						if (list[i].SpellIdx == _skillIndex)
						{
							sequence = i + 1;
							break;
						}
					}
				}
			}

			m_FontManager.SetText(_fightRes, _skillTarget, _skillIndex, (int)Mathf.Round(dmg), _skillTarget == m_NetManager.m_MyClient, sequence);
		}
	}
	// 타격 당할 때의 BehitSound 재생
	public void SetBehitSound(AClient _skillTarget, BehitEffectType _type = BehitEffectType.Behit)
	{
		// When mounted, the mount's model index selects the hit sounds instead of the character's
		// own.
		int _model = _skillTarget.m_ChangedModel;
		// 말을 탔으면 말의 모델 인덱스로 변경
		if (_skillTarget.m_MountChar != null)
		{
			_model = _skillTarget.m_UserCon.Mount;
		}

		DB_BeHitEffect _data;
		if (m_NetManager.m_GameData.m_BeHitEffect.TryGetValue(_model, out _data) == false) return;
		// Behit selects the BEHIT row; any other type selects DEATH.
		DB_EffectSound _realEff = (int)_type == (int)BehitEffectType.Behit ? _data.BEHIT : _data.DEATH;
		if (_realEff == null) return;

		ASound _sound = m_SoundManager.GetSound("TotalSound/" + _realEff.NAME, _skillTarget.m_BasicPart.m_Center);
		m_SoundManager.AddSound(_sound);
	}


	// cc 이펙트 붙여준다
	public void CCEffect(int _ccidx, AClient _client, float _time, float _value)
	{
		// Valid codes are 1 to 8. Code n reads m_CCBoolArray[n-1], and the effect is shown only
		// while that flag is set.
		if (_ccidx < 1 || _ccidx > 8) return;
		if (_client.m_State.m_CCBoolArray[_ccidx - 1] == false)
		{
			return;
		}
		// Passing true selects the first variant row, whatever the race and gender.
		AEffect _newEffect = GetAEffectFromChain(m_NetManager.m_GameData.m_CC_Effect[_ccidx], _client, null, 0, true);
		if (_newEffect != null)
		{
			if (m_OptionManager.m_EffectQuality == EffectQuality.Low)
			{
				_newEffect.m_Name = null;
			}
			long _key = AddEffect(_newEffect);
			// The watcher queues this key for removal once the CC state ends.
			StartCoroutine(CCEffectCheck(_client, (CCIndex)_ccidx - 1, _key));

			m_FontManager.SetCCText(_ccidx, _client);
		}
	}
	// 가지고 있는 ccstate가 꺼지면 바로 이펙트 삭제
	public IEnumerator CCEffectCheck(AClient _client, CCIndex _index, long _key)
	{
		// Waits one frame, then polls every 0.1 s. It stops when the client is null or out, or its
		// CC flag clears, and then queues the key. A key of 0 is skipped later as stale.
		yield return null;
		while (_client != null)
		{
			if (_client.m_Out || _client.m_State.m_CCBoolArray[(int)_index] == false) break;
			yield return new WaitForSeconds(0.1f);
		}
		m_DestroyTarget.Add(_key);
	}

	public void LevelUpEffect(AClient _client)
	{
		// On Low quality the name is cleared, and with no sound given CreateSound fails, so the
		// effect is dropped on the first check.
		AEffect _newEffect = GetEffect("Skill/NoneSkill/NoneSkill_LevelUp", EffectType.Attached, _client.m_BasicPart.m_Floor);

		if (m_OptionManager.m_EffectQuality == EffectQuality.Low)
		{
			_newEffect.m_Name = null;
		}
		AddEffect(_newEffect);
	}

	#endregion
	/// <summary>
	/// Builds and adds an effect for each row, clearing the name on Low quality so only the sound
	/// plays.
	/// </summary>
	void AddEffectSoundByChainList(List<DB_ChainEffect> _chainEffects, AClient _skilluser, AClient _skillTarget = null, float _speed = 0)
	{
		int loop = _chainEffects.Count;
		if (loop < 1)
			return;
		for (int i = 0, max = loop; i < max; i++)
		{
			DB_ChainEffect _Data = _chainEffects[i];
			AEffect _newEffect = GetAEffectFromChain(_Data, _skilluser, _skillTarget, _speed);
			if (_newEffect != null)
			{
				if (m_OptionManager.m_EffectQuality == EffectQuality.Low)
				{
					_newEffect.m_Name = null;
				}
				AddEffect(_newEffect);
			}
		}
	}
	/// <summary>
	/// Picks the race/gender variant of both the effect and the sound. When no effect variant
	/// exists, the sound row supplies kind, anchor and delay; when neither exists, an empty row is
	/// used.
	/// </summary>
	public AEffect GetAEffectFromChain(DB_ChainEffect chainEffect, AClient _skilluser, AClient _skillTarget = null, float _speed = 0, bool _isCC = false)
	{
		if (chainEffect == null)
			return null;
		int race = _skilluser.m_UserCon.RACE;
		int gender = _skilluser.m_UserCon.GENDER;
		DB_EffectSound realEffect = GetRealEffectSound(race, gender, chainEffect.EFFECT);
		DB_EffectSound realSound = GetRealEffectSound(race, gender, chainEffect.SOUND);
		if (_isCC)
		{
			realEffect = chainEffect.EFFECT[0];
			realSound = chainEffect.SOUND[0];
		}
		if (realSound == null)
			realSound = new DB_EffectSound();
		DB_EffectSound refData = realEffect == null ? realSound : realEffect;

		// The STARTPOS code is resolved through GetEffectTransform.
		Transform _effectTarget = GetEffectTransform(refData.STARTPOS, _skilluser, _skillTarget);
		AEffect _newEffect = new AEffect();
		string effectName = "Skill/" + refData.NAME;
		if (realEffect == null)
			effectName = null;
		string soundName = null;
		if (realSound.NAME != null)
			soundName = "TotalSound/" + realSound.NAME;
		// Unknown kinds return null, and most kinds need a resolved anchor.
		switch ((EffectSoundKind)refData.KIND)
		{
			case EffectSoundKind.Attached:
			case EffectSoundKind.Hit:
				if (_effectTarget == null) return null;
				_newEffect = GetEffect(effectName, EffectType.Attached, _effectTarget, soundName);
				break;
			case EffectSoundKind.WorldPos:
				if (_effectTarget == null) return null;
				_newEffect = GetEffect(effectName, EffectType.WorldPos, _effectTarget.position, soundName);
				break;
			case EffectSoundKind.Missile:
				if (_effectTarget == null) return null;
				// ENDPOS chooses the missile's destination anchor; without one no missile is
				// built.
				Transform _missileTarget = GetEffectTransform(refData.ENDPOS, _skilluser, _skillTarget);
				if (_missileTarget == null) return null;
				_newEffect = GetEffect(effectName, EffectType.Missile, _effectTarget, soundName, _missileTarget, _speed);
                if (refData.MOVEPATTERN > 0)
                {
                    _newEffect.m_MovePattern = refData.MOVEPATTERN;
                    _newEffect.m_Amplitude = refData.AMPLITUDE;
                    _newEffect.m_Velocity = refData.VELOCITY;
                }
                // 여전사의 미사일

                int index = refData.INDEX;
                // For this table index, projectiles 1 and 4 start 1.5 units to the avatar's left
                // and projectile 2 starts 1.5 to its right, each converted by the avatar's facing.
                if (index == 300101)
                {
                    if (_skilluser.m_ProjectileNum == 1)
                    {
                        Vector3 relativeDestination = new Vector3(-1.5f, 0, 0.0f);
                        _newEffect.m_TunePos = _skilluser.m_Avatar.transform.TransformDirection(relativeDestination);
                    }
                    else if (_skilluser.m_ProjectileNum == 2)
                    {
                        Vector3 relativeDestination = new Vector3(1.5f, 0, 0.0f);
                        _newEffect.m_TunePos = _skilluser.m_Avatar.transform.TransformDirection(relativeDestination);
                    }
					else if (_skilluser.m_ProjectileNum == 4)
					{
						Vector3 relativeDestination = new Vector3(-1.5f, 0, 0.0f);
						_newEffect.m_TunePos = _skilluser.m_Avatar.transform.TransformDirection(relativeDestination);
					}
				}
                else if (index == 300801)
                {
                    if (_skilluser.m_ProjectileNum == 1)
                    {
                        // The first projectile of this index starts with m_MoveValue 180, which
                        // sets its starting phase for the move pattern.
                        _newEffect.m_MoveValue = 180;
                    }
                }
                
                // Counts every missile this user builds, which drives the per-projectile offsets
                // above.
                _skilluser.m_ProjectileNum++;

				break;
			case EffectSoundKind.Loop_Attached:
				if (_effectTarget == null) return null;
				_newEffect = GetEffect(effectName, EffectType.Looping, _effectTarget, soundName);
				break;
			case EffectSoundKind.Loop_WorldPos:
				if (_effectTarget == null) return null;
				_newEffect = GetEffect(effectName, EffectType.Looping, _effectTarget.position, soundName);
				break;
			case EffectSoundKind.MeshModel:
			case EffectSoundKind.MeshLoop:
				// Mesh kinds anchor on the skill target's avatar. When the switch is off, the
				// default empty AEffect is returned.
				if (m_MeshHitEffectOnOff)
				{
					// KIND 8 selects MeshEffect; the other mesh kind selects MeshLoop.
					EffectType _effectType = refData.KIND == 8 ? EffectType.MeshEffect : EffectType.MeshLoop;
					_newEffect = GetEffect(effectName, _effectType, _skillTarget.m_Avatar.transform, soundName);
				}
				break;
			default:
				return null;
		}

		// Each chained row is built recursively with the default speed and non-CC rules, and
		// stored in the matching m_Chain slot, which holds up to 4.
		for (int i = 0, max = chainEffect.CHAIN.Count; i < max; i++)
		{
			AEffect _chainEffect = GetAEffectFromChain(chainEffect.CHAIN[i], _skilluser, _skillTarget);
			if (_chainEffect == null) continue;
			_newEffect.m_Chain[i] = _chainEffect;
		}
		// DELETEDELAY comes from the same row that supplied the kind.
		_newEffect.m_DeleteDelay = refData.DELETEDELAY;
		return _newEffect;
	}
	/// <summary>
	/// Position-based variant for effects that are not tied to a client. Only world-position kinds
	/// are accepted, and chained rows are not copied.
	/// </summary>
	public AEffect GetAEffectFromChain(DB_ChainEffect chainEffect, Vector3 _pos, int race, int gender)
	{
		if (chainEffect == null) return null;
		DB_EffectSound realEffect = GetRealEffectSound(race, gender, chainEffect.EFFECT);
		DB_EffectSound realSound = GetRealEffectSound(race, gender, chainEffect.SOUND);
		if (realSound == null)
			realSound = new DB_EffectSound();
		DB_EffectSound refData = realEffect == null ? realSound : realEffect;
		AEffect _newEffect = new AEffect();
		string effectName = "Skill/" + refData.NAME;
		if (realEffect == null)
			effectName = null;
		string soundName = null;
		if (realSound.NAME != null)
			soundName = "TotalSound/" + realSound.NAME;
		switch ((EffectSoundKind)refData.KIND)
		{
			case EffectSoundKind.WorldPos:
				_newEffect = GetEffect(effectName, EffectType.WorldPos, _pos, soundName);
				break;
			case EffectSoundKind.Loop_WorldPos:
				_newEffect = GetEffect(effectName, EffectType.Looping, _pos, soundName);
				break;
			default:
				return null;
		}
		_newEffect.m_DeleteDelay = refData.DELETEDELAY;
		return _newEffect;
	}

	#endregion
	#region private
	/// <summary>
	/// Codes 1–4 select the user's floor, center, overhead and cast-hand anchors, and codes 5–8
	/// select the same anchors on the target. Anything else, or a missing side, gives null. For
	/// example, 6 returns the target's center.
	/// </summary>
	private Transform GetEffectTransform(int _pos, AClient _skilluser, AClient _skillTarget = null)
	{
		if (_skilluser == null) return null;
		if (_skilluser.m_BasicPart == null) return null;
		switch (_pos)
		{
			case 1:
				return _skilluser.m_BasicPart.m_Floor;
			case 2:
				return _skilluser.m_BasicPart.m_Center;
			case 3:
				return _skilluser.m_BasicPart.m_OverHead;
			case 4:
				return _skilluser.m_BasicPart.m_CastHand;
		}
		if (_skillTarget == null) return null;
		if (_skillTarget.m_BasicPart == null) return null;
		switch (_pos)
		{
			case 5:
				return _skillTarget.m_BasicPart.m_Floor;
			case 6:
				return _skillTarget.m_BasicPart.m_Center;
			case 7:
				return _skillTarget.m_BasicPart.m_OverHead;
			case 8:
				return _skillTarget.m_BasicPart.m_CastHand;
			default:
				return null;
		}
	}
	/// <summary>
	/// Maps race/gender to a slot: (1,1)→0, (1,2)→1, (2,1)→2, (2,2)→3, (30,1)→4, (30,2)→5. Any
	/// other pair uses slot 0. The array must be long enough for the slot chosen.
	/// </summary>
	private DB_EffectSound GetRealEffectSound(int race, int gender, DB_EffectSound[] _effects)
	{
		DB_EffectSound realEffect = null;
		if (race == 1 && gender == 1)
		{
			realEffect = _effects[0];
		}
		else if (race == 1 && gender == 2)
		{
			realEffect = _effects[1];
		}
		else if (race == 2 && gender == 1)
		{
			realEffect = _effects[2];
		}
		else if (race == 2 && gender == 2)
		{
			realEffect = _effects[3];
		}
		else if (race == 30 && gender == 1)
		{
			realEffect = _effects[4];
		}
		else if (race == 30 && gender == 2)
		{
			realEffect = _effects[5];
		}
		else
		{
			// 예외
			realEffect = _effects[0];
		}
		return realEffect;
	}
	#endregion

} // public class EffectManager

/// <summary>
/// Holds a mutable effect description together with its runtime state. The manager fills in the
/// object, particle and sound fields when the effect is created.
/// </summary>
public class AEffect
{
	public string m_Name;
	public EffectType m_Type;
	public Transform m_StartTrans;
	public Transform m_TargetTrans;
	public Vector3 m_StartPosition;
	public float m_Speed;

	/// <summary>
	/// m_Object, m_Particle and m_ASound stay null until CheckParticles creates the effect.
	/// </summary>
	public GameObject m_Object;
	public ParticleSystem m_Particle;
	public string m_Sound;
	public ASound m_ASound;
	/// <summary>
	/// Four fixed slots of effects that are added when this one is destroyed; empty slots are
	/// skipped.
	/// </summary>
	public AEffect[] m_Chain = new AEffect[4];

	// 여기서부터 자유구도
	public int m_MovePattern = 0;  
	public float m_Amplitude = 0;
	public float m_Velocity = 0;
	/// <summary>
	/// Holds a signed offset for patterns 1 and 2 or an angle for pattern 3.
	/// </summary>
	public float m_MoveValue = 0;

	/// <summary>
	/// Seconds to wait before the created object is destroyed; 0 destroys it immediately.
	/// </summary>
	public float m_DeleteDelay = 0;

	/// <summary>
	/// Used as a local offset when the effect is parented to its anchor, and as a world offset
	/// otherwise.
	/// </summary>
	public Vector3 m_TunePos;

    public AEffect()
	{
	}
}
