public enum GameRoomStartAcceptType : int
{
    GameRoomStartAcceptType_None = 0,
    GameRoomStartAcceptType_Success,    //입장 수락
    GameRoomStartAcceptType_Fail,       //입장 수락 거부
    /// <summary>
    /// End is 3, one past Fail.
    /// </summary>
    GameRoomStartAcceptType_End,
}
