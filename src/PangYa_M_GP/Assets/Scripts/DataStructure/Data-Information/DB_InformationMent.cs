/*
 * Plain data record that pairs an integer index with one text string.
 */
using UnityEngine;

public class DB_InformationMent
{
	public int Idx;
	public string Ment;
}
