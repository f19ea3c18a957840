/*
 * Holds a fixed table of map names and a fixed world position for each WayPointList value.
 * GetMapName returns a name by index, or null when the index is out of range. GetWayPosition
 * stores the chosen position in m_MyPosition before returning it.
 */
using UnityEngine;

using SyncClient;

public class GameWayPointPopup : MonoBehaviour 
{
	public WayPointList		m_MyPos;
	public GameObject		m_CurrentSprite	= null;

	public Vector3			m_MyPosition	= Vector3.zero;

	/// <summary>
	/// Nine names at indices 0 to 8; entries 1 and 2 hold the same name.
	/// </summary>
	private string[]		m_MyMapName		= { "달빛 섬" , "달빛 해안" , "달빛 해안" , "죽음의 늪" , "카야시 정글" , "끝없는 사막" , "버려진 황무지" , "돌풍의 바위산" , "서리내린 대지" };

	public string GetMapName(int _index)
	{
		if(_index < 0 || _index >= m_MyMapName.Length)
		{
			return null;
		}

		return m_MyMapName[_index];
	}

	public Vector3 GetWayPosition(WayPointList _point)
	{
		// Reset first so a value outside Point_0 to Point_8 returns Vector3.zero.
		m_MyPosition = Vector3.zero;

		switch(_point)
		{
		case WayPointList.Point_0:
			{
				m_MyPosition = new Vector3(658.7f , 10f , 447.3f);
			}
			break;
		case WayPointList.Point_1:
			{
				m_MyPosition = new Vector3(3231f , 14f , 415f);
			}
			break;
		case WayPointList.Point_2:
			{
				m_MyPosition = new Vector3(3119f , 56f , 624f);
			}
			break;
		case WayPointList.Point_3:
			{
				m_MyPosition = new Vector3(3044f , 13f , 1331f);
			}
			break;
		case WayPointList.Point_4:
			{
				m_MyPosition = new Vector3(1592f , 40.5f , 1721f);
			}
			break;
		case WayPointList.Point_5:
			{
				m_MyPosition = new Vector3(659f , 17f , 2420f);
			}
			break;
		case WayPointList.Point_6:
			{
				m_MyPosition = new Vector3(1400f , 30f , 3032f);
			}
			break;
		case WayPointList.Point_7:
			{
				m_MyPosition = new Vector3(2417f , 20f , 3437f);
			}
			break;
		case WayPointList.Point_8:
			{
				m_MyPosition = new Vector3(919f , 10f , 3617f);
			}
			break;
		}

		return m_MyPosition;
	}
}
