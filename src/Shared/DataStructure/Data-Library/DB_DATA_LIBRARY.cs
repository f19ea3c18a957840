/*
 * Plain data record with an index, two kind integers and one text string.
 */
using UnityEngine;

public class DB_DATA_LIBRARY
{
	public int Idx;
	public int LibraryMajorKind;
	public int LibraryMinorKind;
	public string Info;
}
