// SystemData 의 항목 (OptionManager.DataFileUpdate). 순서는 OptionManager.DataFileSetting 의 번호
public enum DataGather
{
	Language = 0,
	Detail = 1,
	Shadow = 2,
	Water = 3,
	frame = 4,
	Bgm = 5,
	Effect = 6,
	Vibreation = 7,
	Part = 8,
	Pvp = 9,
	Invite = 10,
	Couple = 11,
	Battle = 12,
	Mode = 13,
	ItemSort = 14,
	TODspeed = 15,
	Sight = 16,
	EffectQuality = 17,
	QuestGuideLine = 18,
	CameraSight = CameraFixFree, // SetCameraSwitch3D 가 카메라 모드를 이 이름으로 저장한다
	MiniMap = 20,
	CameraFixFree = 21,
	SubjugationPush = 22,
	GamePush = 23,
	Trade = 24,
	ServiceAgreement = 25,
	autoPotion = 26,
	BlockTradeQuality = 27,
	BlockTradeTier = 28,
	BlockTradeAgingSep = 29
}
