/// <summary>
/// Byte inventory tabs are None 0, Equip 1, Use 2 and Etc 3, with None as default.
/// </summary>
public enum InventoryTabType : byte
{
    Tab_None = 0,
    Tab_Equip,
    Tab_Use,
    Tab_Etc,
}
