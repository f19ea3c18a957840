public enum ItemIdentified : int
{
    ItemIdentified_None = 0,
    ItemIdentified_True,    //아이템 감정됨
    /// <summary>
    /// False is 2, so zero is unset, not unidentified.
    /// </summary>
    ItemIdentified_False,   //아이템 감정안됨
    ItemIdentified_End,
}
