/*
 * Plays positioned one-shot sound effects and a single background-music AudioSource. Effects are
 * built with GetSound, queued with AddSound under increasing ids, and then handled each frame by
 * Update. There, CheckAudios creates a GameObject with an AudioSource for each new entry and marks
 * finished ones, and DestroyAudios removes the marked entries, destroys their objects and queues
 * any chained sound. Background music runs as a coroutine state machine that Init starts: it fades
 * the old track out, loads the track requested through m_ChangeBGM from Resources, and fades it
 * in. BGMOnOff turns the music on or off and sets looping.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// States of the music coroutine: WaitInPeace loads a clip, StartUP fades in, Playing watches for a
/// change or the end of a non-looping track, BeQuiet fades slowly, and BreakDown fades out before a
/// reload.
/// </summary>
enum BGMstate {WaitInPeace, StartUP, Playing, BeQuiet, BreakDown}

public class SoundManager : MonoBehaviour 
{
	/// <summary>
	/// Requested track, cast to BGMtype; any value differing from m_CurrentBGM triggers a fade-out
	/// and reload.
	/// </summary>
	public int m_ChangeBGM;
	/// <summary>
	/// Resource name under "BGM/" used for the grouped area track types.
	/// </summary>
	public string m_BGMName = string.Empty;
	[System.NonSerialized]
	public bool m_BGMONOFF;
	[System.NonSerialized]
	public bool m_BGMLOOP = false;

	/// <summary>
	/// Last id given out by AddSound; the first id is 1, so 0 remains free as AddSound's null
	/// result.
	/// </summary>
	private long m_SoundIndex;
	private Dictionary<long, ASound> m_SoundList = new Dictionary<long, ASound>();

	public AudioSource m_BGM;

	/// <summary>
	/// Ids to tear down in DestroyAudios, so m_SoundList is not changed while CheckAudios
	/// enumerates it.
	/// </summary>
	private List<long> m_DestroyTarget = new List<long>();
	[System.NonSerialized]
	public bool FXONOFF = true;

	private int m_CurrentBGM;
	private float m_WaitTime;
	/// <summary>
	/// Last playback time seen in Playing; a smaller reading means a non-looping clip wrapped
	/// around.
	/// </summary>
	private float m_NowTime;
	private BGMstate m_BGMstate;

	private bool BGMCHANGED
	{
		get{return m_ChangeBGM != m_CurrentBGM;}
	}

	/// <summary>
	/// Track 1 is set as both requested and current so no change is detected, and playback starts
	/// silent with loop on. Music stays idle until BGMOnOff sets m_BGMONOFF.
	/// </summary>
	public IEnumerator Init(GameController _controller)
	{
		m_ChangeBGM = 1;

		m_CurrentBGM = m_ChangeBGM;
		m_BGMstate = BGMstate.WaitInPeace;
		m_BGM.volume = 0;
		m_BGM.loop = true;
		StartCoroutine(CheckBGM());
		yield return null;
	}

	void Update()
	{
		CheckAudios();
		DestroyAudios();
	}

	public IEnumerator CheckBGM()
	{
		// The loop ends only when m_BGM is null; while music is off it polls every 0.2 s.
		while(m_BGM != null)
		{
			if(!m_BGMONOFF) { yield return new WaitForSeconds(0.2f); continue;}

			if(m_BGMstate == BGMstate.Playing)
			{
				if(BGMCHANGED)
				{
					m_CurrentBGM = m_ChangeBGM;
					m_BGMstate = BGMstate.BreakDown;
					m_NowTime = 0;
				}
				else
				{
					// The source always loops, so the end of a "non-looping" track shows as time
					// going backwards, e.g. from 95.3 to 0.1, which switches to BeQuiet.
					if(!m_BGMLOOP)
					{
						float _time = m_BGM.time;
						if(_time < m_NowTime)
						{
							m_NowTime = 0;
							m_BGMstate = BGMstate.BeQuiet;
						}
						else m_NowTime = _time;
					}
				}
				yield return new WaitForSeconds(0.2f);
			}
			else if(m_BGMstate == BGMstate.BeQuiet)
			{
				if(BGMCHANGED)
				{
					m_CurrentBGM = m_ChangeBGM;
					m_BGMstate = BGMstate.BreakDown;
				}
				else
				{
					// Turning looping on during BeQuiet sends it through BreakDown to reload the
					// track.
					if(m_BGMLOOP)
					{
						m_BGMstate = BGMstate.BreakDown;
					}
				}

				float _volume = m_BGM.volume;
				if(_volume > 0)
				{
					// Fades at 0.07 per second, half of BreakDown's rate: from 0.7, BeQuiet takes
					// about 10 s and BreakDown about 5 s.
					_volume -= Time.deltaTime * 0.07f;
					m_BGM.volume = Mathf.Clamp01(_volume);
					yield return null;
				}
				else yield return new WaitForSeconds(0.2f);
			}
			else if(m_BGMstate == BGMstate.BreakDown)
			{
				float _volume = m_BGM.volume;
				if(_volume > 0)
				{
					_volume -= Time.deltaTime * 0.14f;
					m_BGM.volume = Mathf.Clamp01(_volume);
				}
				else 
				{
					m_BGMstate = BGMstate.WaitInPeace;
					m_WaitTime = 0;
				}
				yield return null;
			}
			else if(m_BGMstate == BGMstate.WaitInPeace)
			{
				if(BGMCHANGED)
				{
					m_CurrentBGM = m_ChangeBGM;
					m_WaitTime = 0;
				}
				// Entry into WaitInPeace sets m_WaitTime to 0, so this drops below zero and
				// loading starts on the first pass.
				m_WaitTime -= Time.deltaTime;
				if(m_WaitTime <= 0)
				{
					m_BGMstate = BGMstate.StartUP;
					
					BGMtype type = (BGMtype)m_CurrentBGM;
					string path = "BGM/";
					switch(type)
					{
						// None and unknown types go straight to Playing at zero volume without
						// loading. Their continue restarts the loop without yielding.
						case BGMtype.None : 
						{
							m_BGM.volume = 0;
							m_BGMstate = BGMstate.Playing;
						} continue;
						case BGMtype.Title 			: path += "Battle Theme 1 (Looped)"; break;
						case BGMtype.에메랄드해안 :
						case BGMtype.카야시정글 :
						case BGMtype.달빛해안 :
						case BGMtype.죽음의늪 :
						case BGMtype.평화의초원 :
						case BGMtype.불타는섬 :
						case BGMtype.끝없는사막 :
						case BGMtype.버려진황무지 :
						case BGMtype.돌풍의바위산 :
						case BGMtype.서리내린대지 :
						case BGMtype.페미나마을 :
						case BGMtype.비르마을 :
						case BGMtype.쿤탄의성역 : 
						case BGMtype.투기장 : 
						case BGMtype.전장 : 
						case BGMtype.던전 : 
						{
							path += m_BGMName;

						} break;

						default : 
						{
							m_BGM.volume = 0;
							m_BGMstate = BGMstate.Playing;
						} continue;
					}
					
					// A missing resource leaves a null clip, but the state still moves to StartUP.
					AudioClip audioClip = Resources.Load<AudioClip>(path);
					
					m_BGM.clip = audioClip;
					m_BGMstate = BGMstate.StartUP;
					if(!m_BGM.isPlaying)
						m_BGM.Play();
				}
				yield return null;
			}
			else if(m_BGMstate == BGMstate.StartUP)
			{
				float _volume = m_BGM.volume;
				// Fades in at 0.14 per second up to 0.7, about 5 s from silence.
				_volume += Time.deltaTime * 0.14f;
				m_BGM.volume = Mathf.Clamp(_volume, 0, 0.7f);
				if(_volume >= 0.7f)
				{
					m_BGMstate = BGMstate.Playing;
				}
				yield return null;
			}

		}
	}

	/// <summary>
	/// None turns music on without looping and forces a reload. Loop turns on looping and restarts
	/// only if nothing is playing. Any other option stops the source and holds the coroutine in its
	/// off poll.
	/// </summary>
	public void BGMOnOff(BackSoundOption _option)
	{
		if(_option == BackSoundOption.None)
		{
			m_BGMONOFF = true;
			m_BGMLOOP = false;
			m_BGMstate = BGMstate.WaitInPeace;
			
			m_BGM.volume = 0;
		}
		else if(_option == BackSoundOption.Loop)
		{
			m_BGMONOFF = true;
			m_BGMLOOP = true;
			
			if(!m_BGM.isPlaying)
			{
				m_BGMstate = BGMstate.WaitInPeace;
				m_BGM.volume = 0;
			}
		}
		else 
		{
			m_BGMONOFF = false;
			m_BGM.Stop();
		}
	}

	/// <summary>
	/// Sets every existing effect to volume 1 or 0; LoadAudio reads FXONOFF for sources created
	/// later.
	/// </summary>
	public void FXOnOff(bool _onoff)
	{
		FXONOFF = _onoff;
		int i = _onoff ? 1 : 0;

		foreach(KeyValuePair<long, ASound> pair in m_SoundList)
		{
			if(pair.Value.m_Audio != null)
				pair.Value.m_Audio.volume = i;
		}
	}
	
	void CheckAudios()
	{
		// An entry without a source gets one; if that fails it is queued for removal. An entry
		// whose source has stopped is flagged m_End and queued.
		foreach(KeyValuePair<long, ASound> pper in m_SoundList)
		{
			if(pper.Value.m_Audio == null)
			{
				if(!CreateAudio(pper.Value))
				{
					m_DestroyTarget.Add(pper.Key);
				}
			}
			else if(!pper.Value.m_Audio.isPlaying)
			{
				pper.Value.m_End = true;
				RemoveSound(pper.Key);
			}
		}
	}

	/// <summary>
	/// The temporary object is destroyed if loading fails. Otherwise it is parented with
	/// worldPositionStays false, so local coordinates are kept, or else placed at m_Position.
	/// </summary>
	bool CreateAudio(ASound _sound)
	{
		GameObject objs = new GameObject();
		_sound.m_Audio = LoadAudio(_sound.m_Name, objs);
		if(_sound.m_Audio == null)
		{
			GameObject.Destroy(objs);
			return false;
		}
		_sound.m_Audio.Play();
		if(_sound.m_Parent != null)
		{
			objs.transform.SetParent(_sound.m_Parent, false);
		}
		else objs.transform.position = _sound.m_Position;

		return true;
	}

	public AudioSource LoadAudio(string _name, GameObject _object)
	{
		if(_name == null) return null;

		AudioClip audioClip = Resources.Load<AudioClip>(_name);
		if(audioClip == null) 
		{
			return null;
		}

		AudioSource audio = _object.AddComponent<AudioSource>();
		// Fully 3D source with linear rolloff between 15 and 30 units.
		audio.spatialBlend = 1;
		audio.minDistance = 15;
		audio.maxDistance = 30;
		audio.rolloffMode = AudioRolloffMode.Linear;
		audio.clip = audioClip;
		audio.volume = FXONOFF ? 1 : 0;

		return audio;
	}

	void DestroyAudios()
	{
		while(m_DestroyTarget.Count > 0)
		{
			// Ids are taken from the front, in queue order. A chained sound gets a new id and is
			// created on the next CheckAudios.
			long _idx = m_DestroyTarget[0];
			m_DestroyTarget.RemoveAt(0);

			ASound _sound;
			if(m_SoundList.TryGetValue(_idx, out _sound))
			{
				m_SoundList.Remove(_idx);
				if(_sound.m_Audio != null)
					GameObject.Destroy(_sound.m_Audio.gameObject);
				if(_sound.m_Chain != null)
				{
					AddSound(_sound.m_Chain);
				}
			}
		}
	}

	public void RemoveSound(long _idx)
	{
		m_DestroyTarget.Add(_idx);
	}

	public ASound GetSound(string _name, Transform _parent)
	{
		if(_name == null) return null;
		return new ASound
		{
			m_Name = _name,
			m_Parent = _parent,
		};
	}

	public ASound GetSound(string _name, Vector3 _pos)
	{
		if(_name == null) return null;
		return new ASound
		{
			m_Name = _name,
			m_Position = _pos,
		};
	}

	/// <summary>
	/// Returns 0 for null. Ids only grow, so they are never reused.
	/// </summary>
	public long AddSound(ASound _sound)
	{
		if(_sound == null) return 0;

		m_SoundIndex += 1;
		m_SoundList.Add(m_SoundIndex, _sound);
		return m_SoundIndex;
	}
}
