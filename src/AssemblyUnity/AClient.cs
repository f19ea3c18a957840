/*
 * Client-side state and presentation for one synchronized character. It holds the server-fed data
 * object m_UserCon plus a target position, direction and velocity, and drives a Unity avatar from
 * them each frame. SetAvatar binds the spawned GameObject, caching its controller, parts and
 * animator; it must run after m_UserCon is assigned, because it reads mount, stance, status and
 * move status from it. Network updates arrive through SetTransform, which sets a target position
 * and a catch-up speed rate. Update then steps the CharacterController toward that target, eases
 * scale, and reconciles crowd-control and skill animations. Other calls swap in a mount's skeleton
 * and animator, retarget equipment meshes onto the shared bone set, move weapons between hands and
 * holders, and refresh the status bar.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SyncClient
{
	public class AClient
	{
		public Vector3 m_Position = new Vector3();
		public AUserConstructor	m_UserCon = null;
		public Vector3 m_Direction = new Vector3();
		/// <summary>
		/// Speed used in two places: GetMoveDelta multiplies it by m_MoveDeltaTime to cap one step,
		/// and SetPosition multiplies it by the packet interval to predict how far the avatar
		/// travels between move packets.
		/// </summary>
		public float m_Velocity;
		
		public bool m_isDirectOrRelayP2P = false;
		public float m_synchedThruDirectP2PChangeShowCoolTime = 0;
		public static float SynchedThruDirectP2PChangeShowInterval = 1.5f; //sec단위
		
		public AClient m_Target = null;
		public Uuid m_TargetUuid;
		
		public List<GameUIBuffInfo> m_BuffList = new List<GameUIBuffInfo>();
		public List<GameUIBuffInfo> m_DebuffList = new List<GameUIBuffInfo>();
		public List<GameUIBuffInfo> m_AttackDebuffList = new List<GameUIBuffInfo>();
		public List<GameUIBuffInfo> m_MyCharacterbuffList = new List<GameUIBuffInfo>();

		public GameObject m_Avatar = null;

		private bool m_isArmed = true;
		
		// 사이즈 조절을 위해 추가
		public Vector3 m_AvatarSize = new Vector3();
		/// <summary>
		/// The scale CharacterScale eases toward. Set it through SetTargetScale so that
		/// m_ScaleChanged is raised; assigning this field alone starts no easing.
		/// </summary>
		public Vector3 m_TargetScale = new Vector3();
		
		// 마운트 적용. 
		public GameObject m_MountChar = null;

		public Transform m_WaterEffect = null;
		
		//===========================================================

		public GameCharacterHpbar m_StatusUI;

		// 편차교정을 위한 인밸런싱(급가속/급감속) 비율
		private float m_RealSpeedRate = 1f;
		/// <summary>
		/// Multiplies only the vertical part of a capped step in GetMoveDelta. At 1, vertical and
		/// horizontal movement catch up at the same rate.
		/// </summary>
		private float m_JumpSpeedRate = 1f;

		public CharacterController m_Cntl = null;

		public bool m_Out = false;
		public Quaternion	m_CharRot;

		public CharacterState	m_State = new CharacterState();
		public AnimationCntl	m_AC = new AnimationCntl();

		public int		m_NPCIdx = 0;
		
		public int		m_ChangedModel = 0;
		/// <summary>
		/// Remaining offset from the avatar's actual position to m_Position. SetPosition and
		/// CharacterMove refresh it, GetMoveDelta zeroes it when the last step closes it, and
		/// SetRotation faces along its XZ part while moving.
		/// </summary>
		public Vector3	gap = Vector3.zero;

		public Dictionary<int, DB_SpellAnimation>	m_SkillAnim = new Dictionary<int, DB_SpellAnimation>();
		public List<float>							m_SpellAnimTimes = new List<float>();

		public int m_CurrentSkillIdx = -1;

		public List<ASpellSlot> m_SkillList1 = null;
		public List<ASpellSlot> m_SkillList2 = null;
		public List<ASpellSlot> m_SkillList3 = null;
		public List<ASpellSlot> m_SkillList4 = null;

		/// <summary>
		/// Per weapon transform, six floats: local position x, y, z, then local Euler angles x, y,
		/// z. ArmWeapon restores these when the weapon returns to the hand.
		/// </summary>
		private Dictionary<Transform, float[]>	m_WeaponLocalTrans = new Dictionary<Transform, float[]>();

		/// <summary>
		/// Seconds the HP bar stays up after the last SetStatusUIUpdate. HpBarOnOff compares the
		/// accumulated m_HpBarOnDelay against it.
		/// </summary>
		private float m_HpBarOnMaxTime = 4f;
		private float m_HpBarOnDelay = 0f;

		public BasicPart	m_BasicPart	= null;
		public CharacterPart m_CharPart = null;
		public BasicPart	m_OriginalPart	= null;
		
		// 펫 Part
		public PetPart		m_Pet			= null;
		
		//==========================================================
		// NPC Integration
		//==========================================================

		public Vector3 m_FloatPosition = new Vector3();
		
		public float m_StandardSpeed = 0f;
		public List<ACostumeItem> m_ChangeEquips;
		public List<ACostumeItem> m_EquipsList = new List<ACostumeItem>();

		/// <summary>
		/// True when the state forbids movement or the character is dead. In that case GetMoveDelta
		/// only pushes the controller downward, and SetAnimMoving leaves the current moving
		/// animation untouched.
		/// </summary>
		public bool CNmove
		{
	    	get
	      	{
				return m_State.CNmove || Live == CharacterStatus.CharacterStatus_Dead;
	      	}
	    }
		
    	public int m_ChangeMount = -1;
    	public int m_ProjectileNum = 0;

    	public double m_LastMoveTime = 0f;
    	/// <summary>
    	/// Frame step read by GetMoveDelta to bound how far the avatar may move in one
    	/// CharacterMove call.
    	/// </summary>
    	public double m_MoveDeltaTime = 0f;
    	
    	/// <summary>
    	/// Timestamp of the previous move packet, from JTimer.GetNowMeleeTime. Zero means the next
    	/// packet starts a new timing run, which SetTransform treats as a standard correction.
    	/// </summary>
    	public double m_LastMovePacket = 0f;
    	public double m_MovePacketDelta = 0f;
    	
		public double m_PetCharmTime = 0f;
		public double m_LastPetCharmTime = 0d;
    	public double m_MonsterCharmTime = 0f;
    	public double m_LastestCharmingTime = 0f;
    	
    	public NpcTalkStatus m_QuestStatus;
    	public GameQuestIconInfo m_QuestInfo = null;
    	public UIPanelPoll m_MyUIPanel = null;
    	
    	public StanceType m_LastStanceType;
    	public WayPointType m_ReturnPointType;
    	
    	public int m_LastRandomCriticalPos = -1;
    	
	    /// <summary>
	    /// Reads and writes the status stored in m_UserCon.CSTATUS. m_UserCon must therefore be set
	    /// before this property, or CNmove, is used.
	    /// </summary>
	    public CharacterStatus Live
	    {
	    	get
	        {
				return (CharacterStatus)m_UserCon.CSTATUS;
	        }
			set
			{
				m_UserCon.CSTATUS = (int)value;
			}
	    }
		public UserTargerType m_TargerType;
		
		//==========================================================
		// NPC Integration End.
		//==========================================================
		
		
		//==========================================================
		// VOT & VOTOn & Effect
		//==========================================================
		public Dictionary<long, VOTSaveData> m_VOTList = new Dictionary<long, VOTSaveData>();
		/// <summary>
		/// Each value is an array of effect ids. Destroyed queues every id on the effect manager's
		/// destroy list instead of destroying the effects itself.
		/// </summary>
		public Dictionary<long, long[]> m_VOTEffectList = new Dictionary<long, long[]>();

		public bool m_IsFlyPacketSend = false;
		public void Update()
		{
			// Until SetAvatar has handed an Animator to m_AC, the whole per-frame pipeline is
			// skipped. After that the order is movement, then scale, then crowd-control animation,
			// then any pending skill animation.
			if(m_AC.m_Animator == null)
				return;

			CharacterMove();
			CharacterScale();
			CharacterCCAnim();
			CharacterSkillAnim();
		}

		public void Destroyed(NetworkManager _manager)
		{
			// If this character currently holds the manager's shared target mark, BeATarget(false)
			// detaches it first, so the mark is not destroyed along with the avatar.
			if(m_BasicPart != null)
				if(m_BasicPart.m_TargetMark != null)
					if(m_BasicPart.m_TargetMark == _manager.m_TargetMark)
						BeATarget(false);
						
			if(m_Avatar != null)
			{
				UnityEngine.Object.Destroy(m_Avatar);
			}
			if(m_Pet != null && m_Pet.Char != null)
			{
				UnityEngine.Object.Destroy(m_Pet.Char);
			}
			
			// Effects are not destroyed here. Their ids are added to the effect manager's destroy
			// list for it to process.
			foreach(KeyValuePair<long, long[]> kvp in m_VOTEffectList)
			{
				for(int i = 0; i < kvp.Value.Length; i++)
				{
					_manager.m_Effectmanager.m_DestroyTarget.Add(kvp.Value[i]);
				}
			}
		}
		
		/// <summary>
		/// Binds a spawned avatar: it caches the CharacterController, ensures a BasicPart exists
		/// and points back to this client, and rebuilds the bone map. It then applies mount,
		/// stance, death and sit state read from m_UserCon, so m_UserCon must already be set. A
		/// null avatar leaves everything unchanged.
		/// </summary>
		public void SetAvatar(GameObject _avatar)
		{
			if(_avatar == null)
				return;

			m_Avatar = _avatar;
			m_Cntl = _avatar.GetComponent<CharacterController>();

			m_BasicPart = _avatar.GetComponent<BasicPart>();
			if(m_BasicPart == null)
				m_BasicPart = _avatar.AddComponent<BasicPart>();
			m_BasicPart.m_AClient = this;

			m_CharPart = _avatar.GetComponent<CharacterPart>();

			// 펫 설정
			if(m_Pet == null)
			{
				m_Pet = new PetPart();
			}
			
			// The bone map is cleared and rebuilt before any mesh is retargeted, because CopyMesh
			// and GetBone look bones up by name in m_AllBones.
			if(m_CharPart != null)
			{
				m_CharPart.m_AllBones.Clear();
				m_CharPart.SetBones(this);
			}

			// A mounted character in the third stance with no mount object yet only records the
			// mount id in m_ChangeMount. No mount is spawned here.
			if(m_UserCon.Mount != 0 )
			{
				if(m_UserCon.STANCE == (byte)StanceType.StanceType_Third)
				{
					if(m_MountChar == null)
					{
						m_ChangeMount = m_UserCon.Mount;
					}
				}
			}

			// m_LastStanceType only ever holds a non-third stance, so it keeps the stance to
			// return to.
			if(m_UserCon.STANCE != (byte)StanceType.StanceType_Third)
				m_LastStanceType = (StanceType)m_UserCon.STANCE;
				
			Animator anitmator = _avatar.GetComponent<Animator>();
			m_AC.SetCharAnimator(anitmator);

			// Passing true keeps the vertical component of m_Direction, so the avatar takes the
			// exact stored rotation.
			ForceMove(m_Position, m_Direction, true);
			
			if (m_UserCon.CSTATUS == (int)CharacterStatus.CharacterStatus_Dead ||
				m_UserCon.CSTATUS == (int)CharacterStatus.CharacterStatus_NogDead)
			{
				if(m_AC.m_Animator != null)
				{
					m_AC.SetAnim(AnimType.AnimType_Die);
					// Playing "Die" at normalized time 1 jumps to the end of the clip, so a
					// character that is already dead on arrival appears fallen rather than dying
					// again.
					m_AC.m_Animator.Play("Die", 0, 1f);
					_avatar.layer = 13;
				}
			}

			if(m_UserCon.MOVESTATUS == 9)
			{
				Working(true, WorkType.sit);
			}
			
			if(m_CharPart == null)
				return;
			
			if(m_CharPart.m_WingRoot != null)
			{
				Animator ani = m_CharPart.m_WingRoot.GetComponent<Animator>();
				m_AC.SetWingAnimator(ani);
			}
			
			// Every existing weapon child under both weapon roots has its current local offset
			// recorded here. SetWeaponLocalTrans uses Dictionary.Add, so a transform recorded
			// twice throws.
			if(m_CharPart.m_RWeaponRoot != null)
			{
				foreach(Transform trans in m_CharPart.m_RWeaponRoot)
				{
					SetWeaponLocalTrans(trans);
				}
			}
			
			if(m_CharPart.m_LWeaponRoot != null)
			{
				foreach(Transform trans in m_CharPart.m_LWeaponRoot)
				{
					SetWeaponLocalTrans(trans);
				}
			}			

		}
		
		/// <summary>
		/// Mounting moves the character's bones under the mount's saddle, switches animation to the
		/// mount's Animator, and makes the mount's BasicPart current while remembering the
		/// original. Dismounting reverses each step. Mounting requires both BasicPart and MountPart
		/// on _mount; otherwise nothing changes.
		/// </summary>
		public void SetRideOn(bool _onoff, GameObject _mount = null)
		{
			if(m_Avatar == null)
				return;

			if(_onoff)
			{
				if(_mount == null)
					return;
				
				BasicPart basicPart = _mount.GetComponent<BasicPart>();
				if(basicPart == null)
					return;
				
				MountPart mountPart = _mount.GetComponent<MountPart>();
				if(mountPart == null)
					return;

				// 캐릭터가 아래로 빠져보이는 문제 수정
				Transform tempOriginalBonesRoot = (new GameObject()).transform;
				tempOriginalBonesRoot.SetParent(m_Avatar.transform, false);
				foreach(Transform bone in m_BasicPart.m_Bones)
				{
					bone.SetParent(tempOriginalBonesRoot);
				}

				// The new root is reparented keeping its world pose and then zeroed. This snaps
				// the grouped skeleton exactly onto the saddle.
				tempOriginalBonesRoot.SetParent(mountPart.m_SaddleRoot, true);
				tempOriginalBonesRoot.localPosition = Vector3.zero;
				tempOriginalBonesRoot.localEulerAngles = Vector3.zero;
				
				m_AC.Cancel();
				Animator mountAni = _mount.GetComponent<Animator>();
				// The "Transport" float is read from the current animator before the switch, so
				// the mount's animator starts with the same value.
				mountAni.SetFloat("Transport", m_AC.m_Animator.GetFloat("Transport"));
				m_AC.SetTransport(Transport.Mount);
				m_AC.SetCharAnimator(mountAni);
				
				m_OriginalPart = m_BasicPart;

				m_BasicPart = basicPart;
				// The target mark moves to the mount's part, so BeATarget and Destroyed keep
				// finding it through m_BasicPart.
				m_BasicPart.m_TargetMark = m_OriginalPart.m_TargetMark;
				
				_mount.transform.SetParent(m_Avatar.transform, false);
				_mount.transform.localPosition = Vector3.zero;
				_mount.transform.localEulerAngles = Vector3.zero;
				
				// Raises the overhead anchor to saddle height, measured as the saddle's world y
				// minus the avatar's world y.
				Vector3 pos = Vector3.zero;
				pos.y = mountPart.m_SaddleRoot.transform.position.y - m_Avatar.transform.position.y;
				m_BasicPart.m_OverHead.localPosition = pos;
			}
			else
			{
				// origianl Part가 있으면 원래 Pat로 돌아옴
				if(m_OriginalPart != null)
				{
					m_BasicPart = m_OriginalPart;
					m_OriginalPart = null;
				}

				// 캐릭터가 아래로 빠져보이는 문제 수정
				Transform tempOriginalBonesRoot = m_BasicPart.m_Bones[0].parent;
				if(tempOriginalBonesRoot != m_Avatar.transform)
				{
					tempOriginalBonesRoot.SetParent(m_Avatar.transform, true);
					tempOriginalBonesRoot.localPosition = Vector3.zero;
					tempOriginalBonesRoot.localEulerAngles = Vector3.zero;
					foreach(Transform bone in m_BasicPart.m_Bones)
					{
						bone.SetParent(m_Avatar.transform);
					}
					Object.Destroy(tempOriginalBonesRoot.gameObject);
				}
				
				// As on mount, "Transport" is copied from the mount animator before switching
				// back. The cached moving state and idle are then reapplied to the character's own
				// animator.
				Animator animator = m_Avatar.GetComponent<Animator>();
				animator.SetFloat("Transport", m_AC.m_Animator.GetFloat("Transport"));
				m_AC.SetCharAnimator(animator);

				m_AC.SetMoving(m_MovingAnimState);
				SetBattleIdle();
			}
		}

	  	public void	SetTransform( int _moveStatus, Vector3 _position, Vector3 _Direction )
		{
            bool _standard = false;
            // A CNMOVE packet clears the timer, so the packet after it starts fresh. The first
            // packet of a run is also "standard": it only records the time, because there is no
            // earlier packet to measure an interval against.
            if( _moveStatus == (int)MOVESTATUS.CNMOVE )
            {
                m_LastMovePacket = 0.0d;
                _standard = true;
            }
            else
            {
                if( m_LastMovePacket == 0.0d )
                {
                    m_LastMovePacket = JTimer.GetNowMeleeTime();
                    _standard = true;
                }
                else
                {
                    // The interval between consecutive move packets feeds SetPosition's speed-rate
                    // estimate. For example, packets at 10.0 and 10.4 give m_MovePacketDelta 0.4.
                    double nowTime = JTimer.GetNowMeleeTime();
                    m_MovePacketDelta = nowTime - m_LastMovePacket;
                    m_LastMovePacket = nowTime;
                }
            }
            
            SetPosition( _position , _standard );

			SetRotation( _Direction );
		}

		/// <summary>
		/// Compared against GetXZLength, which is a squared length. The threshold is therefore
		/// about 0.0316 units of horizontal distance.
		/// </summary>
		private const float m_MoveErrorLimit = 0.001f;
		public void SetPosition( Vector3 _position , bool _standard )
		{
			m_Position = _position;

			if(m_Avatar == null)
				return;

			gap = m_Position - m_Avatar.transform.position;

			if(GetXZLength(gap) > m_MoveErrorLimit)
			{
				m_State.m_Move = true;
			}

			// A standard correction has no interval to scale against, so the catch-up rate is
			// fixed at 0.9 of the plain velocity-based step.
			if( _standard )
            {
                { // 편차 교정시 조금더 빠르게 하는걸로 시험 
					m_RealSpeedRate = 0.9f;
                }
                
                return;
            }
            
            // The rate is the remaining distance divided by 0.9 of the distance expected before
            // the next packet. Example: velocity 5, interval 0.4 gives dis 1.8; a gap of 1.8 gives
            // rate 1, and a gap of 3.6 gives rate 2, so the avatar moves twice as fast to catch
            // up.
            float dis = (m_Velocity * (float)m_MovePacketDelta) * 0.9f;
            m_RealSpeedRate = gap.magnitude / dis;
		}

		/// <summary>
		/// Stores the direction, but while moving with a horizontal gap the avatar faces along the
		/// gap, that is, its actual travel. Otherwise it faces the stored direction flattened to
		/// the XZ plane. A zero vector leaves both direction and rotation unchanged.
		/// </summary>
		public void SetRotation(Vector3 _Direction)
		{
			if(_Direction == Vector3.zero)
				return;
			
			m_Direction = _Direction;
			if( m_State.m_Move && GetXZLength(gap) > 0)
			{
				Vector3 forward = new Vector3(gap.x, 0, gap.z);
				SetRotation(Quaternion.LookRotation(forward));
			}
			else if( m_Direction.sqrMagnitude > 0f )
			{
				Vector3 forward = m_Direction;
				forward.y = 0;
				SetRotation(Quaternion.LookRotation(forward));
			}
		}

		public void LookAt(AClient _client)
		{
			if(_client == null)
				return;
			LookAt(_client.m_Avatar);
		}
		
		/// <summary>
		/// The vector to the target goes through SetRotation, so it also becomes m_Direction. While
		/// the character is moving, the travel gap still decides the facing.
		/// </summary>
		public void LookAt(GameObject _obejct)
		{
			if(_obejct == null)
				return;
			if(m_Avatar == null)
				return;
			
			Vector3 targetPos = _obejct.transform.position - m_Avatar.transform.position;
			
			SetRotation(targetPos);
		}
		
		public void SetTargetScale(Vector3 _targetScale)
		{
			m_TargetScale = _targetScale;
			m_ScaleChanged = true;
		}
		
		/// <summary>
		/// Showing the mark keeps it attached. Hiding it also unparents it and drops this part's
		/// reference, so a later BeATarget on this client does nothing until a new mark is
		/// assigned.
		/// </summary>
		public void BeATarget(bool _isTarget)
		{
			if(m_BasicPart == null || m_BasicPart.m_TargetMark == null)
				return;

			m_BasicPart.m_TargetMark.SetActive(_isTarget);
			if(_isTarget)
				return;
			
			m_BasicPart.m_TargetMark.transform.parent = null;
			m_BasicPart.m_TargetMark = null;	
		}
		
		public void SetWeaponLocalTrans(Transform _weapon)
		{
			Vector3 localPos = _weapon.localPosition;
			Vector3 localRot = _weapon.localEulerAngles;
			float[] localTrans = new float[] {
				localPos.x, localPos.y, localPos.z, 
				localRot.x, localRot.y, localRot.z	};
				
			m_WeaponLocalTrans.Add(_weapon, localTrans);
		}

		public void SetFly(bool isFly)
		{
			if(isFly )
				m_UserCon.FLY = 1;
			else
				m_UserCon.FLY = 0;
		}
		
		private void SetRotation(Quaternion _new)
		{
			if(m_Avatar == null)
				return;
			m_Avatar.transform.rotation = _new;
		}


		/// <summary>
		/// Each frame, the CharacterController is moved one bounded step toward m_Position and the
		/// walk, run or idle animation is updated. For MOVESTATUS TOSSERVER, movement stops once
		/// the horizontal gap falls under m_MoveErrorLimit, and the avatar turns back to
		/// m_Direction.
		/// </summary>
		public void CharacterMove()
		{
			if(m_Avatar == null)
				return;
			
			if(m_Cntl == null)
				return;
				
			if(m_UserCon.MOVESTATUS == (int)MOVESTATUS.TOSSERVER)
			{
				if(!m_State.m_Move)
					return;
					
				if(GetXZLength(gap) < m_MoveErrorLimit)
				{
					m_State.m_Move = false;
					SetRotation(m_Direction);
				}
			}
			
			Vector3 moveVec = GetMoveDelta();
			
			if(moveVec != Vector3.zero)
			{
				m_Cntl.Move(moveVec);
			}
			
			// The gap is recomputed from where the controller actually ended up, since collisions
			// can stop Move short of the requested step.
			gap = m_Position - m_Avatar.transform.position;
			
			SetAnimMoving(m_State.m_Move);
		}

		/// <summary>
		/// When CNmove is set, it returns only a downward step of the frame limit. Otherwise it
		/// returns either a step capped at limit times m_RealSpeedRate along the gap, or the whole
		/// remaining gap, which it then clears. Example: velocity 5, delta 0.02, rate 0.9 gives a
		/// cap of 0.09; a 1-unit gap moves 0.09 this frame.
		/// </summary>
		private Vector3 GetMoveDelta()
		{
			Vector3 ret;

			float limitDelta = m_Velocity * (float)m_MoveDeltaTime;

			if( CNmove )
			{
				return Vector3.down * limitDelta;
			}

            float speedRate = (limitDelta * m_RealSpeedRate);

			if ( gap.sqrMagnitude > speedRate * speedRate )
			{
				ret = gap.normalized * speedRate;
				ret.y *= m_JumpSpeedRate;
			}
			else
			{
				ret = gap;
				gap = Vector3.zero;
			}

			return ret;
		}
		
		/// <summary>
		/// Teleports to the position and clears the gap, so CharacterMove has nothing left to
		/// interpolate. m_Position is updated even when no avatar exists yet.
		/// </summary>
		public void ForceMove(Vector3 _position)
		{
			m_Position = _position;

			if(m_Avatar == null)
				return;
   			m_Avatar.transform.position = _position;			
			gap = Vector3.zero;
		}
		
		public void ForceMove(Vector3 _position, Vector3 _direction, bool _forced = false)
		{
			// Unless forced, the vertical part of the direction is dropped so the avatar stays
			// upright. A zero direction keeps the previous m_CharRot.
			if( !_forced )
			{
				_direction.y = 0f;
			}

			ForceMove( _position );
			
			m_Direction = _direction;
			if(m_Direction != Vector3.zero)
			{
				m_CharRot = Quaternion.LookRotation(m_Direction);
			}
			
			if(m_Avatar == null)
				return;
			m_Avatar.transform.rotation = m_CharRot;
		}

		bool m_ScaleChanged = false;
		public void CharacterScale()
		{
			// Each axis moves toward the target by at most 0.3 units per second. Example: scale 1
			// to 1.6 takes two seconds. The flag clears once the scale matches exactly, which ends
			// the work until SetTargetScale is called again.
			if(!m_ScaleChanged)
				return;
				
			if(m_Avatar == null)
				return;
			
			Vector3 curSize = m_Avatar.transform.localScale;

			if(curSize != m_TargetScale)
			{
				float deltaTime = Time.deltaTime * 0.3f;
				curSize.x = Mathf.MoveTowards(curSize.x, m_TargetScale.x, deltaTime);
				curSize.y = Mathf.MoveTowards(curSize.y, m_TargetScale.y, deltaTime);
				curSize.z = Mathf.MoveTowards(curSize.z, m_TargetScale.z, deltaTime);
				
				m_Avatar.transform.localScale = curSize;
			}
			else
			{
				m_ScaleChanged = false;
			}
		}

		/// <summary>
		/// Walks the crowd-control counters from the highest-priority index down. m_CCBoolArray
		/// true means "not currently playing". The first newly active entry starts its animation
		/// and becomes finalOrder, and every later index is then marked not playing without a
		/// cancel call. Example: counts [0,2,1] with all flags true: index 1 starts, and index 2 is
		/// only flagged. An entry whose count drops below 1 while playing is cancelled.
		/// </summary>
		public void CharacterCCAnim()
		{
			int finalOrder = m_State.m_CCArray.Length;

			for( int i = 0; i < m_State.m_CCArray.Length; ++i )
			{
				if(finalOrder < i )
				{
					// 우선 순위가 더 낮은 상태이면 무조건 비활성화  
					m_State.m_CCBoolArray[i] = true;
				}
				// 현재 상태가 활성화이고 이전의 상태가 비활성 일때
				else if( m_State.m_CCArray[i] > 0 && m_State.m_CCBoolArray[i] )
				{
					// 현재 상태가 최종 상태가 된다. 
					m_State.m_CCBoolArray[i] = false;
					CCAnim( (CCIndex)i , true );
					finalOrder = i;
				}
				else if( m_State.m_CCArray[i] < 1 && !m_State.m_CCBoolArray[i] )
				{
					m_State.m_CCBoolArray[i] = true;
					CCAnim( (CCIndex)i , false );
				}
			}
		}

		/// <summary>
		/// Retargets a SkinnedMeshRenderer onto this character's skeleton. Bones are matched by
		/// name, and bones missing from the skeleton are created by GetBone. Hide effects already
		/// on the target are removed first, and the hide effect is applied again if hiding is
		/// active and m_ChangeHide is set.
		/// </summary>
		public void CopyMesh(GameObject _target, 
								SkinnedMeshRenderer _origin, 
								int _effectIdx, 
								GameObject _hide)
		{
			if(_target == null)
				return;
			
			SkinnedMeshRenderer SLSF = _target.GetComponent<SkinnedMeshRenderer>();
			
			if(SLSF == null)
				return;
			
			// Destroy Prev Hide Effect
			PSMeshRendererUpdater[] updaters = _target.GetComponentsInChildren<PSMeshRendererUpdater>();

			foreach(PSMeshRendererUpdater updater in updaters)
			{
				// Effects removed here are also taken out of m_HideEffect, so BeHide(false) does
				// not try to destroy them a second time.
				if(m_HideEffect.Contains(updater))
					m_HideEffect.Remove(updater);
				updater.Destroyed();
				updater.transform.parent = null;
				Object.Destroy(updater.gameObject);
			}

			SLSF.rootBone = GetBone(_origin.rootBone);

			if(SLSF.rootBone != null)
			{
				SLSF.transform.parent = SLSF.rootBone;
			}

			// Null lookups are skipped, so the bone array can be shorter than the origin's.
			// m_NewBones is a scratch list that is cleared after use.
			foreach (Transform transform in _origin.bones)
			{
				Transform bone = GetBone(transform);
				if (bone == null)
					continue;

				m_CharPart.m_NewBones.Add(bone);
			}
			SLSF.bones = m_CharPart.m_NewBones.ToArray();
			m_CharPart.m_NewBones.Clear();

			SLSF.localBounds = _origin.localBounds;
			
			SLSF.sharedMaterials		= _origin.sharedMaterials;
			SLSF.sharedMesh				= _origin.sharedMesh;

			if(m_State.m_ChangeHide)
			{
				if(m_State.m_IsHide)
					HidePart(_target, _hide);
			}
			
		}
		
		/// <summary>
		/// Bones are keyed only by the hash of their name, so two bones with the same name share
		/// one entry. An unknown name creates the bone.
		/// </summary>
		private Transform GetBone(Transform _trans)
		{
			if(_trans == null)
				return null;
			int hicode = _trans.name.GetHashCode();
			Transform retTrans;

			if(!m_CharPart.m_AllBones.TryGetValue(hicode, out retTrans))
				return CreateBone(_trans);
			
			return retTrans;
		}

		/// <summary>
		/// The parent is resolved through GetBone first. Missing ancestors are therefore created
		/// recursively up to a known bone, or to the scene root when the source has no parent.
		/// </summary>
		private Transform CreateBone(Transform _trans)
		{
			Transform bone = new GameObject().transform;
			Transform ParentTrans = _trans.parent;
			
			bone.parent = GetBone(ParentTrans);
			// Bones that would hang directly on a hand go under that hand's weapon root instead,
			// and their offset is recorded for ArmWeapon. If the character is not armed, the
			// offset is zeroed right away, matching the holstered layout.
			if(bone.parent == m_CharPart.m_RHand || bone.parent == m_CharPart.m_LHand)
			{
				bone.parent = bone.parent == m_CharPart.m_RHand ? m_CharPart.m_RWeaponRoot : m_CharPart.m_LWeaponRoot;
				
				bone.localPosition = _trans.localPosition;
				bone.localRotation = _trans.localRotation;
				bone.localScale = _trans.localScale;
				
				SetWeaponLocalTrans(bone);
					
				if(!m_State.m_isArmed)
				{
					bone.localPosition = Vector3.zero;
					bone.localEulerAngles = Vector3.zero;
				}
			}
			else
			{
				bone.localPosition = _trans.localPosition;
				bone.localRotation = _trans.localRotation;
				bone.localScale = _trans.localScale;
			}

			bone.name = _trans.name;
			
			m_CharPart.m_AllBones.Add(bone.name.GetHashCode(), bone);

			return bone;
		}
		
		/// <summary>
		/// Sets the layer on every descendant at any depth, but not on _parent itself.
		/// </summary>
		private void SetLayerAllChild(Transform _parent, int _layer)
		{
			foreach(Transform tempTrans in _parent)
			{
				tempTrans.gameObject.layer	= _layer;
				if(tempTrans.childCount > 0)
				{
					SetLayerAllChild(tempTrans, _layer);
				}
			}
		}
		
		/// <summary>
		/// Maps a weapon kind to the left or right hand and weapon root. Holstered weapons go to
		/// m_WeaponHolders at index kind minus one; for example, kind 3 uses holder 2. The
		/// both-hands kinds use a SpecialWeaponHolder index chosen by _isRight. Unlisted kinds
		/// change nothing.
		/// </summary>
		public void ArmWeapon(int kind, bool _armed, bool _isRight, bool _forcedChange)
		{
			Transform tempHand;
			Transform tempRoot;

			int weaponKind = kind - 1;

			switch((WeaponHolder)kind)
			{
				case WeaponHolder.Bow:
				case WeaponHolder.KnuckleL:
				case WeaponHolder.Shield:
				case WeaponHolder.HandL:
					tempHand = m_CharPart.m_LHand;
					tempRoot = m_CharPart.m_LWeaponRoot;
				break;
				case WeaponHolder.Bsword:
				case WeaponHolder.KnuckleR:
				case WeaponHolder.Pen:
				case WeaponHolder.Scythe:
				case WeaponHolder.Stick:
				case WeaponHolder.HandR:
					tempHand = m_CharPart.m_RHand;
					tempRoot = m_CharPart.m_RWeaponRoot;
				break;
				case WeaponHolder.KnuckleBoth:
					if(_isRight)
					{
						tempHand = m_CharPart.m_RHand;
						tempRoot = m_CharPart.m_RWeaponRoot;
						weaponKind = (int)SpecialWeaponHolder.Right_Knuckle;
					}
					else
					{
						tempHand = m_CharPart.m_LHand;
						tempRoot = m_CharPart.m_LWeaponRoot;
						weaponKind = (int)SpecialWeaponHolder.Left_Knuckle;
					}
				break;
				case WeaponHolder.HandBoth:
					if(_isRight)
					{
						tempHand = m_CharPart.m_RHand;
						tempRoot = m_CharPart.m_RWeaponRoot;
						weaponKind = (int)SpecialWeaponHolder.Right_Hand;
					}
					else
					{
						tempHand = m_CharPart.m_LHand;
						tempRoot = m_CharPart.m_LWeaponRoot;
						weaponKind = (int)SpecialWeaponHolder.Left_Hand;
					}
				break;
				default:
					return;
			}
			
			Transform tempParent = _armed ? tempHand : m_CharPart.m_WeaponHolders[weaponKind];

			ArmWeapon(tempRoot, tempParent, _armed);
		}
		
		/// <summary>
		/// Parents the whole weapon root to the hand or holder at zero offset. Armed children get
		/// back their recorded offsets, while holstered children are zeroed so they sit on the
		/// holder. Children with no recorded offset are left as they are.
		/// </summary>
		private void ArmWeapon(Transform _root, Transform _holder, bool _armed)
		{
			if(_root == null || _holder == null)
				return ;
			
			_root.parent = _holder;
			
			_root.localPosition = Vector3.zero;
			_root.localEulerAngles = Vector3.zero;
			
			foreach(Transform temp in _root)
			{
				if(_armed)
				{
					float[] localTrans;
					if(m_WeaponLocalTrans.TryGetValue(temp, out localTrans)) //localtrnas 를 가져와
					{
						temp.localPosition = new Vector3(localTrans[0], localTrans[1], localTrans[2]);
						temp.localEulerAngles = new Vector3(localTrans[3], localTrans[4], localTrans[5]);
					}
				}
				else
				{
					temp.localPosition = Vector3.zero;
					temp.localEulerAngles = Vector3.zero;
				}
			}
		}

		private List<PSMeshRendererUpdater> m_HideEffect = new List<PSMeshRendererUpdater>();
	  	/// <summary>
	  	/// Turning hiding on applies the _hide effect to each body and weapon part. Turning it off
	  	/// destroys every effect collected in m_HideEffect, from any part, and empties the list.
	  	/// </summary>
	  	public void BeHide( bool _onoff, GameObject _hide = null )
	  	{
	  		m_State.m_IsHide = _onoff;
			if(_onoff)
			{
				HidePart(m_CharPart.m_Ears, _hide);
				HidePart(m_CharPart.m_Face, _hide);
				HidePart(m_CharPart.m_Tail, _hide);
				HidePart(m_CharPart.m_Head, _hide);
				HidePart(m_CharPart.m_Hair, _hide);
				HidePart(m_CharPart.m_Chest, _hide);
				HidePart(m_CharPart.m_Shoulder, _hide);
				
				foreach(GameObject temp in m_CharPart.m_MainWeapon)
					HidePart(temp, _hide);
					
				foreach(GameObject temp in m_CharPart.m_SubWeapon)
					HidePart(temp, _hide);
					
				HidePart(m_CharPart.m_Back, _hide);
			}
			else
			{
				foreach(PSMeshRendererUpdater temp in m_HideEffect)
				{
					temp.Destroyed();
					UnityEngine.Object.Destroy(temp.gameObject);
				}
				m_HideEffect.Clear();
					
			}
	  	}
	  	
	  	/// <summary>
	  	/// If the part already carries mesh effect updaters, the first active one that is not
	  	/// itself a hide copy hands control to a new copy of _hide, at most one per part. Otherwise
	  	/// a new copy attaches directly to the part's mesh. Copies take _hide's name, which is how
	  	/// later calls recognise and skip them.
	  	/// </summary>
	  	private void HidePart(GameObject _go, GameObject _hide)
	  	{
			if(_go == null)
				return;
			if(_hide == null)
				return;
	  		
			PSMeshRendererUpdater[] updaters = _go.GetComponentsInChildren<PSMeshRendererUpdater>();

			if(updaters.Length > 0)
			{
				foreach(PSMeshRendererUpdater updater in updaters)
				{
					if(updater.gameObject.activeSelf && updater.name != _hide.name)
					{
						GameObject hides = (GameObject)Object.Instantiate(_hide);
						hides.name = _hide.name;
						PSMeshRendererUpdater hideUpdater = hides.GetComponent<PSMeshRendererUpdater>();
						
						updater.GiveControll(hideUpdater);
						m_HideEffect.Add(hideUpdater);
						break;
					}
				}
			}
			else
			{
				GameObject hides = (GameObject)Object.Instantiate(_hide);
				hides.name = _hide.name;
				PSMeshRendererUpdater hideUpdater = hides.GetComponent<PSMeshRendererUpdater>();
				hideUpdater.UpdateMeshEffect(_go);
				m_HideEffect.Add(hideUpdater);
			}
	  	}
	  	
	  	/// <summary>
	  	/// Places the pet two units to the avatar's left, that is, along negative transform.right,
	  	/// snapped to the ground and facing the same way as the avatar.
	  	/// </summary>
	  	public void ResetPetPos(float _waterHeight)
	  	{
	  		Vector3 tempPos = m_Avatar.transform.position;
			tempPos -= m_Avatar.transform.right * 2;
			RefreshPetPos(tempPos, _waterHeight);
			m_Pet.Char.transform.eulerAngles = m_Avatar.transform.eulerAngles;
	  	}
	  	
	  	public void RefreshPetPos(Vector3 _targetPos, float _waterHeight)
	  	{
			_targetPos.y += 3;

			RaycastHit hit;

			// The ray starts 3 units above the target and reaches 6 units down, so it finds ground
			// within 3 units above or below the target. If nothing is hit, the unmodified target
			// position is used.
			if(Physics.Raycast(_targetPos, Vector3.down, out hit, 6f, -29185))
			{
				m_Pet.Char.transform.position = hit.point;
			}
			else
			{
				_targetPos.y -= 3;
				m_Pet.Char.transform.position = _targetPos;
			}
			
			Vector3 tempPos = m_Pet.Char.transform.position;
			// The pet is never placed deeper than 0.3 below the water surface. Example: water
			// height 10 clamps the pet's y to at least 9.7.
			float tempLiquidY = _waterHeight - 0.3f;
			
			if(tempPos.y < tempLiquidY)
			{
				tempPos.y = tempLiquidY;
				m_Pet.Char.transform.position = tempPos;
			}
	  	}

		public void SetAnimMoving( bool currentState )
		{
            if( m_AC == null )
				return;
			
			if( currentState )
			{
				if(CNmove)
					return;
				// Walks when velocity is at most 70% of the standard speed, or when move status is
				// SNMOVE; otherwise runs. Example: standard speed 6 gives a walk threshold of 4.2.
				if( m_StandardSpeed * 0.7f >= m_Velocity || m_UserCon.MOVESTATUS == (int)MOVESTATUS.SNMOVE )
					SetMoving(MovingAnimState.walk);
				else
					SetMoving(MovingAnimState.run);
			}
			else
			{
				SetMoving(MovingAnimState.idle);
			}
		}
		
		MovingAnimState m_MovingAnimState;
		private void SetMoving(MovingAnimState currentState)
		{
			// The last state is cached, so the animation controller is only told about changes,
			// not every frame.
			if(m_MovingAnimState == currentState)
				return;
			m_MovingAnimState = currentState;
			m_AC.SetMoving(currentState);
		}

		public void Jump()
		{
			// This checks the state flag directly, so unlike the CNmove property it does not block
			// a dead character.
			if(m_State.CNmove == true)
				return;

			m_AC.SetAnim(AnimType.AnimType_Jump);
		}
		
		
		////////////////////////////////////////////////////////
		// Skill Anim
		// 스킬 애니 바꾸려면 여기 만지시면 됩니다.
		////////////////////////////////////////////////////////
		public void CharacterSkillAnim()
		{
			// A skill queued in m_CurrentSkillIdx plays at most once. The index is reset to -1
			// right after use, and -1 means nothing is pending.
			if(m_CurrentSkillIdx < 0)
				return;

			SkillUse(m_CurrentSkillIdx);
			
			m_CurrentSkillIdx = -1;
		}

		public void SkillCancel()
		{
			m_AC.Cancel(AnimType.AnimType_Attack);
			m_AC.Cancel(AnimType.AnimType_SecondEffect);
		}

		public void SkillUse(int _idx)
		{
			// Work skills start their work animation inside WorkSkillCheck and skip the combat
			// animation. Skills with no entry in m_SkillAnim also play nothing.
			if( WorkSkillCheck(_idx) )
				return;
			
			_idx = GetSkillRealIndex(_idx, false);
			
			// 스킬 매니저에 아무것도 안 들어 왔으면 패스 
			if(_idx < 0)
				return;

			// Animation indices above 9 play the second-effect animation instead of a class skill
			// clip, and m_SpellAnimTimes is not read for them.
			if(_idx > 9)
			{
				m_AC.SetAnim(AnimType.AnimType_SecondEffect);
				return;
			}

			// Haste shortens the clip. Example: a 1.2-second clip with haste 0.2 plays in 1.2 /
			// 1.2 = 1.0 second.
			float time = m_SpellAnimTimes[_idx] / (1f + m_UserCon.HASTE.GetFloat());
			m_AC.SetAnim((Class)m_UserCon.ACLASS , _idx,time);
		}

		public void SkillCastEnd(int _idx)
		{
			// 스킬 매니저에 아무것도 안 들어 왔으면 패스
			_idx = GetSkillRealIndex(_idx, true);
			if(_idx < 0 || _idx > 9)
				return;

			float time = m_SpellAnimTimes[_idx] / (1f + m_UserCon.HASTE.GetFloat());
			m_AC.SetAnim((Class)m_UserCon.ACLASS , _idx,time);
		}

		private int GetSkillRealIndex(int _idx, bool _isEnd)
		{
			DB_SpellAnimation tempDB;
				
			// 해당 스킬에 애니메이션 번호가 있으면 우선 사용
			if(m_SkillAnim.TryGetValue(_idx, out tempDB))
			{
				if(!_isEnd)
					return tempDB.skilluse;
				return tempDB.skillend;
			}
			return -1;
		}
		
		////////////////////////////////////////////////////////
		// Work
		////////////////////////////////////////////////////////
		public void Working(bool isStart = true, WorkType _type = WorkType.ing)
		{
			// Without a CharacterPart nothing changes, not even the working flag.
			if(m_CharPart == null)
				return;
			m_State.m_Working = isStart;

			m_CharPart.DoWork(_type, isStart);
			
			if(isStart)
			{
				m_AC.SetAnim(_type);
			}
			else
			{
				m_AC.WorkCancel();
			}	
		}

		private GameObject m_FloatObject = null;
		/// <summary>
		/// Returns true when the index is a work skill, after starting its work animation and, for
		/// most of them, turning toward m_Target. For fishing, the float goes to m_FloatPosition,
		/// using the character's own float if it has one. Otherwise a float is loaded from
		/// Resources once, parented to the avatar, and reused.
		/// </summary>
		public bool WorkSkillCheck(int _skillIndex)
		{
			bool issuccess = true;
			switch((SkillIndex)_skillIndex)
			{
				case SkillIndex.Gathering:
					Working();
					LookAt(m_Target);
					break;
				case SkillIndex.Fishing:
					Working(true, WorkType.fishing);
					if(m_CharPart != null && m_CharPart.m_Float != null)
					{
						m_CharPart.m_Float.transform.position = m_FloatPosition;
					}
					else
					{
						if(m_FloatObject == null)
						{
							m_FloatObject = Resources.Load<GameObject>("Items/item_24etc_float");
							m_FloatObject = (GameObject)UnityEngine.Object.Instantiate(m_FloatObject);
							m_FloatObject.transform.parent = m_Avatar.transform;
						}
						m_FloatObject.transform.position = m_FloatPosition;
						m_FloatObject.SetActive(true);
					}
					break;
				case SkillIndex.Mining:
					Working(true, WorkType.mining);
					LookAt(m_Target);
					break;
				case SkillIndex.Make:
				case SkillIndex.BoxOpen:
				case SkillIndex.SanctumCheck:
				case SkillIndex.Capture:
				case SkillIndex.Revive:
				case SkillIndex.QuestObject:
				case SkillIndex.Mount:
					Working(true, WorkType.playing);
					LookAt(m_Target);
					break;
				default:
					issuccess = false;
					break;
			}	
			return issuccess;		
		}
		
		/// <summary>
		/// Stops the work animation for work skills and returns false for any other index. Mount
		/// and Fishing always force-finish the animation; the other work skills do so only when
		/// _forced is true.
		/// </summary>
		public bool WorkCancel(int _skillIndex, bool _forced = false)
		{
			bool issuccess = true;

			switch((SkillIndex)_skillIndex)
			{
				case SkillIndex.Gathering:
				case SkillIndex.Mining:
				case SkillIndex.Make:
				case SkillIndex.BoxOpen:
				case SkillIndex.SanctumCheck:
				case SkillIndex.Capture:
				case SkillIndex.Revive:
				case SkillIndex.QuestObject:
					Working(false);
					if(_forced)
					{
						m_AC.Cancel(AnimType.AnimType_ForceFinish);
					}
					break;
				case SkillIndex.Mount:
					Working(false);
					m_AC.Cancel(AnimType.AnimType_ForceFinish);
					break;
				case SkillIndex.Fishing:
					Working(false);
					m_AC.Cancel(AnimType.AnimType_ForceFinish);
					if(m_CharPart == null)
						m_FloatObject.SetActive(false);
					break;
				default:
					issuccess = false;
					break;
			}	
			return issuccess;		
		}
		
		private AudioSource m_MusicAudio = null;
		public void PlayMusic(string _sound)
		{
			if(m_CharPart == null)
				return;
				
			if(m_CharPart.m_InstrumentRoot == null)
					return;
					
			if (_sound == null)
				return;
					
			AudioClip clip = Resources.Load<AudioClip>("Instrument/" + _sound);
			if(clip == null)
				return;

			// The audio source is created once on the instrument root and reused. It is fully 3D,
			// with linear falloff between 15 and 30 units.
			if(m_MusicAudio == null)
			{
				m_MusicAudio = m_CharPart.m_InstrumentRoot.gameObject.AddComponent<AudioSource>();
				m_MusicAudio.playOnAwake = false;
				m_MusicAudio.rolloffMode = AudioRolloffMode.Linear;
				m_MusicAudio.spatialBlend = 1f;
				m_MusicAudio.minDistance = 15f;
				m_MusicAudio.maxDistance = 30f;
			}
			
			m_MusicAudio.clip = clip;
			m_MusicAudio.Play();
		}

		////////////////////////////////////////////////////////
		// Action
		////////////////////////////////////////////////////////
		public void StanceShif(StanceType _type)
		{
			m_UserCon.STANCE = (byte)_type;

			// Entering the third stance requests the user's mount; any other stance clears the
			// request with 0 and resets the class animation.
			m_ChangeMount = _type == StanceType.StanceType_Third ? m_UserCon.Mount : 0;

			if(m_UserCon.STANCE != (int)StanceType.StanceType_Third)
			{
				m_LastStanceType = _type;
				m_AC.SetAnim(Class.Class_None, 0, -1f);
			}

			SetBattleIdle();
		}

		/// <summary>
		/// Picks a block animation from class and current stance. Stances other than first and
		/// second, and classes not listed, play nothing.
		/// </summary>
		public void WeaponBlock()
		{
			switch((Class)m_UserCon.ACLASS)
			{
				case Class.Class_Warrior:
					if(m_UserCon.STANCE == (int)StanceType.StanceType_First)
					{
						m_AC.SetAnim(BeHitType.BeHitType_Block);
					}
					else if(m_UserCon.STANCE == (int)StanceType.StanceType_Second)
					{
						m_AC.SetAnim(BeHitType.BeHitType_Block_Second);
					}
					break;
				case Class.Class_Hunter:
					if(m_UserCon.STANCE == (int)StanceType.StanceType_First)
					{
						m_AC.SetAnim(BeHitType.BeHitType_Block);
					}
					else if(m_UserCon.STANCE == (int)StanceType.StanceType_Second)
					{
						m_AC.SetAnim(BeHitType.BeHitType_Block_Second);
					}
					break;
				case Class.Class_Necromancer:
					if(m_UserCon.STANCE == (int)StanceType.StanceType_First)
					{
						m_AC.SetAnim(BeHitType.BeHitType_Block);
					}
					else if(m_UserCon.STANCE == (int)StanceType.StanceType_Second)
					{
						m_AC.SetAnim(BeHitType.BeHitType_Block);
					}
					break;
				case Class.Class_Paladin:
					if(m_UserCon.STANCE == (int)StanceType.StanceType_First)
					{
						m_AC.SetAnim(BeHitType.BeHitType_Block);
					}
					else if(m_UserCon.STANCE == (int)StanceType.StanceType_Second)
					{
						m_AC.SetAnim(BeHitType.BeHitType_Block);
					}
					break;
				case Class.Class_Rogue:
					if(m_UserCon.STANCE == (int)StanceType.StanceType_First)
					{
						m_AC.SetAnim(BeHitType.BeHitType_Block_Second);
					}
					else if(m_UserCon.STANCE == (int)StanceType.StanceType_Second)
					{
						m_AC.SetAnim(BeHitType.BeHitType_Block_Second);
					}
					break;
				case Class.Class_Mage:
					if(m_UserCon.STANCE == (int)StanceType.StanceType_First)
					{
						m_AC.SetAnim(BeHitType.BeHitType_Block);
					}
					else if(m_UserCon.STANCE == (int)StanceType.StanceType_Second)
					{
						m_AC.SetAnim(BeHitType.BeHitType_Block);
					}
					break;
				default:
					
					break;
				}
		}
		
		/// <summary>
		/// Stun and Sleep share the stunned animation, and other crowd-control indices have no
		/// animation here.
		/// </summary>
		private void CCAnim( CCIndex _CCIndex, bool _onoff )
		{
			switch(_CCIndex)
			{
			case CCIndex.KnockBack:
				if ( _onoff )
					m_AC.SetAnim( AnimType.AnimType_KnockBack );
				else
					m_AC.Cancel( AnimType.AnimType_KnockBack );
				break;
			case CCIndex.Stun:
			case CCIndex.Sleep:
				if ( _onoff )
					m_AC.SetAnim( AnimType.AnimType_Stuned );
				else
					m_AC.Cancel( AnimType.AnimType_Stuned );
				break;
			}
		}
		
		public void SetBattleIdle()
		{
			if(!m_State.m_IsBattle)
			{
				m_AC.SetAnim(idleType.idle_Idle);
				return;
			}
				
			// Battle idles are laid out two per class. Example: ACLASS 3 with STANCE 1 gives (3 -
			// 1) * 2 + 1 = 5.
			int idleNum = (m_UserCon.ACLASS - 1) * 2 + m_UserCon.STANCE;
			m_AC.SetAnim((idleType)idleNum);
		}
		
		
		////////////////////////////////////////////////////////
		// Status UI
		////////////////////////////////////////////////////////
		public	void UpdateUIPanel(Vector3 _screenPos)
		{
			if(m_MyUIPanel == null)
				return;
			if(!m_MyUIPanel.m_ThisObject.activeSelf)
				m_MyUIPanel.m_ThisObject.SetActive(true);
				
			// The position is only written when it differs from the current one.
			if(m_MyUIPanel.m_ThisObject.transform.localPosition == _screenPos)
				return;
			
			m_MyUIPanel.m_ThisObject.transform.localPosition = _screenPos;
		}
		
		/// <summary>
		/// Replaces m_UserCon with the new data and applies death state before refreshing the bar.
		/// This does nothing if either argument or the status UI is missing.
		/// </summary>
		public void SetStatusUpdate(AUserConstructor _userCon)
		{
			if(_userCon == null)
				return;
				
			if(m_StatusUI == null)
				return;
			
			m_UserCon = _userCon;

			SetCharacterDieEvent();

			m_StatusUI.SetUserStatus(_userCon);
		}
		
		/* Status UI는 유저의 Data를 통해 Setting */
		public void SetStatusUIUpdate(AUserConstructor _client, bool _isbool)
		{
			// Unlike SetStatusUpdate, this can show the HP bar, and it restarts the four-second
			// visibility timer checked by HpBarOnOff.
			if(_client == null)
				return;
				
			if(m_StatusUI == null)
				return;
			
			if(_isbool && !m_StatusUI.m_HpbarObject.activeSelf)
			{
				StatusUIOnOff(true);
			}
			
			m_HpBarOnDelay = 0f;
			m_UserCon = _client;

			SetCharacterDieEvent();
			m_StatusUI.SetUserStatus(m_UserCon);
		}

		public void SetNormalTitleNameUpdate(string _name)
		{
			m_UserCon.NORMALTITLE = _name;
			
			if(m_StatusUI == null)
				return;

			m_StatusUI.SetUserStatus(m_UserCon);
		}
		
		public void StatusUIOnOff(bool _battle)
		{
			if(_battle)
			{
				m_StatusUI.SetHpbarOnOff(true);
			}
			else
			{
				m_StatusUI.SetHpbarOnOff(false);
			}
		}
		
		/// <summary>
		/// Only the Dead status triggers the die display and hides the target mark; other statuses
		/// leave the UI as it is.
		/// </summary>
		private void SetCharacterDieEvent()
		{
			if(m_UserCon == null)
				return;
				
			if(Live == CharacterStatus.CharacterStatus_Dead)
			{
				m_StatusUI.SetUserDie();
				if(m_BasicPart != null && m_BasicPart.m_TargetMark != null)
					m_BasicPart.m_TargetMark.SetActive(false);
			}
		}
		
		
		public void UpdateStatusHpBarAction()
		{
			if(m_StatusUI == null)
				return;
				
			if(!m_StatusUI.m_HpbarObject.activeSelf)
				return;

			m_StatusUI.SetHpbarAction();
		}
	  	
		/// <summary>
		/// Call this once per frame. Time accumulates only while the bar is visible, and the bar is
		/// hidden once it exceeds m_HpBarOnMaxTime. The timer is reset only by SetStatusUIUpdate.
		/// </summary>
		public void HpBarOnOff()
		{
			if(m_StatusUI == null)
				return;

			if(!m_StatusUI.m_HpbarObject.activeSelf)
				return;
				
			m_HpBarOnDelay += Time.deltaTime;
			if(m_HpBarOnDelay > m_HpBarOnMaxTime)
			{
				StatusUIOnOff(false);
			}
		}
		
		/// <summary>
		/// Reports whether the first non-null mesh of the current BasicPart is being rendered by
		/// any camera, and returns false when there is no part, no mesh, or no renderer.
		/// </summary>
		public bool IsCharacterRenderer()
		{
			if(m_BasicPart == null)
				return false;
				
			if(m_BasicPart.m_Meshs.Count == 0)
				return false;
				
			GameObject sampleMesh = null;
			for(int i = 0; i < m_BasicPart.m_Meshs.Count; ++i)
			{
				if(m_BasicPart.m_Meshs[i] == null)
					continue;

				sampleMesh = m_BasicPart.m_Meshs[i].gameObject;
				break;
			}
			
			if(sampleMesh == null)
				return false;
				
			Renderer sampleRen = sampleMesh.GetComponent<Renderer>();
			
			if(sampleRen == null)
				return false;
			
		  	return sampleRen.isVisible;
		}

		/// <summary>
		/// Converts an angle in radians to a unit vector on the XZ plane; for example, 0 gives (1,
		/// 0, 0).
		/// </summary>
		private Vector3 DirectionToVector3(float _direction)
		{
			return new Vector3(Mathf.Cos(_direction), 0, Mathf.Sin(_direction));
		}

		/// <summary>
		/// Returns the squared horizontal length, with y ignored, so any threshold compared against
		/// it is squared too.
		/// </summary>
		private float GetXZLength(Vector3 _vector)
		{
			return new Vector2(_vector.x, _vector.z).sqrMagnitude;
		}
	}
}
