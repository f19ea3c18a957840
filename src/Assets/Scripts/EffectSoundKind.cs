public enum EffectSoundKind : byte
{
    None = 0,
    Attached = 1,   //붙어 있는 소리
    WorldPos,       //월드 위치
    Missile,        //미사일류
    Hit,            //적중류
    /// <summary>
    /// Value 5 is skipped; Loop_WorldPos is 7, MeshModel 8, MeshLoop 9.
    /// </summary>
    Loop_Attached = 6,  //루프 붙어 있는 소리
    Loop_WorldPos,  //루프 월드 위치
    MeshModel,
    MeshLoop,
}
