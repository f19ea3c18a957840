/*
 * Plain data record of two integers, an index and a value.
 */
using UnityEngine;

public class DB_ITEM_MINORTYPE_WEIGHTED
{
	public int Idx;
	public int Value;
}
