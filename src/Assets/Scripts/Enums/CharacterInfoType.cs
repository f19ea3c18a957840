// 캐릭터 정보 화면
public enum CharacterInfoType
{
	Type_Status = 0,
	Type_Pvp = 1
}
