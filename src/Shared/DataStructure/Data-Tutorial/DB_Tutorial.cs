/*
 * Plain data record with an index, a level and an array of integer kinds.
 */
using UnityEngine;

public class DB_Tutorial
{
	public int Idx;
	public int Level;	
	public int[] TutorialKind;
}
