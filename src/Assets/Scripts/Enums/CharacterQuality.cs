// 몬스터 등급 (AUserConstructor.QUALITY)
public enum CharacterQuality
{
	/// <summary>
	/// No member is 0; field, dungeon and raid each take an odd normal value followed by an even
	/// elite value.
	/// </summary>
	CharacterQuality_Field_Normal = 1,
	CharacterQuality_Field_Elite = 2,
	CharacterQuality_Dungeon_Normal = 3,
	CharacterQuality_Dungeon_Elite = 4,
	CharacterQuality_Raid_Normal = 5,
	CharacterQuality_Raid_Elite = 6
}
