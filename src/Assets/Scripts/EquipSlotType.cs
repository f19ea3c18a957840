public enum EquipSlotType : int
{
    EquipSlotType_None = 0,
    EquipSlotType_Head, //머리
    EquipSlotType_Chest,    //몸통
    EquipSlotType_Shoulder, //어깨
    EquipSlotType_RightHand,    //오른손 무기
    EquipSlotType_LeftHand, //왼손 무기
    EquipSlotType_Neck, //목걸이
    EquipSlotType_Finger,   //반지
    EquipSlotType_SecRightHand, //보조 오른손 무기
    EquipSlotType_SecLeftHand,  //보조 왼손 무기
    EquipSlotType_Back,         //등
    /// <summary>
    /// Jumps to 100, leaving 11 to 99 unused; End becomes 102.
    /// </summary>
    EquipSlotTyp_StanceOneCommonHand = 100,
    EquipSlotTyp_StanceTwoCommonHand = 101,
    EquipSlotType_End,
}
