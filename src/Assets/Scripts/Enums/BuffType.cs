// 버프 종류
public enum BuffType
{
}
