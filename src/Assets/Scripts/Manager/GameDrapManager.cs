using UnityEngine;

// 드랍 아이템 연출 관리 : 아이콘/이름 오브젝트를 풀로 돌려주고, 획득 문구를 띄운다 (GameItemDrapTest 가 부른다)
public class GameDrapManager : MonoBehaviour
{
	public NetworkManager m_NetWorkManager = null;
	public GameFontManager m_FontManager = null;

	// 떨어진 아이템 아이콘을 풀로 돌려준다
	public void Set3DNameRemove(GameObject _iconObject)
	{
		if (_iconObject == null)
			return;

		if (_iconObject.activeSelf)
			_iconObject.SetActive(false);
	}

	// 아이템 이름 라벨을 풀로 돌려준다
	public void Set3DItemNameRemove(GameObject _labelObject)
	{
		if (_labelObject == null)
			return;

		if (_labelObject.activeSelf)
			_labelObject.SetActive(false);
	}

	// 획득 연출 : 내 캐릭터 위에 아이템/골드 문구
	public void DrapItemFontAction(GameItemDrapTest _drapItem)
	{
		if (_drapItem == null || m_FontManager == null || m_NetWorkManager == null)
			return;

		if (m_NetWorkManager.m_MyClient == null)
			return;

		m_FontManager.SetDrapItemText(_drapItem.m_Item, m_NetWorkManager.m_MyClient, _drapItem.m_Gold);
	}
}
