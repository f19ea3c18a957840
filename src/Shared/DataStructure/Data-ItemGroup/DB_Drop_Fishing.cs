/*
 * Plain data record with an index, a UnityEngine Color and three integer fields.
 */
using UnityEngine;

public class DB_Drop_Fishing
{
	public int Idx;

	public UnityEngine.Color color;
	public int ItemGroupIndex; 
	public int CanGetProfessionsType; 
	public int CanGetProfessionsLevel;
}
