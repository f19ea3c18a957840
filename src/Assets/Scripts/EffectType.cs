public enum EffectType : byte
{
    None = 0,
    /// <summary>
    /// Values run 1 to 6 with no gap; MeshLoop is 6.
    /// </summary>
    Attached = 1,   /*몸에 붙어 다님*/
    WorldPos,  /*월드상 위치*/
    Missile,        /*미사일*/
    Looping,        /*붙어서 무한 반복*/
    MeshEffect,     /*붙어 있음*/
    MeshLoop,       /*붙어 있음*/
}
