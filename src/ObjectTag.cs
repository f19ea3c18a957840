using UnityEngine;

namespace DataTable
{
	// 맵 오브젝트의 표식 (GateChecker 가 충돌한 오브젝트에서 읽는다)
	// m_ObjectType 1 : 인던 게이트 (m_SubValue[0] = GameRoomMinorType, 0 이면 준비중), 2 : 웨이포인트 (m_SubValue[0] = 키)
	public class ObjectTag : MonoBehaviour
	{
		public int m_ObjectType = 0;
		public int[] m_SubValue = new int[1];
	}
}
