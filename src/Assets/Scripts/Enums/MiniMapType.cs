/// <summary>
/// Byte-backed minimap kind: piece map 0 or integration map 1.
/// </summary>
public enum MiniMapType : byte
{
	Type_PieceMap = 0,
	Type_IntegrationMap = 1
}
