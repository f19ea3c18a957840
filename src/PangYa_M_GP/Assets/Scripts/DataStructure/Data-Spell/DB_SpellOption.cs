using UnityEngine;

/// <summary>
/// Spell upgrade option row; nothing here enforces the ten-value limit on either array.
/// </summary>
public class DB_SpellOption
{
	public int Idx;   //인덱스
	public int UpgradeNumber;        //강화 가능 횟수
	public int SpellKind;
	public int AtlasKind;   //이미지 아틀라스 번호
	public string ImageName;        //이미지
	public long[] BaseValues;       //대상 속성치의 값 -> 최대 10개
    public long[] OptionValues;     //속성치의 강화 증가 수치 -> 최대 10개
    public string BaseName;        //대상 속성치의 이름
	public string BaseContext;     //대상 속성치의 정보
	public string OptionName;       //강화시 증가할 속성치의 이름
	public string OptionContext;    //강화시 증가할 속성치의 정보
}
