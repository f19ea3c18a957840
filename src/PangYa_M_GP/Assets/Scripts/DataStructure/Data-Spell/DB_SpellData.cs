using UnityEngine;

/// <summary>
/// One spell definition. Numeric fields start at 0, and the Apply* payload objects stay null until
/// assigned.
/// </summary>
public class DB_SpellData
{
	public int Idx = 0;
	public int ESIdx = 0; //스펠 사용시 올라가는 스펠 숙련도를 가진 대표 스펠 (예를 들면 원소 2타 스펠들의 경우 원소 2타 공격으로 모두 통일)
    public int EIdx = 0; //스펠 Group 적용 EIdx 스펠 그룹
    public int RequiredLevel = 0; //필요 레벨
    public int RequiredClass = 0; //필요 클래스
    public int CastKind = 0; //0:BATTLE,1:CAST (배틀스펠은 MP를 소모 하지 않음 캐스팅스펠은 MP소모)
    public int TargetKind = 0; //0:이동사거리(쿠폰 츠나미,눈폭풍(SPELL_ETC_000_IDX)) 1:대상사거리 2:광역스펠(몬스터주변)
    public int MoveCancelKind = 0; //캐스팅시 이동시 스펠 캔슬 여부
    public int BattleCancelKind = 0; //캐스팅시 공격받을시 스펠 캔슬 여부
    public int UniqueKind = 0; //고유 재질 종류
    public long UniqueValue = 0; //고유 재질 수치 
    public int NeedRightWeapon; //필요 무기
    public int NeedLeftWeapon; //필요 보조 무기
    public long CastDistance = 0; //시전 사거리 0이면 필수체크조건 제외
    public int CastTargetSelf = 0; //스펠 발동시 cStat 특수 타겟 지정 Self를 타겟
    public long CastPriceValue = 0; //시전 가격 (MP,HP 등)
    public long CastingOnceTickTime = 0; //한번 걸리는 시간  4000 : DWORD / 1000 * Float
    public int CastingValidTickTime = 0; //캐스팅 유예시간
    public long CastingTime=0; //총 걸리는 시전시간  전체 1200 :  DWORD / 1000 * Float
    public long CastedCooldown = 0; //쿨 다운시간 ->쿨다운 시간 자체가 여기서 1.5 초 3.4초 이런식으로 자유자재로 들어간다 - 의도 어쩔 수 없다.
    public long CastedRangeAttackDistance = 0; //시전당 공격하는 몬스터 주변 거리
    public int CastedRangeAttackPlagueCount = 0; //몬스터 1번당 시전 횟수
    public int CastedOncePlagueTargetCount = 0; //시전 1번당 공격하는 몬스터 수
    public long CastedOncePlaguePercent = 0; //몬스터 하나에게 가해지는 확률
    public int IsUseSpellCStatusDead = 0; //죽거나(cStat.)일때 사용가능한 스펠시 선언
    public int IsUseSpellTargetDead = 0; //타겟의 대상이(Target.cStat.)죽은 사람에게만 사용가능한 스펠시 선언
    public int MoseConsumeAllplagueCount = 0; //상태이상 한방에 모두 죽이기
    public int IsAffectedByGlobalCooldown = 0; //GCD 유무
    public int IsAffectedByCastCount = 0; //GCD 유무
    public int IsAffectedByMoveCount = 0; //이동시간동안 사용하지 못하는 스펠인지 (이동 날수 정보를 추가로 받음)
    public int ApplyBattleStance = 0; //스펠 배틀 스탠스 (스펠 사용시 자동으로 배틀 스탠스 전환)
    public int ApplyDamage = 0; //스펠 사용 점수에 데미지 전달 기능
    /// <summary>
    /// Effect payloads follow; each is a separate object and any of them can be null.
    /// </summary>
    public DB_SpellObjectData ApplyObject; // 스펠 오브젝트 ( 스펠 슬롯 순으로 선언 )
    public DB_CCData ApplyCC; // 스펠 CC
    public DB_CAData ApplyCA; // 스펠 CA
    public DB_VOTData ApplyVOT1; // 스펠 VOT 1
    public DB_VOTData ApplyVOT2; // 스펠 VOT 2
    public DB_Projectile ApplyProjectile; //발사체
    public string Name; //이름
    public string Info; //설명
    public string Mastery; //속성
    public int RequiredStance; //필요스탠스
}
