/*
 * Plain data record of integer keys, an EndTime float and text fields; Race, Class, Level, EndTime
 * and ReferenceIdx start at zero.
 */
using UnityEngine;

public class DB_SectionEvent
{
	public int Idx;
	public int EventKind;
	public int PriorityKind;
	public int Race = 0;
	public int Class = 0;
	public int Level = 0;
	public float EndTime=0;
	public int ImageAtlas;
	public string ImageName;
	public int ReferenceIdx = 0;
	public string TitleName;
	public string Name;
	public string Info;
}
