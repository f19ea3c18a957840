// 연출 종류
public enum CatalogTaskKind
{
	TaskKind_None = 0,
	TaskKind_CharacterJoin = 1
}
