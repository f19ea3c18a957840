/// <summary>
/// Byte-backed NPC task kinds numbered 0 to 11, where Task_WayPoint aliases Task_WaypointTask at
/// 10, so both names compare equal.
/// </summary>
public enum QuestTask : byte
{
	Task_None,
	Task_Dialog,
	Task_Quest,
	Task_QuestEnd,
	Task_WeaponTrade,
	Task_ArmorTrade,
	Task_JewelryTrade,
	Task_AlchemyTrade,
	Task_EnchantTrade,
	Task_CookingMerchant,
	Task_WaypointTask,
	Task_ClassTrainer,
	Task_WayPoint = Task_WaypointTask
}
