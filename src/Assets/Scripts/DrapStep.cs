// 드래그 상태

public enum DrapStep : byte
{
    /// <summary>
    /// Values rise in drag order: start is 1, end is 3.
    /// </summary>
    DrapNone = 0,   //드래그 없음
    DrapActionOne,  //드래그 시작
    DrapActionTwo,  //드래그 중
    DrapActionEnd,  //드래그 끝
}
