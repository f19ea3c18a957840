// NetworkManager 의 진행 상태 (m_OrderType)
public enum ClientOrderType
{
	None = 0,
	Order_Game = 1,	// 게임 월드
	Order_Instance = 2,
	Order_Instance_Connect = 3,
	Order_GameServerConnect = 4,
	Order_GameServerReturnFromInstance = 5,
	Order_CharacterCreate = 6,
	Order_Logout = 7,
	Order_ConnectWaitting = 8,
	Order_InstanceOutReConnect = 9
}
