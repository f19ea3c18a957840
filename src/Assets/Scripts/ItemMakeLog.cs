public enum ItemMakeLog : int
{
    ItemMakeLog_None = 0,
    ItemMakeLog_CanNotMakeProduction,       //제작불가
    ItemMakeLog_CanNotMakeQuality,          //제작품질불가
    ItemMakeLog_LackPrice,                  //제작비용 부족
    ItemMakeLog_LackMaterials,              //재료 부족
    ItemMakeLog_NoHaveEmptySlot,            //제작슬롯 없음
    ItemMakeLog_CanMakeItem,                //제작시작가능
    /// <summary>
    /// End is 7; only CanMakeItem, 6, marks that crafting can start.
    /// </summary>
    ItemMakeLog_End,

}
