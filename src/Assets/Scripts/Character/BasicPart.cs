using UnityEngine;

using System;
using System.Collections.Generic;

public class BasicPart : MonoBehaviour {

	[HeaderAttribute("TurnOn/Off Object")] public GameObject m_TargetMark;

	[HeaderAttribute("Particles Transform")] public Transform m_Floor, m_Center, m_OverHead, m_CastHand, m_WaterBoundary;

	[HeaderAttribute("Model Meshs")] public List<Transform> m_Meshs;

	[HeaderAttribute("Animation Bones")] public List<Transform> m_Bones;

	[HeaderAttribute("Trail Roots")] public Transform m_TrailRoot1, m_TrailRoot2;

	[NonSerialized] public SyncClient.AClient m_AClient;

	/// <summary>
	/// Swaps four of this part's anchors for the origin's; m_CastHand and the trail roots keep
	/// their own.
	/// </summary>
	public void SucceedingParts(BasicPart _origin) {
		m_Floor = SucceedingAPart(m_Floor, _origin.m_Floor);
		m_Center = SucceedingAPart(m_Center, _origin.m_Center);
		m_OverHead = SucceedingAPart(m_OverHead, _origin.m_OverHead);
		m_WaterBoundary = SucceedingAPart(m_WaterBoundary, _origin.m_WaterBoundary);
	}
	/// <summary>
	/// Returns _new when the origin lacks the anchor, null when only this part lacks it, otherwise
	/// the origin's transform moved into _new's place.
	/// </summary>
	Transform SucceedingAPart(Transform _new, Transform _origin) {

		if (_origin == null) {

			return _new;
		} else if (_new == null) {
			return null;
		}


		// Reparenting first means the copied pose and local scale apply within the new hierarchy.
		_origin.parent = _new.parent;

		_origin.position = _new.position;
		_origin.rotation = _new.rotation;
		_origin.localScale = _new.localScale;
		_origin.name = _new.name;


		Destroy(_new.gameObject);


		return _origin;
	}


	[ContextMenu("SetBones")]
	void SetBones() {

		m_Bones.Clear();

		// Needs m_Floor set; only direct children of its parent are scanned, skipping renderers
		// and anchors.
		Transform root = m_Floor.parent;

		foreach(Transform kid in root) {

			if (kid.GetComponent<Renderer>() != null)
				continue;

			else if (kid == root || kid == m_Floor || kid == m_Center || kid == m_OverHead || kid == m_CastHand || kid == m_WaterBoundary)
				continue;

			m_Bones.Add(kid);
		}
	}
}
