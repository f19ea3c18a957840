/*
 * Plain data record with an index, a name and the Vector3 fields CameraPos and CameraRot.
 */
using UnityEngine;

public class DB_ModelData
{
    public int m_Index;
    public string m_Name;
    public Vector3 CameraPos;
    public Vector3 CameraRot;
}
