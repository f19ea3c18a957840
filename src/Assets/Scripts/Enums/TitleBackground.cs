// 타이틀 배경 (NetworkManager.m_TitleBackground = GENDER 또는 진영 번호: 1 남 / 비르, 2 여 / 페미나)
public enum TitleBackground
{
	TitleMale = 1,
	TitleFemale = 2
}
