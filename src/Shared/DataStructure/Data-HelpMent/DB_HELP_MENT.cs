/*
 * Plain data record with an index, an integer type and one text string.
 */
using UnityEngine;

public class DB_HELP_MENT
{
	public int Idx;
	public int MentType;
	public string m_Info;
}
