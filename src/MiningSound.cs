/*
 * Plays a positional sound each time this object is enabled, if the scene's SoundManager has
 * effects on. The AudioSource is created and its clip loaded once, on the first such enable, then
 * reused.
 */
using UnityEngine;

public class MiningSound : MonoBehaviour
{
	private SoundManager m_SoundManager;

	private AudioSource m_Audio;
	
	// Sound
	void OnEnable ()
	{
		if ( m_SoundManager == null )
			m_SoundManager = ( SoundManager ) FindObjectOfType ( typeof ( SoundManager ) ) ;

		if ( m_SoundManager.FXONOFF == false )
			return ;
		
		if ( m_Audio == null )
		{
			m_Audio = gameObject.AddComponent < AudioSource > () ;
			m_Audio.playOnAwake = false ;
			m_Audio.spatialBlend = 1.0f ;
			m_Audio.minDistance = 15.0f ;
			m_Audio.maxDistance = 30.0f ;
			m_Audio.rolloffMode = AudioRolloffMode.Linear ;
			m_Audio.clip = Resources.Load < AudioClip > ( "TotalSound/Etc_Parry" ) ;
		}
		
		m_Audio.Play ();
	}
}
