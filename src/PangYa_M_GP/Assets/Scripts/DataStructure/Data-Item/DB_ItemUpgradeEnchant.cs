//아이템 강화 옵션 설명
public class DB_ItemUpgradeEnchant
{
	public int Idx;
	public int EnchantOption;
	public int EnchantValue;
	public string Info;
}
