/*
 * Plain data record with an index, a 2D position, an angle and a 2D scale.
 */
using UnityEngine;

public class DB_QuestLocation
{
    public int m_Idx;
    public Vector2 m_Position;
    public float m_Angle;
    public Vector2 m_Scale;
}
