public enum InstanceStepType : int
{
    Type_None = 0,
    /// <summary>
    /// Implicit values follow the listed step order, Click 1 through OutParty 10.
    /// </summary>
    Type_InstanceClick,         //입장신청
    Type_Listupdate,            //갱신
    Type_InstanceInCheckOK,     //방정보 입장 확인 OK
    Type_InstenceInCheckNO,     //방정보 입장 확인 No
    Type_InstanceServerIPIn,    //게임 서버 IP 정보 들어옴
    Type_GameServerDisConnect,  //게임 서버 Disconnect
    Type_InstanceServerConnectFinish,   //게임서버 커넥션 완료
    Type_InstanceServerMyClientRequest, //자신의 클라 정보 요청
    Type_InstanceInFinish,      //게임 진입최종 완료
    Type_OutParty,              //우리가 파밤 나감
}
