using System;
using System.Collections.Generic;

//캐릭터별 저장 데이터 목록 (Data5.bin, GameData.WriteCharacterListData / ReadCharactersListData)
[Serializable]
public class CharactersDataList
{
	/// <summary>
	/// Holds every character's CharactersData in one serializable object.
	/// </summary>
	public List<CharactersData> CharacterDataList;
}
