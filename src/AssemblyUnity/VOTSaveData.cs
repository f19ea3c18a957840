//AClient.m_VOTList 의 지속 효과 기록
public class VOTSaveData
{
}
