// 상태창 탭 (버튼 번호 + 1)
public enum StatsPopupTabType
{
	None = 0,
	Tab_Equip = 1,
	Tab_Summons = 2,
	Tab_Look = 3
}
