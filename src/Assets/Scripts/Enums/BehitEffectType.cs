// 피격 이펙트
public enum BehitEffectType
{
	Behit = 0
}
