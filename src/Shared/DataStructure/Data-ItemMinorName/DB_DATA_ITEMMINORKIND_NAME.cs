/*
 * Plain data record that maps an index and a minor-kind integer to a name.
 */
using UnityEngine;

public class DB_DATA_ITEMMINORKIND_NAME
{
    public int Idx;
    public int ItemMinorKind;
    public string Name;
}
