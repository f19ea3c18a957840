namespace SyncClient
{
	public enum ChatType
	{
		ChatType_None = 0,
		ChatType_Normal,
		ChatType_All,
		ChatType_Party,
		ChatType_Guild,
		ChatType_Wisper,
		ChatType_Instance,
		ChatType_Notice,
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
