/*
 * Plain data holder: image index, atlas, use level and a flag.
 */
using UnityEngine;

public class StatueWayPoint
{
	public string m_ImageIndex = string.Empty;
	public UIAtlas m_Atlas;
	public int m_StatueUseLevel;
	public bool m_IsHumanMonster;
}
