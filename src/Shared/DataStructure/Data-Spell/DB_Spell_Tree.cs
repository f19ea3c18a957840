using UnityEngine;

/// <summary>
/// Spell tree level entry; the four arrays stay null until assigned and get no length checks here.
/// </summary>
public class DB_Spell_Tree
{
	public int Idx; //스펠 레벨 트리 인덱스
	public int Class; //옵션 종류
	public int Stance; //스탠스
	public int Level; //레벨

	//스펠트리짜기
	public int[] SpellKind; //스펠 종류
	public int[] SpellValueIndex;	//스펠 트리 효과 인덱스

	//필요조건 짜기
	public int[] SpellTermsIndex;	//스펠 트리 필요조건 인덱스
	public int[] SpellTermsValue; //스펠 트리 필요조건 밸류
	public int PreviousSpellTotalScore; //트리 총점수
}
