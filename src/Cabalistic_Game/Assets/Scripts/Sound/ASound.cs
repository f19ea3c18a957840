using UnityEngine;

// 재생 중인 사운드 하나 (SoundManager.m_SoundList, AEffect.m_ASound)
public class ASound
{
	public string m_Name;
	public Transform m_Parent;
	public Vector3 m_Position;

	public AudioSource m_Audio;
	public bool m_End = false;

	public ASound m_Chain;		// 끝나면 이어서 재생
}
