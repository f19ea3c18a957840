// 작업 동작 (CharacterPart.DoWork)
public enum WorkType
{
	sit = 0,
	ing = 1,
	fishing = 2,
	mining = 3,
	playing = 4,
	music = 5
}
