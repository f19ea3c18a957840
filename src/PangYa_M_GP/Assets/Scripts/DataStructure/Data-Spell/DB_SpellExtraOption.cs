/*
 * Plain data record of three integer fields with no behavior.
 */
using UnityEngine;

public class DB_SpellExtraOption
{
	public int Idx;
	public int Arme;
	public int Trail;
}
