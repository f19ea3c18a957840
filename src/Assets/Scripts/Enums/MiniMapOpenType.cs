/// <summary>
/// Byte-backed minimap open size: middle 0 or full 1.
/// </summary>
public enum MiniMapOpenType : byte
{
	Middle,
	Full
}
