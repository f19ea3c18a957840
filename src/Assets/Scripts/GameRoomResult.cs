public enum GameRoomResult : int
{
    GameRoomResult_None = 0,
    GameRoomResult_NowJoinRoom,     //가입된 방이 이미 있을 때
    /// <summary>
    /// From Create to ErrorGameStart, success and failure alternate, e.g. Create 2, ErrorCreate 3.
    /// </summary>
    GameRoomResult_Create,          //방생성 성공
    GameRoomResult_ErrorCreate,     //방생성 실패
    GameRoomResult_PartyJoin,       //파티가입 성공
    GameRoomResult_ErrorPartyJoin,  //파티가입 실패
    GameRoomResult_RoomJoin,        //방 가입 성공
    GameRoomResult_ErrorRoomJoin,   //방가입 실패
    GameRoomResult_PartyOut,        //파티 나가기 성공
    GameRoomResult_ErrorPartyOut,   //파티 나가기 실패
    GameRoomResult_RoomOut,         //방 나가기 성공
    GameRoomResult_ErrorRoomOut,    //방 나가기 실패
    GameRoomResult_GameComplete,    //방 생성지불 성공
    GameRoomReuslt_ErrorComplete,   //방 생성지불 실패
    GameRoomResult_WaitRoomUser,    //방 입장 상태 보기
    GameRoomResult_ErrorWaitRoomUser,   //방 입장 상태 보기 에러
    GameRoomResult_GameStart,           //방 진입 시작 카운드
    GameRoomResult_ErrorGameStart,      //방 진입 시작 카운드 실패(다운이거나 블록 상태일때)
    GameRoomResult_UserAccept,          //방 입장 수락 체크 결과
    /// <summary>
    /// End is 19; all values are implicit, so inserting a member shifts every later code.
    /// </summary>
    GameRoomResult_End,
}
