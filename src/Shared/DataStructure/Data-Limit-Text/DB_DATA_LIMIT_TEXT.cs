/*
 * Plain data record with an index, a kind integer and one text string.
 */
using UnityEngine;

public class DB_DATA_LIMIT_TEXT
{
    public int Idx;
    public int LimitMinorkind;
    public string Text;
}
