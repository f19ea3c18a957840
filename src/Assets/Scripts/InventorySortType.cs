/// <summary>
/// Byte sort keys are None 0, Quality 1, Aging 2 and Equip 3, with None as default.
/// </summary>
public enum InventorySortType : byte
{
    Sort_None = 0,
    Sort_Quality,
    Sort_Aging,
    Sort_Equip,
}
