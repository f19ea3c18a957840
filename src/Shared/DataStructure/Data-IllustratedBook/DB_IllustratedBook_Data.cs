/*
 * Plain data record that links an index and a model index to a text string.
 */
using UnityEngine;

public class DB_IllustratedBook_Data
{
	public int Idx;
	public int ModelIdx;
	public string Info;
}
