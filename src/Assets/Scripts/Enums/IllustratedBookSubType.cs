// 도감 탭 (탭 번호)
public enum IllustratedBookSubType
{
	m_MountTab = 0,
	m_petTab = 1,
	m_TransformScroll = 2
}
