using UnityEngine;
using System.Collections.Generic;
using SyncClient;

/// <summary>
/// Holds one character model's bone and part references, plus runtime state for bone lookup and for
/// which work tools are shown.
/// </summary>
public class CharacterPart : MonoBehaviour
{
	/// <summary>
	/// 루트본 트랜스폼
	/// </summary>
	[Header("Bone Transform")]
	public Transform m_RootBone;
	public Transform m_WingRoot;
	public Transform m_BookRoot;
	public Transform m_BeadRoot;
	public Transform m_InstrumentRoot;

	/// <summary>
	/// 손 트랜스폼
	/// </summary>
	[Header("WeaponSystem Transform")]
	public Transform m_RWeaponRoot;
	public Transform m_LWeaponRoot;
	public Transform m_RHand;
	public Transform m_LHand;

	public List<Transform> m_WeaponHolders;

	[Header("Appearance")]
	/// <summary>
	/// 귀
	/// </summary>
	public GameObject m_Ears;

    public GameObject m_Face;

	/// <summary>
	/// 꼬리
	/// </summary>
	public GameObject m_Tail;
	/// <summary>
	/// 머리
	/// </summary>
	public GameObject m_Head;
	/// <summary>
	/// 머리카락
	/// </summary>
	public GameObject m_Hair;
	/// <summary>
	/// 상의
	/// </summary>
	public GameObject m_Chest;
	/// <summary>
	/// 어깨
	/// </summary>
	public GameObject m_Shoulder;
	/// <summary>
	/// 오른손
	/// </summary>
	public List<GameObject> m_MainWeapon;

    /// <summary>
    /// 왼손
    /// </summary>
    public List<GameObject> m_SubWeapon;

    /// <summary>
    /// 등
    /// </summary>
    public GameObject m_Back;

	[Header("Working Tool")]
	public List<GameObject> m_Sit;
	public List<GameObject> m_Fishing;
	public GameObject m_Float;
	public List<GameObject> m_Mining;
	public List<GameObject> m_Music;
	public List<GameObject> m_Ing;
	public List<GameObject> m_Playing;

	[System.NonSerialized]
	public Dictionary<int , Transform> m_AllBones = new Dictionary<int , Transform> () ;

	[System.NonSerialized]
	public List<Transform> m_NewBones = new List<Transform> () ;

	/// <summary>
	/// 원본 파츠
	/// </summary>
	[System.NonSerialized]
	public BasicPart m_OriginalPart;

	/// <summary>
	/// 머리 보이고/안보이기 가능 여부
	/// </summary>
	[System.NonSerialized]
	public bool m_HeadEquiped = false;

	/// <summary>
	/// 머리카락 바껴있었나
	/// </summary>
	[System.NonSerialized]
	public int m_ChangedHair = 1;

	/// <summary>
	/// 머리카락 색깔 바껴있었나
	/// </summary>
	[System.NonSerialized]
	public int m_ChangedHairColor = 1;

	/// <summary>
	/// 얼굴 바껴있었나
	/// </summary>
    [System.NonSerialized]
	public int m_ChangedFace = 1;

	/// <summary>
	/// 얼굴 색깔 바껴있었나
	/// </summary>
	[System.NonSerialized]
	public int m_ChangedFaceColor = 1;

	/// <summary>
	/// 외형치장 바껴있었나
	/// </summary>
	[System.NonSerialized]
	public int m_ChangedFeature = 1;


	/// <summary>
	/// 머리색깔
	/// </summary>
	[System.NonSerialized]
	public Color m_TargetHairColor = Color.white;

	private List<GameObject> m_Tools;
	
	public void SetBones ( AClient _client )
	{
		// Order matters: the first root to register a bone name keeps it, and later roots with the
		// same name are skipped.
		SetBone ( m_RootBone ) ;
		SetBone ( m_BookRoot ) ;
		SetBone ( m_BeadRoot ) ;
		SetBone ( m_InstrumentRoot ) ;
	}

	private void SetBone ( Transform _root )
	{
		if ( _root == null )
			return;

		// The result includes the root itself as well as its descendants.
		Transform [] tTransforms = _root.GetComponentsInChildren < Transform > () ;

		for ( int i=0 , count = tTransforms.Length ; i< count ; ++i )
		{
			// Bones are keyed by the hash of their name, so equal names from different roots share
			// one entry.
			int tKey = tTransforms [ i ].name.GetHashCode () ;
			if ( m_AllBones.ContainsKey ( tKey ) == true )
			{
				continue ;
			}

			m_AllBones.Add ( tKey, tTransforms [ i ] );
		}
	}
	
	/// <summary>
	/// Always hides the previously shown tool set first. With _isWorking false, it only hides and
	/// leaves m_Tools pointing at the old list.
	/// </summary>
	public void DoWork(WorkType _type, bool _isWorking)
	{
		SetListActive(m_Tools, false);

		if (_isWorking == false)
			return;

		switch (_type)
		{
			case WorkType.sit:
				m_Tools = m_Sit;
				break;

			case WorkType.fishing:
				m_Tools = m_Fishing;
				break;

			case WorkType.mining:
				m_Tools = m_Mining;
				break;

			case WorkType.music:
				m_Tools = m_Music;
				break;

			case WorkType.ing:
				m_Tools = m_Ing;
				break;

			case WorkType.playing:
				m_Tools = m_Playing;
				break;
		}

		// _isWorking is always true here.
		SetListActive(m_Tools, _isWorking);
	}


	/// <summary>
	/// 머리카락 색깔을 현재 캐릭터의 머리에 적용합니다.
	/// </summary>
	public void ApplyHairColor ()
	{
		SetPartColor ( m_Hair , m_TargetHairColor ) ;
	}

	/// <summary>
	/// 해당 파츠의 색상을 변경합니다.
	/// </summary>
	/// <param name="_obj">색을 바꿀 대상</param>
	/// <param name="_color">바꿀 색</param>
	public void SetPartColor ( GameObject _obj , Color _color )
	{
		// A missing object or one without a SkinnedMeshRenderer leaves colours unchanged.
		if (_obj == null)
			return ;
		
		SkinnedMeshRenderer tMeshRenderer = _obj.GetComponent < SkinnedMeshRenderer > () ;
		if ( tMeshRenderer == null )
			return ;
		
		// Renderer.materials gives this renderer its own material instances, so shared materials
		// are not recoloured.
		Material [] tMaterials = tMeshRenderer.materials ;
		
		foreach ( Material _Material in tMaterials )
		{
			_Material . SetColor ( "_Color" , _color ) ;
		}
	}

	/// <summary>
	/// A null list is ignored.
	/// </summary>
	void SetListActive(List<GameObject> _list, bool _setting)
	{
		if (_list == null)
			return;

		foreach (GameObject _go in _list)
		{
			_go.SetActive(_setting);
		}
	}
}
