//장비 추가 옵션 타입


public enum EOType : int
{
    EOType_None = 0,            //없음
    /*무기 옵션*/
    EOType_WeaponStun = 1,      //기절
    EOType_WeaponRestrict = 2,  //속박
    EOType_WeaponHPStolen = 3,  //생명탈취
    EOType_WeaponSlow = 4,      //둔화
    EOType_WeaponAddSTATDMG = 5,  //물리 데미지 증가
    EOType_WeaponAddSTATMST = 6,  //마법 공격력 증가
    /*아머 옵션*/
    EOType_AddSTATDEF = 7,      //방어력 증가
    EOType_AddSTATCON = 8,      //체질 증가
    EOType_EnhancedDODGE = 9,   //회피 관련 옵션
    EOType_EnhancedBLOCK = 10,  //블락 관련 옵션
    EOType_EnhancedACCURACY = 11, //명중 관련 옵션
    EOType_AddHP = 12,          //HP 증가
    EOType_EnhancedPVPResilience = 13,  //PVP 방어력? 증가
    EOType_EnhancedPVPPower = 14,       //PVP 공격력? 증가
    EOType_EnhancedCriticalRating = 15,     //크리확률 증가
    EOType_EnhancedCriticalDamage = 16,     //크리데미지 증가
    /// <summary>
    /// Same stat names as 5 and 6, but separate values listed under armor options.
    /// </summary>
    EOType_AddSTATDMG = 17,     //물리 공격력 증가
    EOType_AddSTATMST = 18,     //마법 공격력 증가
    
    /// <summary>
    /// EOType_End is 19, one past the last option, usable as a count bound.
    /// </summary>
    EOType_End,
}
