using System;
using System.Collections.Generic;

//캐릭터별 저장 데이터 (단축키, 맵 정보, 장비 세트, 자동 물약)
[Serializable]
public class CharactersData
{
	public int CharacterHashCode;		// Uuid.GetJHash()
	/// <summary>
	/// Eight shortcut slots stored as separate fields Keyboard1 to Keyboard8 rather than as an
	/// array.
	/// </summary>
	public int Keyboard1;
	public int Keyboard2;
	public int Keyboard3;
	public int Keyboard4;
	public int Keyboard5;
	public int Keyboard6;
	public int Keyboard7;
	public int Keyboard8;
	public int TutorialEvent;
	public Dictionary<int, List<int>> CharacterMapInfo;	// 방 소분류 -> 밝힌 지도
	public int LastChangeEquipSet;		// EquipSetType
	public List<long> EquipASet;
	public List<long> EquipBSet;
	public byte AutoPotionType;			// AutoPotion
	public int AutoPotionIndex;
}
