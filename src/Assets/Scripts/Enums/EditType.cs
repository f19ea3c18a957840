// 인벤토리 분류 번호 (GamePopupInventory.GameInvenItemMajorType: 1 장비, 2 소비, 3 기타)
public enum EditType
{
	Edit_ITEMS = 1,
	Edit_COLLECTION = 3
}
