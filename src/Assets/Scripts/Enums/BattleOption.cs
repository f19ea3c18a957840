// 전투 옵션
public enum BattleOption
{
}
