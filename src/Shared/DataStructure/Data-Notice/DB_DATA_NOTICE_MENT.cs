/*
 * Plain data record with an index, a kind, a page value and one text string.
 */
using UnityEngine;

public class DB_DATA_NOTICE_MENT
{
	public int Idx;
	public int NoticeKind;
	public int PageValue;
	public string Info;
}
