// Stand-ins for asset-store packages the game uses: Dynamic Loading Kit (CustomBaseSceneLoader), uSky (uSkyManager),
// Standard Assets' ColorCorrectionCurves, PSMeshRendererUpdater (mesh effects) and X-WeaponTrail (Xft.XWeaponTrail).
// Plain: they keep what the game sets and draw nothing.
using System;
using UnityEngine;

namespace DynamicLoadingKit
{
	public class CustomBaseSceneLoader : MonoBehaviour
	{
		public static float pixelErrorValue;
		public static float detailObjectDistance;
	}
}

namespace Xft
{
	public class XWeaponTrail : MonoBehaviour
	{
		public float StartTime;
		public float EndTime;
		public Color MyColor;
		public bool SkillTrail;
		public int MaxFrame;
		public Material MyMaterial;
		public Transform PointStart;
		public Transform PointEnd;
	}
}

public class uSkyManager : MonoBehaviour
{
	public GameObject m_sunLight;
	public float Timeline;
	public bool SkyUpdate;
	public float PlaySpeed;
	public float CheckTimeScale;

	private bool m_PointLightActive;

	public void UpdateInits() { }

	public void SetPointLightActive(bool b)
	{
		m_PointLightActive = b;
	}

	// the time of day now, in hours
	public void SetTimelineToNow()
	{
		Timeline = (float)DateTime.Now.TimeOfDay.TotalHours;
	}
}

public class ColorCorrectionCurves : MonoBehaviour
{
}

public class PSMeshRendererUpdater : MonoBehaviour
{
	private GameObject m_MeshObject;

	// the mesh the effect follows
	public void UpdateMeshEffect(GameObject go)
	{
		m_MeshObject = go;
	}

	// hands the mesh over to the other effect
	public void GiveControll(PSMeshRendererUpdater other)
	{
		other.m_MeshObject = m_MeshObject;
	}

	public void Destroyed()
	{
		m_MeshObject = null;
	}
}
