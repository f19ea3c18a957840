/*
 * Two plain data records, each holding an index, integer log fields and a message string.
 */
using UnityEngine;

public class DB_DATA_LOG
{
	public int Idx;
	public int LogType;
	public int LogIdx;
	public string LogMessage;
}

public class DB_DATA_LOG_CLIENT
{
	public int Idx;
	public int LogIndex;
	public string LogMessage;
}
