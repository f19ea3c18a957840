// 버프 / 디버프
public enum BuffAttachType
{
	BUFF_Buff = 0,
	BUFF_DeBuff = 1
}
