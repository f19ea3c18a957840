using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Library popup. The top button's index in m_TopButtons is cast to LibraryTopType, so
/// m_TopButtons, m_TopButtonLabels and the enum must share one order. Picking a top button rebuilds
/// the row list and auto-clicks its first row. A row's text gathers every m_LibraryMent entry whose
/// LibraryMajorKind is top index + 1 and whose LibraryMinorKind is row index + 1. For example, the
/// second top button (index 1) and third row (index 2) match major 2 and minor 3. Matched lines
/// each end in "\n", so "A" and "B" become "A\nB\n".
/// </summary>
public class GamePopupLibrary : MonoBehaviour 
{	
	// 네트워크 매니저
	public NetworkManager m_NetworkManager;
	// 팝업 상단 버튼
	public List<GameObject> m_TopButtons;
	// 팝업 상단 버튼 레이블
	public List<UILabel> m_TopButtonLabels;
	// 현재 상단 버튼 종류
	public LibraryTopType m_CurrentTopButtonType;
	// 연대기 종류
	public ChronicleListType m_ChronicleListType;
	// 신 종류
	public GodListType m_GodListType;
	// 영웅 종류
	public HeroListType m_HeroListType;
	// 신력 종류
	public PowerListType m_PowerListType;
	
	// 라이브러리 리스트의 부모 오브젝트
	public GameObject m_LibraryListParent;
	// 라이브러리 리스트 오브젝트
	public GameObject m_LibraryListObject;
	// 라이브러리 리스트 그리드
	public UIGrid m_LibraryListGrid;
	// 라이브러리 리스트 스크롤 뷰
	public UIScrollView m_LibraryListScrollView;
	// 라이브러리 리스트
	public List<PopupLibraryListFunc> m_LibraryList = new List<PopupLibraryListFunc>();
	
	// 메인 타이틀 레이블
	public UILabel m_MainTextLabel;
	// 텍스트 레이블
	public UILabel m_TextLabel;
	// 라이브러리 텍스트 그리드
	public UIGrid m_LibraryTextGrid;
	// 라이브러리 텍스트 스크롤 뷰
	public UIScrollView m_LibraryTextScrollView;
	
	// 팝업 버튼 초기화 
	public void PopupButtonInit()
	{
		// 첫번째 버튼 클릭해준다.
		TopButtonClick(m_TopButtons[0]);
	}	
	
	// 상단버튼 클릭
	public void TopButtonClick(GameObject _obj)
	{
		// 인자가 널이면 건너뜁니다.
		if(_obj == null)
			return;
	
		// 상단버튼을 순환합니다.
		for(int i = 0; i < m_TopButtons.Count; ++i)
		{
			// 버튼을 끈다.
			m_TopButtons[i].SetActive(false);
			// 버튼 레이블의 색상을 준다.
			m_TopButtonLabels[i].color = Color.gray;
			// 버튼 오브젝트와 입력받은 오브젝트가 같을때
			if(m_TopButtons[i] == _obj)
			{
				// 버튼을 켠다.
				m_TopButtons[i].SetActive(true);	
				// 버튼의 레이블의 색상을 준다.
				m_TopButtonLabels[i].color = Color.white;
				
				// 현재 선택된 버튼을 세팅한다.
				m_CurrentTopButtonType = (LibraryTopType)i;
				// 라이브러리 리스트 초기화
				LibraryList();
			}
		}
	}
	
	// 라이브러리 리스트 초기화
	public void LibraryListInit()
	{
		// 만약 라이브러리 리스트가 0이면 건너뜁니다.
		if(m_LibraryList.Count == 0)
			return;
			
		// 라이브러리 리스트를 순환합니다.
		for(int i = 0; i < m_LibraryList.Count; ++i)
		{
			// 라이브러리 리스트 오브젝트가 널이면 건너뜁니다.
			if(m_LibraryList[i].gameObject == null)
				continue;
				
			// 라이브러리 리스트 오브젝트를 파괴합니다.
			Destroy(m_LibraryList[i].gameObject);
		}
		
		// 라이브러리 리스트 배열을 비워준다.
		m_LibraryList.Clear();
	}
	
	// 라이브러리 리스트 생성
	public void LibraryList()
	{
		// 현재 버튼에 맞춰서 순회할 이넘 값을 가져온다.
		int iEnum = GetEnumSize();
		// 이넘 값이 0이면 건너뜁니다.
		if(iEnum == 0)
			return;
			
		// 라이브러리 리스트 초기화
		LibraryListInit();
		
		// 라이브러리 리스트 오브젝트를 순환합니다.
		for(int i = 0; i < iEnum; ++i)
		{
			// 라이브러리 리스트 오브젝트를 생성합니다.
			GameObject pObj = NGUITools.AddChild(m_LibraryListParent, m_LibraryListObject);
			// 오브젝트가 널이면 건너뜁니다.
			if(pObj == null)
				continue;
				
			// 라이브러리 리스트 오브젝트 함수를 가져온다.
			PopupLibraryListFunc pLibraryList = pObj.GetComponent<PopupLibraryListFunc>();
			// 함수가 널이면 건너뜁니다.
			if(pLibraryList == null)
				continue;
			
			// 버튼 이벤트설정을 합니다.
			SetButton(pObj);
			// 버튼 이름을 세팅합니다.
			pLibraryList.SetLibraryData(GetListNameText(i));
			// 라이브러리 리스트에 추가합니다.
			m_LibraryList.Add(pLibraryList);
		}
		
		// 리포지션
		Reposition();
		
		// 라이브러리 리스트의 갯수가 0이 아니면
		if(m_LibraryList.Count != 0)
		{
			// 첫번째 리스트를 클릭해준다.
			LibraryListClick(m_LibraryList[0].gameObject);
		}
	}
	
	// 라이브러리 리포지션
	public void Reposition()
	{
		// 리스트 그리드 리포지션
		m_LibraryListGrid.Reposition();
		// 리스트 스크롤 뷰 리포지션
		m_LibraryListScrollView.ResetPosition();		
	}
	
	// 라이브러리 버튼 설정
	private void SetButton(GameObject _buttonObject)
	{
		// 오브젝트가 널이면 건너뜁니다.
		if(_buttonObject == null)
			return;
		
		// 이벤트 딜리게이트를 생성한다. 이벤트 함수를 설정한다.
		EventDelegate pEventDelegate = new EventDelegate(base.gameObject.GetComponent<GamePopupLibrary>(), "LibraryListClick");
		// 파라미터를 생성합니다.
		EventDelegate.Parameter pParam  = new EventDelegate.Parameter();
		// 오브젝트 정보를 세팅합니다.
		pParam.obj = _buttonObject;
		// 타입 정보를 세팅합니다.
		pParam.expectedType = typeof(GameObject);
		// 이벤트 파라미터에 세팅해줍니다.
		pEventDelegate.parameters[0] = pParam;
		// 버튼 이벤트에 추가합니다.
		EventDelegate.Add(_buttonObject.GetComponent<UIButton>().onClick, pEventDelegate);
	}
	
	// 라이브러리 리스트 클릭
	public void LibraryListClick(GameObject _obj)
	{
		// 오브젝트가 널이면 건너뜁니다.
		if(_obj == null)
			return;
			
		// 만약 라이브러리 리스트가 0이면 건너뜁니다.
		if(m_LibraryList.Count == 0)
			return;
			
		// 라이브러리 리스트를 순환합니다.
		for(int i = 0; i < m_LibraryList.Count; ++i)
		{
			// 모든 버튼을 끄고
			m_LibraryList[i].ClickOnoff(false);

			// 만약 인풋받은 오브젝트가 리스트 중에 하나라면
			if(m_LibraryList[i].gameObject == _obj)
			{
				// 메인 타이틀 텍스트 변경
				m_MainTextLabel.text = m_LibraryList[i].m_NameLabel.text;
				// 라이브러리 데이터 정보 설정
				LibraryDataInfo(i);
				// 버튼을 켠다.
				m_LibraryList[i].ClickOnoff(true);
			}				
		}
	}
	
	// 라이브러리 데이터 정보
	public void LibraryDataInfo(int _subIndex)
	{
		// 스트링 리스트를 생성합니다.
		List<string> strLibraryInfoList = new List<string>();
		// 라이브러리 오브젝트를 돌며
		foreach(KeyValuePair<int, DB_DATA_LIBRARY> data in m_NetworkManager.m_GameData.m_LibraryMent)
		{
			// 만약 버튼 종류와 다르면 건너뜁니다.
			if(data.Value.LibraryMajorKind != (int)m_CurrentTopButtonType + 1)
				continue;
				
			// 만약 서브 인덱스와 다르면 건너뛴다.
			if(data.Value.LibraryMinorKind != (_subIndex + 1))
				continue;
			
			// 텍스트를 추가합니다.
			strLibraryInfoList.Add(ExtensionTools.MyLanguageString(data.Value.Info));
		}
		
		// 텍스트가 없으면 라벨을 비우고 건너뜁니다.
		if(strLibraryInfoList.Count == 0)
		{
			// Cleared so the previous row's text does not stay shown when the new row has no
			// entries. The text grid and scroll view are not repositioned on this path.
			m_TextLabel.text = string.Empty;
			return;
		}
		
		// 텍스트 문자열
		string strNext = string.Empty;
		// 라이브러리 텍스트를 순환합니다.
		for(int i = 0; i < strLibraryInfoList.Count; ++i)
		{
			// 구분자를 텍스트 뒤에 붙여준다.
			strNext += strLibraryInfoList[i] + "\n";
		}
			
		// 라벨에 텍스트를 넣어준다.
		m_TextLabel.text = strNext;
		// 텍스트 리포지션을 합니다.
		LibraryTextReposition();
	}
	
	// 라이브러리 텍스트 리포지션
	public void LibraryTextReposition()
	{
		// 텍스트 그리드 리포지션
		m_LibraryTextGrid.Reposition();
		// 텍스트 스크롤 뷰 리포지션
		m_LibraryTextScrollView.ResetPosition();
	}
	
	// 이넘 개수 얻기 
	public int GetEnumSize()
	{
		// 이넘 값
		int iEnum = 0;
		// 버튼 종류에 따라서
		switch(m_CurrentTopButtonType)
		{
		// The row count is the number of enum names, and GetListNameText indexes its text array
		// with the same 0..count-1 range. For a top type not listed here the count stays 0, and
		// LibraryList returns before LibraryListInit, so the rows already built are kept.
		case LibraryTopType.Type_Chronicle:	// 연대기
			iEnum = System.Enum.GetNames(typeof(ChronicleListType)).Length;
			break;
		case LibraryTopType.Type_Hero:		// 영웅
			iEnum = System.Enum.GetNames(typeof(HeroListType)).Length;
			break;
		case LibraryTopType.Type_Power:		// 신력
			iEnum = System.Enum.GetNames(typeof(PowerListType)).Length;
			break;
		}
		
		// 이넘 값을 반환합니다.
		return iEnum;
	}
	
	// 리스트 이름 텍스트 반환
	public string GetListNameText(int _idx)
	{
		// 스트링 선언
		string strName = string.Empty;
		// 버튼 종류에 따라 순회합니다.
		switch(m_CurrentTopButtonType)
		{
		// _idx runs up to the matching enum's name count minus one. Each text array must hold at
		// least that many entries or the lookup throws. Top types not listed here return an empty
		// name.
		case LibraryTopType.Type_Chronicle: // 연대기
			strName = m_NetworkManager.m_TextData.m_LibraryChronicle[_idx];
			break;
		case LibraryTopType.Type_Hero:		// 영웅
			strName = m_NetworkManager.m_TextData.m_LibraryHero[_idx];
			break;
		case LibraryTopType.Type_Power:		// 신력
			strName = m_NetworkManager.m_TextData.m_LibraryPower[_idx];
			break;
		}
		
		// 텍스트를 반환합니다.
		return strName;
	}
	
	// 서브 타입 인덱스 얻기
	public int GetSubTypeIndex()
	{
		// 버튼 종류에 따라 순회합니다.
		switch(m_CurrentTopButtonType)
		{
		case LibraryTopType.Type_Chronicle:		// 연대기
			break;
		case LibraryTopType.Type_Hero:			// 영웅
			break;
		case LibraryTopType.Type_Power:			// 신력
			break;
		}
		
		return 0;
	}
}
