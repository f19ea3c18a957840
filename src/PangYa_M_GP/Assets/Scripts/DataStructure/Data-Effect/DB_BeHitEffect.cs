//모델별 피격 / 죽음 이펙트
public class DB_BeHitEffect
{
	public int MODEL;
	public DB_EffectSound BEHIT;
	public DB_EffectSound DEATH;
}
