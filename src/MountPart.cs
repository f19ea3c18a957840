using UnityEngine;

// 탈것 모델의 부위 : 안장 위치와 날개 (CharacterPart, PetPart 와 같은 역할)
public class MountPart : MonoBehaviour
{
	public Transform m_SaddleRoot;		// 캐릭터가 앉는 뼈
	public GameObject m_MountWing;		// 비행용 날개 (없으면 null)
}
