namespace SyncClient
{
	// the chat kinds the servers send: Data4.bin's keys (1,2,3,4,7), notice 5 (ChattingManager), instance group chat 6
	public enum ChatType
	{
		ChatType_None = 0,
		ChatType_Normal,
		ChatType_Wisper,
		ChatType_Party,
		ChatType_Guild,
		ChatType_Notice,
		ChatType_Instance,
		ChatType_All,
		ChatType_End,
	}

	public enum CoinType
	{
		CoinType_Gold = 0,
		CoinType_Ruby,
		CoinType_Ryugen,
	}

	public enum AttackType
	{
		AttackType_None = 0,
		AttackType_Attack,
		AttackType_CriticalAttack,
	}

	public enum DefenceType
	{
		DefenceType_None = 0,
		DefenceType_Defence,
		DefenceType_Dodge,
		DefenceType_Block,
		DefenceType_Parry,
		DefenceType_Miss,
	}

	// Character class, sex, race and pilot kinds as the server numbers them (the game casts its table values to these).
	public enum AClassType
	{
		AClassType_None = 0,
	}

	public enum ASex
	{
		ASex_None = 0,
	}

	public enum ARace
	{
		ARace_None = 0,
	}

	public enum APilotType
	{
		APilotType_None = 0,
	}
}
