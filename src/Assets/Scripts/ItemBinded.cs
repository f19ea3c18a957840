public enum ItemBinded : int
{
    ItemBinded_None = 0,
    ItemBinded_Binded,                  //아이템 귀속
    /// <summary>
    /// NotBinded is 2, not zero; zero means unset.
    /// </summary>
    ItemBinded_NotBinded,               //귀속 아님
    ItemBinded_End,
}
