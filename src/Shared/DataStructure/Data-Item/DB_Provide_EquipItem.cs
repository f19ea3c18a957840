using UnityEngine;

/// <summary>
/// Provided equipment per class, one item index per equipment slot.
/// </summary>
public class DB_Provide_EquipItem
{
	public int Idx;
	public int Class;
	public int Head;		//머리 장비
	public int Chest; //상의 장비
	public int Shoulder; //상의 장비
	public int RightHand; //주장비
	public int LeftHand; //보조장비
	public int Neck; //장식구
	public int Finger; //장식구
	public int SecRightHand; //세컨드 무기
	public int SecLeftHand; //세컨드 보조 무기
	public int Back; //망토
}
